/*
 * Reads the handshake trigger settings from the imported trigger-condition CSV table, one row at a
 * time, into read-only properties. InitInfo obtains the table from CSVDataTableManager and sets
 * the row count. SetProperty fills the properties for the row at m_nowRowIndex, so it can run only
 * after InitInfo has loaded m_dtTriggerCondition. The second request source and notice destination
 * are filled only when the format version check for 2.0 passes.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// =================================================
    /// <summary>
    ///  国内独自カスタマイズ:検討項目44 対応 2015/08/07
    ///  国内独自カスタマイズ対応として、
    ///  バージョン:MES_4.0以降
    ///  トリガー条件：ハンドシェイク
    /// </summary>
    /// =================================================
    internal class InfoPjdTriggerHandshake : InfoBase
    {
        #region 変数
        /// <summary>
        /// トリガー条件
        /// </summary>
        private DataTable m_dtTriggerCondition;
        #endregion

        #region プロパティ
        /// <summary>
        /// ジョブID
        /// </summary>
        internal string JobId
        {
            private set;
            get;
        }
        /// <summary>
        /// トリガ番号
        /// </summary>
        internal string TriggerNo
        {
            private set;
            get;
        }
        /// <summary>
        /// 国内カスタマイズ対応：検討項目44 対応
        /// イベント発生条件種別
        /// </summary>
        internal string EventConditionType
        {
            private set;
            get;
        }
        /// <summary>
        /// 要求元
        /// </summary>
        internal CData RequestSrc
        {
            private set;
            get;
        }
        /// <summary>
        /// 完了通知先
        /// </summary>
        internal CData NoticeDst
        {
            private set;
            get;
        }
        /// <summary>
        /// 要求元2
        /// </summary>
        internal CData RequestSrc2
        {
            private set;
            get;
        }
        /// <summary>
        /// 完了通知先2
        /// </summary>
        internal CData NoticeDst2
        {
            private set;
            get;
        }
        #endregion

        #region メソッド

        /// ----------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// ----------------------------------
        internal override void InitInfo()
        {
            base.InitInfo();
            
            // m_dtTriggerCondition holds the table handed back through the out parameter, and
            // every row in it is counted, whatever its EVENT CONDITION TYPE.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        /// ----------------------------------
        /// <summary>
        /// プロパティ登録
        /// </summary>
        /// ----------------------------------
        internal override void SetProperty()
        {
            // The job folder number is read as UInt16 and then turned to text, so a stored 7 gives
            // 7; a DBNull or non-UInt16 cell throws InvalidCastException.
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<UInt16>("COL JOB FOLDER NO").ToString();
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
            // Source and destination cells are wrapped in CData from their text; DBNull cells
            // become empty strings first.
            RequestSrc = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["REQUEST SRC"].ToString());
            NoticeDst = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["NOTICE DST"].ToString());
            // With these blank defaults, rows read when the version check fails never touch the
            // REQUEST SRC2 and NOTICE DST2 columns. DataRow would reject those columns with
            // ArgumentException if they were absent.
            RequestSrc2 = new CData(string.Empty);
            NoticeDst2 = new CData(string.Empty);
            // バージョンのメジャー番が2以上の場合のみ
            if (CSVFormatVersionManager.Instance.IsFormatVersion2_0())
            {
                // 2_0以上
                RequestSrc2 = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["REQUEST SRC2"].ToString());
                NoticeDst2 = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["NOTICE DST2"].ToString());
            }
        }
        #endregion
    }
}
