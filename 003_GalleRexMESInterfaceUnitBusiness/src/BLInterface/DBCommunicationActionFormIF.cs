/*
 * Loads, saves and checks the settings behind the DB communication action form, using a DataSet of
 * named tables to carry data both ways. Init must run first: it begins the project-data
 * transaction and calls AMDataAddressIF.StartEdit, each twice. SetData writes edited tables back
 * without ending anything. Commit and Cancel each end both again, with two matching calls apiece.
 * Every load follows the same path: helper read → empty ActionFormTable template from
 * TableDefinition.CreateDataTable → BLInterfaceHelper.CommonConvert → copy added to the DataSet.
 * Shared state lives in the ProjectDataManager held by the BusinessManager singleton, and most
 * check methods forward straight to CommonCheckIF.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
  using System.Data;

  using GalleRex.MESInterfaceUnit.AddinLayer.Common;
  using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
  using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
  using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
  using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

  /// <summary>
  /// DBCommunicationActionFormIF
  /// </summary>
  public static class DBCommunicationActionFormIF
  {
    /// <summary>
    /// 初期データの生成
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">初期データ構成データ</param>
    /// <param name="order">順番</param>
    /// <returns>成功可否</returns>
    public static bool Init(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds, ushort order)
    {
      // The caller receives this set with eleven tables appended in a fixed order, from ACT
      // through FIELD_NAME_LIST. SetData and Commit later look tables up by these same names.
      ds = new DataSet();

      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // トランザクション開始
      projectDataManager.BeginProjectDataTransaction();

      // DataAdressにエラー取得用FUNC登録
      AMDataAddressIF.StartEdit(TAUse.Use);

      // ヘルパークラスの生成
      ActionsHelper actHelper = new ActionsHelper(projectDataManager);
      // All helpers are built on the same ProjectDataManager on which the transaction was just
      // begun.
      DbCommunicationsHelper dbcHelper = new DbCommunicationsHelper(projectDataManager);
      ServersHelper serverHelper = new ServersHelper(projectDataManager);
      AccessTablesHelper tableHelper = new AccessTablesHelper(projectDataManager);

      // Both tables are placeholders only; each out call below replaces the reference, so tempData
      // holds the latest helper result and rtnData the latest converted template.
      DataTable tempData = new DataTable();

      DataTable rtnData = new DataTable();

      // ownActionID starts as the caller's actionID and is replaced by the newly assigned ID when
      // actionID is 0. Every later read uses ownActionID, so all returned tables describe that
      // action.
      ushort ownActionID = actionID;

      // An actionID of 0 means no action exists yet: one is added under the given job and routine,
      // with 1 as the third argument, and then read back. Example: actionID 0 and order 3 →
      // AddNewData yields a new ID, its row is read, Order is set to 3 and the data is written
      // back.
      if (ownActionID == 0)
      {
        // 新規作成時
        actHelper.AddNewData(jobID, routineTypeCode, 1, out ownActionID);
        actHelper.GetActionData(jobID, routineTypeCode, ownActionID, out tempData);

        // Indexing [0] requires GetLists to return at least one entry for the freshly added
        // action; an empty result fails here.
        ActionsColumnsData actionListsData = ActionsColumnsData.GetLists(tempData)[0];
        // The caller's order is applied only when a new action is created; an existing action
        // keeps the Order already stored for it.
        actionListsData.Order = order;
        // tempData is written back before the form tables are built from it, so the ACT table
        // below is converted from the same data just saved.
        actHelper.SetActionData(tempData);
      }
      else
      {
        // ルーチン情報部設定画面起動時
        // ジョブ／ルーチンは新規作成・編集を問わない
        actHelper.GetActionData(jobID, routineTypeCode, ownActionID, out tempData);
      }

      // Each block builds an empty table from the ActionFormTable definition under the given name,
      // then CommonConvert fills it by ref from the helper's raw data.
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ACT", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      // Copy gives ds a table of its own. A DataTable can belong to only one DataSet, and rtnData
      // is reassigned by the next CreateDataTable call anyway.
      ds.Tables.Add(rtnData.Copy());

      // DB Communication Data
      dbcHelper.GetDbComunicationData(jobID, routineTypeCode, ownActionID, out tempData);

      // The data read here feeds three tables: DB_COM, then OPTION_CONDITIONS and
      // EXCEPTION_CONDITIONS below. Each of the three is shaped by its own template.
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "DB_COM", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // OPTION_CONDITIONS(テーブル編集テキストボックス用)
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "OPTION_CONDITIONS", out rtnData);
      // No new read happens before this conversion. tempData still holds the DB communication
      // data, which the OPTION_CONDITIONS template reshapes for the table-edit text box.
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // EXCEPTION_CONDITIONS(テーブル編集テキストボックス用)
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "EXCEPTION_CONDITIONS", out rtnData);
      // Same source a third time, reshaped by the EXCEPTION_CONDITIONS template.
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Allocate Data
      dbcHelper.GetDbAllocationDataByKey(jobID, routineTypeCode, ownActionID, out tempData);

      // ALLOC, WHR_CND and ODR_BY_CND are each read by the job, routine and action key. These are
      // the tables that SetData and Commit later re-key and save.
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ALLOC", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Where Condition data
      dbcHelper.GetDbWhereConditionDataByKey(jobID, routineTypeCode, ownActionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "WHR_CND", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Order Condition data
      dbcHelper.GetDbOrderByConditionDataByKey(jobID, routineTypeCode, ownActionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ODR_BY_CND", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Notice Condition data
      dbcHelper.GetDbNoticeData(jobID, routineTypeCode, ownActionID, out tempData);

      // DB_NTC_DAT is built for the form only; SetData and Commit do not look it up.
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "DB_NTC_DAT", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Server Name List
      serverHelper.GetServerData(out tempData);

      // The three lists from here on are read without any key, so their content does not depend on
      // jobID, routineTypeCode or actionID.
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "SERVER_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Table Name List
      tableHelper.GetAccessTableData(out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "TABLE_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      //Field Name List
      tableHelper.GetFieldData(out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "FIELD_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // アクセス用のトランザクションを更新側でロックして開放中にTAから
      // 同じインスタンスを使われ別スレッドでコミットされることを避けるために再取得
      projectDataManager.BeginProjectDataTransaction();

      // DataAdressにエラー取得用FUNC登録
      AMDataAddressIF.StartEdit(TAUse.Use);

      // Nothing in Init returns false; a helper failure can only surface as an exception. By this
      // point the transaction has been begun twice and StartEdit called twice, and Commit or
      // Cancel each issue two matching end calls.
      return true;
    }

    /// <summary>
    /// データの取得
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">画面表示用データセット</param>
    /// <returns>成功可否</returns>
    public static bool GetData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      // Builds the same eleven tables in the same order as Init, but uses actionID exactly as
      // given. It begins no transaction, calls no StartEdit and never creates an action, so an
      // actionID of 0 is read as-is.
      ds = new DataSet();

      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // ヘルパークラスの生成
      ActionsHelper actHelper = new ActionsHelper(projectDataManager);
      DbCommunicationsHelper dbcHelper = new DbCommunicationsHelper(projectDataManager);
      ServersHelper serverHelper = new ServersHelper(projectDataManager);
      AccessTablesHelper tableHelper = new AccessTablesHelper(projectDataManager);
      DataTable tempData = new DataTable();

      DataTable rtnData = new DataTable();
      // The action is read straight into tempData; unlike Init, there is no new-action branch and
      // no Order update.
      actHelper.GetActionData(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ACT", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // DB Communication Data
      dbcHelper.GetDbComunicationData(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "DB_COM", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // OPTION_CONDITIONS(テーブル編集テキストボックス用)
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "OPTION_CONDITIONS", out rtnData);
      // As in Init, OPTION_CONDITIONS and EXCEPTION_CONDITIONS reuse the DB communication data
      // read just above rather than a fresh read.
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // EXCEPTION_CONDITIONS(テーブル編集テキストボックス用)
      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "EXCEPTION_CONDITIONS", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Allocate Data
      dbcHelper.GetDbAllocationDataByKey(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ALLOC", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Where Condition data
      dbcHelper.GetDbWhereConditionDataByKey(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "WHR_CND", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Order Condition data
      dbcHelper.GetDbOrderByConditionDataByKey(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "ODR_BY_CND", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Notice Condition data
      dbcHelper.GetDbNoticeData(jobID, routineTypeCode, actionID, out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "DB_NTC_DAT", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Server Name List
      serverHelper.GetServerData(out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "SERVER_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Table Name List
      tableHelper.GetAccessTableData(out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "TABLE_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Field Name List
      tableHelper.GetFieldData(out tempData);

      TableDefinition.CreateDataTable((ushort)TableType.ActionFormTable, "FIELD_NAME_LIST", out rtnData);
      BLInterfaceHelper.CommonConvert(tempData, ref rtnData);
      ds.Tables.Add(rtnData.Copy());

      // Returns true on every path; failures reach the caller only as exceptions.
      return true;
    }

    /// <summary>
    /// [設定] ボタン押下
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">ロジック系最終処理実施用データ</param>
    /// <returns>成功失敗データ</returns>
    public static bool SetData(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
    {
      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // ヘルパ作成
      ActionsHelper actHelper = new ActionsHelper(projectDataManager);
      DbCommunicationsHelper dbcHelper = new DbCommunicationsHelper(projectDataManager);

      // Each lookup below replaces this placeholder. DataTableCollection's string indexer returns
      // null for a name not in ds, so any table the caller leaves out is skipped rather than
      // failing.
      DataTable dataTable = new DataTable();

      // 処理部・ACT
      dataTable = ds.Tables["ACT"];

      if (dataTable != null)
      {
        // SetData calls no commit or finish step; those come only from Commit or Cancel.
        actHelper.SetActionData(dataTable);
      }

      // 処理部・DB_COM
      dataTable = ds.Tables["DB_COM"];

      if (dataTable != null)
      {
        dbcHelper.SetDbComunicationData(dataTable);
      }

      // 処理部・OPTION_CONDITIONS
      dataTable = ds.Tables["OPTION_CONDITIONS"];

      if (dataTable != null)
      {
        // OPTION_CONDITIONS goes through the same SetDbComunicationData call as DB_COM, and after
        // it. EXCEPTION_CONDITIONS, DB_NTC_DAT and the three name lists are never looked up here.
        dbcHelper.SetDbComunicationData(dataTable);
      }

      // 対象部・ALLOC
      dataTable = ds.Tables["ALLOC"];

      if (dataTable != null)
      {
        // The key-setting call receives the job, routine and action keys and the same table before
        // the store call runs. WHR_CND and ODR_BY_CND repeat this two-step order.
        dbcHelper.SetAllocateID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbAllocationData(dataTable);
      }

      // 対象部・WHR_CND
      dataTable = ds.Tables["WHR_CND"];

      if (dataTable != null)
      {
        dbcHelper.SetWhereID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbWhereConditionData(dataTable);
      }

      // 対象部・ODR_BY_CND
      dataTable = ds.Tables["ODR_BY_CND"];

      if (dataTable != null)
      {
        dbcHelper.SetOrderByID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbOrderByConditionData(dataTable);
      }

      // Returns true whichever tables were present, including when ds holds none of them.
      return true;
    }

    /// <summary>
    /// [確定] ボタン押下
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">データセット</param>
    /// <returns>結果</returns>
    public static bool Commit(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
    {
      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // ヘルパ作成
      ActionsHelper actHelper = new ActionsHelper(projectDataManager);
      // Performs the same writes as SetData, in the same order, and then ends both the transaction
      // and the data-address edit.
      DbCommunicationsHelper dbcHelper = new DbCommunicationsHelper(projectDataManager);
      ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

      // Missing tables are skipped exactly as in SetData, because the indexer returns null for an
      // absent name.
      DataTable dataTable = new DataTable();

      // 処理部・ACT
      dataTable = ds.Tables["ACT"];

      if (dataTable != null)
      {
        actHelper.SetActionData(dataTable);
      }

      // 処理部・DB_COM
      dataTable = ds.Tables["DB_COM"];

      if (dataTable != null)
      {
        dbcHelper.SetDbComunicationData(dataTable);
      }

      // 処理部・OPTION_CONDITIONS
      dataTable = ds.Tables["OPTION_CONDITIONS"];

      if (dataTable != null)
      {
        dbcHelper.SetDbComunicationData(dataTable);
      }

      // 対象部・ALLOC
      dataTable = ds.Tables["ALLOC"];

      if (dataTable != null)
      {
        dbcHelper.SetAllocateID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbAllocationData(dataTable);
      }

      // 対象部・WHR_CND
      dataTable = ds.Tables["WHR_CND"];

      if (dataTable != null)
      {
        dbcHelper.SetWhereID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbWhereConditionData(dataTable);
      }

      // 対象部・ODR_BY_CND
      dataTable = ds.Tables["ODR_BY_CND"];

      if (dataTable != null)
      {
        dbcHelper.SetOrderByID(jobID, routineTypeCode, actionID, dataTable);
        dbcHelper.SetDbOrderByConditionData(dataTable);
      }

      // Each commit call fills b, and only the value from the second call is tested below.
      bool b;
      projectDataManager.CommitProjectDataTransaction(out b);

      // The second commit matches the second BeginProjectDataTransaction in Init.
      projectDataManager.CommitProjectDataTransaction(out b);

      // The project's last-updated date is set only when the second commit reports success in b,
      // and it is set after both commit calls.
      if (b)
      {
        // プロジェクトの最終実行年月日を設定する
        projectDataHelper.SetLastUpdatedDate();
      }

      // DataAdressをコミット
      AMDataAddressIF.FinishEdit(TAUse.Use);
      // The second FinishEdit matches the second StartEdit call made in Init.
      AMDataAddressIF.FinishEdit(TAUse.Use);

      // Returns true even when b was false, so the commit result never reaches the caller.
      return true;
    }

    /// <summary>
    /// [取消] ボタン押下
    /// </summary>
    /// <returns>結果</returns>
    public static bool Cancel()
    {         
      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // Rolls back the transaction begun in Init; the second call matches Init's second begin.
      projectDataManager.RollbackProjectDataTransaction();

      projectDataManager.RollbackProjectDataTransaction();

      // DataAdressのキャンセル
      AMDataAddressIF.CancelEdit(TAUse.Use);
      // The second CancelEdit matches the second StartEdit in Init.
      AMDataAddressIF.CancelEdit(TAUse.Use);

      // Returns true on every path.
      return true;
    }

    /// <summary>
    /// SQLコード取得
    /// </summary>
    /// <param name="ds">ロジック系最終処理実施用データ</param>
    /// <param name="sqlCode">SQLコード</param>
    /// <returns>成功失敗データ</returns>
    public static bool GetSQLCode(DataSet ds, out string sqlCode)
    {
      // Assigned first because it is an out parameter; CreateSqlCode then replaces the value.
      sqlCode = string.Empty;

      // SQL生成器のインスタンスを取得
      SQLCreator sqlCreator = SQLCreator.Instance();

      // SQLCreator is the shared instance from Instance(), and only ds is passed in to build the
      // SQL text.
      sqlCreator.CreateSqlCode(ds, out sqlCode);

      return true;
    }

    /// <summary>
    /// SQLコード取得
    /// </summary>
    /// <param name="ds">ロジック系最終処理実施用データ</param>
    /// <param name="jobID">ジョブID</param>
    /// <param name="actID">アクションID</param>
    /// <param name="sqlCode">SQLコード</param>
    /// <param name="sqlCodeLength">SQLコードのデータのサイズ</param>
    /// <returns>成功失敗データ</returns>
    public static bool GetSQLCodeSize(DataSet ds, ushort jobID, ushort actID, out string sqlCode, out decimal sqlCodeLength)
    {
      sqlCode = string.Empty;
      // tempLength keeps the character count of the generated SQL as the fallback size.
      decimal tempLength = 0;

      // SQL生成器のインスタンスを取得
      SQLCreator sqlCreator = SQLCreator.Instance();

      sqlCreator.CreateSqlCode(ds, out sqlCode);
      // SQLコード長取得
      tempLength = sqlCode.Length;

      // フィールドトータルデータ長取得
      sqlCreator.GetSqlTotalLength(ds, jobID, actID, out sqlCodeLength);
      // When GetSqlTotalLength reports 0, the SQL's character count is returned instead. Example:
      // a 57-character SQL with a total of 0 returns 57; with a total of 120 it returns 120 and
      // the 57 is discarded.
      if (0 == sqlCodeLength)
      {
        sqlCodeLength = tempLength;
      }

      // The generated SQL text is also handed back through sqlCode.
      return true;
    }

    /// <summary>
    /// フィールドGROUP ブロック のサイズ取得
    /// </summary>
    /// <param name="ds">ロジック系最終処理実施用データ</param>
    /// <param name="jobID">ジョブID</param>
    /// <param name="actID">アクションID</param>
    /// <param name="sqlDataSize">フィールドGROUP ブロック のサイズ</param>
    /// <returns>成功失敗データ</returns>
    public static bool GetSQLDataFieldSize(DataSet ds, ushort jobID, ushort actID, out decimal sqlDataSize)
    {
      string sqlCode = string.Empty;

      // SQL生成器のインスタンスを取得
      SQLCreator sqlCreator = SQLCreator.Instance();

      // The generated SQL stays in a local variable and is not returned; only the field-group size
      // from GetSqlDataFieldRecordSize reaches the caller.
      sqlCreator.CreateSqlCode(ds, out sqlCode);
      // フィールドGROUP ブロック のサイズ取得
      sqlCreator.GetSqlDataFieldRecordSize(ds, jobID, actID, out sqlDataSize);

      // Returns true whatever size was reported, including 0.
      return true;
    }

    /// <summary>
    /// トランザクション情報更新チェック
    /// </summary>
    /// <returns>チェック結果</returns>
    public static bool IsUpdatedTransactionData()
    {
      // Pure pass-through: the result comes from CommonCheckIF, and this class adds no logic.
      return CommonCheckIF.IsUpdatedTransactionData();
    }

    /// <summary>
    /// 対象部チェック
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="allocateID">割り当てID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort allocateID, out DataSet ds)
    {
      // This overload adds allocateID to the key, while the three-key overload below omits it.
      return CommonCheckIF.CheckAllocation(jobID, routineTypeCode, actionID, allocateID, out ds);
    }

    /// <summary>
    /// アクションIDにおける、対象部ダイアログのチェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckAllocation(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// WHERE条件部のチェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckWhereConditions(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckWhereConditions(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// ODER BY 条件部のチェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckOrderByCondition(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckOrderByCondition(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 対象部のチェック処理(SELECT、UPDATE、DELETEのとき)
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckTargetNum(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      // Like the other checks, this fills ds with CommonCheckIF's result data and returns its bool
      // unchanged.
      return CommonCheckIF.CheckTargetNum(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 本ルーチン処理(ルーチン区分 = MAIN)かつ INSERTのとき対象部・処理結果出力先・記憶内容のチェック処理。
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckSelectNum(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckSelectNum(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 本ルーチン処理(ルーチン区分 = MAIN)かつ UPDATEのとき対象部・処理結果出力先・記憶内容のチェック処理。
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckMaxRecord(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckMaxRecord(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 本ルーチン処理(ルーチン区分 = MAIN)かつ INSERTのとき対象部・記憶タイミングのチェック処理。
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckInsertRecord(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckInsertRecord(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 本ルーチン処理(ルーチン区分 = MAIN)かつ データべースアクセス種別 = INSERTのとき対象部・記憶データ数のチェック処理。
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckStoredVal(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckStoredVal(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 対象部重複チェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckDuplicateAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckDuplicateAllocation(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 対象部・処理結果出力先・記憶内容(値1:正式通信)のFCSBinary除外チェック処理。
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckValidCommunicationTypeCode(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckValidCommunicationTypeCode(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// DB Communication TBL内 Multi_Insert定義チェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckCommunicationMInsert(ushort jobID, out DataSet ds)
    {
      // Forwards under a different name, CheckDBCommunicationMultiInsertCount. Only jobID is
      // passed, so the check covers the whole job rather than one action.
      return CommonCheckIF.CheckDBCommunicationMultiInsertCount(jobID, out ds);
    }

    /// <summary>
    /// DB Communication TBL内 正式通信定義チェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckValidServer(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      // The constant 1 is always passed as actionType; callers cannot choose another value.
      const ushort actionType = 1;

      return CommonCheckIF.CheckValidServer(jobID, routineTypeCode, actionID, actionType, out ds);
    }

    /// <summary>
    /// DB Communication TBL内通知先TBL指定フラグ情報チェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckDbNoticeFlg(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckDbNoticeFlg(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// DB Communication TBL内 通知用バッファ先頭ポインタ変数
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
    {
      // Job-level check: only jobID is passed, with no routine or action key.
      return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
    }

    /// <summary>
    /// SYS_LOGIC_PROC_TRIG_STATUSの存在チェックとデータベースアクセス種別(INSERT)チェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
    {
      // Keyed only by jobID, like CheckValidTriggerBuffering above.
      return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
    }

    /// <summary>
    /// 指定したActionIDにおける、通知先のチェック処理
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckDbNotice(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary>
    /// 通信種別情報を初期化するIF    
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool InitializeCommunicationTypeData(ushort jobID, ushort routineTypeCode, ushort actionID)
    {
      // Unlike the checks, this method and InitializeDataForDbBufferring return no DataSet; they
      // report only CommonCheckIF's success flag.
      return CommonCheckIF.InitializeCommunicationTypeData(jobID, routineTypeCode, actionID);
    }

    /// <summary>
    /// データベースバッファリング情報格納
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool InitializeDataForDbBufferring(ushort jobID, ushort routineTypeCode, ushort actionID)
    {
      return CommonCheckIF.InitializeDataForDbBufferring(jobID, routineTypeCode, actionID);
    }

    /// <summary>
    /// DB通知情報用の設定チェック
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <returns>チェック結果</returns>
    public static bool IsDbBufferingNotice(ushort jobID)
    {
      // Keyed by job only; CommonCheckIF's answer is returned directly.
      return CommonCheckIF.IsDbBufferingNotice(jobID);
    }

    /// <summary>
    /// 処理内容・通信種別の情報を作成
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckMultiBehavior(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      return CommonCheckIF.CheckMultiBehavior(jobID, routineTypeCode, actionID, out ds);
    }

    /// <summary> 
    /// DBCOMテーブルの文字列テキストLengthの取得
    /// </summary> 
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>  
    /// <param name="actID">アクションID</param> 
    /// <param name="stringLength">文字列Length</param> 
    /// <returns>結果</returns> 
    public static bool GetStringLength(ushort jobID, ushort routineTypeCode, ushort actID, out decimal stringLength)
    {
      // Set to 0 to satisfy the out parameter; the helper's value then replaces it.
      stringLength = 0;
      // プロジェクトデータ管理クラスのインスタンスを取得
      ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

      // ヘルパーの作成
      DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);

      // A new DbCommunicationsHelper built on the shared ProjectDataManager computes the length.
      // The method returns true whatever that length is, including 0.
      stringLength = dbCommunicationsHelper.GetStringLength(jobID, routineTypeCode, actID);

      return true;
    }
    /// <summary>
    /// SYS_JOB_STATUSの存在チェック
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
    {
      // Job-level existence check, keyed by jobID alone.
      return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
    }

    /// <summary>
    /// SYS_LOGIC_PROC_STATUSのチェック
    /// </summary>
    /// <param name="jobID">ジョブID</param>
    /// <param name="routineTypeCode">ルーチン区分</param>
    /// <param name="actionID">アクションID</param>
    /// <param name="ds">差出人用Data</param>
    /// <returns>正常終了：true; 異常終了：false</returns>
    public static bool CheckActionDBComStatusInfo(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
    {
      // Only jobID and actionID are forwarded; routineTypeCode is accepted but not passed on to
      // CommonCheckIF.
      return CommonCheckIF.CheckActionDBComStatusInfo(jobID, actionID, out ds);
    }
  }
}
