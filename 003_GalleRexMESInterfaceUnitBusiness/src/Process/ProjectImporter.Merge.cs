/*
 * Copies project settings from the import database, reached through m_importCreateDataManager,
 * into the target project database held by m_projectDataManager. ProjectDataMerge moves the job
 * and job notice tables first. For each imported job it then replaces that job's trigger, action,
 * DB communication, operation and external communication data by job ID. Finally it writes the
 * project-wide tables: devices, servers, access tables, variables, DB buffers, network and project
 * info. The other helpers support import selection: filtering import entries by type code, update
 * type and parent ID, mapping an access table type to its child type code, and counting entries
 * that still need a new ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using GalleRex.MESInterfaceUnit.AddinLayer.Log;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Setting;
using GalleRex.MESInterfaceUnit.AddinLayer.Setting;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// インポートクラス
    /// </summary>
    internal partial class ProjectImporter
    {
        #region メソッド

        /// <summary>
        /// プロジェクト情報をマージする。
        /// </summary>
        /// <remarks>
        /// 処理概要：導入プロジェクトDBの情報を導入作成元プロジェクトDBへ反映する。
        /// </remarks>
        private void ProjectDataMerge()
        {
            // 導入プロジェクトDB
            JobsHelper importJobData = new JobsHelper(m_importCreateDataManager);
            // Each import helper has a twin bound to the target manager further down. Every
            // transfer reads with the import helper and writes with the matching target helper.
            TriggerConditionsHelper importTriggerConditionData = new TriggerConditionsHelper(m_importCreateDataManager);
            ActionsHelper importActionData = new ActionsHelper(m_importCreateDataManager);
            DbCommunicationsHelper importDbComunicationData = new DbCommunicationsHelper(m_importCreateDataManager);
            OperationsHelper importOpertionData = new OperationsHelper(m_importCreateDataManager);
            ExternalCommunicationsHelper importExternalComunicationData = new ExternalCommunicationsHelper(m_importCreateDataManager);
            DevicesHelper importDeviceData = new DevicesHelper(m_importCreateDataManager);
            DeviceTagsHelper importDeviceTagData = new DeviceTagsHelper(m_importCreateDataManager);
            ServersHelper importServerData = new ServersHelper(m_importCreateDataManager);
            AccessTablesHelper importAccessTableData = new AccessTablesHelper(m_importCreateDataManager);
            LocalVariablesHelper importLocalVariableData = new LocalVariablesHelper(m_importCreateDataManager);
            GlobalVariablesHelper importGlobalVariableData = new GlobalVariablesHelper(m_importCreateDataManager);
            DbBuffersHelper importDbBufferData = new DbBuffersHelper(m_importCreateDataManager);
            NetworkHelper importNetworkData = new NetworkHelper(m_importCreateDataManager);
            ProjectInfoHelper importProjectInfoData = new ProjectInfoHelper(m_importCreateDataManager);

            // 導入作成元プロジェクトDB
            JobsHelper createJobData = new JobsHelper(m_projectDataManager);
            TriggerConditionsHelper createTriggerConditionData = new TriggerConditionsHelper(m_projectDataManager);
            ActionsHelper createActionData = new ActionsHelper(m_projectDataManager);
            DbCommunicationsHelper createDbComunicationData = new DbCommunicationsHelper(m_projectDataManager);
            OperationsHelper createOpertionData = new OperationsHelper(m_projectDataManager);
            ExternalCommunicationsHelper createExternalComunicationData = new ExternalCommunicationsHelper(m_projectDataManager);
            DevicesHelper createDeviceData = new DevicesHelper(m_projectDataManager);
            DeviceTagsHelper createDeviceTagData = new DeviceTagsHelper(m_projectDataManager);
            ServersHelper createServerData = new ServersHelper(m_projectDataManager);
            AccessTablesHelper createAccessTableData = new AccessTablesHelper(m_projectDataManager);
            LocalVariablesHelper createLocalVariableData = new LocalVariablesHelper(m_projectDataManager);
            GlobalVariablesHelper createGlobalVariableData = new GlobalVariablesHelper(m_projectDataManager);
            DbBuffersHelper createDbBufferData = new DbBuffersHelper(m_projectDataManager);
            NetworkHelper createNetworkData = new NetworkHelper(m_projectDataManager);
            ProjectInfoHelper createProjectInfoData = new ProjectInfoHelper(m_projectDataManager);

            // ジョブ情報取得
            DataTable getDataTable = new DataTable();
            // jobsTable is kept apart from getDataTable because every later read overwrites
            // getDataTable, while jobsTable must survive to drive the per-job loop.
            DataTable jobsTable = new DataTable();
            importJobData.GetJobData(out jobsTable);
            // Job rows are written to the target before the per-job loop, and the same imported
            // table is then walked to replace each job's child data.
            createJobData.SetJobData(jobsTable);

            // ジョブ画面情報取得
            importJobData.GetJobNoticeData(out getDataTable);
            createJobData.SetJobNoticeData(getDataTable);

            foreach (DataRow RowJobId in jobsTable.Rows)
            {
                // Only the job ID is read from the wrapped row; the second constructor argument is
                // passed as null.
                JobsColumnsData job = new JobsColumnsData(RowJobId, null);

                // トリガ条件
                // ・条件
                importTriggerConditionData.GetTriggerConditionData(job.JobId, out getDataTable);
                // Each Replace call receives the job ID together with the imported rows, so all
                // seven trigger condition kinds are handled job by job. Jobs that exist only in
                // the target are never visited, because the loop walks the imported job table.
                createTriggerConditionData.ReplaceTriggerConditionData(job.JobId, getDataTable);

                // ・条件（リアルタイム）
                importTriggerConditionData.GetTriggerMonitorData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerMonitorData(job.JobId, getDataTable);

                // ・条件（値変化）
                importTriggerConditionData.GetTriggerValueChangeData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerValueChangeData(job.JobId, getDataTable);

                // ・条件（指定）
                importTriggerConditionData.GetTriggerAppointData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerAppointData(job.JobId, getDataTable);

                // ・条件（一定周期）
                importTriggerConditionData.GetTriggerCycleData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerCycleData(job.JobId, getDataTable);

                // ・条件（自ユニット）
                importTriggerConditionData.GetTriggerUnitData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerUnitData(job.JobId, getDataTable);

                // ・条件（ハンドシェーク）
                importTriggerConditionData.GetTriggerHandshakeData(job.JobId, out getDataTable);
                createTriggerConditionData.ReplaceTriggerHandshakeData(job.JobId, getDataTable);

                // アクション
                importActionData.GetActionData(job.JobId, out getDataTable);
                createActionData.ReplaceActionData(job.JobId, getDataTable);

                // DB通信
                importDbComunicationData.GetDbComunicationData(job.JobId, out getDataTable);
                createDbComunicationData.ReplaceDbComunicationData(job.JobId, getDataTable);

                // Allocation, WHERE and ORDER BY data are read by job ID key and replaced for that
                // same job.
                importDbComunicationData.GetDbAllocationDataByKey(job.JobId, out getDataTable);
                createDbComunicationData.ReplaceDbAllocationData(job.JobId, getDataTable);

                importDbComunicationData.GetDbWhereConditionDataByKey(job.JobId, out getDataTable);
                createDbComunicationData.ReplaceDbWhereConditionData(job.JobId, getDataTable);

                importDbComunicationData.GetDbOrderByConditionDataByKey(job.JobId, out getDataTable);
                createDbComunicationData.ReplaceDbOrderByConditionData(job.JobId, getDataTable);

                importDbComunicationData.GetDbNoticeData(job.JobId, out getDataTable);
                // Unlike its neighbours, DB notice data is written with SetDbNoticeData, which
                // takes no job ID.
                createDbComunicationData.SetDbNoticeData(getDataTable);

                // 内部演算
                importOpertionData.GetOperationData(job.JobId, out getDataTable);
                createOpertionData.ReplaceOperationData(job.JobId, getDataTable);

                // 外部通信
                importExternalComunicationData.GetExternalCommunicationData(job.JobId, out getDataTable);
                createExternalComunicationData.ReplaceExternalCommunicationData(job.JobId, getDataTable);

                importExternalComunicationData.GetExternalNoticeData(job.JobId, out getDataTable);
                // External notice data is the last per-job item. Everything after the loop is
                // project-wide and read without a job ID.
                createExternalComunicationData.ReplaceExternalNoticeData(job.JobId, getDataTable);
            }

            // デバイス基準設定情報取得
            importDeviceData.GetDeviceData(out getDataTable);
            // From here on, each table is read once from the import database and written whole
            // with a Set call, not per job.
            createDeviceData.SetDeviceData(getDataTable);

            // デバイス情報取得
            importDeviceTagData.GetDeviceTagData(out getDataTable);
            createDeviceTagData.SetDeviceTagData(getDataTable);

            importDeviceTagData.GetCompornetData(out getDataTable);
            createDeviceTagData.SetCompornentData(getDataTable);

            // サーバデバイス情報取得
            importServerData.GetServerData(out getDataTable);
            createServerData.SetServerData(getDataTable);

            // アクセステーブル情報取得
            importAccessTableData.GetAccessTableData(out getDataTable);
            createAccessTableData.SetAccessTableData(getDataTable);

            importAccessTableData.GetFieldData(out getDataTable);
            createAccessTableData.SetFieldData(getDataTable);

            // ローカル変数情報取得
            importLocalVariableData.GetLocalVariableData(out getDataTable);
            createLocalVariableData.SetLocalVariableData(getDataTable);

            // グローバル変数情報取得
            importGlobalVariableData.GetGlobalVariableData(out getDataTable);
            createGlobalVariableData.SetGlobalVariableData(getDataTable);

            // DBバッファ情報取得
            importDbBufferData.GetDbBufferData(out getDataTable);
            createDbBufferData.SetDbBufferData(getDataTable);

            importDbBufferData.GetDbBufferNoticeData(out getDataTable);
            createDbBufferData.SetDbBufferNoticeData(getDataTable);

            importDbBufferData.GetDbBufferRequiestData(out getDataTable);
            createDbBufferData.SetDbBufferRequiestData(getDataTable);

            // ネットワーク取得
            importNetworkData.GetNetWorkData(out getDataTable);
            createNetworkData.SetNetWorkData(getDataTable);

            // ネットワークチャネル取得
            importNetworkData.GetNetworkChannelData(out getDataTable);
            createNetworkData.SetNetworkChannelData(getDataTable);

            // プロジェクト基本設定情報取得
            importProjectInfoData.GetProjectInfoData(out getDataTable);
            createProjectInfoData.SetProjectInfoData(getDataTable);

            return;
        }

        /// <summary>
        /// 条件一致したデータを取得
        /// </summary>
        /// <param name="importColumnList">導入情報リスト</param>
        /// <param name="typeCodeArray">タイプコード配列</param>
        /// <param name="updateTypeParentId">親レコードのID</param>
        /// <returns>導入情報リスト</returns>
        private List<ImportColumnsData> SelectImportData(List<ImportColumnsData> importColumnList, ushort[] typeCodeArray, ushort updateTypeParentId = 0)
        {
            // The join keeps only entries whose TypeCode appears in typeCodeArray. The where
            // clause then drops entries with UpdateType 0 and those whose UpdateTypeParentId
            // differs from the argument, which defaults to 0. Results are sorted by TypeOrder, and
            // entries with equal TypeOrder keep list order. Example: entries with TypeCodes 5, 7
            // and 7, UpdateTypes 1, 1 and 0, all with parent 0, filtered by array {7}, give only
            // the second entry. A type code repeated in the array makes each matching entry appear
            // once per repeat.
            var query = from import in importColumnList
                        join typecode in typeCodeArray on import.TypeCode equals typecode
                        where import.UpdateType != 0 && updateTypeParentId == import.UpdateTypeParentId
                        orderby import.TypeOrder
                        select import;

            // ToList materialises the query, so the caller gets a new list. An empty input or no
            // match gives an empty list.
            return query.ToList();
        }

        /// <summary>
        /// アクセステーブルコードから該当アクセステーブルタイプを取得
        /// </summary>
        /// <param name="tableTypeCode">アクセステーブルコード</param>
        /// <returns>アクセステーブルタイプ</returns>
        private ushort GetAccessTableTypeCode(ushort tableTypeCode)
        {
            // 受け取ったアクセステーブルコードに関連付く
            // アクセステーブルタイプコード（子テーブル）を算出し、
            // 返す
            ushort returnTypeCode = 0;
            // Only two table types map to a child type code: PARALLEL_MEMORY maps to TAG122_FIELD,
            // and TABLE_RANGE maps to TAG040_COLUMN. Any other code falls through and returns the
            // initial 0.
            if ((ushort)AccessTableInfo.TableType.PARALLEL_MEMORY == tableTypeCode)
            {
                returnTypeCode = (ushort)UniqueConstraintTableList.TypeCode.TAG122_FIELD;
            }
            else if ((ushort)AccessTableInfo.TableType.TABLE_RANGE == tableTypeCode)
            {
                returnTypeCode = (ushort)UniqueConstraintTableList.TypeCode.TAG040_COLUMN;
            }

            return returnTypeCode;
        }

        /// <summary>
        /// ID新規発行数を取得
        /// </summary>
        /// <param name="importCols">導入情報リスト</param>
        /// <returns>ID新規発行数</returns>
        private int GetNewIDNum(List<ImportColumnsData> importCols)
        {
            // Entries with TypeId 0 are counted as needing a newly issued ID. For TypeIds 0, 12
            // and 0 the result is 2, and an empty list gives 0.
            var importCheck = from imp in importCols
                              where 0 == imp.TypeId
                              select imp;
            return importCheck.Count();
        }

        #endregion
    }
}
