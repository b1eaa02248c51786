/*
 * Reads the imported trigger condition CSV table row by row and exposes the job, trigger number
 * and condition type of the row at m_nowRowIndex as strings.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// JOB/TRIGGER_CONDITION.csv用インポートルールクラス（トリガ条件）
    /// </summary>
    internal class InfoPjdTriggerConditions : InfoBase
    {
        DataTable m_dtTriggerCondition;

        #region プロパティ
        internal string JobId { get; private set; }
        internal string TriggerNo { get; private set; }
        internal string EventConditionType { get; private set; }
        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            // The row count comes from the table fetched just above, so InitInfo must run before
            // SetProperty.
            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        /// <summary>
        /// Only the folder number column is read as ushort, so it must hold that type; the other
        /// two columns are taken as text.
        /// </summary>
        internal override void SetProperty()
        {
            // ジョブ番号はジョブフォルダ番号
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
        }
    }
}
