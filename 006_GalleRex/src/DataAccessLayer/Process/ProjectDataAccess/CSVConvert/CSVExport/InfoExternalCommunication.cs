/*
 * Supplies the rows of the external-communication export, one directory per job, routine type and
 * action triple from GetListIDSetExCom. InitInfo caches those triples and builds EXT_COM and
 * EXT_NTC_DAT views keyed on the same three columns. ChangeDirectory selects both row sets for the
 * current triple and returns its path. SetProperty copies the EXT_COM row at m_nowRowIndex into
 * the properties, then calls SetPropertyExtComNotice to fill the Unmatch properties from the
 * notice rows. Raw server, tag and data IDs are replaced by their positions from InfoID2Order, and
 * the calls must run in this order because each relies on fields the previous one sets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// CSV出力用：外部通信
    /// </summary>
    internal class InfoExternalCommunication : InfoBase
    {
        #region プロパティ

        /// <summary>
        /// サーバ
        /// </summary>
        internal UInt16 ServerId
        {
            get;
            private set;
        }

        /// <summary>
        /// 送信コマンド
        /// </summary>
        internal String SendCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// プログラム戻りフラグ
        /// </summary>
        internal UInt16 ProgramReturnFlg
        {
            get;
            private set;
        }

        /// <summary>
        /// 実行結果フラグ
        /// </summary>
        internal UInt16 ResultFlg
        {
            get;
            private set;
        }

        /// <summary>
        /// 実行結果データ分類コード
        /// </summary>
        internal UInt16 ResultClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 実行結果データタグID
        /// </summary>
        internal UInt16 ResultDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 実行結果データID
        /// </summary>
        internal UInt16 ResultDataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定フラグ
        /// </summary>
        internal UInt16 JudgementFlg
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定基準値データ分類コード
        /// </summary>
        internal UInt16 BaselineClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定基準値データタグID
        /// </summary>
        internal UInt16 BaselineDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定基準値データID
        /// </summary>
        internal UInt16 BaselineDataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定基準値文字列
        /// </summary>
        internal String BaselineConst
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定基準値データ型
        /// </summary>
        internal UInt16 BaselineDataTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致時処理区分コード
        /// </summary>
        internal UInt16 UnmatchBehaviorCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致時通知フラグ
        /// </summary>
        internal UInt16 UnmatchNoticeFlg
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

        /// <summary>
        /// 判定不一致通知時整合判定データ分類コード
        /// </summary>
        internal UInt16 UnmatchSrcClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時整合判定データタグID
        /// </summary>
        internal UInt16 UnmatchSrcDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時整合判定データID
        /// </summary>
        internal UInt16 UnmatchSrcDataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時整合判定文字列
        /// </summary>
        internal String UnmatchSrcConst
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時整合判定データ型
        /// </summary>
        internal UInt16 UnmatchSrcDataTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時バイナリデータ分類コード
        /// </summary>
        internal UInt16 UnmatchDstClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時バイナリデータタグID
        /// </summary>
        internal UInt16 UnmatchDstDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 判定不一致通知時バイナリデータID
        /// </summary>
        internal UInt16 UnmatchDstDataId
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
        /// EXT_COMのDataView
        /// </summary>
        private DataView m_viewExCom;

        /// <summary>
        /// EXT_NTC_DATのDataView
        /// </summary>
        private DataView m_viewExComNotice;

        /// <summary>
        /// EXT_COMのRow
        /// </summary>
        private DataRowView[] m_rowsExCom;

        /// <summary>
        /// EXT_NTC_DATのRow
        /// </summary>
        private DataRowView[] m_rowsExComNotice;

        /// <summary>
        /// 情報初期化
        /// </summary>
        /// <param name="projectData">プロじぇくとでーた</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            // GetListIDSetExCom decides which actions get a directory; m_numOfDir is its count, so
            // an empty list exports nothing.
            m_listIDSet = GetListIDSetExCom();
            m_numOfDir = m_listIDSet.Count;
            // The key column order must match the value order passed to FindRows in
            // ChangeDirectory, since DataView.FindRows matches the key by position against the
            // sort columns.
            m_viewExCom = CreateView("EXT_COM", new String[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
            m_viewExComNotice = CreateView("EXT_NTC_DAT", new String[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <returns>エクスポート先パス</returns>
        internal override String ChangeDirectory()
        {
            // FindRows returns every EXT_COM row of the current triple, with the values given in
            // the same column order the view was built with.
            m_rowsExCom = m_viewExCom.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            // All notice rows of the action are kept here; SetPropertyExtComNotice rescans them
            // for each EXT_COM row.
            m_rowsExComNotice = m_viewExComNotice.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            // Output rows follow EXT_COM only, and notice rows never add rows of their own; they
            // only fill the Unmatch properties. An action with no EXT_COM rows yields zero rows
            // even if it has notice rows.
            m_numOfRow = m_rowsExCom.Count();
            return MakeRelativePathAction(m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3);
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            UInt16 checkServerId = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("SRV_ID");
            // The server is exported as its position from GetServerOrder rather than as the stored
            // ID.
            ServerId = InfoID2Order.GetServerOrder(checkServerId);
            // ToString keeps the command as text, and a DBNull value becomes an empty string.
            SendCommand = m_rowsExCom[m_nowRowIndex].Row["SND_CMD"].ToString();
            ProgramReturnFlg = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("PRG_RTN_FG");
            ResultFlg = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("RSLT_FG");
            ResultClassCode = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("RSLT_CLS_CD");
            UInt16 checkResultDataTagId = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("RSLT_DT_TG_ID");
            ResultDataTagId = InfoID2Order.GetTagOrder(checkResultDataTagId);
            UInt16 checkResultDataId = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("RSLT_DT_ID");
            // GetDataOrder is given the class code and the raw tag ID read above, not the
            // converted ResultDataTagId, so the raw value is held in a local first.
            ResultDataId = InfoID2Order.GetDataOrder(ResultClassCode, checkResultDataTagId, checkResultDataId);
            JudgementFlg = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("JDGMNT_FG");
            BaselineClassCode = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("BSLN_CLS_CD");
            UInt16 checkBaselineDataTagId = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("BSLN_DT_TG_ID");
            BaselineDataTagId = InfoID2Order.GetTagOrder(checkBaselineDataTagId);
            UInt16 checkBaselineDataId = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("BSLN_DT_ID");
            // The baseline data ID follows the same rule: class code plus the raw tag ID, not
            // BaselineDataTagId.
            BaselineDataId = InfoID2Order.GetDataOrder(BaselineClassCode, checkBaselineDataTagId, checkBaselineDataId);
            BaselineConst = m_rowsExCom[m_nowRowIndex].Row["BSLN_CNST"].ToString();
            BaselineDataTypeCode = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("BSLN_DT_TYP_CD");
            UnmatchBehaviorCode = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("UNMTCH_BHVR_CD");
            UnmatchNoticeFlg = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("UNMTCH_NTC_FG");
            Order = m_rowsExCom[m_nowRowIndex].Row.Field<UInt16>("ODR");
            // Called last on every row, so the Unmatch properties are recomputed each time;
            // because the method reads all notice rows of the action, every EXT_COM row of one
            // action receives the same Unmatch values.
            SetPropertyExtComNotice();
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        /// <remarks>ExtComNoticeする時のため</remarks>
        private void SetPropertyExtComNotice()
        {
            // Every notice row of the action is scanned; if more than one has code 1, the last one
            // wins. If none matches, the Unmatch properties stay at their cleared values.
            UnmatchSrcClassCode = 0;
            // Clearing on each call stops values from the previous row or action from carrying
            // over into an action that has no code 1 notice.
            UnmatchSrcDataTagId = 0;
            UnmatchSrcDataId = 0;
            UnmatchSrcConst = String.Empty;
            UnmatchSrcDataTypeCode = 0;
            UnmatchDstClassCode = 0;
            UnmatchDstDataTagId = 0;
            UnmatchDstDataId = 0;
            // With no notice rows the loop does nothing and all Unmatch properties stay cleared.
            foreach (DataRowView data in m_rowsExComNotice)
            {
                UInt16 sourceClassCode = data.Row.Field<UInt16>("SRC_CLS_CD");
                UInt16 sourceDataTagId = data.Row.Field<UInt16>("SRC_DT_TG_ID");
                // The conversions run before the notice code is checked, so they are performed for
                // every notice row, not only for the ones the switch keeps.
                UInt16 sourceDataTagIdOrder = InfoID2Order.GetTagOrder(sourceDataTagId);
                UInt16 sourceDataId = data.Row.Field<UInt16>("SRC_DT_ID");
                UInt16 sourceDataIdOrder = InfoID2Order.GetDataOrder(sourceClassCode, sourceDataTagId, sourceDataId);
                // Read through the DataRowView indexer; as with the other constants, ToString
                // turns DBNull into an empty string.
                String sourceConst = data["SRC_CNST"].ToString();
                UInt16 sourceDataTypeCode = data.Row.Field<UInt16>("SRC_DT_TYP_CD");
                UInt16 dstClassCode = data.Row.Field<UInt16>("DST_CLS_CD");
                UInt16 dstDataTagId = data.Row.Field<UInt16>("DST_DT_TG_ID");
                UInt16 dstDataTagIdOrder = InfoID2Order.GetTagOrder(dstDataTagId);
                UInt16 dstDataId = data.Row.Field<UInt16>("DST_DT_ID");
                UInt16 dstDataIdOrder = InfoID2Order.GetDataOrder(dstClassCode, dstDataTagId, dstDataId);
                // The notice code decides whether the row is used at all; only code 1 is handled,
                // and rows with other codes are skipped.
                UInt16 noticeCode = data.Row.Field<UInt16>("EXT_NTC_CD");

                switch (noticeCode)
                {
                    // A single code 1 row fills both the source and the destination Unmatch
                    // properties at once.
                    case 1:
                        UnmatchSrcClassCode = sourceClassCode;
                        UnmatchSrcDataTagId = sourceDataTagIdOrder;
                        UnmatchSrcDataId = sourceDataIdOrder;
                        UnmatchSrcConst = sourceConst;
                        UnmatchSrcDataTypeCode = sourceDataTypeCode;
                        UnmatchDstClassCode = dstClassCode;
                        UnmatchDstDataTagId = dstDataTagIdOrder;
                        UnmatchDstDataId = dstDataIdOrder;
                        break;
                }
            }
        }
    }
}
