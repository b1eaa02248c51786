/*
 * Builds flat "tree list" rows for the project's structure: each row names one node by ID, name,
 * kind code and order, and points to its parent by ID and kind code, with top-level nodes using 0
 * for both parent fields. One group of methods reads the current project through
 * m_projectDataManager, skips rows whose DeleteFlg is not 0, and also sets the three UPDATE_*
 * columns to 0. The import methods read m_importDataManager, do no DeleteFlg filtering, and fill
 * only the TYPE_* columns. Several import methods also collect what each node refers to through
 * GetReferenceList and merge the results into a separate reference table. Every method appends to
 * a table the caller passes in, so that table must already have the columns each method writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.Automation.FileManager.CSVFileIO;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.DataAccess;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.UnifySystemResource;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.SchemaBase;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.XMLSchema.Project;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.XMLSchema;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.XMLFile;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    internal partial class ProjectImporter
    {
        /// <summary>
        /// 装置-装置タグ表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">装置-装置タグ表示リスト</param>
        private void GetDeviceTagProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_device_tag_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：装置-装置タグ表示リスト

            DataTable dtTmp = new DataTable();
            // The out call below replaces this table on each pass, so it only ever holds the
            // components of the tag currently being written.
            DataTable dtCompornents = new DataTable();

            // This helper reads the current project's data, unlike GetDeviceTagImportDataTree,
            // which builds the same tag and component rows from m_importDataManager.
            DeviceTagsHelper objHelper = new DeviceTagsHelper(m_projectDataManager);

            objHelper.GetDeviceTagData(out dtTmp);
            var devicetags = DeviceTagsColumnsData.GetLists(dtTmp);
            // Tags with a DeleteFlg other than 0 are left out of the tree. Where is deferred, so
            // the filter runs while the foreach enumerates.
            var devicetagsWhere = devicetags.Where(dt => dt.DeleteFlg == 0);

            DataRow drWrite;

            foreach (DeviceTagsColumnsData devicetag in devicetagsWhere)
            {
                // NewRow takes the schema of the caller's table. The DataRow indexer throws
                // ArgumentException if any column named below is missing from it.
                drWrite = dtProjectTreeList.NewRow();

                drWrite["TYPE_ID"]               = devicetag.TagId;
                drWrite["TYPE_NAME"]             = devicetag.TagName;
                // The node kind is carried by TYPE_CODE, so a reader tells a tag row from a
                // component row by this code and not by its ID.
                drWrite["TYPE_CODE"]             = (ushort)StructureType.DeviceTag;
                drWrite["TYPE_ORDER"]            = devicetag.Order;
                // A parent ID and parent code of 0 mark this tag as a top-level node.
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;
                // The project-tree methods fill the UPDATE_* columns with 0 for every row they
                // write.
                drWrite["UPDATE_TYPE"]           = 0;
                drWrite["UPDATE_TYPE_ID"]        = 0;
                drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                // The tag row is added before its components, so in table order each tag is
                // followed directly by its own children.
                dtProjectTreeList.Rows.Add(drWrite);

                // 手動装置タグに含まれる装置の取得
                objHelper.GetCompornetData(devicetag.TagId, out dtCompornents);
                var listCompornents = CompornentsColumnsData.GetLists(dtCompornents);
                var writeDataComp = listCompornents.Where(dt => dt.DeleteFlg == 0);

                foreach (CompornentsColumnsData compornets in writeDataComp)
                {
                    drWrite = dtProjectTreeList.NewRow();

                    drWrite["TYPE_ID"]               = compornets.ComponentId;
                    drWrite["TYPE_NAME"]             = compornets.ComponentName;
                    drWrite["TYPE_CODE"]             = (ushort)StructureType.ComponentOfDeviceTag;
                    drWrite["TYPE_ORDER"]            = compornets.Order;
                    // This links the child to its tag. For example, component 12 under tag 5
                    // becomes a row with TYPE_ID 12, ComponentOfDeviceTag, TYPE_PARENT_ID 5 and
                    // DeviceTag as its parent code.
                    drWrite["TYPE_PARENT_ID"]        = devicetag.TagId;
                    drWrite["TYPE_PARENT_CODE"]      = (ushort)StructureType.DeviceTag;
                    drWrite["UPDATE_TYPE"]           = 0;
                    drWrite["UPDATE_TYPE_ID"]        = 0;
                    drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                    dtProjectTreeList.Rows.Add(drWrite);
                }
            }
        }

        /// <summary>
        /// サーバ-サーバ表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">サーバ-サーバ表示リスト</param>
        private void GetServerProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_server_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：サーバ-サーバ表示リスト

            DataTable dtTmp = new DataTable();

            ServersHelper objHelper = new ServersHelper(m_projectDataManager);

            objHelper.GetServerData(out dtTmp);
            var servers = ServersColumnsData.GetLists(dtTmp, null);
            // Servers with a non-zero DeleteFlg are excluded.
            var serversWhere = servers.Where(dt => dt.DeleteFlg == 0);

            DataRow drWrite;

            // Servers have no child rows, so each one becomes a single top-level node.
            foreach (ServersColumnsData server in serversWhere)
            {
                drWrite = dtProjectTreeList.NewRow();

                drWrite["TYPE_ID"]               = server.ServerId; 
                drWrite["TYPE_NAME"]             = server.ServerName;
                drWrite["TYPE_CODE"]             = (ushort)StructureType.Server;
                drWrite["TYPE_ORDER"]            = server.Order;
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;
                drWrite["UPDATE_TYPE"]           = 0;
                drWrite["UPDATE_TYPE_ID"]        = 0;
                drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drWrite);
            }
        }

        /// <summary>
        /// アクセス表-フィールド表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">アクセス表-フィールド表示リスト</param>
        private void GetAccessTableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_access_table_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：アクセス表-フィールド表示リスト

            DataTable dtTmp = new DataTable();
            DataTable dtFields = new DataTable();

            AccessTablesHelper objHelper = new AccessTablesHelper(m_projectDataManager);

            objHelper.GetAccessTableData(out dtTmp);
            var tables = AccessTablesColumnsData.GetLists(dtTmp, null);
            var tablesWhere = tables.Where(dt => dt.DeleteFlg == 0);

            DataRow drWrite;

            foreach (AccessTablesColumnsData table in tablesWhere)
            {
                drWrite = dtProjectTreeList.NewRow();

                drWrite["TYPE_ID"]               = table.TableId;
                drWrite["TYPE_NAME"]             = table.TableName;
                // The node code comes from GetAccessTableTypeCode applied to the table's own type
                // code, not from a fixed StructureType, so different kinds of access table can get
                // different codes.
                drWrite["TYPE_CODE"]             = this.GetAccessTableTypeCode(table.TableTypeCode);
                drWrite["TYPE_ORDER"]            = table.Order;
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;
                drWrite["UPDATE_TYPE"]           = 0;
                drWrite["UPDATE_TYPE_ID"]        = 0;
                drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drWrite);

                // 手動アクセス表に含まれるフィールドの取得
                objHelper.GetFieldData(table.TableId, out dtFields);
                var listFields = FieldsColumnsData.GetLists(dtFields, null);
                var writeData = listFields.Where(dt => dt.DeleteFlg == 0);

                foreach (FieldsColumnsData fields in writeData)
                {
                    drWrite = dtProjectTreeList.NewRow();

                    drWrite["TYPE_ID"]               = fields.FieldId;
                    drWrite["TYPE_NAME"]             = fields.FieldName;
                    drWrite["TYPE_CODE"]             = (ushort)StructureType.FieldOfAccessTable;
                    drWrite["TYPE_ORDER"]            = fields.Order;
                    drWrite["TYPE_PARENT_ID"]        = table.TableId;
                    drWrite["TYPE_PARENT_CODE"]      = this.GetAccessTableTypeCode(table.TableTypeCode);
                    drWrite["UPDATE_TYPE"]           = 0;
                    drWrite["UPDATE_TYPE_ID"]        = 0;
                    drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                    dtProjectTreeList.Rows.Add(drWrite);
                }
            }
        }

        /// <summary>
        /// ローカル変数-ローカル変数表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">ローカル変数-ローカル変数表示リスト</param>
        private void GetLocalVariableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_local_variable_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：ローカル変数-ローカル変数表示リスト

            DataTable dtTmp = new DataTable();

            LocalVariablesHelper objHelper = new LocalVariablesHelper(m_projectDataManager);

            objHelper.GetLocalVariableData(out dtTmp);
            var localVariables = LocalVariablesColumnsData.GetLists(dtTmp);
            // Local variables go through the DeleteFlg filter and become top-level nodes with no
            // children.
            var localVariablesWhere = localVariables.Where(dt => dt.DeleteFlg == 0);

            DataRow drWrite;

            foreach (LocalVariablesColumnsData localVariable in localVariablesWhere)
            {
                drWrite = dtProjectTreeList.NewRow();

                drWrite["TYPE_ID"]               = localVariable.LocalVariableId;
                drWrite["TYPE_NAME"]             = localVariable.LocalVariableName;
                drWrite["TYPE_CODE"]             = (ushort)StructureType.LocalVariable;
                drWrite["TYPE_ORDER"]            = localVariable.Order;
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;
                drWrite["UPDATE_TYPE"]           = 0;
                drWrite["UPDATE_TYPE_ID"]        = 0;
                drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drWrite);
            }
        }

        /// <summary>
        /// グローバル変数-グローバル変数表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">グローバル変数-グローバル変数表示リスト</param>
        private void GetGlobalVariableProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_global_variable_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：グローバル変数-グローバル変数表示リスト

            DataTable dtTmp = new DataTable();

            GlobalVariablesHelper objHelper = new GlobalVariablesHelper(m_projectDataManager);

            objHelper.GetGlobalVariableData(out dtTmp);
            var globalVariables = GlobalVariablesColumnsData.GetLists(dtTmp);
            // Global variables are handled the same way as local variables: filtered by DeleteFlg
            // and written flat.
            var globalVariablesWhere = globalVariables.Where(dt => dt.DeleteFlg == 0);

            DataRow drWrite;

            foreach (GlobalVariablesColumnsData globalVariable in globalVariablesWhere)
            {
                drWrite = dtProjectTreeList.NewRow();

                drWrite["TYPE_ID"]               = globalVariable.GlobalVariableId;
                drWrite["TYPE_NAME"]             = globalVariable.GlobalVariableName;
                drWrite["TYPE_CODE"]             = (ushort)StructureType.GlobalVariable;
                drWrite["TYPE_ORDER"]            = globalVariable.Order;
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;
                drWrite["UPDATE_TYPE"]           = 0;
                drWrite["UPDATE_TYPE_ID"]        = 0;
                drWrite["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drWrite);
            }
        }

        /// <summary>
        /// バッファデータベース-バッファデータベース表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">バッファデータベース-バッファデータベース表示リスト</param>
        private void GetDbBufferProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_buffer_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：バッファデータベース-バッファデータベース表示リスト

            DataTable dtTmp = new DataTable();

            DbBuffersHelper objHelper = new DbBuffersHelper(m_projectDataManager);

            objHelper.GetDbBufferData(out dtTmp);
            // Unlike the methods above, this loop has no DeleteFlg filter, so every row
            // GetDbBufferData returns becomes a node.
            foreach (DataRow drBufferData in dtTmp.Rows)
            {
                DbBuffersColumnsData dbBufferData = new DbBuffersColumnsData(drBufferData);

                var drBuffer = dtProjectTreeList.NewRow();

                drBuffer["TYPE_ID"]               = dbBufferData.DbBufferId;
                drBuffer["TYPE_NAME"]             = dbBufferData.DbBufferName;
                drBuffer["TYPE_CODE"]             = (ushort)StructureType.DbBuffer;
                // TYPE_ORDER is set from DbBufferId, so buffer nodes are ordered by their ID.
                drBuffer["TYPE_ORDER"]            = dbBufferData.DbBufferId;
                drBuffer["TYPE_PARENT_ID"]        = 0;
                drBuffer["TYPE_PARENT_CODE"]      = 0;
                drBuffer["UPDATE_TYPE"]           = 0;
                drBuffer["UPDATE_TYPE_ID"]        = 0;
                drBuffer["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drBuffer);
            }

        }
        
        /// <summary>
        /// ネットワーク-ネットワーク表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">ネットワーク-ネットワーク表示リスト</param>
        private void GetNetworkProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_network_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：ネットワーク-ネットワーク表示リスト

            DataRow drNetwork = dtProjectTreeList.NewRow();

            // The network node is one fixed row with ID 0 and an empty name. It is added without
            // reading any data.
            drNetwork["TYPE_ID"]               = 0;
            drNetwork["TYPE_NAME"]             = string.Empty;
            drNetwork["TYPE_CODE"]             = (ushort)StructureType.Network;
            drNetwork["TYPE_ORDER"]            = 0;
            drNetwork["TYPE_PARENT_ID"]        = 0;
            drNetwork["TYPE_PARENT_CODE"]      = 0;
            drNetwork["UPDATE_TYPE"]           = 0;
            drNetwork["UPDATE_TYPE_ID"]        = 0;
            drNetwork["UPDATE_TYPE_PARENT_ID"] = 0;

            dtProjectTreeList.Rows.Add(drNetwork);
        }

        /// <summary>
        /// プロジェクト情報-プロジェクト情報表示リストの取得
        /// </summary>
        /// <param name="dtProjectTreeList">プロジェクト情報-プロジェクト情報表示リスト</param>
        private void GetProjectInfoProjectDataTree(ref DataTable dtProjectTreeList)
        {
            // 処理名：get_project_project_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：プロジェクト情報-プロジェクト情報表示リスト

            DataTable dtTmp = new DataTable();

            ProjectInfoHelper objHelper = new ProjectInfoHelper(m_projectDataManager);

            objHelper.GetProjectInfoData(out dtTmp);

            // One project node is added for each row in the project-info table. Every such row
            // gets TYPE_ID 0 and TYPE_ORDER 0, and only its name comes from the data.
            foreach (DataRow drProjectInfo in dtTmp.Rows)
            {
                ProjectInfoColumnsData projectInfo = new ProjectInfoColumnsData(drProjectInfo);

                var drProject = dtProjectTreeList.NewRow();

                drProject["TYPE_ID"]               = 0;
                drProject["TYPE_NAME"]             = projectInfo.ProjectName;
                drProject["TYPE_CODE"]             = (ushort)StructureType.Project;
                drProject["TYPE_ORDER"]            = 0;
                drProject["TYPE_PARENT_ID"]        = 0;
                drProject["TYPE_PARENT_CODE"]      = 0;
                drProject["UPDATE_TYPE"]           = 0;
                drProject["UPDATE_TYPE_ID"]        = 0;
                drProject["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(drProject);
            }
        }

        /// <summary>
        /// ジョブ-ジョブ表示リスト，参照先リストの取得
        /// </summary>
        /// <param name="dtTreeList">ジョブ-ジョブ表示リスト</param>
        /// <param name="dtReferenceList">参照先リスト</param>
        private void GetJobImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            // 処理名：Get_job_import_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：ジョブ-ジョブ表示リスト
            //         参照先リスト

            DataTable dtTmp = new DataTable();

            // Each out call below replaces this variable, so its contents are copied into numList
            // before the next call overwrites them.
            List<ReferenceIDInfo> lstReference = new List<ReferenceIDInfo>();

            // The import methods read the import data manager, and none of them filter on
            // DeleteFlg.
            JobsHelper objHelperJobs = new JobsHelper(m_importDataManager);
            ProjectDataHelper objHelperProject = new ProjectDataHelper(m_importDataManager);

            objHelperJobs.GetJobData(out dtTmp);
            var jobs = JobsColumnsData.GetLists(dtTmp, null);

            foreach (JobsColumnsData job in jobs)
            {
                // ジョブ表示リストの取得
                DataRow drWrite = dtTreeList.NewRow();

                // Import tree rows set only the six TYPE_* columns, so the UPDATE_* columns, if
                // the table has them, keep their column defaults.
                drWrite["TYPE_ID"]                    = job.JobId;
                drWrite["TYPE_NAME"]                  = job.JobName;
                drWrite["TYPE_CODE"]                  = (ushort)StructureType.Job;
                drWrite["TYPE_ORDER"]                 = job.Order;
                drWrite["TYPE_PARENT_ID"]             = 0;
                drWrite["TYPE_PARENT_CODE"]           = 0;

                dtTreeList.Rows.Add(drWrite);

                // 参照先リストの取得
                List<ReferenceIDInfo> numList = new List<ReferenceIDInfo>();

                // The job's own references from JobsHelper are copied into numList before
                // lstReference is reused.
                objHelperJobs.GetReferenceID(job.JobId, out lstReference);
                numList.AddRange(lstReference);

                // ジョブ内で使用しているバッファデータベースIDを取得する
                objHelperProject.GetReferenceIDOfJob(job.JobId, out lstReference);
                // The buffer-database IDs the job uses are appended to the same list, so
                // GetReferenceList receives both sets together for this one job.
                numList.AddRange(lstReference);

                // The job is the referring node, with parent ID and code 0. DataTable.Merge adds
                // the returned rows to dtReferenceList, or updates rows with matching keys if the
                // tables share a primary key.
                dtReferenceList.Merge(GetReferenceList(job.JobId, (ushort)StructureType.Job, 0, 0, numList));

                // An extra reference row is added only when the job's buffering code is Buffering
                // or NonBuffering. Any other code adds nothing here.
                if (job.DbBufferingCode == (ushort)DbBufferingStrings.Code.Buffering || job.DbBufferingCode == (ushort)DbBufferingStrings.Code.NonBuffering)
                {
                    DataTable dtDbBufferReferences = dtReferenceList.Clone();

                    DataRow dr = dtDbBufferReferences.NewRow();

                    dr["TYPE_ID"]                   = job.JobId;
                    dr["TYPE_CODE"]                 = (ushort)StructureType.Job;
                    dr["TYPE_PARENT_ID"]            = 0;
                    dr["TYPE_PARENT_CODE"]          = 0;
                    // REFERENCE_ID holds the job's DbBufferingCode value, with DbBuffer as the
                    // reference kind. For example, a job whose code is Buffering gets a reference
                    // whose ID is that code's numeric value.
                    dr["REFERENCE_ID"]              = job.DbBufferingCode;
                    dr["REFERENCE_TYPE_CODE"]       = (ushort)StructureType.DbBuffer;
                    dr["REFERENCE_TYPE_PARENT_ID"]  = 0;
                    dr["REFERENCE_TYPE_PARENT_CODE"]= 0;

                    dtDbBufferReferences.Rows.Add(dr);

                    dtReferenceList.Merge(dtDbBufferReferences);
                }

            }
        }

        /// <summary>
        /// 装置-装置リストの取得
        /// </summary>
        /// <param name="dtTreeList">装置-装置リスト</param>
        private void GetDeviceImportDataTree(ref DataTable dtTreeList)
        {
            // 処理名：Get_device_import_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：装置-装置リスト

            DataTable dtTmp = new DataTable();

            DevicesHelper objHelper = new DevicesHelper(m_importDataManager);

            // 装置関連情報
            objHelper.GetDeviceData(out dtTmp);
            // Devices are written as flat top-level rows, and no reference rows are produced for
            // them.
            var devices = DevicesColumnsData.GetLists(dtTmp);

            foreach (DevicesColumnsData device in devices)
            {
                // 装置-装置リストの取得
                DataRow drWrite = dtTreeList.NewRow();

                drWrite["TYPE_ID"] = device.DeviceId;
                drWrite["TYPE_NAME"] = device.DeviceName;
                drWrite["TYPE_CODE"] = (ushort)StructureType.Device;
                drWrite["TYPE_ORDER"] = device.Order;
                drWrite["TYPE_PARENT_ID"] = 0;
                drWrite["TYPE_PARENT_CODE"] = 0;

                dtTreeList.Rows.Add(drWrite);
            }
        }

        /// <summary>
        /// 装置-装置タグリスト，参照先リストの取得
        /// </summary>
        /// <param name="dtTreeList">装置-装置タグリスト</param>
        /// <param name="dtReferenceList">参照先リスト</param>
        private void GetDeviceTagImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            // 処理名：Get_device_tag_import_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：装置-装置タグリスト

            DataTable dtTmp = new DataTable();
            DataTable dtCompornents = new DataTable();

            DeviceTagsHelper objHelper = new DeviceTagsHelper(m_importDataManager);

            // 装置-装置タグ関連情報
            objHelper.GetDeviceTagData(out dtTmp);
            // Tags and their components are written here without any DeleteFlg filtering.
            var deviceTags = DeviceTagsColumnsData.GetLists(dtTmp);

            foreach (DeviceTagsColumnsData deviceTag in deviceTags)
            {
                // 装置-装置タグリストの取得
                var drWrite = dtTreeList.NewRow();

                drWrite["TYPE_ID"]               = deviceTag.TagId;
                drWrite["TYPE_NAME"]             = deviceTag.TagName;
                drWrite["TYPE_CODE"]             = (ushort)StructureType.DeviceTag;
                drWrite["TYPE_ORDER"]            = deviceTag.Order;
                drWrite["TYPE_PARENT_ID"]        = 0;
                drWrite["TYPE_PARENT_CODE"]      = 0;

                dtTreeList.Rows.Add(drWrite);

                // 手動装置タグに含まれる装置の取得
                objHelper.GetCompornetData(deviceTag.TagId, out dtCompornents);
                // dtCompornents is replaced by the out call for each tag, so this list covers only
                // that tag's components.
                var compornents = CompornentsColumnsData.GetLists(dtCompornents);

                foreach (CompornentsColumnsData compornent in compornents)
                {
                    drWrite = dtTreeList.NewRow();

                    drWrite["TYPE_ID"]               = compornent.ComponentId;
                    drWrite["TYPE_NAME"]             = compornent.ComponentName;
                    drWrite["TYPE_CODE"]             = (ushort)StructureType.ComponentOfDeviceTag;
                    drWrite["TYPE_ORDER"]            = compornent.Order;
                    // The parent link is the same as in the project tree: the tag's ID together
                    // with the DeviceTag code.
                    drWrite["TYPE_PARENT_ID"]        = deviceTag.TagId;
                    drWrite["TYPE_PARENT_CODE"]      = (ushort)StructureType.DeviceTag;

                    dtTreeList.Rows.Add(drWrite);
                }
            }

            #region 参照先リストの取得

            // 参照先情報の取得
            Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>> dicReferenceIDInfos = new Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>>();
            // References are fetched once for all components, keyed by the component and its tag,
            // rather than per tag inside the loop above.
            objHelper.GetReferenceID(out dicReferenceIDInfos);

            foreach (CompornentsReferenceIDInfo componentID in dicReferenceIDInfos.Keys)
            {
                // Each component is the referring node, with its tag as parent. Convert.ToUInt32
                // throws if DeviceTagID cannot be represented as an unsigned 32-bit value.
                dtReferenceList.Merge(GetReferenceList(
                    componentID.ComponentID,
                    (ushort)StructureType.ComponentOfDeviceTag,
                    Convert.ToUInt32(componentID.DeviceTagID),
                    (ushort)StructureType.DeviceTag,
                    dicReferenceIDInfos[componentID]));
            }

            #endregion
        }

        /// <summary>
        /// サーバ-サーバリスト，参照先リストの取得
        /// </summary>
        /// <param name="dtTreeList">サーバ-サーバリスト</param>
        /// <param name="dtReferenceList">参照先リスト</param>
        private void GetServerImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            // 処理名：Get_server_import_data_tree
            // 入力  ：データ管理クラス
            // 出力  ：サーバ-サーバリスト

            DataTable dtTmp = new DataTable();
            // This list is overwritten by the out call for each server before being passed to
            // GetReferenceList.
            List<ReferenceIDInfo> lstReferenceIDInfos = new List<ReferenceIDInfo>();

            ServersHelper objHelper = new ServersHelper(m_importDataManager);

            // サーバ-サーバ関連情報
            objHelper.GetServerData(out dtTmp);
            var servers = ServersColumnsData.GetLists(dtTmp, null);

            foreach (ServersColumnsData servercd in servers)
            {
                // サーバ-サーバリスト
                DataRow drWrite = dtTreeList.NewRow();

                drWrite["TYPE_ID"]             = servercd.ServerId;
                drWrite["TYPE_NAME"]           = servercd.ServerName;
                drWrite["TYPE_CODE"]           = (ushort)StructureType.Server;
                drWrite["TYPE_ORDER"]          = servercd.Order;
                drWrite["TYPE_PARENT_ID"]      = 0;
                drWrite["TYPE_PARENT_CODE"]    = 0;

                dtTreeList.Rows.Add(drWrite);

                // Each server's references are fetched right after its tree row is added.
                objHelper.GetReferenceID(servercd.ServerId, out lstReferenceIDInfos);
                // Servers are top-level nodes, so their reference rows use 0 for both parent ID
                // and parent code.
                dtReferenceList.Merge(GetReferenceList(servercd.ServerId, (ushort)StructureType.Server, 0, 0, lstReferenceIDInfos));
            }
        }
    }
}
