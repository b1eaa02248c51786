/*
 * Reads database-communication settings for CSV export, with one directory per (JB_ID, RTN_TYP_CD,
 * ACT_ID) key and one entry per DB_COM row under that key. InitInfo builds the key list and two
 * keyed views over DB_COM and DB_NTC_DAT. ChangeDirectory looks up both tables for the current key
 * and returns the action's relative path. SetProperty copies the current DB_COM row into the
 * properties, then fills the notice properties from the DB_NTC_DAT rows of the same key. The calls
 * must run in that order, because SetProperty reads the row arrays that ChangeDirectory fills, and
 * tag and data IDs are exposed as InfoID2Order order numbers instead of stored IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CLRWrapperMESIFLIB;
using CommonLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DB通信情報取得クラス
    /// </summary>
    internal class InfoDbCommunication : InfoBase
    {
        #region フィールド
        /// <summary>
        /// Directory keys, one (JB_ID, RTN_TYP_CD, ACT_ID) tuple per directory, indexed by
        /// m_nowDirIndex; the list's count becomes the directory count.
        /// </summary>
        List<Tuple<ushort, ushort, ushort>> m_listIDSet;
        /// <summary>
        /// Keyed views built once in InitInfo and searched again for every directory.
        /// </summary>
        DataView m_viewDBCom;
        DataView m_viewDBNotice;
        /// <summary>
        /// Matching rows for the current directory's key; replaced on each ChangeDirectory and read
        /// by SetProperty and SetPropertyDBNotice.
        /// </summary>
        DataRowView[] m_rowsDBCom;
        DataRowView[] m_rowsDBNotice;
        #endregion

        /// <summary>
        /// Values copied from the current DB_COM row; TableId and the tag and data ID properties
        /// hold converted order numbers, not the IDs stored in the row.
        /// </summary>
        internal ushort CommunicationTypeCode{get; private set;}
        internal ushort TableId{get; private set;}
        internal ushort TargetNumFlg{get; private set;}
        internal ushort TargetNumClassCode{get; private set;}
        internal ushort TargetNumDataTagId{get; private set;}
        internal ushort TargetNumDataId{get; private set;}
        internal ushort SelectNumClassCode{get; private set;}
        internal ushort SelectNumDataTagNo{get; private set;}
        internal ushort SelectNumDataNo{get; private set;}
        internal ushort OverflowNoticeFlg{get; private set;}
        internal ushort OverflowBehaviorCode{get; private set;}
        internal ushort OverflowSelectFlg{get; private set;}
        internal ushort NoTargetNoticeFlg{get; private set;}
        internal ushort NoTargetBehaviorCode{get; private set;}
        internal ushort NoTargetClearFlg{get; private set;}
        internal ushort NoTargetInsertFlg{get; private set;}
        internal ushort MultiNoticeFlg{get; private set;}
        internal ushort MultiBehaviorCode{get; private set;}
        internal ushort MultiSelectFlg{get; private set;}
        internal ushort MaxRecordFlg{get; private set;}
        internal ushort MaxRecordClassCode{get; private set;}
        internal ushort MaxRecordDataTagId{get; private set;}
        internal ushort MaxRecordDataId{get; private set;}
        internal string MaxRecordConst{get; private set;}
        internal ushort MaxRecordDataTypeCode{get; private set;}
        internal ushort MaxRecordClearFlg{get; private set;}
        internal ushort SelectFieldDefaultFlg{get; private set;}
        internal ushort StoredValueNoticeFlg{get; private set;}
        internal ushort StoredValueClassCode{get; private set;}
        internal ushort StoredValueDataTagId{get; private set;}
        internal ushort StoredValueDataId{get; private set;}
        internal ushort DBNoticeCode{get; private set;}

        /// <summary>
        /// Notice properties are cleared before the notice rows are applied, so a kind with no
        /// notice row for the current key stays at its default value.
        /// </summary>
        internal ushort NoTargetSrcClassCode { get; private set; }
        internal ushort NoTargetSrcDataTagId { get; private set; }
        internal ushort NoTargetSrcDataId { get; private set; }
        internal string NoTargetSrcConst { get; private set; }
        internal ushort NoTargetSrcDataTypeCode { get; private set; }
        internal ushort MultiSrcClassCode { get; private set; }
        internal ushort MultiSrcDataTagId { get; private set; }
        internal ushort MultiSrcDataId { get; private set; }
        internal string MultiSrcConst { get; private set; }
        internal ushort MultiSrcDataTypeCode { get; private set; }
        internal ushort OverflowSrcClassCode { get; private set; }
        internal ushort OverflowSrcDataTagId { get; private set; }
        internal ushort OverflowSrcDataId { get; private set; }
        internal string OverflowSrcConst { get; private set; }
        internal ushort OverflowSrcDataTypeCode { get; private set; }

        internal ushort NoTargetDstClassCode { get; private set; }
        internal ushort NoTargetDstDataTagId { get; private set; }
        internal ushort NoTargetDstDataId { get; private set; }
        internal ushort MultiDstClassCode { get; private set; }
        internal ushort MultiDstDataTagId { get; private set; }
        internal ushort MultiDstDataId { get; private set; }
        internal ushort OverflowDstClassCode { get; private set; }
        internal ushort OverflowDstDataTagId { get; private set; }
        internal ushort OverflowDstDataId { get; private set; }

        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            m_listIDSet = GetListIDSetDBCom();
            m_numOfDir = m_listIDSet.Count;
            // The column order here matches the item order of the key tuples, which
            // ChangeDirectory passes to FindRows in that same order.
            m_viewDBCom = CreateView("DB_COM",new string[] {"JB_ID","RTN_TYP_CD","ACT_ID"});
            m_viewDBNotice = CreateView("DB_NTC_DAT",new string[] {"JB_ID","RTN_TYP_CD","ACT_ID"});

        }

        internal override string ChangeDirectory()
        {
            // FindRows compares its values with the view's sort columns position by position, so
            // Item1 to Item3 must line up with JB_ID, RTN_TYP_CD and ACT_ID; m_nowDirIndex must be
            // below the list count or the indexer throws.
            m_rowsDBCom = m_viewDBCom.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            m_rowsDBNotice = m_viewDBNotice.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            // Only DB_COM matches set the row count, so notice rows add no entries: for example, 2
            // DB_COM and 3 DB_NTC_DAT matches give 2 rows.
            m_numOfRow = m_rowsDBCom.Count();
            return MakeRelativePathAction(m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3);
        }

        internal override void SetProperty()
        {
            // Field<ushort> throws InvalidCastException when a column is DBNull or not stored as
            // ushort, so each column read this way must hold a value.
            CommunicationTypeCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("COM_TYP_CD");
            ushort tableId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("TBL_ID");
            // TableId receives the converted table order, not the TBL_ID read from the row.
            TableId = InfoID2Order.GetTableOrder(tableId);
            TargetNumFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("TRGT_NM_FG");
            TargetNumClassCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("TRGT_NM_CLS_CD");
            ushort TargetNumTagId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("TRGT_NM_DT_TG_ID");
            TargetNumDataTagId = InfoID2Order.GetTagOrder(TargetNumTagId);
            // The local shadows the property, hence this.TargetNumDataId on the next line;
            // GetDataOrder takes the class code and the raw tag ID, not the tag order just
            // computed.
            ushort TargetNumDataId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("TRGT_NM_DT_ID");
            this.TargetNumDataId = InfoID2Order.GetDataOrder(TargetNumClassCode, TargetNumTagId, TargetNumDataId);
            SelectNumClassCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("SLCT_NM_CLS_CD");
            ushort SelectNumTagId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("SLCT_NM_DT_TG_ID");
            SelectNumDataTagNo = InfoID2Order.GetTagOrder(SelectNumTagId);
            ushort selectNumId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("SLCT_NM_DT_ID");
            SelectNumDataNo = InfoID2Order.GetDataOrder(SelectNumClassCode,SelectNumTagId, selectNumId);
            OverflowNoticeFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("OVFLW_NTC_FG");
            OverflowBehaviorCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("OVFLW_BHVR_CD");
            OverflowSelectFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("OVFLW_SLCT_FG");
            NoTargetNoticeFlg= m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("NO_TRGT_NTC_FG");
            NoTargetBehaviorCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("NO_TRGT_BHVR_CD");
            NoTargetClearFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("NO_TRGT_CLR_FG");
            NoTargetInsertFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("NO_TRGT_INS_FG");
            MultiNoticeFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MLT_NTC_FG");
            MultiBehaviorCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MLT_BHVR_CD");
            MultiSelectFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MLT_SLCT_FG");
            MaxRecordFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_FG");
            MaxRecordClassCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_CLS_CD");
            ushort MaxRecordTagId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_DT_TG_ID");
            MaxRecordDataTagId = InfoID2Order.GetTagOrder(MaxRecordTagId);
            ushort MaxRecordId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_DT_ID");
            MaxRecordDataId = InfoID2Order.GetDataOrder(MaxRecordClassCode, MaxRecordTagId, MaxRecordId);
            // Read with ToString instead of Field, so a DBNull constant becomes an empty string
            // instead of throwing.
            MaxRecordConst = m_rowsDBCom[m_nowRowIndex].Row["MAX_REC_CNST"].ToString();
            MaxRecordDataTypeCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_DT_TYP_CD");
            MaxRecordClearFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("MAX_REC_CLR_FG");
            SelectFieldDefaultFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("SLCT_FLD_DFLT_FG");
            StoredValueNoticeFlg = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("STRD_VL_NTC_FG");
            StoredValueClassCode = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("STRD_VL_CLS_CD");
            ushort StoredValueTagId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("STRD_VL_DT_TG_ID");
            StoredValueDataTagId = InfoID2Order.GetTagOrder(StoredValueTagId);
            ushort StoredValueId = m_rowsDBCom[m_nowRowIndex].Row.Field<ushort>("STRD_VL_DT_ID");
            StoredValueDataId = InfoID2Order.GetDataOrder(StoredValueClassCode, StoredValueTagId, StoredValueId);

            // This runs for each row, but m_rowsDBNotice depends only on the directory key, so
            // every row in one directory gets the same notice values.
            SetPropertyDBNotice();
        }

        private void SetPropertyDBNotice()
        {
            NoTargetSrcClassCode = NoTargetSrcDataTagId = NoTargetSrcDataId = NoTargetSrcDataTypeCode = NoTargetDstClassCode = NoTargetDstDataTagId = NoTargetDstDataId = 0;
            MultiSrcClassCode = MultiSrcDataTagId = MultiSrcDataId = MultiSrcDataTypeCode = MultiDstClassCode = MultiDstDataTagId = MultiDstDataId = 0;
            OverflowSrcClassCode = OverflowSrcDataTagId = OverflowSrcDataId = OverflowSrcDataTypeCode = OverflowDstClassCode = OverflowDstDataTagId = OverflowDstDataId = 0;
            NoTargetSrcConst = MultiSrcConst = OverflowSrcConst = null;
            // Rows are applied in view order. When two rows share a notice code, the later one
            // overwrites the earlier, and with no matching rows all notice properties keep their
            // reset values.
            foreach (DataRowView row in m_rowsDBNotice)
            {
                ushort noticeSrcClassCode = row.Row.Field<ushort>("SRC_CLS_CD");
                ushort noticeSrcTagId = row.Row.Field<ushort>("SRC_DT_TG_ID");
                // Class codes are kept as read while tag and data IDs are converted; as in
                // SetProperty, GetDataOrder receives the raw tag ID.
                ushort noticeSrcTagNo = InfoID2Order.GetTagOrder(noticeSrcTagId);
                ushort noticeSrcId = row.Row.Field<ushort>("SRC_DT_ID");
                ushort noticeSrcNo = InfoID2Order.GetDataOrder(noticeSrcClassCode, noticeSrcTagId, noticeSrcId);
                // SRC_CNST is read as text, so a DBNull constant gives an empty string rather than
                // an exception.
                string noticeSrcConst = row["SRC_CNST"].ToString();
                ushort noticeSrcTypeCode = row.Row.Field<ushort>("SRC_DT_TYP_CD");

                ushort noticeDstClassCode = row.Row.Field<ushort>("DST_CLS_CD");
                ushort noticeDstTagId = row.Row.Field<ushort>("DST_DT_TG_ID");
                ushort noticeDstTagNo = InfoID2Order.GetTagOrder(noticeDstTagId);
                ushort noticeDstId = row.Row.Field<ushort>("DST_DT_ID");
                ushort noticeDstNo = InfoID2Order.GetDataOrder(noticeDstClassCode, noticeDstTagId, noticeDstId);

                // DB_NTC_CD decides which group this row fills; a code matching none of NO_TARGET,
                // MULTI or OVER_FLOW reaches default, and the row is ignored.
                ushort noticeCode = row.Row.Field<ushort>("DB_NTC_CD");
                switch (noticeCode)
                {
                    case (ushort)CSVExDefine.DB_NOTICE_CODE.NO_TARGET:
                        NoTargetSrcClassCode = noticeSrcClassCode;
                        NoTargetSrcDataTagId = noticeSrcTagNo;
                        NoTargetSrcDataId = noticeSrcNo;
                        NoTargetSrcConst = noticeSrcConst;
                        NoTargetSrcDataTypeCode = noticeSrcTypeCode;

                        NoTargetDstClassCode = noticeDstClassCode;
                        NoTargetDstDataTagId = noticeDstTagNo;
                        NoTargetDstDataId = noticeDstNo;
                        break;
                    case (ushort)CSVExDefine.DB_NOTICE_CODE.MULTI:
                        MultiSrcClassCode = noticeSrcClassCode;
                        MultiSrcDataTagId = noticeSrcTagNo;
                        MultiSrcDataId = noticeSrcNo;
                        MultiSrcConst = noticeSrcConst;
                        MultiSrcDataTypeCode = noticeSrcTypeCode;

                        MultiDstClassCode = noticeDstClassCode;
                        MultiDstDataTagId = noticeDstTagNo;
                        MultiDstDataId = noticeDstNo;
                        break;
                    case (ushort)CSVExDefine.DB_NOTICE_CODE.OVER_FLOW:
                        OverflowSrcClassCode = noticeSrcClassCode;
                        OverflowSrcDataTagId = noticeSrcTagNo;
                        OverflowSrcDataId = noticeSrcNo;
                        OverflowSrcConst = noticeSrcConst;
                        OverflowSrcDataTypeCode = noticeSrcTypeCode;

                        OverflowDstClassCode = noticeDstClassCode;
                        OverflowDstDataTagId = noticeDstTagNo;
                        OverflowDstDataId = noticeDstNo;
                        break;
                    default:
                        break;
                };
            }
        }
    }
}
