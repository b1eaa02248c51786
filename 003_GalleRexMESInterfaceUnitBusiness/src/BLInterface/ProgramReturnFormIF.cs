/*
 * Serves a form's load, edit, save and cancel steps for the external-communication and notice data
 * of one action, identified by job ID, routine type code and action ID. Init opens a project-data
 * transaction and loads the data. GetData loads the same data without opening a transaction.
 * SetData writes the edited tables into the shared ProjectDataManager, Commit writes them and
 * commits, and Cancel rolls back. The four tables pass between the form and the helpers as one
 * DataSet keyed by table name, and the Check methods only forward to CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class ProgramReturnFormIF
    {
        /// <summary>
        /// Must run before SetData, Commit or Cancel, because it is the only method in this class
        /// that begins the transaction those later steps work in. After that it loads exactly as
        /// GetData does and returns true.
        /// </summary>
        public static bool Init(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            manager.BeginProjectDataTransaction();
            ExternalCommunicationsHelper helper = new ExternalCommunicationsHelper(manager);

            DataTable src = new DataTable();
            DataTable templeteDest = new DataTable();

            // One read of communication data is converted into all three EXTERNAL_* tables in
            // turn, and src is not fetched again between them.
            helper.GetExternalCommunicationData(jobID, routineTypeCode, actionID, out src);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_RESULT", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            // A copy is added, so the DataSet keeps its own table while templeteDest is replaced
            // by the next CreateDataTable call.
            ds.Tables.Add(templeteDest.Copy());

            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_BASELINE", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_UNMATCH", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            // src is reused for the notice data, so this fetch must come after the three
            // communication tables have been converted.
            helper.GetExternalNoticeData(jobID, routineTypeCode, actionID, out src);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXT_NTC_DAT", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            return true;
        }
        /// <summary>
        /// Runs the same loading sequence as Init but does not begin a transaction, so it reads
        /// within whatever transaction state the manager already has.
        /// </summary>
        public static bool GetData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper helper = new ExternalCommunicationsHelper(manager);

            DataTable src = new DataTable();
            DataTable templeteDest = new DataTable();

            helper.GetExternalCommunicationData(jobID, routineTypeCode, actionID, out src);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_RESULT", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_BASELINE", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXTERNAL_UNMATCH", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            helper.GetExternalNoticeData(jobID, routineTypeCode, actionID, out src);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "EXT_NTC_DAT", out templeteDest);
            BLInterfaceHelper.CommonConvert(src, ref templeteDest);
            ds.Tables.Add(templeteDest.Copy());

            return true;
        }
        /// <summary>
        /// Writes the four tables back through the helpers without committing. A table name missing
        /// from ds makes the DataTableCollection indexer return null, and that null is passed
        /// straight to the helper.
        /// </summary>
        public static bool SetData(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper helper = new ExternalCommunicationsHelper(manager);

            DataTable ddb = new DataTable();
            ddb = ds.Tables["EXTERNAL_RESULT"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXTERNAL_BASELINE"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXTERNAL_UNMATCH"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXT_NTC_DAT"];
            helper.SetExternalNoticeDataData(ddb);

            return true;
        }
        /// <summary>
        /// Repeats SetData's four writes so the commit includes the latest edits, then closes the
        /// transaction that Init opened. It returns true whatever the commit flag reports.
        /// </summary>
        public static bool Commit(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper helper = new ExternalCommunicationsHelper(manager);
            ProjectDataHelper pdHelper = new ProjectDataHelper(manager);
            DataTable ddb = new DataTable();
            ddb = ds.Tables["EXTERNAL_RESULT"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXTERNAL_BASELINE"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXTERNAL_UNMATCH"];
            helper.SetExternalCommunicationData(ddb);

            ddb = ds.Tables["EXT_NTC_DAT"];
            helper.SetExternalNoticeDataData(ddb);

            bool commit;
            manager.CommitProjectDataTransaction(out commit);
            // The last-updated date changes only when the commit reports changed data.
            if (commit)
            {
                pdHelper.SetLastUpdatedDate();
            }
            return true;
        }
        public static bool Cancel()
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Discards everything written since Init began the transaction, including any SetData
            // writes.
            manager.RollbackProjectDataTransaction();
            return true;
        }
        public static bool CheckJudgement(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            // The check results come back in ds from CommonCheckIF unchanged.
            return CommonCheckIF.CheckJudgement(jobID, routineTypeCode, actionID, out ds);
        }
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
    }
}
