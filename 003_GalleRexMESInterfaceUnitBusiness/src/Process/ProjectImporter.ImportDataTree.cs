/*
 * Builds the flat tree table for an import, and copies chosen jobs and devices from one data store
 * into another. Each tree builder reads one kind of item through a helper over m_importDataManager
 * and appends rows to the caller's tree table. A TYPE_PARENT_ID and TYPE_PARENT_CODE of 0 mark a
 * root, and each field points back to its access table. Access tables, their fields and DB buffers
 * also add rows to a shared reference table. JobImport and DeviceImport match read items against
 * the IMPORT_POST_LIST table of a DataSet, renumber them by import order, and write them through
 * helpers over m_importCreateDataManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ConstantValue;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトのインポートを行う
    /// </summary>
    internal partial class ProjectImporter
    {
        #region インポートデータツリー情報取得
        /// <summary>
        /// アクセステーブルのインポートデータツリー情報を取得
        /// </summary>
        private void GetAccessTableImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            // データ格納用
            DataTable dtAccessTables = new DataTable();
            // Filled once per access table by GetFieldData below, and the out call replaces this
            // instance each time, so it holds only the current table's fields.
            DataTable dtFields = new DataTable();
            // 参照データ格納用
            List<ReferenceIDInfo> referenceIDs = new List<ReferenceIDInfo>();

            // データ取得用ヘルパー
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(m_importDataManager);

            // アクセステーブルのデータをすべて取得
            accessTablesHelper.GetAccessTableData(out dtAccessTables);

            // Each access-table item yields one root row plus one child row per field, so a table
            // with three fields adds four tree rows.
            List<AccessTablesColumnsData> AccessTableItems = AccessTablesColumnsData.GetLists(dtAccessTables, null);
            // Reference rows from every table are merged into the same dtReferenceList, so it
            // accumulates across the whole loop.
            foreach (var accessTableItem in AccessTableItems)
            {
                // アクセステーブルデータを追加
                DataRow row = dtTreeList.NewRow();
                row["TYPE_ID"]           = accessTableItem.TableId;
                row["TYPE_NAME"]         = accessTableItem.TableName;
                // The converted TableTypeCode is also used as the parent code of this table's
                // fields and in its reference rows, so all three uses must stay in step.
                row["TYPE_CODE"]         = GetAccessTableTypeCode(accessTableItem.TableTypeCode);
                row["TYPE_ORDER"]        = accessTableItem.Order;
                // A parent id and code of zero make the access table a root node.
                row["TYPE_PARENT_ID"]    = 0;
                row["TYPE_PARENT_CODE"]  = 0;
                // The table row is appended before its field rows, so in dtTreeList it precedes
                // its own fields.
                dtTreeList.Rows.Add(row);

                // アクセステーブルの参照データを取得
                accessTablesHelper.GetReferenceID(accessTableItem.TableId, out referenceIDs);

                // アクセステーブルの参照データを格納
                dtReferenceList.Merge(GetReferenceList(accessTableItem.TableId, GetAccessTableTypeCode(accessTableItem.TableTypeCode), 0, 0, referenceIDs));

                // アクセステーブルに紐付くフィールドの情報を取得
                accessTablesHelper.GetFieldData(accessTableItem.TableId, out dtFields);

                // Fields are read by this table's id, so the list holds only the fields that
                // belong to the current table.
                List<FieldsColumnsData> FieldItems = FieldsColumnsData.GetLists(dtFields, null);
                // サーバー情報を元に紐づける参照IDを管理するinfoを作成
                var serverReferencdID = new ServersReferenceIDInfo(accessTableItem.ServerId);

                // Fields get no reference lookup of their own; each field's reference data is a
                // one-item list naming the owning table's server, so every field of a table refers
                // to the same server.
                foreach (var fieldItem in FieldItems)
                {
                    // フィールドデータを追加
                    row = dtTreeList.NewRow();
                    row["TYPE_ID"]             = fieldItem.FieldId;
                    row["TYPE_NAME"]           = fieldItem.FieldName;
                    row["TYPE_CODE"]           = EnumTreeItemType.Field;
                    row["TYPE_ORDER"]          = fieldItem.Order;
                    // The parent id and code attach the field under the access-table row added
                    // above; they must match that row's TYPE_ID and TYPE_CODE.
                    row["TYPE_PARENT_ID"]      = accessTableItem.TableId;
                    row["TYPE_PARENT_CODE"]    = GetAccessTableTypeCode(accessTableItem.TableTypeCode);
                    dtTreeList.Rows.Add(row);

                    // フィールドの参照データを格納
                    dtReferenceList.Merge(
                        GetReferenceList(
                            fieldItem.FieldId,
                            EnumTreeItemType.Field,
                            accessTableItem.TableId,
                            GetAccessTableTypeCode(accessTableItem.TableTypeCode),
                            new List<ReferenceIDInfo>() { serverReferencdID }));
                }
            }
        }

        /// <summary>
        /// ローカル変数のインポートデータツリー情報取得
        /// </summary>
        private void GetLocalVariableImportDataTree(ref DataTable dtTreeList)
        {
            // データ格納用
            DataTable dtLocalVariables = new DataTable();

            // ローカル変数のデータをすべて取得
            new LocalVariablesHelper(m_importDataManager).GetLocalVariableData(out dtLocalVariables);

            // Local variables have no children and no reference data; each one becomes a single
            // root row.
            List<LocalVariablesColumnsData> LocalVariablesItems = LocalVariablesColumnsData.GetLists(dtLocalVariables);
            foreach (var localVariablesItem in LocalVariablesItems)
            {
                // ローカル変数データを追加
                DataRow row = dtTreeList.NewRow();
                row["TYPE_ID"]             = localVariablesItem.LocalVariableId;
                row["TYPE_NAME"]           = localVariablesItem.LocalVariableName;
                row["TYPE_CODE"]           = EnumTreeItemType.LocalVariable;
                row["TYPE_ORDER"]          = localVariablesItem.Order;
                row["TYPE_PARENT_ID"]      = 0;
                row["TYPE_PARENT_CODE"]    = 0;
                dtTreeList.Rows.Add(row);
            }
        }

        /// <summary>
        /// グローバル変数のインポートデータツリー情報取得
        /// </summary>
        private void GetGlobalVariableImportDataTree(ref DataTable dtTreeList)
        {
            // データ格納用
            DataTable dtGlobalVariables = new DataTable();

            // グローバル変数のデータをすべて取得
            new GlobalVariablesHelper(m_importDataManager).GetGlobalVariableData(out dtGlobalVariables);

            // Global variables follow the local-variable shape: one root row per item, with no
            // children and no reference rows.
            List<GlobalVariablesColumnsData> GlobalVariablesItems = GlobalVariablesColumnsData.GetLists(dtGlobalVariables);
            foreach (var globalVariablesItem in GlobalVariablesItems)
            {
                // グローバル変数データを追加
                DataRow row = dtTreeList.NewRow();
                row["TYPE_ID"]             = globalVariablesItem.GlobalVariableId;
                row["TYPE_NAME"]           = globalVariablesItem.GlobalVariableName;
                row["TYPE_CODE"]           = EnumTreeItemType.GlobalVariable;
                row["TYPE_ORDER"]          = globalVariablesItem.Order;
                row["TYPE_PARENT_ID"]      = 0;
                row["TYPE_PARENT_CODE"]    = 0;
                dtTreeList.Rows.Add(row);
            }
        }

        /// <summary>
        /// DBバッファのインポートデータツリー情報取得
        /// </summary>
        private void GetDbBufferImportDataTree(ref DataTable dtTreeList, ref DataTable dtReferenceList)
        {
            // データ格納用
            DataTable dtDbBuffers= new DataTable();
            // 参照データ格納用
            List<ReferenceIDInfo> referenceIDs = new List<ReferenceIDInfo>();

            // データ取得用ヘルパー
            DbBuffersHelper dbBufferHelper = new DbBuffersHelper(m_importDataManager);

            // DBバッファのデータをすべて取得
            dbBufferHelper.GetDbBufferData(out dtDbBuffers);

            List<DbBuffersColumnsData> dbBuffersItems = DbBuffersColumnsData.GetLists(dtDbBuffers);
            // Unlike variables, DB buffers also add reference rows, keyed by their own id with a
            // parent of 0/0.
            foreach (var dbBuffersItem in dbBuffersItems)
            {
                // DBバッファデータを追加
                DataRow row = dtTreeList.NewRow();
                row["TYPE_ID"]             = dbBuffersItem.DbBufferId;
                row["TYPE_NAME"]           = dbBuffersItem.DbBufferName;
                row["TYPE_CODE"]           = EnumTreeItemType.DbBuffer;
                // The order value is filled from DbBufferId rather than an order field, so buffer
                // 7 gets TYPE_ORDER 7.
                row["TYPE_ORDER"]          = dbBuffersItem.DbBufferId;
                row["TYPE_PARENT_ID"]      = 0;
                row["TYPE_PARENT_CODE"]    = 0;
                dtTreeList.Rows.Add(row);

                // DBバッファの参照データを取得
                dbBufferHelper.GetReferenceID(dbBuffersItem.DbBufferId, out referenceIDs);

                // DBバッファの参照データを格納
                dtReferenceList.Merge(GetReferenceList(dbBuffersItem.DbBufferId, EnumTreeItemType.DbBuffer, 0, 0, referenceIDs));
            }
        }

        /// <summary>
        /// ネットワークのインポートデータツリー情報取得
        /// </summary>
        private void GetNetworkImportDataTree(ref DataTable dtTreeList)
        {
            // ネットワークデータを追加
            DataRow row = dtTreeList.NewRow();
            // The network node is one fixed root row with id 0, order 0 and no name, added on
            // every call whatever the data; calling this twice adds two such rows.
            row["TYPE_ID"]             = 0;
            row["TYPE_NAME"]           = string.Empty;
            row["TYPE_CODE"]           = EnumTreeItemType.Network;
            row["TYPE_ORDER"]          = 0;
            row["TYPE_PARENT_ID"]      = 0;
            row["TYPE_PARENT_CODE"]    = 0;
            dtTreeList.Rows.Add(row);
        }

        /// <summary>
        /// プロジェクトのインポートデータツリー情報取得
        /// </summary>
        private void GetProjectInfoImportDataTree(ref DataTable dtTreeList)
        {
            // データ格納用
            DataTable dtProjectInfo = new DataTable();

            // プロジェクトのデータをすべて取得
            new ProjectInfoHelper(m_importDataManager).GetProjectInfoData(out dtProjectInfo);

            List<ProjectInfoColumnsData> projectInfoItems = ProjectInfoColumnsData.GetLists(dtProjectInfo);
            // Each project info row yields one root row.
            foreach(var projectInfoItem in projectInfoItems)
            {
                // プロジェクトデータを追加
                var row = dtTreeList.NewRow();
                // Project rows differ only by name; id and order are always 0.
                row["TYPE_ID"]             = 0;
                row["TYPE_NAME"]           = projectInfoItem.ProjectName;
                row["TYPE_CODE"]           = EnumTreeItemType.Project;
                row["TYPE_ORDER"]          = 0;
                row["TYPE_PARENT_ID"]      = 0;
                row["TYPE_PARENT_CODE"]    = 0;
                dtTreeList.Rows.Add(row);
            }
        }
        #endregion

        #region インポートデータ設定（ジョブ）
        /// <summary>
        /// ジョブインポート
        /// </summary>
        private void JobImport(DataSet ds)
        {
            // ジョブに紐付くテーブル
            JobsHelper jobHelper = new JobsHelper(m_importDataManager);
            // These helpers read the source data for each job from m_importDataManager.
            TriggerConditionsHelper triggerHelper = new TriggerConditionsHelper(m_importDataManager);
            ActionsHelper actionHelper = new ActionsHelper(m_importDataManager);
            DbCommunicationsHelper dbHelper = new DbCommunicationsHelper(m_importDataManager);
            OperationsHelper operationHelper = new OperationsHelper(m_importDataManager);
            ExternalCommunicationsHelper extHelper = new ExternalCommunicationsHelper(m_importDataManager);

            // ジョブに紐付くテーブル
            JobsHelper createJobHelper = new JobsHelper(m_importCreateDataManager);
            // These matching helpers write the copies into m_importCreateDataManager; each read
            // below is paired with a write of the same kind.
            TriggerConditionsHelper createTriggerHelper = new TriggerConditionsHelper(m_importCreateDataManager);
            ActionsHelper createActionHelper = new ActionsHelper(m_importCreateDataManager);
            DbCommunicationsHelper createDbHelper = new DbCommunicationsHelper(m_importCreateDataManager);
            OperationsHelper createOperationHelper = new OperationsHelper(m_importCreateDataManager);
            ExternalCommunicationsHelper createExtHelper = new ExternalCommunicationsHelper(m_importCreateDataManager);

            // インポートリストの取得
            var importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            // 差分作成テーブルにジョブデータの取得
            var jobs = new DataTable();
            // All jobs are read first. The query below keeps a job only when an import row has
            // TypeCode Job, passes IsUpdateData and has an UpdateTypeId equal to its JobId. The
            // join gives one pair per matching import row, so a job listed twice would be copied
            // twice. The query is deferred and is enumerated twice, but both passes return the
            // same job objects from jobLists.
            jobHelper.GetJobData(out jobs);

            // 対象ジョブID一覧を作成
            var jobLists = JobsColumnsData.GetLists(jobs, null);

            // 差分作成テーブルのジョブデータを作成
            var jobDatas =
                from import in importLists
                join job in jobLists on import.UpdateTypeId equals job.JobId
                where EnumUpdateType.Job == import.TypeCode && import.IsUpdateData()
                select new { import, job };

            // 差分作成テーブルのジョブデータインポート情報を更新
            foreach (var data in jobDatas)
            {
                // インポート順に更新する
                data.job.Order = data.import.TypeOrder;

                // addTable is the out target of every read below; each Get replaces it before the
                // paired Set, so nothing carries over between kinds or between jobs.
                var addTable = new DataTable();

                // 差分作成テーブルにジョブノーティスの取得
                jobHelper.GetJobNoticeData(data.job.JobId, out addTable);
                // The job's notices are copied by job id before its trigger data.
                createJobHelper.SetJobNoticeData(addTable);

                // 条件トリガのアクセステーブルアイテムを再追加
                triggerHelper.GetTriggerConditionData(data.job.JobId, out addTable);
                // Trigger data is copied as seven separate tables (access-table items, monitored
                // targets, value changes, appointed values, cycle time, unit connection state and
                // handshake), each read and written by job id.
                createTriggerHelper.SetTriggerConditionData(addTable);

                // 条件トリガの監視対象を再追加
                triggerHelper.GetTriggerMonitorData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerMonitorData(addTable);

                // 条件トリガの値変化を再追加
                triggerHelper.GetTriggerValueChangeData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerValueChangeData(addTable);

                // 条件トリガの任意値を再追加
                triggerHelper.GetTriggerAppointData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerAppointData(addTable);

                // 条件トリガのサイクルタイムを再追加
                triggerHelper.GetTriggerCycleData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerCycleData(addTable);

                // 条件トリガのユニット接続状態を再追加
                triggerHelper.GetTriggerUnitData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerUnitData(addTable);

                // 条件トリガのハンドシェイクを再追加
                triggerHelper.GetTriggerHandshakeData(data.job.JobId, out addTable);
                createTriggerHelper.SetTriggerHandshakeData(addTable);

                // アクションを再追加
                actionHelper.GetActionData(data.job.JobId, out addTable);
                // The job's actions are copied by job id.
                createActionHelper.SetActionData(addTable);

                // DB通信情報を再追加
                dbHelper.GetDbComunicationData(data.job.JobId, out addTable);
                // DB communication rows come first. Allocation, where and order-by rows follow,
                // read through the ByKey methods on the job id, and DB notices come last.
                createDbHelper.SetDbComunicationData(addTable);

                // DB通信の割り付け情報を再追加
                dbHelper.GetDbAllocationDataByKey(data.job.JobId, out addTable);
                createDbHelper.SetDbAllocationData(addTable);

                // DB通信の抽出条件情報を再追加
                dbHelper.GetDbWhereConditionDataByKey(data.job.JobId, out addTable);
                createDbHelper.SetDbWhereConditionData(addTable);

                // DB通信のソート条件情報を再追加
                dbHelper.GetDbOrderByConditionDataByKey(data.job.JobId, out addTable);
                createDbHelper.SetDbOrderByConditionData(addTable);

                // DB通信のノーティスを再追加
                dbHelper.GetDbNoticeData(data.job.JobId, out addTable);
                createDbHelper.SetDbNoticeData(addTable);

                // データ加工を再追加
                operationHelper.GetOperationData(data.job.JobId, out addTable);
                // Data-operation rows for the job are copied by job id.
                createOperationHelper.SetOperationData(addTable);

                // 外部通信を再追加
                extHelper.GetExternalCommunicationData(data.job.JobId, out addTable);
                // External communication and its notices are copied last for each job.
                createExtHelper.SetExternalCommunicationData(addTable);

                // 外部通信のノーティスを再追加
                extHelper.GetExternalNoticeData(data.job.JobId, out addTable);
                createExtHelper.SetExternalNoticeDataData(addTable);
            }

            {
                //差分作成テーブルのジョブ一覧作成
                var job = jobDatas.Select(data => data.job);

                // ジョブデータ再追加
                var datatable = jobs.Clone();
                // The job objects renumbered in the loop are the same objects converted here, so
                // the rows carry the import order; an import row with TypeOrder 5 gives its job
                // Order 5.
                ColumnsData.SetLists(job.ToList<ColumnsData>(), datatable);
                // Job rows are written only after all child tables, in one call. Clone copies the
                // schema of jobs without its rows, so only the matched jobs are written.
                createJobHelper.SetJobData(datatable);
            }
        }
        #endregion

        #region インポートデータ設定（デバイス）
        /// <summary>
        /// デバイスインポート
        /// </summary>
        private void DeviceImport(DataSet ds)
        {
            // デバイスに紐付くテーブル
            DevicesHelper deviceHelper = new DevicesHelper(m_importDataManager);

            // デバイスに紐付くテーブル
            DevicesHelper createDeviceHelper = new DevicesHelper(m_importCreateDataManager);

            // インポートリストの取得
            var importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            // 差分作成テーブルにデバイスデータの取得
            var devices = new DataTable();
            // Devices follow the job pattern without child tables. All devices are read, joined to
            // import rows with TypeCode Device that pass IsUpdateData, and renumbered from
            // TypeOrder.
            deviceHelper.GetDeviceData(out devices);

            // 対象デバイスID一覧を作成
            var deviceLists = DevicesColumnsData.GetLists(devices);

            // 差分作成テーブルのデバイスデータを作成
            var deviceDatas =
                from import in importLists
                join device in deviceLists on import.UpdateTypeId equals device.DeviceId
                where EnumUpdateType.Device == import.TypeCode && import.IsUpdateData()
                select new { import, device };

            // 差分作成テーブルのデバイスデータインポート情報を更新
            foreach (var data in deviceDatas)
            {
                // インポート順に更新する
                data.device.Order = data.import.TypeOrder;
            }

            {
                //差分作成テーブルのデバイス一覧作成
                var device = deviceDatas.Select(data => data.device);

                // デバイスデータ再追加
                var datatable = devices.Clone();
                // The devices renumbered in the loop are the objects converted here, so the
                // written rows carry the import order.
                ColumnsData.SetLists(device.ToList<ColumnsData>(), datatable);
                // The cloned table starts empty, so only matched devices reach
                // m_importCreateDataManager.
                createDeviceHelper.SetDeviceData(datatable);
            }
        }
        #endregion
    }
}
