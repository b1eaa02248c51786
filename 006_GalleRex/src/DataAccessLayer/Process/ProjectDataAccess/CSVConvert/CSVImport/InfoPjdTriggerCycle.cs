/*
 * Exposes the rows of the trigger condition CSV table one at a time. InitInfo takes the table from
 * CSVDataTableManager and sets m_numOfRow to its row count, so it must run before SetProperty.
 * SetProperty then copies row m_nowRowIndex into string properties, and wraps the reference time
 * text in a CTime. Unlike the notice data, no sorting is applied, so rows are read in table order.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// トリガサイクルの単位情報クラス
    /// </summary>
    internal class InfoPjdTriggerCycle : InfoBase
    {
        #region メンバ変数

        /// <summary>トリガ条件 データテーブル</summary>
        private DataTable m_dtTriggerCondition = null;

        #endregion

        #region メンバ変数(プロパティ)

        /// <summary>
        /// ジョブ番号
        /// </summary>
        internal string JobId
        {
            get;
            private set;
        }

        /// <summary>
        /// トリガ番号
        /// </summary>
        internal string TriggerNo
        {
            get;
            private set;
        }

        /// <summary>
        /// 起動条件種別
        /// </summary>
        internal string EventConditionType
        {
            get;
            private set;
        }

        /// <summary>
        /// 詳細種別
        /// </summary>
        internal string DetailType
        {
            get;
            private set;
        }

        /// <summary>
        /// Timer Interval
        /// </summary>
        internal string TimerInterval
        {
            // Read from the TIMER INTERVAL column, which is separate from TIME INTERVAL below.
            get;
            private set;
        }

        /// <summary>
        /// Time Interval
        /// </summary>
        internal string TimeInterval
        {
            get;
            private set;
        }

        /// <summary>
        /// Time Interval 単位
        /// </summary>
        internal string TimeIntervalUnit
        {
            get;
            private set;
        }

        /// <summary>
        /// 基準時刻
        /// </summary>
        internal CTime ReferenceTime
        {
            // Built from the REFERENCE TIME text, which is an empty string when the cell was null.
            get;
            private set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 情報→単位情報の変換
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化
            base.InitInfo();

            // CSVデータテーブルの取得
            CSVDataTableManager.Instance
                .GetCSVDataList(CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            // 行数の設定
            m_numOfRow = m_dtTriggerCondition.Rows.Count;

            // The row count comes straight from the table, so an empty table gives 0 rows to read.
            return;
        }

        /// <summary>
        /// 情報→単位情報の変換
        /// </summary>
        internal override void SetProperty()
        {
            // ジョブ番号の設定
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();

            // トリガ番号の設定
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();

            // 起動条件種別の設定
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();

            // 詳細種別の設定
            DetailType = m_dtTriggerCondition.Rows[m_nowRowIndex]["DETAIL TYPE"].ToString();

            // Timer Interval
            TimerInterval = m_dtTriggerCondition.Rows[m_nowRowIndex]["TIMER INTERVAL"].ToString();

            // Time Interval
            TimeInterval = m_dtTriggerCondition.Rows[m_nowRowIndex]["TIME INTERVAL"].ToString();

            // Time Interval 単位
            TimeIntervalUnit = m_dtTriggerCondition.Rows[m_nowRowIndex]["TIME INTERVAL UNIT"].ToString();

            // 基準時刻
            ReferenceTime = new CTime(m_dtTriggerCondition.Rows[m_nowRowIndex]["REFERENCE TIME"].ToString());

            // The job number is read with Field<ushort> and throws if not stored as ushort. The
            // other columns use ToString, which gives an empty string for null cells.
            return;
        }

        #endregion
    }
}
