/*
 * Reads external-communication rows from an imported CSV table. InitInfo fetches the table from
 * the CSVDataTableManager singleton by its FID and records the row count. Each SetProperty call
 * then copies the row at m_nowRowIndex into the properties. The combined action folder number is
 * split into a routine type code and an action ID, and the return and expected values are wrapped
 * in CData objects. InitInfo must run before SetProperty, because the table field is null until it
 * does.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 外部通信情報
    /// </summary>
    internal class InfoPjdExternalCommunications : InfoBase
    {
        /// <summary>
        /// Filled by InitInfo and read on every SetProperty call.
        /// </summary>
        DataTable m_dtExternalCommunication;    // PJD_外部通信情報

        #region
        internal string JobId { get; private set; }
        internal string RoutineTypeCode { get; private set; }
        internal string ActionId { get; private set; }
        internal string TargetServerNo { get; private set; }
        internal string ExecutionCommand { get; private set; }
        internal string WaitCompletion { get; private set; }
        internal string NotifyReturnValue { get; private set; }
        internal CData ReturnValue { get; private set; }
        internal string JudgeResult { get; private set; }
        internal CData ExpectedValue { get; private set; }
        internal string MismatchOperation { get; private set; }
        internal string MismatchNotice { get; private set; }
        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();

            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.EXTERNAL_COMMUNICATION, out m_dtExternalCommunication);
            // The row count comes from the fetched table, so it matches the rows SetProperty
            // indexes.
            m_numOfRow = m_dtExternalCommunication.Rows.Count;
        }

        internal override void SetProperty()
        {
            // 4.1.21.1
            JobId = m_dtExternalCommunication.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();

            // 4.1.21.2
            ushort col = m_dtExternalCommunication.Rows[m_nowRowIndex].Field<ushort>("COL ACTION FOLDER NO");
            // Both values come from the single ACTION FOLDER NO column value read above, so they
            // always describe the same folder.
            RoutineTypeCode = GetRoutineType(col).ToString();
            ActionId = GetActionNo(col).ToString();

            // 4.1.21.3
            TargetServerNo = m_dtExternalCommunication.Rows[m_nowRowIndex]["TARGET SERVER NO"].ToString();

            // 4.1.21.4
            ExecutionCommand = m_dtExternalCommunication.Rows[m_nowRowIndex]["EXECUTION COMMAND"].ToString();

            // 4.1.21.5
            WaitCompletion = m_dtExternalCommunication.Rows[m_nowRowIndex]["WAIT COMPLETION"].ToString();

            // 4.1.21.6
            NotifyReturnValue = m_dtExternalCommunication.Rows[m_nowRowIndex]["NOTIFY RETURN VALUE"].ToString();

            // 4.1.21.7
            ReturnValue = new CData(m_dtExternalCommunication.Rows[m_nowRowIndex]["RETURN VALUE"].ToString());

            // 4.1.21.8
            JudgeResult = m_dtExternalCommunication.Rows[m_nowRowIndex]["JUDGE RESULT"].ToString();

            // 4.1.21.9
            ExpectedValue = new CData(m_dtExternalCommunication.Rows[m_nowRowIndex]["EXPECTED VALUE"].ToString());

            // 4.1.21.10
            MismatchOperation = m_dtExternalCommunication.Rows[m_nowRowIndex]["MISMATCH OPERATION"].ToString();

            // 4.1.21.11
            MismatchNotice = m_dtExternalCommunication.Rows[m_nowRowIndex]["MISMATCH NOTICE"].ToString();
        }
    }
}
