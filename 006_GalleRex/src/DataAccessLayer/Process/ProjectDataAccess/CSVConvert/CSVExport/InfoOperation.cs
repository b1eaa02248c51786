/*
 * Supplies the rows of the operation (OP table) export. InitInfo caches the job, routine type and
 * action ID triples from GetListIDSetOperation, one per directory, and builds an OP view keyed on
 * those three columns. ChangeDirectory fetches the OP rows of the triple at m_nowDirIndex, sets
 * the row count and returns the action's relative path. SetProperty copies the OP row at
 * m_nowRowIndex into the destination, the two sources, the operation type and the order. Tag and
 * data IDs are exported as positions from InfoID2Order rather than as stored IDs, and the three
 * calls must run in this order.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// CSV出力用：演算
    /// </summary>
    internal class InfoOperation : InfoBase
    {
        #region プロパティ

        /// <summary>
        /// 演算対象データ分類コード
        /// </summary>
        internal UInt16 DstClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算対象データタグID
        /// </summary>
        internal UInt16 DstDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算対象データID
        /// </summary>
        internal UInt16 DstDataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース1データ分類コード
        /// </summary>
        internal UInt16 Src1ClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース1データタグID
        /// </summary>
        internal UInt16 Src1DataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース1データID
        /// </summary>
        internal UInt16 Src1DataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース1文字列
        /// </summary>
        internal String Src1Const
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース1データ型
        /// </summary>
        internal UInt16 Src1DataTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算種別コード
        /// </summary>
        internal UInt16 OperationTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース2データ分類コード
        /// </summary>
        internal UInt16 Src2ClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース2データタグID
        /// </summary>
        internal UInt16 Src2DataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース2データID
        /// </summary>
        internal UInt16 Src2DataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース2文字列
        /// </summary>
        internal String Src2Const
        {
            get;
            private set;
        }

        /// <summary>
        /// 演算ソース2データ型
        /// </summary>
        internal UInt16 Src2DataTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 順番
        /// </summary>
        internal UInt16 Order
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// キャッシュしてあるID設定値
        /// </summary>
        private List<Tuple<UInt16, UInt16, UInt16>> m_listIDSet;

        /// <summary>
        /// OPのDataView
        /// </summary>
        private DataView m_viewOperation;

        /// <summary>
        /// OPのRow
        /// </summary>
        private DataRowView[] m_rowsOperation;

        /// <summary>
        /// 情報初期化
        /// </summary>
        /// <param name="projectData">プロじぇくとでーた</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            m_listIDSet = GetListIDSetOperation();
            // There is one directory per cached triple; an empty list means no directories.
            m_numOfDir = m_listIDSet.Count;
            // The key column order must match the value order passed to FindRows, since
            // DataView.FindRows compares the key by position against the view's sort columns.
            m_viewOperation = CreateView("OP", new String[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <returns>エクスポート先パス</returns>
        internal override String ChangeDirectory()
        {
            // FindRows returns every OP row of the current triple, with the values given in the
            // view's key column order.
            m_rowsOperation = m_viewOperation.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            // There is one output row per OP row of the action, and an action with none yields
            // zero rows.
            m_numOfRow = m_rowsOperation.Count();
            return MakeRelativePathAction(m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3);
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            // The destination is read from the SUB_ columns; its class code is kept as stored,
            // while the tag and data IDs are converted.
            DstClassCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SUB_CLS_CD");
            UInt16 checkDstDataTagId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SUB_DT_TG_ID");
            DstDataTagId = InfoID2Order.GetTagOrder(checkDstDataTagId);
            UInt16 checkDstDataId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SUB_DT_ID");
            // GetDataOrder takes the class code together with the raw tag ID from the row, not the
            // converted DstDataTagId, which is why the raw value is held in a local.
            DstDataId = InfoID2Order.GetDataOrder(DstClassCode, checkDstDataTagId, checkDstDataId);

            Src1ClassCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC1_CLS_CD");
            UInt16 checkSrc1DataTagId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC1_DT_TG_ID");
            Src1DataTagId = InfoID2Order.GetTagOrder(checkSrc1DataTagId);
            UInt16 checkSrc1DataId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC1_DT_ID");
            Src1DataId = InfoID2Order.GetDataOrder(Src1ClassCode, checkSrc1DataTagId, checkSrc1DataId);
            // ToString keeps the constant as text, and a DBNull value becomes an empty string.
            Src1Const = m_rowsOperation[m_nowRowIndex].Row["SRC1_CNST"].ToString();
            Src1DataTypeCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC1_DT_TYP_CD");

            OperationTypeCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("OP_TYP_CD");

            // Source 2 repeats the source 1 pattern: the class code is kept, the tag ID is
            // converted, and the data ID is resolved from the class code plus the raw tag ID.
            Src2ClassCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC2_CLS_CD");
            UInt16 checkSrc2DataTagId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC2_DT_TG_ID");
            Src2DataTagId = InfoID2Order.GetTagOrder(checkSrc2DataTagId);
            UInt16 checkSrc2DataId = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC2_DT_ID");
            Src2DataId = InfoID2Order.GetDataOrder(Src2ClassCode, checkSrc2DataTagId, checkSrc2DataId);
            Src2Const = m_rowsOperation[m_nowRowIndex].Row["SRC2_CNST"].ToString();
            Src2DataTypeCode = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("SRC2_DT_TYP_CD");

            // The order column is copied unchanged, with no InfoID2Order conversion.
            Order = m_rowsOperation[m_nowRowIndex].Row.Field<UInt16>("ODR");
        }
    }
}
