/*
 * Covers the reference and ID steps of the project import. It records a reference error for a data
 * type code, builds reference-list rows for one item from its referenced IDs, assigns final IDs to
 * imported items, and appends live jobs and devices to a project tree table. Errors accumulate in
 * m_errorInfo and are read by callers. Reference tables copy their columns from m_ReferenceList.
 * All ID helpers are built over the same m_projectDataManager. When IDs are assigned, each device
 * tag or table gets its new ID before its components or fields, because child IDs are requested
 * under that parent ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GalleRex.MESInterfaceUnit.CommonLogicLayer;
using GalleRex.MESInterfaceUnit.CommonLogicLayer.Process;
using GalleRex.MESInterfaceUnit.AddinLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトインポータ
    /// </summary>
    internal partial class ProjectImporter
    {
        /// <summary>
        /// 参照エラーコード取得
        /// </summary>
        /// <param name="typeCode">データ種別コード</param>
        private void GetReferenceErrorCode(UInt16 typeCode)
        {
            // The method returns nothing; its only effect is adding at most one entry to
            // m_errorInfo. Each matched case adds the error code for that kind, with null and the
            // string "TYPE_CODE" as the other two arguments.
            switch (typeCode)
            {
                case (UInt16)CommonDefinitions.TypeCode.DEVICE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.DEVICE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.DEVICE_TAG:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.DEVICE_TAG_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.COMPORNENT:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.COMPORNENT_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.SERVER:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.SERVER_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.ACCESS_TABLE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.ACCESS_TABLE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.ACCESS_TABLE_ARCHIVE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.ACCESS_TABLE_ARCHIVE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.FIELD:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.FIELD_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.LOCAL_VARIABLE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.LOCAL_VARIABLE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.GLOBAL_VARIABLE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.GLOBAL_VARIABLE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                case (UInt16)CommonDefinitions.TypeCode.REFERENCE_SOURCE:
                    m_errorInfo.Add((int)CommonDefinitions.ErrorCode.REFERENCE_SOURCE_REFERENCE_ERROR, null, "TYPE_CODE");
                    break;
                // Any other code, including JOB, falls through without recording an error. A
                // caller that relies on an entry appearing must pass one of the ten codes listed
                // above.
                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// 参照リストを作成
        /// </summary>
        /// <param name="typeID">主体ID</param>
        /// <param name="typeCode">主体種別コード</param>
        /// <param name="typeParentID">主体親ID</param>
        /// <param name="typeParentCode">主体親種別コード</param>
        /// <param name="referenceInfo">参照情報リスト</param>
        /// <returns>参照リストテーブル</returns>
        private DataTable GetReferenceList(UInt16 typeID, UInt16 typeCode, UInt16 typeParentID, UInt16 typeParentCode, 
            List<ProjectData.ReferenceIDInfo> referenceInfo)
        {
            // DataTable.Clone copies only the columns and constraints, not the rows. Each call
            // therefore returns a new, empty table shaped like m_ReferenceList, and
            // m_ReferenceList itself is never changed here.
            DataTable referenceList = m_ReferenceList.Clone();

            // 参照データデバイス情報作成
            List<ProjectData.DevicesReferenceIDInfo> devicesReferenceInfo = ProjectData.DevicesReferenceIDInfo.GetDistinctList(referenceInfo);
            // Every row repeats the referring item's four identifying columns and adds one
            // referenced item. Devices are top-level, so their reference parent ID and parent code
            // are both zero.
            foreach (ProjectData.DevicesReferenceIDInfo deviceReferenceInfo in devicesReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = deviceReferenceInfo.DeviceID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.DEVICE;
                newRow["REFERENCE_TYPE_PARENT_ID"] = 0;
                // The parent code is cast to UInt16 here and in the server, local and global
                // blocks, matching the type used for REFERENCE_TYPE_CODE.
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)0;
                referenceList.Rows.Add(newRow);
            }

            // 参照データコンポーネント情報作成
            List<ProjectData.CompornentsReferenceIDInfo> componentReferenceInfo = ProjectData.CompornentsReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.CompornentsReferenceIDInfo componentsReferenceInfo in componentReferenceInfo)
            {
                // A component is identified within its device tag, so its row carries the tag as
                // the reference parent. For example, component 5 under tag 3 gives REFERENCE_ID 5,
                // REFERENCE_TYPE_PARENT_ID 3 and parent code DEVICE_TAG.
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = componentsReferenceInfo.ComponentID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.COMPORNENT;
                newRow["REFERENCE_TYPE_PARENT_ID"] = componentsReferenceInfo.DeviceTagID;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)CommonDefinitions.TypeCode.DEVICE_TAG;
                referenceList.Rows.Add(newRow);
            }

            // 参照データサーバ情報作成
            List<ProjectData.ServersReferenceIDInfo> serverReferenceInfo = ProjectData.ServersReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.ServersReferenceIDInfo serversReferenceInfo in serverReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = serversReferenceInfo.ServerID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.SERVER;
                newRow["REFERENCE_TYPE_PARENT_ID"] = 0;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)0;
                referenceList.Rows.Add(newRow);
            }

            // 参照データテーブル情報作成
            List<ProjectData.AccessTablesReferenceIDInfo> tableReferenceInfo = ProjectData.AccessTablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.AccessTablesReferenceIDInfo tablesReferenceInfo in tableReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = tablesReferenceInfo.TableID;
                // Unlike the other kinds, the table's type code is not fixed. It is derived by
                // GetAccessTableTypeCode from the table's own TableTypeCode.
                newRow["REFERENCE_TYPE_CODE"] = GetAccessTableTypeCode(tablesReferenceInfo.TableTypeCode);
                newRow["REFERENCE_TYPE_PARENT_ID"] = 0;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)0;
                referenceList.Rows.Add(newRow);
            }

            // 参照データフィールド情報作成
            List<ProjectData.FieldsReferenceIDInfo> fieldReferenceInfo = ProjectData.FieldsReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.FieldsReferenceIDInfo fieldsReferenceInfo in fieldReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = fieldsReferenceInfo.FieldID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.FIELD;
                // A field's parent is its table. The parent code goes through the same
                // GetAccessTableTypeCode conversion as the table rows, so a field row's parent ID
                // and code match the ID and code of its table's row.
                newRow["REFERENCE_TYPE_PARENT_ID"] = fieldsReferenceInfo.TableID;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = GetAccessTableTypeCode(fieldsReferenceInfo.TableTypeCode);
                referenceList.Rows.Add(newRow);
            }

            // 参照データローカル変数情報作成
            List<ProjectData.LocalVariablesReferenceIDInfo> localVariableReferenceInfo = ProjectData.LocalVariablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.LocalVariablesReferenceIDInfo localVariablesReferenceInfo in localVariableReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = localVariablesReferenceInfo.LocalVariableID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.LOCAL_VARIABLE;
                newRow["REFERENCE_TYPE_PARENT_ID"] = 0;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)0;
                referenceList.Rows.Add(newRow);
            }

            // 参照データグローバル変数情報作成
            List<ProjectData.GlobalVariablesReferenceIDInfo> globalVariableReferenceInfo = ProjectData.GlobalVariablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ProjectData.GlobalVariablesReferenceIDInfo globalVariablesReferenceInfo in globalVariableReferenceInfo)
            {
                DataRow newRow = referenceList.NewRow();
                newRow["TYPE_ID"] = typeID;
                newRow["TYPE_CODE"] = typeCode;
                newRow["TYPE_PARENT_ID"] = typeParentID;
                newRow["TYPE_PARENT_CODE"] = typeParentCode;
                newRow["REFERENCE_ID"] = globalVariablesReferenceInfo.GlobalVariableID;
                newRow["REFERENCE_TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.GLOBAL_VARIABLE;
                newRow["REFERENCE_TYPE_PARENT_ID"] = 0;
                newRow["REFERENCE_TYPE_PARENT_CODE"] = (UInt16)0;
                referenceList.Rows.Add(newRow);
            }

            // Rows are grouped in this order: devices, components, servers, tables, fields, local
            // variables, global variables. When every per-kind list is empty, the result has the
            // full schema and no rows.
            return referenceList;
        }

        /// <summary>
        /// 新しいIDに変換
        /// </summary>
        /// <param name="ds">取り込みデータセット</param>
        /// <param name="changedIDInfo">変更後主体IDリスト</param>
        /// <param name="changedParentIDInfo">変更後親IDリスト</param>
        /// <param name="changedChildIDInfo">変更後子IDリスト</param>
        private Boolean ChangeIDList(DataSet ds, out List<ProjectData.ChangedIDInfo> changedIDInfo,
            out List<ProjectData.ChangedIDInfo> changedParentIDInfo, out List<ProjectData.ChangedIDInfo> changedChildIDInfo)
        {
            // The out lists are created first so they are assigned on every path. Flat kinds
            // (jobs, devices, servers, local and global variables) go to changedIDInfo. Device
            // tags and tables go to changedParentIDInfo, and their components and fields go to
            // changedChildIDInfo.
            changedIDInfo = new List<ProjectData.ChangedIDInfo>();
            changedParentIDInfo = new List<ProjectData.ChangedIDInfo>();
            changedChildIDInfo = new List<ProjectData.ChangedIDInfo>();

            // All helpers share m_projectDataManager and are used here only to issue new IDs for
            // each kind.
            ProjectData.JobsHelper jobsHelper = new ProjectData.JobsHelper(m_projectDataManager);
            ProjectData.DevicesHelper devicesHelper = new ProjectData.DevicesHelper(m_projectDataManager);
            ProjectData.DeviceTagsHelper deviceTagsHelper = new ProjectData.DeviceTagsHelper(m_projectDataManager);
            ProjectData.ServersHelper serversHelper = new ProjectData.ServersHelper(m_projectDataManager);
            ProjectData.AccessTablesHelper accessTablesHelper = new ProjectData.AccessTablesHelper(m_projectDataManager);
            ProjectData.LocalVariablesHelper localVariablesHelper = new ProjectData.LocalVariablesHelper(m_projectDataManager);
            ProjectData.GlobalVariablesHelper globalVariablesHelper = new ProjectData.GlobalVariablesHelper(m_projectDataManager);

            // Every item in the import comes from the IMPORT_POST_LIST table of the incoming data
            // set. The per-kind selections below are filtered from this single list.
            List<ImportColumnsData> importDataList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            // ジョブの新しいID
            ProjectData.JobsChangedIDInfo jobs = new ProjectData.JobsChangedIDInfo();
            // The third argument to SelectImportData is 0 for top-level kinds. For child kinds it
            // is the parent's UpdateTypeId, which ties children to their parent in the import
            // data.
            List<ImportColumnsData> jobList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.JOB }, 0);
            // The array from the helper is consumed in order, one entry for each item whose TypeId
            // is 0. It must therefore hold at least that many IDs, or the index below runs past
            // its end.
            UInt16 [] newJobID = jobsHelper.GetNewJobID(GetNewIDNum(jobList));
            Int32 jobIDIndex = 0;
            foreach (ImportColumnsData importData in jobList)
            {
                // A TypeId of 0 takes the next issued ID, and any other TypeId is kept. For
                // TypeIds [0, 7, 0], the first item gets newJobID[0], the second keeps 7, and the
                // third gets newJobID[1]. The map records UpdateTypeId against the resulting ID.
                UInt16 newID = (importData.TypeId == 0 ? newJobID[jobIDIndex++] : importData.TypeId);
                jobs.Add(importData.UpdateTypeId, newID);
            }
            changedIDInfo.Add(jobs);

            // デバイスの新しいID
            ProjectData.DevicesChangedIDInfo devices = new ProjectData.DevicesChangedIDInfo();
            List<ImportColumnsData> deviceList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.DEVICE }, 0);
            UInt16 [] newDeviceID = devicesHelper.GetNewDeviceID(GetNewIDNum(deviceList));
            Int32 deviceIDIndex = 0;
            foreach (ImportColumnsData importData in deviceList)
            {
                UInt16 newID = (importData.TypeId == 0 ? newDeviceID[deviceIDIndex++] : importData.TypeId);
                devices.Add(importData.UpdateTypeId, newID);
            }
            changedIDInfo.Add(devices);

            // デバイスタグ/コンポーネントの新しいID
            ProjectData.DeviceTagsChangedIDInfo deviceTags = new ProjectData.DeviceTagsChangedIDInfo();
            ProjectData.CompornentsChangedIDInfo components = new ProjectData.CompornentsChangedIDInfo();
            List<ImportColumnsData> deviceTagList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.DEVICE_TAG }, 0);
            UInt16[] newDeviceTagIDs = deviceTagsHelper.GetNewDeviceTagID(GetNewIDNum(deviceTagList));
            Int32 deviceTagIDsIndex = 0;
            foreach (ImportColumnsData deviceTab in deviceTagList)
            {
                // The tag's final ID must be settled here, before its components are handled,
                // because component IDs are requested under it.
                UInt16 newID = (deviceTab.TypeId == 0 ? newDeviceTagIDs[deviceTagIDsIndex++] : deviceTab.TypeId);
                deviceTags.Add(deviceTab.UpdateTypeId, newID);
                // Components are selected by the tag's UpdateTypeId, its key in the import data,
                // not by the new tag ID.
                List<ImportColumnsData> componentList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.COMPORNENT }, deviceTab.UpdateTypeId);
                // Component IDs are issued per tag: the helper receives the tag's final ID, and
                // the index restarts at zero for each tag. For example, two tags with two new
                // components each make two separate requests for two IDs.
                UInt16[] newComponentIDs = deviceTagsHelper.GetNewComponentID(newID, GetNewIDNum(componentList));
                Int32 componentIDsIndex = 0;
                foreach (ImportColumnsData component in componentList)
                {
                    UInt16 newComponentID = (component.TypeId == 0 ? newComponentIDs[componentIDsIndex++] : component.TypeId);
                    // Each component is recorded under the tag's final ID, so the same
                    // UpdateTypeId under two different tags does not clash.
                    components.Add(newID, component.UpdateTypeId, newComponentID);
                }
            }
            changedParentIDInfo.Add(deviceTags);
            changedChildIDInfo.Add(components);

            // サーバの新しいID
            ProjectData.ServersChangedIDInfo servers = new ProjectData.ServersChangedIDInfo();
            List<ImportColumnsData> serverList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.SERVER }, 0);
            UInt16[] newServerID = serversHelper.GetNewServerID(GetNewIDNum(serverList));
            Int32 serverIDIndex = 0;
            foreach (ImportColumnsData importData in serverList)
            {
                UInt16 newID = (importData.TypeId == 0 ? newServerID[serverIDIndex++] : importData.TypeId);
                servers.Add(importData.UpdateTypeId, newID);
            }
            changedIDInfo.Add(servers);

            // テーブル/フィールドの新しいID
            ProjectData.AccessTablesChangedIDInfo accessTables = new ProjectData.AccessTablesChangedIDInfo();
            ProjectData.FieldsChangedIDInfo fields = new ProjectData.FieldsChangedIDInfo();
            // Both ACCESS_TABLE and ACCESS_TABLE_ARCHIVE items are selected together, so new IDs
            // for both kinds come from a single request to GetNewTableID.
            List<ImportColumnsData> tableList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.ACCESS_TABLE, (UInt16)CommonDefinitions.TypeCode.ACCESS_TABLE_ARCHIVE }, 0);
            UInt16[] newTableIDs = accessTablesHelper.GetNewTableID(GetNewIDNum(tableList));
            Int32 tableIDsIndex = 0;
            foreach (ImportColumnsData access in tableList)
            {
                UInt16 newID = (access.TypeId == 0 ? newTableIDs[tableIDsIndex++] : access.TypeId);
                accessTables.Add(access.UpdateTypeId, newID);
                // Fields follow the same pattern as components. They are selected by the table's
                // import key, given IDs under the table's final ID with a per-table index, and
                // recorded against that final ID.
                List<ImportColumnsData> fieldList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.FIELD }, access.UpdateTypeId);
                UInt16[] newFieldIDs = accessTablesHelper.GetNewFieldID(newID, GetNewIDNum(fieldList));
                Int32 fieldIDsIndex = 0;
                foreach (ImportColumnsData field in fieldList)
                {
                    UInt16 newFieldID = (field.TypeId == 0 ? newFieldIDs[fieldIDsIndex++] : field.TypeId);
                    fields.Add(newID, field.UpdateTypeId, newFieldID);
                }
            }
            changedParentIDInfo.Add(accessTables);
            changedChildIDInfo.Add(fields);

            // ローカル変数の新しいID
            ProjectData.LocalVariablesChangedIDInfo localVariables = new ProjectData.LocalVariablesChangedIDInfo();
            List<ImportColumnsData> localVariableList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.LOCAL_VARIABLE }, 0);
            UInt16[] newLocalVariableID = localVariablesHelper.GetNewLocalVariableID(GetNewIDNum(localVariableList));
            Int32 localVariableIDIndex = 0;
            foreach (ImportColumnsData localVariable in localVariableList)
            {
                UInt16 newID = (localVariable.TypeId == 0 ? newLocalVariableID[localVariableIDIndex++] : localVariable.TypeId);
                localVariables.Add(localVariable.UpdateTypeId, newID);
            }
            changedIDInfo.Add(localVariables);

            // グローバル変数の新しいID
            ProjectData.GlobalVariablesChangedIDInfo globalVarible = new ProjectData.GlobalVariablesChangedIDInfo();
            List<ImportColumnsData> globalVariableList = SelectImportData(importDataList, new UInt16[] { (UInt16)CommonDefinitions.TypeCode.GLOBAL_VARIABLE }, 0);
            UInt16[] newGlobalVariableID = globalVariablesHelper.GetNewGlobalVariableID(GetNewIDNum(globalVariableList));
            Int32 globalVariableIDIndex = 0;
            foreach (ImportColumnsData globalVariable in globalVariableList)
            {
                UInt16 newID = (globalVariable.TypeId == 0 ? newGlobalVariableID[globalVariableIDIndex++] : globalVariable.TypeId);
                globalVarible.Add(globalVariable.UpdateTypeId, newID);
            }
            changedIDInfo.Add(globalVarible);

            // The method always returns true once every kind is processed; no path returns false.
            return true;
        }

        /// <summary>
        /// ジョブプロジェクトツリーデータ取得
        /// </summary>
        /// <param name="dtProjectTreeList">プロジェクトツリーリスト</param>
        private void GetJobProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtJobs = new DataTable();

            // ジョブデータテーブルの取得
            ProjectData.JobsHelper jobsHelper = new ProjectData.JobsHelper(m_projectDataManager);
            // The empty table created above is replaced through the out parameter with the job
            // data read by the helper.
            jobsHelper.GetJobData(out dtJobs);

            List<ProjectData.JobsColumnsData> jobs = ProjectData.JobsColumnsData.GetLists(dtJobs, null);
            // Only jobs whose DeleteFlg is NOT_DELETED reach the tree. The Where is evaluated
            // lazily as the loop enumerates it.
            var deleteFlgJobs = jobs.Where(dt => (CommonDefinitions.DeleteFlg.NOT_DELETED == dt.DeleteFlg));
            foreach (ProjectData.JobsColumnsData job in deleteFlgJobs)
            {
                // The row comes from the caller's table, which must already have the columns set
                // below. Rows are appended, and rows already in the table are kept.
                DataRow newRow = dtProjectTreeList.NewRow();

                newRow["TYPE_ID"] = job.JobId;
                newRow["TYPE_NAME"] = job.JobName;
                newRow["TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.JOB;
                newRow["TYPE_ORDER"] = job.Order;
                // Jobs are top-level, so both parent columns are zero.
                newRow["TYPE_PARENT_ID"] = 0;
                newRow["TYPE_PARENT_CODE"] = 0;
                // An existing job starts with every update column at zero, meaning it has no
                // update type and no changed ID or parent.
                newRow["UPDATE_TYPE"] = 0;
                // 変更後のジョブID
                newRow["UPDATE_TYPE_ID"] = 0;
                // 変更後の親ID
                newRow["UPDATE_TYPE_PARENT_ID"] = 0;

                // Jobs are added in the order the helper returned them. TYPE_ORDER holds the
                // stored order, so any sorting is left to the consumer of the table.
                dtProjectTreeList.Rows.Add(newRow);
            }

            return;
        }

        /// <summary>
        /// デバイスプロジェクトツリーデータ取得
        /// </summary>
        /// <param name="dtProjectTreeList">プロジェクトツリーリスト</param>
        private void GetDeviceProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtDevices = new DataTable();

            ProjectData.DevicesHelper devicesHelper = new ProjectData.DevicesHelper(m_projectDataManager);
            // Device data is loaded the same way as job data. The out parameter replaces the empty
            // table created above.
            devicesHelper.GetDeviceData(out dtDevices);

            List<ProjectData.DevicesColumnsData> devices = ProjectData.DevicesColumnsData.GetLists(dtDevices);
            // As with jobs, deleted devices are left out, and only rows flagged NOT_DELETED are
            // added.
            var deleteFlgDevices = devices.Where(dt => (CommonDefinitions.DeleteFlg.NOT_DELETED == dt.DeleteFlg));
            foreach (ProjectData.DevicesColumnsData device in deleteFlgDevices)
            {
                DataRow newRow = dtProjectTreeList.NewRow();

                // Devices are written with the same column layout as jobs, so both kinds can share
                // one tree table. TYPE_CODE tells them apart.
                newRow["TYPE_ID"] = device.DeviceId;
                newRow["TYPE_NAME"] = device.DeviceName;
                newRow["TYPE_CODE"] = (UInt16)CommonDefinitions.TypeCode.DEVICE;
                newRow["TYPE_ORDER"] = device.Order;
                // Devices are also top-level, so their parent ID and parent code are both zero.
                newRow["TYPE_PARENT_ID"] = 0;
                newRow["TYPE_PARENT_CODE"] = 0;
                // Existing devices start with no update type and no changed ID or parent, just
                // like jobs.
                newRow["UPDATE_TYPE"] = 0;
                // 変更後のデバイスID
                newRow["UPDATE_TYPE_ID"] = 0;
                // 変更後の親ID
                newRow["UPDATE_TYPE_PARENT_ID"] = 0;

                // The device rows are appended after any rows already in the table. If jobs were
                // added first, they keep their place ahead of the devices.
                dtProjectTreeList.Rows.Add(newRow);
            }

            return;
        }
    }
}
