/*
 * Builds the tree rows and reference rows that describe the data about to be imported, and copies
 * the selected jobs and devices from the import source into the import target. Each tree builder
 * reads rows through a helper bound to m_importDataManager and appends rows to a caller-supplied
 * DataTable with TYPE_ID, TYPE_NAME, TYPE_CODE, TYPE_ORDER and parent id/code columns. Access
 * tables and DB buffers also merge rows from GetReferenceList into a reference table. JobImport
 * and DeviceImport join the IMPORT_POST_LIST selection to the source rows by id and apply the
 * selected order. They then write the result through helpers bound to m_importCreateDataManager.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    internal partial class ProjectImporter
    {
        #region private メソッド

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(AccessTable)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        /// <param name="dtReferenceList">参照情報リスト</param>
        private void GetAccessTableImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            DataTable accessTableData = new DataTable();
            DataTable fieldData = new DataTable();
            List<ReferenceIDInfo> referenceClassList = new List<ReferenceIDInfo>();
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(m_importDataManager);
            accessTablesHelper.GetAccessTableData(out accessTableData);
            // Converts the raw access-table rows into typed objects, one per table, which drive
            // the outer loop.
            List<AccessTablesColumnsData> accessTableColumnsDataList = AccessTablesColumnsData.GetLists(accessTableData);

            foreach (AccessTablesColumnsData accessTableColumnsData in accessTableColumnsDataList)
            {
                // Each access table becomes a root node; a parent id and parent code of 0 mark the
                // top level. Its type code comes from GetAccessTableTypeCode applied to
                // TableTypeCode rather than from a fixed TypeCode member.
                DataRow treeColumnRow = dtTreeList.NewRow();
                treeColumnRow["TYPE_ID"] = accessTableColumnsData.TableId;
                treeColumnRow["TYPE_NAME"] = accessTableColumnsData.TableName;
                treeColumnRow["TYPE_CODE"] = GetAccessTableTypeCode(accessTableColumnsData.TableTypeCode);
                treeColumnRow["TYPE_ORDER"] = accessTableColumnsData.Order;
                treeColumnRow["TYPE_PARENT_ID"] = 0;
                treeColumnRow["TYPE_PARENT_CODE"] = 0;
                dtTreeList.Rows.Add(treeColumnRow);

                // The out call replaces referenceClassList on every table, so each
                // GetReferenceList call sees only the current table's references. Merge folds the
                // returned rows into dtReferenceList; where that table has a primary key, rows
                // with an equal key are combined instead of added again.
                accessTablesHelper.GetReferenceID(accessTableColumnsData.TableId, out referenceClassList);
                dtReferenceList.Merge(GetReferenceList(accessTableColumnsData.TableId, GetAccessTableTypeCode(accessTableColumnsData.TableTypeCode), 0, 0, referenceClassList));

                // Field rows for this table only; fieldData is replaced on every iteration of the
                // outer loop.
                accessTablesHelper.GetFieldData(accessTableColumnsData.TableId, out fieldData);
                List<FieldsColumnsData> fieldsColumnsDataList = FieldsColumnsData.GetLists(fieldData);

                // One server reference is built per table from its ServerId and shared by every
                // field row below, so each field of a table points at that table's server.
                ServersReferenceIDInfo refServerInfo = new ServersReferenceIDInfo(accessTableColumnsData.ServerId);
                foreach (FieldsColumnsData fieldColumnsData in fieldsColumnsDataList)
                {
                    // Field rows are children of their table: the parent id is the table id and
                    // the parent code is the table's derived type code. For example, field 7 of
                    // table 3 gives a row with id 7, code Field, parent id 3 and the table's code.
                    // The tree is rebuilt by matching a row's parent id and parent code to another
                    // row's TYPE_ID and TYPE_CODE.
                    treeColumnRow = dtTreeList.NewRow();
                    treeColumnRow["TYPE_ID"] = fieldColumnsData.FieldId;
                    treeColumnRow["TYPE_NAME"] = fieldColumnsData.FieldName;
                    treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.Field;
                    treeColumnRow["TYPE_ORDER"] = fieldColumnsData.Order;
                    treeColumnRow["TYPE_PARENT_ID"] = accessTableColumnsData.TableId;
                    treeColumnRow["TYPE_PARENT_CODE"] = GetAccessTableTypeCode(accessTableColumnsData.TableTypeCode);
                    dtTreeList.Rows.Add(treeColumnRow);

                    // A fresh list per field holds exactly one entry, the table's server
                    // reference, so each field's reference rows name only that server.
                    List<ReferenceIDInfo> refIdList = new List<ReferenceIDInfo>();
                    refIdList.Add(refServerInfo);
                    dtReferenceList.Merge(GetReferenceList(fieldColumnsData.FieldId, (ushort)TypeCode.Field, accessTableColumnsData.TableId, GetAccessTableTypeCode(accessTableColumnsData.TableTypeCode), refIdList));
                }
            }
        }

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(LocalVariable)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        private void GetLocalVariableImportDataTree(ref DataTable dtTreeList)
        {
            // Local variables form a flat list of root nodes, and no reference rows are produced
            // for them.
            DataTable localVariableData = new DataTable();
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(m_importDataManager);
            localVariablesHelper.GetLocalVariableData(out localVariableData);
            List<LocalVariablesColumnsData> localVariableColumnsDataList = LocalVariablesColumnsData.GetLists(localVariableData);

            foreach (LocalVariablesColumnsData localVariableColumnsData in localVariableColumnsDataList)
            {
                DataRow treeColumnRow = dtTreeList.NewRow();
                treeColumnRow["TYPE_ID"] = localVariableColumnsData.LocalVariableId;
                treeColumnRow["TYPE_NAME"] = localVariableColumnsData.LocalVariableName;
                treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.LocalVariable;
                treeColumnRow["TYPE_ORDER"] = localVariableColumnsData.Order;
                treeColumnRow["TYPE_PARENT_ID"] = 0;
                treeColumnRow["TYPE_PARENT_CODE"] = 0;
                dtTreeList.Rows.Add(treeColumnRow);
            }
        }

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(GlobalVariable)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        private void GetGlobalVariableImportDataTree(ref DataTable dtTreeList)
        {
            // Global variables are handled like local variables: root nodes only, with no
            // reference rows.
            DataTable globalVariableData = new DataTable();
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(m_importDataManager);
            globalVariablesHelper.GetGlobalVariableData(out globalVariableData);
            List<GlobalVariablesColumnsData> globalVariableColumnsDataList = GlobalVariablesColumnsData.GetLists(globalVariableData);

            foreach (GlobalVariablesColumnsData globalVariableColumnsData in globalVariableColumnsDataList)
            {
                DataRow treeColumnRow = dtTreeList.NewRow();
                treeColumnRow["TYPE_ID"] = globalVariableColumnsData.GlobalVariableId;
                treeColumnRow["TYPE_NAME"] = globalVariableColumnsData.GlobalVariableName;
                treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.GlobalVariable;
                treeColumnRow["TYPE_ORDER"] = globalVariableColumnsData.Order;
                treeColumnRow["TYPE_PARENT_ID"] = 0;
                treeColumnRow["TYPE_PARENT_CODE"] = 0;
                dtTreeList.Rows.Add(treeColumnRow);
            }
        }

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(DbBuffer)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        /// <param name="dtReferenceList">参照情報リスト</param>
        private void GetDbBufferImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            DataTable dbBufferData = new DataTable();
            List<ReferenceIDInfo> referenceClassList = new List<ReferenceIDInfo>();
            DbBuffersHelper dbBuffersHelper = new DbBuffersHelper(m_importDataManager);
            dbBuffersHelper.GetDbBufferData(out dbBufferData);
            List<DbBuffersColumnsData> dbBuffersColumnsDataList = DbBuffersColumnsData.GetLists(dbBufferData);

            foreach (DbBuffersColumnsData dbBuffersColumnsData in dbBuffersColumnsDataList)
            {
                DataRow treeColumnRow = dtTreeList.NewRow();
                treeColumnRow["TYPE_ID"] = dbBuffersColumnsData.DbBufferId;
                treeColumnRow["TYPE_NAME"] = dbBuffersColumnsData.DbBufferName;
                treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.DbBuffer;
                // The order column is filled from DbBufferId, not from an order value, so buffers
                // are ordered by id.
                treeColumnRow["TYPE_ORDER"] = dbBuffersColumnsData.DbBufferId;
                treeColumnRow["TYPE_PARENT_ID"] = 0;
                treeColumnRow["TYPE_PARENT_CODE"] = 0;
                dtTreeList.Rows.Add(treeColumnRow);

                // referenceClassList is replaced by the out call for each buffer before it is
                // turned into reference rows for that buffer.
                dbBuffersHelper.GetReferenceID(dbBuffersColumnsData.DbBufferId, out referenceClassList);
                dtReferenceList.Merge(GetReferenceList(dbBuffersColumnsData.DbBufferId, (ushort)TypeCode.DbBuffer, 0, 0, referenceClassList));
            }
        }

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(Network)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        private void GetNetworkImportDataTree(ref DataTable dtTreeList)
        {
            // A single network node is added without reading any source data. It has id 0, an
            // empty name and order 0, so exactly one such row is added per call.
            DataRow treeColumnRow = dtTreeList.NewRow();
            treeColumnRow["TYPE_ID"] = 0;
            treeColumnRow["TYPE_NAME"] = string.Empty;
            treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.Network;
            treeColumnRow["TYPE_ORDER"] = 0;
            treeColumnRow["TYPE_PARENT_ID"] = 0;
            treeColumnRow["TYPE_PARENT_CODE"] = 0;
            dtTreeList.Rows.Add(treeColumnRow);
        }

        /// <summary>
        /// インポートしようとしているデータのツリーデータ(ProjectInfo)取得
        /// </summary>
        /// <param name="dtTreeList">ツリーリスト</param>
        private void GetProjectInfoImportDataTree(ref DataTable dtTreeList)
        {
            // One root row is added per project-info record. Only the project name varies; the id
            // and the order are both 0.
            DataTable projectInfoData = new DataTable();
            ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_importDataManager);
            projectInfoHelper.GetProjectInfoData(out projectInfoData);
            List<ProjectInfoColumnsData> projectInfoColumnsDataList = ProjectInfoColumnsData.GetLists(projectInfoData);

            foreach (ProjectInfoColumnsData projectInfoColumnsData in projectInfoColumnsDataList)
            {
                DataRow treeColumnRow = dtTreeList.NewRow();
                treeColumnRow["TYPE_ID"] = 0;
                treeColumnRow["TYPE_NAME"] = projectInfoColumnsData.ProjectName;
                treeColumnRow["TYPE_CODE"] = (ushort)TypeCode.ProjectInfo;
                treeColumnRow["TYPE_ORDER"] = 0;
                treeColumnRow["TYPE_PARENT_ID"] = 0;
                treeColumnRow["TYPE_PARENT_CODE"] = 0;
                dtTreeList.Rows.Add(treeColumnRow);
            }
        }

        /// <summary>
        /// ジョブテーブルの書き換えを行います。
        /// </summary>
        /// <param name="ds">TABLE : 更新対象選択リスト(IMPORT_POST_LIST)</param>
        private void JobImport(DataSet ds)
        {
            // Helpers prefixed i read from the import source (m_importDataManager). Those prefixed
            // c write into the import target (m_importCreateDataManager).
            JobsHelper iJobsHelper = new JobsHelper(m_importDataManager);
            TriggerConditionsHelper iTriggerConditionsHelper = new TriggerConditionsHelper(m_importDataManager);
            ActionsHelper iActionsHelper = new ActionsHelper(m_importDataManager);
            DbCommunicationsHelper iDbCommunicationsHelper = new DbCommunicationsHelper(m_importDataManager);
            OperationsHelper iOperationsHelper = new OperationsHelper(m_importDataManager);
            ExternalCommunicationsHelper iExternalCommunicationsHelper = new ExternalCommunicationsHelper(m_importDataManager);

            JobsHelper cJobsHelper = new JobsHelper(m_importCreateDataManager);
            TriggerConditionsHelper cTriggerConditionsHelper = new TriggerConditionsHelper(m_importCreateDataManager);
            ActionsHelper cActionsHelper = new ActionsHelper(m_importCreateDataManager);
            DbCommunicationsHelper cDbCommunicationsHelper = new DbCommunicationsHelper(m_importCreateDataManager);
            OperationsHelper cOperationsHelper = new OperationsHelper(m_importCreateDataManager);
            ExternalCommunicationsHelper cExternalCommunicationsHelper = new ExternalCommunicationsHelper(m_importCreateDataManager);

            // IMPORT_POST_LIST is the selection list whose rows carry the type code, the target
            // id, the new order and the update flag.
            List<ImportColumnsData> postImportColumnsDataList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable jobData = new DataTable();
            iJobsHelper.GetJobData(out jobData);
            List<JobsColumnsData> jobColumnsDataList = JobsColumnsData.GetLists(jobData);

            // Inner join on UpdateTypeId = JobId. Selection rows without a matching job drop out,
            // and so do jobs that are not selected. If one id appears in several selection rows,
            // the job appears once per row.
            var joinedJobData = from import in postImportColumnsDataList
                                join job in jobColumnsDataList on new { Key1 = import.UpdateTypeId } equals new { Key1 = job.JobId }
                                select new { import, job };

            // Keeps only selection rows whose type code is Job and that IsUpdateData accepts. This
            // guards against a device or other id that happens to equal a job id.
            var updateJobData = from ab in joinedJobData
                                where ab.import.TypeCode == (ushort)TypeCode.Job && ab.import.IsUpdateData()
                                select new { ab.import, ab.job };

            // These queries are deferred, so importJobData is evaluated again at each enumeration:
            // once by the loop below and once by addjob. Each pass yields the same JobsColumnsData
            // instances from jobColumnsDataList, so the Order set in the loop is still present
            // when addjob reads them.
            var importJobData = from ab in updateJobData
                                select new { ab.import, ab.job };

            foreach (var data in importJobData)
            {
                // The order chosen in the selection list replaces the job's stored order before
                // the job is written.
                data.job.Order = data.import.TypeOrder;

                DataTable jobNoticeData = new DataTable();
                // Child data is copied per job: each Get call reads one category for this JobId
                // from the source, and the matching Set call writes it into the target.
                iJobsHelper.GetJobNoticeData(data.job.JobId, out jobNoticeData);
                cJobsHelper.SetJobNoticeData(jobNoticeData);

                DataTable triggerConditionData = new DataTable();
                // triggerConditionData is reused across the seven trigger categories. Each out
                // call replaces its contents, so every Set has to run before the next Get
                // overwrites the table.
                iTriggerConditionsHelper.GetTriggerConditionData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerConditionData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerMonitorData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerMonitorData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerValueChangeData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerValueChangeData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerAppointData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerAppointData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerCycleData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerCycleData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerUnitData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerUnitData(triggerConditionData);
                iTriggerConditionsHelper.GetTriggerHandshakeData(data.job.JobId, out triggerConditionData);
                cTriggerConditionsHelper.SetTriggerHandshakeData(triggerConditionData);

                DataTable actionData = new DataTable();
                iActionsHelper.GetActionData(data.job.JobId, out actionData);
                cActionsHelper.SetActionData(actionData);

                DataTable dbComunicationData = new DataTable();
                // dbComunicationData is reused in the same way for the communication, allocation,
                // where-condition, order-by and notice data of the job.
                iDbCommunicationsHelper.GetDbComunicationData(data.job.JobId, out dbComunicationData);
                cDbCommunicationsHelper.SetDbComunicationData(dbComunicationData);
                iDbCommunicationsHelper.GetDbAllocationDataByKey(data.job.JobId, out dbComunicationData);
                cDbCommunicationsHelper.SetDbAllocationData(dbComunicationData);
                iDbCommunicationsHelper.GetDbWhereConditionDataByKey(data.job.JobId, out dbComunicationData);
                cDbCommunicationsHelper.SetDbWhereConditionData(dbComunicationData);
                iDbCommunicationsHelper.GetDbOrderByConditionDataByKey(data.job.JobId, out dbComunicationData);
                cDbCommunicationsHelper.SetDbOrderByConditionData(dbComunicationData);
                iDbCommunicationsHelper.GetDbNoticeData(data.job.JobId, out dbComunicationData);
                cDbCommunicationsHelper.SetDbNoticeData(dbComunicationData);

                DataTable operationData = new DataTable();
                iOperationsHelper.GetOperationData(data.job.JobId, out operationData);
                cOperationsHelper.SetOperationData(operationData);

                DataTable externalComunicationData = new DataTable();
                iExternalCommunicationsHelper.GetExternalCommunicationData(data.job.JobId, out externalComunicationData);
                cExternalCommunicationsHelper.SetExternalCommunicationData(externalComunicationData);
                iExternalCommunicationsHelper.GetExternalNoticeData(data.job.JobId, out externalComunicationData);
                cExternalCommunicationsHelper.SetExternalNoticeDataData(externalComunicationData);
            }

            // Collects the updated job objects for the final write; this runs the deferred query
            // again.
            var addjob = from data in importJobData
                         select data.job;

            // Clone copies only the job table's schema, so addData starts empty and ends holding
            // just the selected jobs.
            DataTable addData = jobData.Clone();
            ColumnsData.SetLists(addjob.ToList<ColumnsData>(), addData);

            // Job rows are written in one batch after every selected job's child data has been
            // written inside the loop.
            cJobsHelper.SetJobData(addData);
        }

        /// <summary>
        /// デバイステーブルの書き換えを行います。
        /// </summary>
        /// <param name="ds">TABLE : 更新対象選択リスト(IMPORT_POST_LIST)</param>
        private void DeviceImport(DataSet ds)
        {
            // The source helper reads devices and the target helper writes them; devices have no
            // child tables copied here.
            DevicesHelper iDevicesHelper = new DevicesHelper(m_importDataManager);
            DevicesHelper cDevicesHelper = new DevicesHelper(m_importCreateDataManager);

            List<ImportColumnsData> postImportColumnsDataList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable deviceData = new DataTable();
            iDevicesHelper.GetDeviceData(out deviceData);
            List<DevicesColumnsData> deviceColumnsDataList = DevicesColumnsData.GetLists(deviceData);

            // Inner join of the selection list to devices on UpdateTypeId = DeviceId, with the
            // same duplicate and unmatched behavior as the job join.
            var joinedDeviceData = from import in postImportColumnsDataList
                                   join device in deviceColumnsDataList on new { Key1 = import.UpdateTypeId } equals new { Key1 = device.DeviceId }
                                   select new { import, device };

            // Keeps only rows typed as Device that IsUpdateData accepts.
            var updateDeviceData = from ab in joinedDeviceData
                                   where ab.import.TypeCode == (ushort)TypeCode.Device && ab.import.IsUpdateData()
                                   select new { ab.import, ab.device };

            // Deferred like the job query; both later enumerations yield the same device
            // instances, so the order changes survive.
            var importDeviceData = from ab in updateDeviceData
                                   select new { ab.import, ab.device };

            foreach (var data in importDeviceData)
            {
                // Only the order is changed; every other device value is written as read from the
                // source.
                data.device.Order = data.import.TypeOrder;
            }

            var addDevice = from data in importDeviceData
                            select data.device;

            // An empty copy of the device schema receives just the selected devices before they
            // are written to the target.
            DataTable addData = deviceData.Clone();
            ColumnsData.SetLists(addDevice.ToList<ColumnsData>(), addData);

            cDevicesHelper.SetDeviceData(addData);
        }

        #endregion
    }
}
