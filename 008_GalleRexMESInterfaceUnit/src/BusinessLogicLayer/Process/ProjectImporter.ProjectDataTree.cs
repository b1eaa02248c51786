/*
 * Flattens project and import data into tree tables. Each method reads one kind of item through a
 * helper built on either m_projectDataManager (project side) or m_importDataManager (import side)
 * and appends one row per item to the caller's DataTable. TYPE_ID and TYPE_CODE identify a node,
 * and TYPE_PARENT_ID and TYPE_PARENT_CODE point at its parent, with 0 and 0 for top-level nodes.
 * Two-level kinds (device tag with components, access table with fields) add each child row right
 * after its parent, and the list-based project methods skip items whose DeleteFlg is not 0. The
 * job, device tag and server import methods also merge reference rows built by GetReferenceList
 * into a second table, and both tables must already have every column named here, because the
 * DataRow indexer throws on an unknown column name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    internal partial class ProjectImporter
    {
        #region Private Method

        /// <summary>
        /// Appends one row per non-deleted device tag (code 4) and, directly after it, one row per
        /// non-deleted component of that tag (code 5) whose parent columns hold the tag's id and
        /// code 4. Example: tag 3 with components 10 and 11 yields rows (3, 4, parent 0/0), (10, 5,
        /// parent 3/4), (11, 5, parent 3/4).
        /// </summary>
        private void GetDeviceTagProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // Both tables are replaced by the helpers' out parameters before use; dtCompornentList
            // is reassigned once for each tag.
            DataTable dtDeviceTagList = new DataTable();
            DataTable dtCompornentList = new DataTable();
            DeviceTagsHelper deviceTagsHelper = new DeviceTagsHelper(m_projectDataManager);
            deviceTagsHelper.GetDeviceTagData(out dtDeviceTagList);

            List<DeviceTagsColumnsData> deviceTagsColumnsDataList = DeviceTagsColumnsData.GetLists(dtDeviceTagList);
            // Only items with DeleteFlg 0 become nodes, and a tag skipped here also drops all its
            // components, because the component loop runs only inside this one.
            foreach (DeviceTagsColumnsData deviceTagsColumnsData in deviceTagsColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
            {
                // NewRow gives a detached row with the tree table's schema; it becomes part of the
                // table only at Rows.Add.
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = deviceTagsColumnsData.TagId;  // ﾃﾞﾊﾞｲｽﾀｸﾞID
                drProjectRow["TYPE_NAME"] = deviceTagsColumnsData.TagName;  // ﾃﾞﾊﾞｲｽﾀｸﾞ名
                // This code 4 must match the TYPE_PARENT_CODE written on this tag's component rows
                // below, or the children would not pair with this row.
                drProjectRow["TYPE_CODE"] = (ushort)4;  // 種類別ｺｰﾄﾞ(ﾃﾞﾊﾞｲｽﾀｸﾞ)
                drProjectRow["TYPE_ORDER"] = deviceTagsColumnsData.Order;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                // On the project side all three update statuses start at 0; the import-side
                // methods below leave them unset, so they keep the column default.
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);

                // Components are fetched by TagId, one helper call per non-deleted tag.
                deviceTagsHelper.GetCompornetData(deviceTagsColumnsData.TagId, out dtCompornentList);
                List<CompornentsColumnsData> compornentsColumnsDataList = CompornentsColumnsData.GetLists(dtCompornentList);
                foreach (CompornentsColumnsData compornentsColumnsData in compornentsColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
                {
                    drProjectRow = dtProjectTreeList.NewRow();
                    drProjectRow["TYPE_ID"] = compornentsColumnsData.ComponentId;  // 部品ID
                    drProjectRow["TYPE_NAME"] = compornentsColumnsData.ComponentName;  // 部品名
                    drProjectRow["TYPE_CODE"] = (ushort)5;  // 種類別ｺｰﾄﾞ(部品)
                    drProjectRow["TYPE_ORDER"] = compornentsColumnsData.Order;  // 種類別表示順
                    // The child names its parent by id and code together; the id alone would not
                    // distinguish a tag from a node of another kind that has the same id.
                    drProjectRow["TYPE_PARENT_ID"] = deviceTagsColumnsData.TagId;  // 親の種類別ID
                    drProjectRow["TYPE_PARENT_CODE"] = (ushort)4;  // 親の種類別コード
                    drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                    drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                    drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                    dtProjectTreeList.Rows.Add(drProjectRow);
                }
            }
        }

        /// <summary>
        /// Adds one top-level row (code 6) per non-deleted server; servers have no child nodes in
        /// this tree.
        /// </summary>
        private void GetServerProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtServerList = new DataTable();
            ServersHelper serversHelper = new ServersHelper(m_projectDataManager);
            serversHelper.GetServerData(out dtServerList);

            List<ServersColumnsData> serversColumnsDataList = ServersColumnsData.GetLists(dtServerList, null);
            foreach (ServersColumnsData serversColumnsData in serversColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
            {
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = serversColumnsData.ServerId;  // サーバID
                drProjectRow["TYPE_NAME"] = serversColumnsData.ServerName;  // サーバ名
                drProjectRow["TYPE_CODE"] = (ushort)6;  // 種類別ｺｰﾄﾞ(サーバ)
                drProjectRow["TYPE_ORDER"] = serversColumnsData.Order;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);
            }
        }

        /// <summary>
        /// Works like the device-tag tree, but the table's code comes from
        /// GetAccessTableTypeCode(TableTypeCode), so one method covers both table kinds the
        /// comments name. Each field row (code 8) repeats that same computed code as its parent
        /// code, so the child's parent pair matches the table row's (TYPE_ID, TYPE_CODE).
        /// </summary>
        private void GetAccessTableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtAccessTableList = new DataTable();
            DataTable dtFieldList = new DataTable();
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(m_projectDataManager);
            accessTablesHelper.GetAccessTableData(out dtAccessTableList);

            List<AccessTablesColumnsData> accessTablesColumnsDataList = AccessTablesColumnsData.GetLists(dtAccessTableList, null);
            foreach (AccessTablesColumnsData accessTablesColumnsData in accessTablesColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
            {
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = accessTablesColumnsData.TableId;  // DBﾃｰﾌﾞﾙ/AccessﾃｰﾌﾞﾙID
                drProjectRow["TYPE_NAME"] = accessTablesColumnsData.TableName;  // DBﾃｰﾌﾞﾙ/Accessﾃｰﾌﾞﾙ名
                drProjectRow["TYPE_CODE"] = GetAccessTableTypeCode(accessTablesColumnsData.TableTypeCode);  // 種類別ｺｰﾄﾞ(DBﾃｰﾌﾞﾙ/Accessﾃｰﾌﾞﾙ)
                drProjectRow["TYPE_ORDER"] = accessTablesColumnsData.Order;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);

                // Fields are loaded per table id, and dtFieldList is overwritten on every pass.
                accessTablesHelper.GetFieldData(accessTablesColumnsData.TableId, out dtFieldList);
                List<FieldsColumnsData> fieldsColumnsDataList = FieldsColumnsData.GetLists(dtFieldList, null);
                foreach (FieldsColumnsData fieldsColumnsData in fieldsColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
                {
                    drProjectRow = dtProjectTreeList.NewRow();
                    drProjectRow["TYPE_ID"] = fieldsColumnsData.FieldId;  // ﾌｨｰﾙﾄﾞID
                    drProjectRow["TYPE_NAME"] = fieldsColumnsData.FieldName;  // ﾌｨｰﾙﾄﾞ名
                    drProjectRow["TYPE_CODE"] = (ushort)8;  // 種類別ｺｰﾄﾞ(ﾌｨｰﾙﾄﾞ)
                    drProjectRow["TYPE_ORDER"] = fieldsColumnsData.Order;  // 種類別表示順
                    drProjectRow["TYPE_PARENT_ID"] = accessTablesColumnsData.TableId;  // 親の種類別ID
                    // Must equal the TYPE_CODE written on the parent row above; both come from the
                    // same call with the same argument.
                    drProjectRow["TYPE_PARENT_CODE"] = GetAccessTableTypeCode(accessTablesColumnsData.TableTypeCode);  // 親の種類別コード
                    drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                    drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                    drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                    dtProjectTreeList.Rows.Add(drProjectRow);
                }
            }
        }

        /// <summary>
        /// Adds one top-level row (code 9) per non-deleted local variable, with no children.
        /// </summary>
        private void GetLocalVariableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtLocalVariableList = new DataTable();
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(m_projectDataManager);
            localVariablesHelper.GetLocalVariableData(out dtLocalVariableList);

            List<LocalVariablesColumnsData> localVariablesColumnsDataList = LocalVariablesColumnsData.GetLists(dtLocalVariableList);
            foreach (LocalVariablesColumnsData localVariablesColumnsData in localVariablesColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
            {
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = localVariablesColumnsData.LocalVariableId;  // ローカル変数ID
                drProjectRow["TYPE_NAME"] = localVariablesColumnsData.LocalVariableName;  // ローカル変数名
                drProjectRow["TYPE_CODE"] = (ushort)9;  // 種類別ｺｰﾄﾞ(ローカル変数)
                drProjectRow["TYPE_ORDER"] = localVariablesColumnsData.Order;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);
            }
        }

        /// <summary>
        /// Adds one top-level row (code 10) per non-deleted global variable, with no children.
        /// </summary>
        private void GetGlobalVariableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtGlobalVariableList = new DataTable();
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(m_projectDataManager);
            globalVariablesHelper.GetGlobalVariableData(out dtGlobalVariableList);

            List<GlobalVariablesColumnsData> globalVariablesColumnsDataList = GlobalVariablesColumnsData.GetLists(dtGlobalVariableList);
            foreach (GlobalVariablesColumnsData globalVariablesColumnsData in globalVariablesColumnsDataList.Where(dt => (0 == dt.DeleteFlg)))
            {
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = globalVariablesColumnsData.GlobalVariableId;  // グローバル変数ID
                drProjectRow["TYPE_NAME"] = globalVariablesColumnsData.GlobalVariableName;  // グローバル変数名
                drProjectRow["TYPE_CODE"] = (ushort)10;  // 種類別ｺｰﾄﾞ(グローバル変数)
                drProjectRow["TYPE_ORDER"] = globalVariablesColumnsData.Order;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);
            }
        }

        /// <summary>
        /// Reads DB buffers straight from the DataRows and adds every row as a top-level node with
        /// code 11. There is no DeleteFlg check here, and the display order is the buffer id
        /// itself, so buffer 2 gets TYPE_ORDER 2 and buffers sort by id.
        /// </summary>
        private void GetDbBufferProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtDbBufferList = new DataTable();
            DbBuffersHelper dbBuffersHelper = new DbBuffersHelper(m_projectDataManager);
            dbBuffersHelper.GetDbBufferData(out dtDbBufferList);

            foreach (DataRow drDbBufferRow in dtDbBufferList.Rows)
            {
                // One DbBuffersColumnsData is built from each raw row, and the id and name below
                // are read from it.
                DbBuffersColumnsData dbBuffersColumnsData = new DbBuffersColumnsData(drDbBufferRow);
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = dbBuffersColumnsData.DbBufferId;  // DBバッファID
                drProjectRow["TYPE_NAME"] = dbBuffersColumnsData.DbBufferName;  // DBバッファ名
                drProjectRow["TYPE_CODE"] = (ushort)11;  // 種類別ｺｰﾄﾞ(DBバッファ)
                drProjectRow["TYPE_ORDER"] = dbBuffersColumnsData.DbBufferId;  // 種類別表示順(DBバッファIDと同じ)
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);
            }
        }

        /// <summary>
        /// Adds exactly one fixed network node (code 12, id 0, empty name, order 0) without reading
        /// any data, so each call adds one more such row.
        /// </summary>
        private void GetNetworkProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataRow drProjectRow = dtProjectTreeList.NewRow();
            drProjectRow["TYPE_ID"] = 0;  // ID(固定)
            drProjectRow["TYPE_NAME"] = string.Empty;  // 名
            drProjectRow["TYPE_CODE"] = (ushort)12;  // 種類別ｺｰﾄﾞ(ネットワーク)
            drProjectRow["TYPE_ORDER"] = 0;  // 種類別表示順
            drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
            drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
            drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
            drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
            drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
            dtProjectTreeList.Rows.Add(drProjectRow);
        }

        /// <summary>
        /// Adds one code-1 node per row of the project info table, each carrying that row's project
        /// name and TYPE_ID 0.
        /// </summary>
        private void GetProjectInfoProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dtProjectInfoList = new DataTable();
            ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
            projectInfoHelper.GetProjectInfoData(out dtProjectInfoList);

            foreach (DataRow drProjectInfoRow in dtProjectInfoList.Rows)
            {
                ProjectInfoColumnsData projectInfoColumnsData = new ProjectInfoColumnsData(drProjectInfoRow);
                DataRow drProjectRow = dtProjectTreeList.NewRow();
                drProjectRow["TYPE_ID"] = 0;  // ID(固定)
                drProjectRow["TYPE_NAME"] = projectInfoColumnsData.ProjectName;  // プロジェクト名
                drProjectRow["TYPE_CODE"] = (ushort)1;  // 種類別ｺｰﾄﾞ(プロジェクト情報)
                drProjectRow["TYPE_ORDER"] = 0;  // 種類別表示順
                drProjectRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drProjectRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                drProjectRow["UPDATE_TYPE"] = 0;  // 更新ステータス
                drProjectRow["UPDATE_TYPE_ID"] = 0;  // 更新ステータス(子項目)
                drProjectRow["UPDATE_TYPE_PARENT_ID"] = 0;  // 更新ステータス(親項目)
                dtProjectTreeList.Rows.Add(drProjectRow);
            }
        }

        #endregion

        #region Job Import

        /// <summary>
        /// Builds the import-side job nodes (code 2) and, for each job, the reference rows of what
        /// it points to; every job returned is added with no DeleteFlg filter. References come from
        /// jobsHelper.GetReferenceID and projectDataHelper.GetReferenceIDOfJob, concatenated per
        /// job and turned into rows by GetReferenceList with the job's id, code 2 and parent 0/0,
        /// the same four values the job's tree row carries.
        /// </summary>
        private void GetJobImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList) 
        {
            DataTable dtJobList = new DataTable();
            // This initial list is only a placeholder; each out call below replaces it.
            List<ReferenceIDInfo> referenceIDInfoList = new List<ReferenceIDInfo>();

            JobsHelper jobsHelper = new JobsHelper(m_importDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_importDataManager);
            jobsHelper.GetJobData(out dtJobList);

            List<JobsColumnsData> jobsColumnsDataList = JobsColumnsData.GetLists(dtJobList, null);
            foreach (JobsColumnsData jobsColumnsData in jobsColumnsDataList)
            {
                DataRow drTreeRow = dtTreeList.NewRow();
                drTreeRow["TYPE_ID"] = jobsColumnsData.JobId;  // ｼﾞｮﾌﾞID
                drTreeRow["TYPE_NAME"] = jobsColumnsData.JobName;  // ｼﾞｮﾌﾞ名
                drTreeRow["TYPE_CODE"] = (ushort)2;  // 種類別ｺｰﾄﾞ(ｼﾞｮﾌﾞ)
                drTreeRow["TYPE_ORDER"] = jobsColumnsData.Order;  // 種類別表示順
                drTreeRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drTreeRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード                
                dtTreeList.Rows.Add(drTreeRow);

                // A fresh list per job keeps one job's references out of the next job's rows, and
                // AddRange copies the items before the second out call replaces
                // referenceIDInfoList.
                List<ReferenceIDInfo> treeReferenceIDInfoList = new List<ReferenceIDInfo>();
                jobsHelper.GetReferenceID(jobsColumnsData.JobId, out referenceIDInfoList);
                treeReferenceIDInfoList.AddRange(referenceIDInfoList);
                projectDataHelper.GetReferenceIDOfJob(jobsColumnsData.JobId, out referenceIDInfoList);
                treeReferenceIDInfoList.AddRange(referenceIDInfoList);
                // Merge adds the returned rows to dtReferenceList, or updates rows with a matching
                // key if that table has a primary key.
                dtReferenceList.Merge(GetReferenceList(jobsColumnsData.JobId, 2, 0, 0, treeReferenceIDInfoList));

                //DBﾊﾞｯﾌｧはｼﾞｮﾌﾞ位置となる
                if (1 == jobsColumnsData.DbBufferingCode || 2 == jobsColumnsData.DbBufferingCode)
                {
                    // Only buffering codes 1 and 2 reach this block; any other code adds no buffer
                    // reference. Clone copies only the schema, giving an empty table with the same
                    // columns in which the single relation row is built before merging.
                    DataTable dtReferenceRelationList = dtReferenceList.Clone();
                    DataRow drReferenceRelationRow = dtReferenceRelationList.NewRow();
                    drReferenceRelationRow["TYPE_ID"] = jobsColumnsData.JobId;  // 対象ﾌﾟﾛｼﾞｪｸﾄ種類となるIDを設定する
                    drReferenceRelationRow["TYPE_CODE"] = (ushort)2;  // 対象ﾌﾟﾛｼﾞｪｸﾄの種類別ｺｰﾄﾞを設定する(ﾃﾞﾊﾞｲｽ-部品が対象の場合は,部品の別コードを設定する
                    drReferenceRelationRow["TYPE_PARENT_ID"] = 0;  // 対象ﾌﾟﾛｼﾞｪｸﾄの親の種類別IDを設定する
                    drReferenceRelationRow["TYPE_PARENT_CODE"] = 0;  // 対象ﾌﾟﾛｼﾞｪｸﾄの親の種類別コードを設定する(ﾃﾞﾊﾞｲｽ-部品が対象の場合は,ﾃﾞﾊﾞｲｽの種類別コードを設定する
                    // The buffering code itself is used as the referenced DB buffer's id. Example:
                    // job 7 with DbBufferingCode 2 yields a row (7, 2, parent 0/0) referencing (2,
                    // 11, parent 0/0).
                    drReferenceRelationRow["REFERENCE_ID"] = jobsColumnsData.DbBufferingCode;  // 対象ﾌﾟﾛｼﾞｪｸﾄが参照しているﾌﾟﾛｼﾞｪｸﾄ種類となるIDを設定する
                    drReferenceRelationRow["REFERENCE_TYPE_CODE"] = (ushort)11;  // 対象ﾌﾟﾛｼﾞｪｸﾄが参照しているﾌﾟﾛｼﾞｪｸﾄの種類別ｺｰﾄﾞを設定する
                    drReferenceRelationRow["REFERENCE_TYPE_PARENT_ID"] = 0;  // 対象ﾌﾟﾛｼﾞｪｸﾄが参照しているﾌﾟﾛｼﾞｪｸﾄの親の種類別IDを設定する
                    drReferenceRelationRow["REFERENCE_TYPE_PARENT_CODE"] = 0;  // 対象ﾌﾟﾛｼﾞｪｸﾄが参照しているﾌﾟﾛｼﾞｪｸﾄの親の種類別コードを設定する(添付物の場合,ｼｽﾃﾑの種類別ｺｰﾄﾞを設定する)
                    dtReferenceRelationList.Rows.Add(drReferenceRelationRow);
                    dtReferenceList.Merge(dtReferenceRelationList);
                }
            }
        }

        #endregion

        #region Device Import

        /// <summary>
        /// Adds one top-level node (code 3) per imported device, with no children, no DeleteFlg
        /// filter and no reference rows.
        /// </summary>
        private void GetDeviceImportDataTree(ref DataTable dtTreeList)
        {
            DataTable dtDeviceList = new DataTable();
            DevicesHelper devicesHelper = new DevicesHelper(m_importDataManager);
            devicesHelper.GetDeviceData(out dtDeviceList);

            List<DevicesColumnsData> devicesColumnsDataList = DevicesColumnsData.GetLists(dtDeviceList);
            foreach (DevicesColumnsData devicesColumnsData in devicesColumnsDataList)
            {
                DataRow drTreeRow = dtTreeList.NewRow();
                drTreeRow["TYPE_ID"] = devicesColumnsData.DeviceId;  // ﾃﾞﾊﾞｲｽID
                drTreeRow["TYPE_NAME"] = devicesColumnsData.DeviceName;  // ﾃﾞﾊﾞｲｽ名
                drTreeRow["TYPE_CODE"] = (ushort)3;  // 種類別ｺｰﾄﾞ(ﾃﾞﾊﾞｲｽ)
                drTreeRow["TYPE_ORDER"] = devicesColumnsData.Order;  // 種類別表示順
                drTreeRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drTreeRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                dtTreeList.Rows.Add(drTreeRow);
            }
        }

        #endregion

        #region DeviceTag Import

        /// <summary>
        /// Builds imported device tags (code 4) with their components (code 5) as children, in the
        /// same layout as the project-side tree but without the DeleteFlg filter or the update
        /// columns. Reference rows are gathered afterwards in one helper call that covers all
        /// components, not tag by tag.
        /// </summary>
        private void GetDeviceTagImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            DataTable dtDeviceTagList = new DataTable();
            DataTable dtCompornentList = new DataTable();
            DeviceTagsHelper deviceTagsHelper = new DeviceTagsHelper(m_importDataManager);
            deviceTagsHelper.GetDeviceTagData(out dtDeviceTagList);

            List<DeviceTagsColumnsData> deviceTagsColumnsDataList = DeviceTagsColumnsData.GetLists(dtDeviceTagList);
            foreach (DeviceTagsColumnsData deviceTagsColumnsData in deviceTagsColumnsDataList)
            {
                DataRow drTreeRow = dtTreeList.NewRow();
                drTreeRow["TYPE_ID"] = deviceTagsColumnsData.TagId;  // ﾃﾞﾊﾞｲｽﾀｸﾞID
                drTreeRow["TYPE_NAME"] = deviceTagsColumnsData.TagName;  // ﾃﾞﾊﾞｲｽﾀｸﾞ名
                drTreeRow["TYPE_CODE"] = (ushort)4;  // 種類別ｺｰﾄﾞ(ﾃﾞﾊﾞｲｽﾀｸﾞ)
                drTreeRow["TYPE_ORDER"] = deviceTagsColumnsData.Order;  // 種類別表示順
                drTreeRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drTreeRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                dtTreeList.Rows.Add(drTreeRow);
                // dtCompornentList is replaced for each tag before that tag's components are
                // listed.
                deviceTagsHelper.GetCompornetData(deviceTagsColumnsData.TagId, out dtCompornentList);

                //部品
                List<CompornentsColumnsData> compornentsColumnsDataList = CompornentsColumnsData.GetLists(dtCompornentList);
                foreach (CompornentsColumnsData compornentsColumnsData in compornentsColumnsDataList)
                {
                    drTreeRow = dtTreeList.NewRow();
                    drTreeRow["TYPE_ID"] = compornentsColumnsData.ComponentId;  // 部品ID
                    drTreeRow["TYPE_NAME"] = compornentsColumnsData.ComponentName;  // 部品名
                    drTreeRow["TYPE_CODE"] = (ushort)5;  // 種類別ｺｰﾄﾞ(部品)
                    drTreeRow["TYPE_ORDER"] = compornentsColumnsData.Order;  // 種類別表示順
                    drTreeRow["TYPE_PARENT_ID"] = deviceTagsColumnsData.TagId;  // 親の種類別ID
                    drTreeRow["TYPE_PARENT_CODE"] = (ushort)4;  // 親の種類別コード
                    dtTreeList.Rows.Add(drTreeRow);
                }
            }

            // Each key pairs a component id with its device tag id, and its value lists what that
            // component references.
            Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>> dicCompornentsReferenceIDInfoList = new Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>>();
            deviceTagsHelper.GetReferenceID(out dicCompornentsReferenceIDInfoList);
            foreach (CompornentsReferenceIDInfo compornentsReferenceIDInfo in dicCompornentsReferenceIDInfoList.Keys)
            {
                // Each component's references are written with code 5 and parent (DeviceTagID, 4),
                // the same values its tree row carries. Rows are added in the dictionary's
                // enumeration order, not in tree order.
                dtReferenceList.Merge(GetReferenceList(
                    compornentsReferenceIDInfo.ComponentID,
                    5,
                    compornentsReferenceIDInfo.DeviceTagID,
                    4,
                    dicCompornentsReferenceIDInfoList[compornentsReferenceIDInfo]));
            }
        }

        #endregion

        #region Server Import

        /// <summary>
        /// Adds one node (code 6) per imported server, and right after each node merges that
        /// server's references, built with id ServerId, code 6 and parent 0/0.
        /// </summary>
        private void GetServerImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            DataTable dtServerList = new DataTable();
            List<ReferenceIDInfo> referenceIDInfoList = new List<ReferenceIDInfo>();

            ServersHelper serversHelper = new ServersHelper(m_importDataManager);
            serversHelper.GetServerData(out dtServerList);

            List<ServersColumnsData> serversColumnsDataList = ServersColumnsData.GetLists(dtServerList, null);
            foreach (ServersColumnsData serversColumnsData in serversColumnsDataList)
            {
                DataRow drTreeRow = dtTreeList.NewRow();
                drTreeRow["TYPE_ID"] = serversColumnsData.ServerId;  // ｻｰﾊﾞID
                drTreeRow["TYPE_NAME"] = serversColumnsData.ServerName;  // ｻｰﾊﾞ名
                drTreeRow["TYPE_CODE"] = (ushort)6;  // 種類別ｺｰﾄﾞ(ｻｰﾊﾞ)
                drTreeRow["TYPE_ORDER"] = serversColumnsData.Order;  // 種類別表示順
                drTreeRow["TYPE_PARENT_ID"] = 0;  // 親の種類別ID
                drTreeRow["TYPE_PARENT_CODE"] = 0;  // 親の種類別コード
                dtTreeList.Rows.Add(drTreeRow);

                // The out call replaces referenceIDInfoList every time, so each server's reference
                // rows come only from its own list.
                serversHelper.GetReferenceID(serversColumnsData.ServerId, out referenceIDInfoList);
                dtReferenceList.Merge(GetReferenceList(serversColumnsData.ServerId, 6, 0, 0, referenceIDInfoList));
            }
        }

        #endregion
    }
}
