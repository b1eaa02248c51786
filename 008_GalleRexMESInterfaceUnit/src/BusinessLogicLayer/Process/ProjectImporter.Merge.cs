/*
 * Merges an imported project into the project being edited by copying its data tables across pairs
 * of helpers. One helper of each pair reads from the import data manager and the other writes into
 * the edited project's manager. Jobs and job notices are transferred first. Each imported job's
 * trigger, action, DB communication, operation and external communication tables are then replaced
 * by job ID. Device, tag, server, access table, variable, buffer, network and project info tables
 * follow as whole-table sets. Smaller helpers filter import column rows by type code and parent,
 * map access table type codes, and count rows destined to become new IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
  /// <summary>
  /// プロジェクトインポート処理クラス
  /// </summary>
  internal partial class ProjectImporter
  {
    /// <summary>
    /// 編集中プロジェクトのデータに対し、インポートファイルの内容をマージする
    /// </summary>
    private void ProjectDataMerge()
    {
      //マージ処理のルールは「2.1.ProjectData_MergeLogic.xls」を参照してください

      JobsHelper jobs = new JobsHelper(m_importCreateDataManager);
      // Every helper built on m_importCreateDataManager is only read through Get calls in this
      // method.
      TriggerConditionsHelper trigger = new TriggerConditionsHelper(m_importCreateDataManager);
      ActionsHelper actions = new ActionsHelper(m_importCreateDataManager);
      DbCommunicationsHelper dbCommunications = new DbCommunicationsHelper(m_importCreateDataManager);
      OperationsHelper operations = new OperationsHelper(m_importCreateDataManager);
      ExternalCommunicationsHelper externalCommunications = new ExternalCommunicationsHelper(m_importCreateDataManager);
      DevicesHelper devices = new DevicesHelper(m_importCreateDataManager);
      DeviceTagsHelper deviceTags = new DeviceTagsHelper(m_importCreateDataManager);
      ServersHelper servers = new ServersHelper(m_importCreateDataManager);
      AccessTablesHelper accessTables = new AccessTablesHelper(m_importCreateDataManager);
      LocalVariablesHelper localVariables = new LocalVariablesHelper(m_importCreateDataManager);
      GlobalVariablesHelper globalVariables = new GlobalVariablesHelper(m_importCreateDataManager);
      DbBuffersHelper dbBuffers = new DbBuffersHelper(m_importCreateDataManager);
      NetworkHelper network = new NetworkHelper(m_importCreateDataManager);
      ProjectInfoHelper projectInfo = new ProjectInfoHelper(m_importCreateDataManager);

      // Every helper built on m_projectDataManager is only written through Set or Replace calls,
      // mirroring the import-side helper of the same kind.
      JobsHelper edit_jobs = new JobsHelper(m_projectDataManager);
      TriggerConditionsHelper edit_trigger = new TriggerConditionsHelper(m_projectDataManager);
      ActionsHelper edit_actions = new ActionsHelper(m_projectDataManager);
      DbCommunicationsHelper edit_dbCommunications = new DbCommunicationsHelper(m_projectDataManager);
      OperationsHelper edit_operations = new OperationsHelper(m_projectDataManager);
      ExternalCommunicationsHelper edit_externalCommunications = new ExternalCommunicationsHelper(m_projectDataManager);
      DevicesHelper edit_devices = new DevicesHelper(m_projectDataManager);
      DeviceTagsHelper edit_deviceTags = new DeviceTagsHelper(m_projectDataManager);
      ServersHelper edit_servers = new ServersHelper(m_projectDataManager);
      AccessTablesHelper edit_accessTables = new AccessTablesHelper(m_projectDataManager);
      LocalVariablesHelper edit_localVariables = new LocalVariablesHelper(m_projectDataManager);
      GlobalVariablesHelper edit_globalVariables = new GlobalVariablesHelper(m_projectDataManager);
      DbBuffersHelper edit_dbBuffers = new DbBuffersHelper(m_projectDataManager);
      NetworkHelper edit_network = new NetworkHelper(m_projectDataManager);
      ProjectInfoHelper edit_projectInfo = new ProjectInfoHelper(m_projectDataManager);

      // jobNoticeData is reused as the transfer variable for every table, not just job notices;
      // each Get call reassigns it through its out parameter before the matching Set or Replace
      // uses it.
      DataTable jobNoticeData;
      DataTable jobData;

      //ジョブマージ〜ジョブに紐づく以下の処理モジュールマージ
      //(マージ後は 編集中のジョブになにも通知されない)
      //1.トリガー条件
      //2.処理内容
      //3.データベース通信
      //4.操作要求
      //5.外部通信
      jobs.GetJobData(out jobData);
      // The job list and job notices are written before the per-job loop, so the edited project
      // holds the imported jobs by the time their dependent tables are replaced.
      edit_jobs.SetJobData(jobData);
      jobs.GetJobNoticeData(out jobNoticeData);
      edit_jobs.SetJobNoticeData(jobNoticeData);

      // The loop walks the imported job table, so only jobs present in the import have their
      // dependent tables replaced, each keyed by that job's JobId.
      foreach (DataRow row in jobData.Rows)
      {
        JobsColumnsData job = new JobsColumnsData(row);

        //1.トリガー条件
        trigger.GetTriggerConditionData(job.JobId, out jobNoticeData);
        // Each trigger table is handed over with the same JobId, so the Replace call targets that
        // job's rows in the edited project.
        edit_trigger.ReplaceTriggerConditionData(job.JobId, jobNoticeData);
        trigger.GetTriggerMonitorData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerMonitorData(job.JobId, jobNoticeData);
        trigger.GetTriggerValueChangeData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerValueChangeData(job.JobId, jobNoticeData);
        trigger.GetTriggerAppointData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerAppointData(job.JobId, jobNoticeData);
        trigger.GetTriggerCycleData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerCycleData(job.JobId, jobNoticeData);
        trigger.GetTriggerUnitData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerUnitData(job.JobId, jobNoticeData);
        trigger.GetTriggerHandshakeData(job.JobId, out jobNoticeData);
        edit_trigger.ReplaceTriggerHandshakeData(job.JobId, jobNoticeData);
        
        //2.処理内容
        actions.GetActionData(job.JobId, out jobNoticeData);
        edit_actions.ReplaceActionData(job.JobId, jobNoticeData);

        //3.データベース通信
        dbCommunications.GetDbComunicationData(job.JobId, out jobNoticeData);
        edit_dbCommunications.ReplaceDbComunicationData(job.JobId, jobNoticeData);
        dbCommunications.GetDbAllocationDataByKey(job.JobId, out jobNoticeData);
        edit_dbCommunications.ReplaceDbAllocationData(job.JobId, jobNoticeData);
        dbCommunications.GetDbWhereConditionDataByKey(job.JobId, out jobNoticeData); 
        edit_dbCommunications.ReplaceDbWhereConditionData(job.JobId, jobNoticeData);
        dbCommunications.GetDbOrderByConditionDataByKey(job.JobId, out jobNoticeData);
        edit_dbCommunications.ReplaceDbOrderByConditionData(job.JobId, jobNoticeData);
        dbCommunications.GetDbNoticeData(job.JobId, out jobNoticeData);
        // Unlike the Replace calls around it, DB notices go through SetDbNoticeData, which takes
        // no JobId, once per job.
        edit_dbCommunications.SetDbNoticeData(jobNoticeData);

        //4.操作要求
        operations.GetOperationData(job.JobId, out jobNoticeData);
        edit_operations.ReplaceOperationData(job.JobId, jobNoticeData);

        //5.外部通信
        externalCommunications.GetExternalCommunicationData(job.JobId, out jobNoticeData);
        edit_externalCommunications.ReplaceExternalCommunicationData(job.JobId, jobNoticeData);
        externalCommunications.GetExternalNoticeData(job.JobId, out jobNoticeData);
        edit_externalCommunications.ReplaceExternalNoticeData(job.JobId, jobNoticeData);
      }

      //機器設定
      devices.GetDeviceData(out jobNoticeData);
      // The remaining tables are not tied to a job, so each is transferred once after the loop
      // with a whole-table Set.
      edit_devices.SetDeviceData(jobNoticeData);
      deviceTags.GetDeviceTagData(out jobNoticeData);
      edit_deviceTags.SetDeviceTagData(jobNoticeData);
      deviceTags.GetCompornetData(out jobNoticeData);
      edit_deviceTags.SetCompornentData(jobNoticeData);
      servers.GetServerData(out jobNoticeData);
      edit_servers.SetServerData(jobNoticeData);
      accessTables.GetAccessTableData(out jobNoticeData);
      edit_accessTables.SetAccessTableData(jobNoticeData);
      accessTables.GetFieldData(out jobNoticeData);
      edit_accessTables.SetFieldData(jobNoticeData);
      localVariables.GetLocalVariableData(out jobNoticeData);
      edit_localVariables.SetLocalVariableData(jobNoticeData);
      globalVariables.GetGlobalVariableData(out jobNoticeData);
      edit_globalVariables.SetGlobalVariableData(jobNoticeData);
      dbBuffers.GetDbBufferData(out jobNoticeData);
      edit_dbBuffers.SetDbBufferData(jobNoticeData);
      dbBuffers.GetDbBufferNoticeData(out jobNoticeData);
      edit_dbBuffers.SetDbBufferNoticeData(jobNoticeData);
      dbBuffers.GetDbBufferRequiestData(out jobNoticeData);
      edit_dbBuffers.SetDbBufferRequiestData(jobNoticeData);
      network.GetNetWorkData(out jobNoticeData);
      edit_network.SetNetWorkData(jobNoticeData);
      network.GetNetworkChannelData(out jobNoticeData);
      edit_network.SetNetworkChannelData(jobNoticeData);
      projectInfo.GetProjectInfoData(out jobNoticeData);
      edit_projectInfo.SetProjectInfoData(jobNoticeData);
    }

    /// <summary>
    /// インポートデータの抽出
    /// </summary>
    /// <param name="importColumnList">置き換え先となるインポートデータ</param>
    /// <param name="typeCodeArray">抽出データタイプ</param>
    /// <param name="updateTypeParentId">親ID</param>
    /// <returns>抽出データ</returns>
    private List<ImportColumnsData> SelectImportData(List<ImportColumnsData> importColumnList, ushort[] typeCodeArray, ushort updateTypeParentId = 0)
    {
        // Join matches each row's TypeCode against the array. Rows whose code is absent are
        // dropped, and a code listed twice yields the row twice. Rows marked DELETE or with a
        // different UpdateTypeParentId are removed. For example, codes {3, 5} with rows of codes
        // 5, 3 and 9 keep the first two, ordered by TypeOrder.
        IEnumerable<ImportColumnsData> sortedList =
        importColumnList.Join(typeCodeArray,
                          impColumn => new { impColumn.TypeCode },
                          typeCode => new { TypeCode = typeCode },
                          (impColumn, typeCode) => new { import = impColumn, typeCode = typeCode })//一致条件
                          .Where(a => a.import.UpdateType != (ushort)EncodingDataImport.EditFlag.DELETE
                          && updateTypeParentId == a.import.UpdateTypeParentId)//削除されたデータ以外。かつ、親IDの一致
                          .OrderBy(a => a.import.TypeOrder).Select(a => a.import);//置き換え先のデータ順で並び替え
        // ToList runs the query once here, so the caller gets a fixed list that does not change
        // with later edits to importColumnList.
        return sortedList.ToList();
    }
    
    /// <summary>
    /// アクセステーブルタイプコードの変換
    /// </summary>
    /// <param name="tableTypeCode">取得元テーブルタイプコード</param>
    /// <returns>変換テーブルタイプコード</returns>
    private ushort GetAccessTableTypeCode(ushort tableTypeCode)
    {
      // Table type 1 maps to 7 and 2 maps to 14; any other input maps to 0.
      ushort ret = 0;
      if (1 == tableTypeCode)
      {
        ret = 7;
      }
      else if (2 == tableTypeCode)
      {
        ret = 14;
      }
      return ret;
    }
    
    //マージ処理全般

    /// <summary>
    /// インポートデータから、マージ先プロジェクトに
    /// 新規追加されるデータの個数を取得（IDから_変換指示番号を取る）
    /// </summary>
    /// <param name="importCols">インポートデータリスト</param>
    /// <returns>新規追加されるデータの個数</returns>
    private int GetNewIDNum(List<ImportColumnsData> importCols)
    {
      // A row counts as new only when TypeId is 0, because existing rows carry their ID in TypeId
      // while TypeOrder carries the conversion instruction number.
      IEnumerable<ImportColumnsData> sortedList =
          importCols.Where(imp => 0 == imp.TypeId);
      //ID=0は新規追加（TypeId = ID,TypeOrder = _変換指示番号の形式）
      return sortedList.Count();
    }
  }
}
