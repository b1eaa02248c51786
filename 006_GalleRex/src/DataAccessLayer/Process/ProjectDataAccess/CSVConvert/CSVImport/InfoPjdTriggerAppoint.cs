/*
 * Reads trigger condition rows from the CSV data table for import and exposes one row at a time as
 * string properties. InitInfo must run first: it fetches the TRIGGER_CONDITION table from
 * CSVDataTableManager and records its row count in m_numOfRow. SetProperty then copies the row at
 * the inherited m_nowRowIndex into the properties. The base class's row index therefore selects
 * which row is visible.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVImport時で使用するInfoBaseクラス(INPUT.TRIGGER_CONDITION)
    /// </summary>
    internal class InfoPjdTriggerAppoint : InfoBase
    {
        #region プロパティ
        /// <summary>
        /// 作業部フォルダ番号
        /// </summary>
        internal string JobId { get; private set; }
        /// <summary>
        /// 着工鑑別データ番号
        /// </summary>
        internal string TriggerNo { get; private set; }
        /// <summary>
        /// 発生事由
        /// </summary>
        internal string EventConditionType { get; private set; }
        /// <summary>
        /// 月
        /// </summary>
        internal string Month { get; private set; }
        /// <summary>
        /// 日
        /// </summary>
        internal string Day { get; private set; }
        /// <summary>
        /// 第N曜日
        /// </summary>
        internal string Week { get; private set; }
        /// <summary>
        /// 曜日
        /// </summary>
        internal string MonSun { get; private set; }
        /// <summary>
        /// 開始時刻
        /// </summary>
        internal string StartTime { get; private set; }
        /// <summary>
        /// 終了時刻
        /// </summary>
        internal string EndTime { get; private set; }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            // The table is returned through an out parameter and kept in m_dtTriggerCondition for
            // later SetProperty calls.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);

            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        /// <summary>
        /// 特定行のプロパティに値を入れる。
        /// </summary>
        internal override void SetProperty()
        {
            // This column is read as a typed ushort, so it must hold a ushort; a DBNull or any
            // other type throws InvalidCastException. The other columns use the indexer and
            // ToString, so a DBNull in them becomes "".
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
            Month = m_dtTriggerCondition.Rows[m_nowRowIndex]["MONTH"].ToString();
            Day = m_dtTriggerCondition.Rows[m_nowRowIndex]["DAY"].ToString();
            Week = m_dtTriggerCondition.Rows[m_nowRowIndex]["WEEK"].ToString();
            MonSun = m_dtTriggerCondition.Rows[m_nowRowIndex]["MON-SUN"].ToString();
            StartTime = m_dtTriggerCondition.Rows[m_nowRowIndex]["START TIME"].ToString();
            EndTime = m_dtTriggerCondition.Rows[m_nowRowIndex]["END TIME"].ToString();
        }

        /// <summary>
        /// Set only in InitInfo; calling SetProperty before InitInfo would dereference null.
        /// </summary>
        private DataTable m_dtTriggerCondition;
    }
}
