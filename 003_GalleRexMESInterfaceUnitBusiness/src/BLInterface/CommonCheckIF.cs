/*
 * Static validation entry points for a project editor. Each method takes the ProjectDataManager
 * from the BusinessManager.Instance() singleton, builds a new helper around it, calls one check on
 * it, and, when the check fails, copies that helper's ErrorInfo table into a new DataSet returned
 * through the out parameter. The status-information methods work differently: they give a
 * DataCounter a list of CalcCategory values plus scope IDs (job, action, tag, table) and run it
 * through the private CheckStatusInfo. The methods do not share state with each other; their only
 * shared state is the project data held by the manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// Stateless static facade. The methods can be called in any order, and each reads the manager
    /// again on every call.
    /// </summary>
    internal static class CommonCheckIF
    {
        /// <summary>
        /// トランザクション中かどうか判定する
        /// </summary>
        /// <returns>true:トランザクション中　false:トランザクション外</returns>
        public static bool IsStartedTransaction()
        {
            // Passes straight through to the manager. Callers can test this before methods such as
            // CheckUseDbBuffering, which open and roll back a project-data transaction of their
            // own.
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            return manager.IsStartedTransaction();
        }

        /// <summary>
        /// 開発データ更新中判定
        /// </summary>
        /// <returns>True:更新中、False:未更新</returns>
        public static bool IsUpdatedProjectData()
        {
            // Returns the manager's own flag unchanged and builds no helper. It is read from the
            // singleton at call time, so it reflects edits made by any earlier call in this class.
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            return manager.IsUpdatedProjectData();
        }

        /// <summary>
        /// 取引データ更新中判定
        /// </summary>
        /// <returns>True:更新中、False:未更新</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Same pass-through shape as IsUpdatedProjectData, but it reports on the transaction
            // data rather than the project data.
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            return manager.IsUpdatedTransactionData();
        }

        /// <summary>
        /// ファイルの存在チェック
        /// </summary>
        /// <param name="filePass">ファイルパス</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:正常 false:異常</returns>
        public static bool CheckFileExist(string filePass, out DataSet ds)
        {
            // Unlike the helper-based checks, the DataSet is filled by ProjectFile itself. Whether
            // it holds an error table on success or on failure is decided there, not here.
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // A new ProjectFile is built around the current manager on every call. It is not kept
            // between calls.
            var projectFile = new ProjectFile(manager);
            return projectFile.CheckFileExist(filePass, out ds);
        }

        /// <summary>
        /// ディレクトリが空であることのチェック
        /// </summary>
        /// <param name="filePass">ファイルパス</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:正常 false:異常</returns>
        public static bool CheckDirEmpty(string filePass, out DataSet ds)
        {
            // Same shape as CheckFileExist. ProjectFile both decides what counts as an empty
            // directory and fills ds.
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var projectFile = new ProjectFile(manager);
            return projectFile.CheckDirEmpty(filePass, out ds);
        }

        /// <summary>
        /// ジョブ名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            // The out DataSet is created before any work. The caller therefore always receives a
            // non-null DataSet, and it stays empty when the check passes.
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // A new JobsHelper is built for this call only. Its ErrorInfo is read straight after
            // the check, so the error table returned reflects this check alone.
            var helper = new JobsHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                // The helper's error table is attached only on failure. Callers should branch on
                // the bool before reading ds.Tables[0], because ds has no tables on success.
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckDeviceNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Device names are checked across the project's devices. This overload takes no ID, so
            // there is no entry to exclude.
            var helper = new DevicesHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルの名称の重複を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:正常 false:異常</returns>
        public static bool CheckDeviceTagNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // DeviceTagsHelper is used here for tag names. CheckDeviceTagCompornentNameDuplicate
            // uses the same helper for component names within one tag.
            var helper = new DeviceTagsHelper(manager);

            bool ret = helper.CheckDuplicateDeviceTagName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルコンポーネントの名称の重複を確認する
        /// </summary>
        /// <param name="tagID">名称を変更していい装置ラベルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:正常 false:異常</returns>
        public static bool CheckDeviceTagCompornentNameDuplicate(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);

            // tagID names the tag whose component may keep its name, per the parameter doc. Any
            // exclusion logic lives in CheckDuplicateCompornentName.
            bool ret = helper.CheckDuplicateCompornentName(tagID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 他計算機名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckServerNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Checks server names the same way as jobs and devices: a new ServersHelper is built,
            // and its error table is copied only on failure.
            var helper = new ServersHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckAccessTableNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);

            // Access-table names are compared at table level. The per-table field checks below use
            // the same AccessTablesHelper type.
            bool ret = helper.CheckDuplicateAccessTableName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目名称の重複チェック
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckAccessFieldNameDuplicate(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);

            // Checks the field names inside one access table, chosen by tableID. Duplicates in
            // other tables are not this method's concern unless the helper looks across tables.
            bool ret = helper.CheckDuplicateFieldName(tableID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目名称の重複チェック
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckDbFieldNameDuplicate(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);

            // Same parameters and helper as CheckAccessFieldNameDuplicate, but it calls
            // CheckDuplicateDbFieldName. So the DB-side field name is compared, not the display
            // field name.
            bool ret = helper.CheckDuplicateDbFieldName(tableID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファ名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckDbBufferNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // DB buffer names are checked through DbBuffersHelper. CheckDbBufferRequest and
            // CheckDbBufferNotice use the same helper type for per-buffer checks.
            var helper = new DbBuffersHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ローカル変数名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckLocalVariablesNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Checks local variable names project-wide. CheckLocalVariable,
            // CheckLocalVariableSizeOver and the update and delete checks cover the other
            // local-variable rules.
            var helper = new LocalVariablesHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }
        /// <summary>
        /// グローバル変数名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckGlobalVariablesNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Global counterpart of CheckLocalVariablesNameDuplicate, using GlobalVariablesHelper.
            var helper = new GlobalVariablesHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// セキュリティユーザ名称の重複チェック
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常 false;異常</returns>
        public static bool CheckSecurityUserNameDuplicate(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Checks security user names. Deletion of users goes through IsUserDataDelete, which
            // uses the same SecurityHelper type but returns no DataSet.
            var helper = new SecurityHelper(manager);

            bool ret = helper.CheckDuplicateName();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// アクション削除可能かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool CheckDeleteAction(ushort jobID, ushort routineTypeCode,ushort[] actionID,out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ActionsHelper(manager);
            // The whole actionID array goes to the helper in one call, so every selected action is
            // judged together. Any rejection comes back as one error table.
            bool ret = helper.CheckDeletingAction(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// アクション削除可能かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="jobActionNum">ルーチン番号</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool IsDeletePreActionNum(ushort jobID, ushort jobActionNum)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ActionsHelper(manager);
            // Starts at 0 so a value exists even if GetMaxOrderNo leaves the ref untouched. In
            // that case any jobActionNum gives true, because no ushort is below 0.
            ushort maxOrderNo = 0;
            // Routine code 1 is passed as a literal here; IsDeletePostActionNum passes 3. These
            // literals are the only difference between the two methods.
            helper.GetMaxOrderNo(jobID, 1, ref maxOrderNo);
            bool ret = false;
            // True when jobActionNum is at least the largest order number. Example: with
            // maxOrderNo 5, jobActionNum 5 or 6 gives true and jobActionNum 4 gives false.
            ret = !(jobActionNum < maxOrderNo);

            return ret;
        }

        /// <summary>
        /// アクション削除可能かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="jobActionNum">ルーチン番号</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool IsDeletePostActionNum(ushort jobID, ushort jobActionNum)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ActionsHelper(manager);
            ushort maxOrderNo = 0;
            // Same comparison as IsDeletePreActionNum, with routine code 3. Example: with
            // maxOrderNo 2, jobActionNum 1 gives false and jobActionNum 2 gives true.
            helper.GetMaxOrderNo(jobID, 3, ref maxOrderNo);
            bool ret = false;
            ret = !(jobActionNum < maxOrderNo);

            return ret;
        }
        /// <summary>
        /// ジョブ追加時の整合性チェック
        /// </summary>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool CheckJobAdd(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // CheckAddingData takes no ID, so the helper judges whether one more job can be added
            // to the current data. The error table explains the refusal.
            bool ret = helper.CheckAddingData();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }
        /// <summary>
        /// ジョブIDの整合性チェック
        /// </summary>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // This method is named for the trigger access type code, but the check it runs is
            // ProjectDataHelper.CheckHighSpeedAccessOnJob for the given job.
            bool ret = helper.CheckHighSpeedAccessOnJob(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ジョブの起動条件分類が変更可能かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:判定値 False:判定値未設定</returns>
        public static bool IsValidAccessTypeCode(ushort jobID)
        {
            // 判定値が設定されていたら返す
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Returns the helper's answer directly, with no DataSet. A false result cannot be
            // explained to the user through this call.
            var helper = new TriggerConditionsHelper(manager);
            return helper.IsValidTriggerAccessTypeCode(jobID);
        }

        /// <summary>
        /// トリガのジョブと条件にデフォルト値が設定されているか判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:デフォルト値が設定されている False:デフォルト値が設定されていい</returns>
        public static bool IsTriggerJudgementDefault(ushort jobID)
        {
            // デフォルト値が設定されていたかどうかを返す
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // JobsHelper answers whether the job's trigger settings still hold their defaults.
            // Callers can use the result to decide whether InitializeAccessTypeCode or a similar
            // reset is needed.
            return helper.IsTriggerJudgementDefault(jobID);
        }

        /// <summary>
        /// コンポジション動作かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true:コンポジション　false:標準</returns>
        public static bool IsCompositionStandard(ushort jobID)
        {
            // 現在の設定がコンポジションかどうかを返す
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // The result is passed through unchanged. Per its doc, true means composition and
            // false means standard.
            return helper.IsCompositionStandard(jobID);
        }

        /// <summary>
        /// 前処理>ボタンがデフォルト値かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:デフォルト値 False:デフォルト値以外</returns>
        public static bool IsPreProcessDefault(ushort jobID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Pre-process default test for one job, paired with InitializePreProccess. A caller
            // may test first and initialize afterwards.
            return helper.IsPreProcessDefault(jobID);
        }

        /// <summary>
        /// 後処理>ボタンがデフォルト値かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:デフォルト値 False:デフォルト値以外</returns>
        public static bool IsPostProcessDefault(ushort jobID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Post-process counterpart of IsPreProcessDefault, paired with InitializePostProccess.
            return helper.IsPostProcessDefault(jobID);
        }

        /// <summary>
        /// 起動条件分類が「定周期」の場合起動条件監視タブページに関する項目を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true(固定値)</returns>
        public static bool InitializeAccessTypeCode(ushort jobID)
        {
            // データを初期化する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // The helper's work is not inspected here. The method returns true whatever
            // InitializeAccessTypeCode did, so the bool carries no failure signal.
            helper.InitializeAccessTypeCode(jobID);
            return true;
        }

        /// <summary>
        /// 前処理>ボタンがデフォルトの場合前処理>タブページに関する項目を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true(固定値)</returns>
        public static bool InitializePreProccess(ushort jobID)
        {
            // データを初期化する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Resets the pre-process fields for the job through JobsHelper, then returns the fixed
            // true.
            helper.InitializePreProccess(jobID);
            return true;
        }

        /// <summary>
        /// 後処理>ボタンがデフォルトの場合後処理>タブページに関する項目を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true(固定値)</returns>
        public static bool InitializePostProccess(ushort jobID)
        {
            // データを初期化する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Resets the post-process fields for the job through JobsHelper, then returns the
            // fixed true.
            helper.InitializePostProccess(jobID);
            return true;
        }

        /// <summary>
        /// 起動条件分類を定周期以外に変更した場合アクセス分類とアクセス値を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:正常終了</returns>
        public static bool InitializeAccessTypeData(ushort jobID)
        {
            // データを初期化する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Unlike the three Initialize methods above, this one returns the helper's own bool. A
            // false from ProjectDataHelper.InitializeAccessTypeData reaches the caller.
            bool ret = helper.InitializeAccessTypeData(jobID);
            return ret;
        }

        /// <summary>
        /// アクセス分類に応じた整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool CheckConditionTypeDataAccess(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new TriggerConditionsHelper(manager);
            // The trigger conditions of the given job are checked against its access type. Errors
            // come from TriggerConditionsHelper.ErrorInfo.
            bool ret = helper.CheckConditionTypeDataAccess(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 開発データの全ステータス情報を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckAllStatusInfo(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // A new DataCounter is made here, so setting its categories does not touch the
            // manager's shared DataCounter. Compare CheckJobStatusInfo.
            DataCounter counter = new DataCounter(manager);

            // Eleven categories are counted with no JobID, ActionID, TableID or DeviceTagID set.
            // The counter therefore runs with whatever default scope a new DataCounter has.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsComponentNum,
                DataCounter.CalcCategory.JobsComponentScore,
                DataCounter.CalcCategory.JobsDbFieldNum,
                DataCounter.CalcCategory.JobsDateDbFieldNum,
                DataCounter.CalcCategory.JobsGlobalVariableSize,
                DataCounter.CalcCategory.JobsStringLength,
                DataCounter.CalcCategory.ProjComponentScore,
                DataCounter.CalcCategory.ProjHighSpeedComponentScore,
                DataCounter.CalcCategory.ProjectComponentNum,
                DataCounter.CalcCategory.ProjectDbFieldNum,
                DataCounter.CalcCategory.JobsHighSpeedComponentScore
            };

            // Hands off to CheckStatusInfo. The result table is added whether the check passes or
            // not, and the error table is added only on failure.
            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// ジョブに関連するステータス情報を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // This uses manager.DataCounter instead of a new counter. The categories and JobID
            // written below stay on the shared counter after the call and are visible to other
            // code using it.
            DataCounter counter = manager.DataCounter;

            // Ten categories: the job-level ones plus project-level scores and the DB field count.
            // ProjectComponentNum, which CheckAllStatusInfo includes, is left out.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsComponentNum,
                DataCounter.CalcCategory.JobsComponentScore,
                DataCounter.CalcCategory.JobsDbFieldNum,
                DataCounter.CalcCategory.JobsDateDbFieldNum,
                DataCounter.CalcCategory.JobsGlobalVariableSize,
                DataCounter.CalcCategory.JobsStringLength,
                DataCounter.CalcCategory.JobsHighSpeedComponentScore,
                DataCounter.CalcCategory.ProjComponentScore,
                DataCounter.CalcCategory.ProjHighSpeedComponentScore,
                DataCounter.CalcCategory.ProjectDbFieldNum,
            };

            // JobID is set after the categories and before the count. CheckDataCount uses the
            // scope that is current when it runs.
            counter.JobID = jobID;
            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// DB通信アクション、DB通信アクションデータに関連するステータス情報を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckActionDBComStatusInfo(ushort jobID, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // A new counter again, so ActionID set here does not leak into the shared counter.
            DataCounter counter = new DataCounter(manager);

            // Only the two DB-communication action categories are counted. They are scoped to one
            // action of one job by the two ID assignments that follow.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ActionDBComDataFieldRecordSize,
                DataCounter.CalcCategory.ActionDBComStringLength
            };

            counter.JobID = jobID;
            // Both jobID and actionID are required for the action scope. The routine type is not
            // passed, so the counter identifies the action by these two IDs alone.
            counter.ActionID = actionID;

            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// 配列ラベルに関連するステータス情報を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckDeviceTagsStatusInfo(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // Counts the project component total and the array-tag score. The two overloads differ
            // only in the DeviceTagID they set.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjectComponentNum,
                DataCounter.CalcCategory.ArrayTagsComponentScore,
            };

            // Passes DeviceTagID 0, where the other overload passes the caller's tagID. How 0 is
            // handled is up to DataCounter.
            counter.DeviceTagID = (ushort)0;
            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// 配列ラベルに関連するステータス情報を確認する
        /// </summary>
        /// <param name="tagID">配列ラベルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckDeviceTagsStatusInfo(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjectComponentNum,
                DataCounter.CalcCategory.ArrayTagsComponentScore,
            };

            // The tag chosen by the caller limits the array-tag scoring. The categories match the
            // parameterless overload.
            counter.DeviceTagID = tagID;
            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// 装置ラベルを参照しているジョブに関連するステータス情報を確認する
        /// </summary>
        /// <param name="tagID">配列ラベルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckDeviceTagsStatusInfoOnOther(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;

            DataCounter counter = new DataCounter(manager);
            // These categories are counted again for every job that references the tag. So the
            // same counter, and the same category list, is reused with a changing JobID.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsComponentNum,
                DataCounter.CalcCategory.JobsComponentScore,
                DataCounter.CalcCategory.JobsStringLength,
                DataCounter.CalcCategory.JobsHighSpeedComponentScore,
                DataCounter.CalcCategory.ActionDBComStringLength
            };
            DataSet tmpDs;
            CheckStatusInfo(counter, out tmpDs);

            // The helpers and one ErrorInfo are built once, outside the loop. The errors of every
            // failing job gather into errInfo.
            JobsHelper jobsHelper = new JobsHelper(manager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(manager);
            ErrorInfo errInfo = new ErrorInfo(manager);

            DataTable dt;
            // Reads every job row. Each row becomes a JobsColumnsData so that its JobId can drive
            // the reference lookup.
            jobsHelper.GetJobData(out dt);
            List<JobsColumnsData> jobDatas = JobsColumnsData.GetLists(dt);

            // Starts as true, so a project with no jobs, or no job that references the tag,
            // passes.
            bool allOK = true;
            foreach (JobsColumnsData jobData in jobDatas)
            {
                List<ReferenceIDInfo> referenceInfos;
                // Collects every ID the job references. The list is then narrowed to device-tag
                // references.
                projectDataHelper.GetReferenceIDOfJob(jobData.JobId, out referenceInfos);

                // GetDistinctList keeps only device-tag references without repeats. A job that
                // uses the same tag in several actions is still counted once.
                List<DeviceTagsReferenceIDInfo> allTagRef = DeviceTagsReferenceIDInfo.GetDistinctList(referenceInfos);

                // True when at least one reference matches tagID. Example: references to tags 3
                // and 7 with tagID 7 give true; with tagID 5 they give false.
                bool isTagUsed = (allTagRef.Where(tagRef => tagRef.DeviceTagID == tagID).Count() == 0) ? false : true;

                if (isTagUsed == true)
                {
                    // JobID is overwritten on each matching job. The counter's scope always
                    // belongs to the job being checked in this iteration.
                    counter.JobID = jobData.JobId;

                    // A failure on one job does not stop the loop. All jobs that reference the tag
                    // are checked, so the user sees every overflow at once.
                    if (counter.CheckDataCount() == false)
                    {
                        allOK = false;
                        // Copies the counter's errors for this job into the shared errInfo before
                        // the next iteration changes JobID and reruns the counter.
                        errInfo.Add(counter.ErrorInfo);
                    }
                }
            }
            // Unlike the wrapper methods, the error table is added even when allOK is true. The
            // caller then receives a table that may have no rows.
            ds.Tables.Add(errInfo.GetErrorTable());

            return allOK;
        }

        /// <summary>
        /// ハイスピードアクセスを利用して通信しているジョブの他計算機の総数のチェック
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckServersStatusInfoOnOther(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;

            DataCounter counter = new DataCounter(manager);
            // Only the project component score is counted, over the default scope of a new
            // counter. This is the same set-up as CheckDbBufferStatusInfoOnOther.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjComponentScore,
            };

            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// 自他テーブルに関連するステータス情報を確認する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckAccessTableStatusInfo(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // A single category, the DB field name length, scoped to one table by TableID.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.DbFieldNemeLength
            };

            counter.TableID = tableID;

            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// ジョブ内DBフィールド名称（文字列長）
        /// ジョブ内DBフィールド数
        /// ジョブ内日時DBフィールド数
        /// </summary>
        /// <param name="tableID">判定対象のテーブルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckAccessTableStatusInfoOnOther(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // Only the two DB-field counts are rechecked for jobs that use the table. Component
            // and string-length categories are not part of this pass.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsDbFieldNum,
                DataCounter.CalcCategory.JobsDateDbFieldNum,
            };

            DataSet tmpDs;
            CheckStatusInfo(counter, out tmpDs);

            JobsHelper jobsHelper = new JobsHelper(manager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(manager);
            ErrorInfo errInfo = new ErrorInfo(manager);

            DataTable dt;
            // Every job is visited. The filter below keeps only those whose references include
            // tableID.
            jobsHelper.GetJobData(out dt);
            List<JobsColumnsData> jobDatas = JobsColumnsData.GetLists(dt);

            bool allOK = true;
            foreach (JobsColumnsData jobData in jobDatas)
            {
                List<ReferenceIDInfo> referenceInfos;
                projectDataHelper.GetReferenceIDOfJob(jobData.JobId, out referenceInfos);

                // Reduces the job's references to distinct access-table references before matching
                // on TableID.
                List<AccessTablesReferenceIDInfo> allTableRef = AccessTablesReferenceIDInfo.GetDistinctList(referenceInfos);

                // Same test as in the device-tag version: any reference whose TableID equals
                // tableID marks the job for counting.
                bool isTagUsed = (allTableRef.Where(tableRef => tableRef.TableID == tableID).Count() == 0) ? false : true;

                if (isTagUsed == true)
                {
                    // The counter is rescoped to each qualifying job in turn. Its category list
                    // stays the two DB-field counts set above.
                    counter.JobID = jobData.JobId;

                    if (counter.CheckDataCount() == false)
                    {
                        allOK = false;
                        // Each failing job's errors are added to errInfo. The loop goes on, so
                        // every affected job is reported.
                        errInfo.Add(counter.ErrorInfo);
                    }
                }
            }
            // The error table is added whatever the outcome. An empty result still returns a table
            // in ds.
            ds.Tables.Add(errInfo.GetErrorTable());

            return allOK;
        }

        /// <summary>
        /// ローカル・グローバル変数に関連するステータス情報を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckVariableStatusInfo(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // Local and global variable sizes are checked in one counter run.
            // CheckVariableStatusInfoOnOther covers the job-level effects.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.LocalVariablesSize,
                DataCounter.CalcCategory.GlobalVariablesSize,
            };

            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// グローバル変数に関連するステータス情報を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckVariableStatusInfoOnOther(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // Job-level global variable size and string lengths, plus DB-communication string
            // length, are rechecked for each job that uses variables.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsGlobalVariableSize,
                DataCounter.CalcCategory.JobsStringLength,
                DataCounter.CalcCategory.ActionDBComStringLength,
            };

            DataSet tmpDs;
            CheckStatusInfo(counter, out tmpDs);

            JobsHelper jobsHelper = new JobsHelper(manager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(manager);
            ErrorInfo errInfo = new ErrorInfo(manager);

            DataTable dt;
            jobsHelper.GetJobData(out dt);
            List<JobsColumnsData> jobDatas = JobsColumnsData.GetLists(dt);

            bool allOK = true;
            foreach (JobsColumnsData jobData in jobDatas)
            {
                List<ReferenceIDInfo> referenceInfos;
                projectDataHelper.GetReferenceIDOfJob(jobData.JobId, out referenceInfos);

                // Local and global references are reduced separately. A job qualifies if either
                // list is non-empty.
                List<LocalVariablesReferenceIDInfo> localInfos = LocalVariablesReferenceIDInfo.GetDistinctList(referenceInfos);
                List<GlobalVariablesReferenceIDInfo> globalInfos = GlobalVariablesReferenceIDInfo.GetDistinctList(referenceInfos);

                // Any variable use qualifies the job; which variable was edited is not considered.
                // Example: a job that references one local variable and no global ones is still
                // counted.
                if (localInfos.Count > 0 || globalInfos.Count > 0)
                {
                    // Rescopes the shared category list to this job before counting.
                    counter.JobID = jobData.JobId;

                    if (counter.CheckDataCount() == false)
                    {
                        allOK = false;
                        // The errors of every failing job accumulate in errInfo. allOK stays false
                        // once any job fails.
                        errInfo.Add(counter.ErrorInfo);
                    }
                }
            }
            // As in the other OnOther methods, ds gets the accumulated error table even if no job
            // failed.
            ds.Tables.Add(errInfo.GetErrorTable());

            return allOK;
        }

        /// <summary>
        /// DBバッファに関連するステータス情報を確認する
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        public static bool CheckDbBufferStatusInfoOnOther(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataCounter counter = new DataCounter(manager);

            // Same single-category set-up as CheckServersStatusInfoOnOther. It reuses the project
            // component score to judge an edit to the DB buffers.
            counter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjComponentScore
            };

            return CheckStatusInfo(counter, out ds);
        }

        /// <summary>
        /// トリガのジョブと条件（監視）の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在する False:存在しない</returns>
        public static bool CheckTriggerMonitoring(ushort jobID, ushort conditionID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new TriggerConditionsHelper(manager);
            // CheckCompareValue checks one trigger condition, chosen by conditionID within the
            // job. Errors come from TriggerConditionsHelper.
            bool ret = helper.CheckCompareValue(jobID, conditionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// トリガのジョブと条件（変化）の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在する False:存在しない</returns>
        public static bool CheckTriggerValueChange(ushort jobID, ushort conditionID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new TriggerConditionsHelper(manager);
            // Same pattern as CheckTriggerMonitoring, but it calls CheckValueChange for the
            // condition.
            bool ret = helper.CheckValueChange(jobID, conditionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// トリガのハンドシェイクの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在する False:存在しない</returns>
        public static bool CheckTriggerHandShake(ushort jobID, ushort conditionID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new TriggerConditionsHelper(manager);
            var helper2 = new ProjectDataHelper(manager);
            // The handshake condition is checked first. The write-component check below runs only
            // if it passes.
            bool ret = helper.CheckHandshake(jobID, conditionID);
            if (ret == true)
            {
                // This runs only when the handshake check passed. When the handshake check fails,
                // helper2's error table is taken before helper2 has run.
                ret &= helper2.CheckHandshakeWriteUsedComponent(jobID);
            }
            if (ret == false)
            {
                // Merge is used because two error tables go into one DataSet. If both tables have
                // the same name, Merge combines their rows, whereas a second Tables.Add would
                // throw.
                ds.Merge(helper.ErrorInfo.GetErrorTable());
                ds.Merge(helper2.ErrorInfo.GetErrorTable());
            }
            return ret;
        }


        /// <summary>
        /// トリガの条件の組み合わせをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在する False:存在しない</returns>
        public static bool CheckTriggerCombination(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new TriggerConditionsHelper(manager);
            // Checks the combination of all trigger conditions on the job as a whole. No
            // conditionID is passed.
            bool ret = helper.CheckTriggerCombination(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }
        /// <summary>
        /// バッファリングデータ格納コンポーネントの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在する False:存在しない</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // ProjectDataHelper checks the job's trigger buffering settings against the rest of
            // the project data.
            bool ret = helper.CheckTriggerBufferingOnJob(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// メインルーチンの稼働中通知フラグの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在しない False:存在する</returns>
        public static bool CheckMainRoutineNotice(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // The routine is chosen by casting JobsColumnsData.CatgeoryKind.MainRoutine to ushort.
            // The pre- and post-routine variants differ only in that enum member.
            bool ret = helper.CheckNotice(jobID, (ushort)JobsColumnsData.CatgeoryKind.MainRoutine);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 前処理の稼働中通知フラグの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在しない False:存在する</returns>
        public static bool CheckPreRoutineNotice(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Same CheckNotice call with CatgeoryKind.PreRoutine.
            bool ret = helper.CheckNotice(jobID, (ushort)JobsColumnsData.CatgeoryKind.PreRoutine);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファを利用しているかチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:使用している　False:未使用</returns>
        public static bool CheckUseDbBuffering(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            // Starts true so the &= below reflects only CheckDbBuffering.
            bool ret = true;

            // 現在の値を保持する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var jobsHelper = new JobsHelper(manager);
            var DbCommonHelper = new DbCommunicationsHelper(manager);

            DataTable dt;
            // dt.Rows[0] assumes GetJobData returned at least one row for jobID. With an empty
            // table the indexer throws IndexOutOfRangeException.
            jobsHelper.GetJobData(jobID, out dt);
            JobsColumnsData jobColumn = new JobsColumnsData(dt.Rows[0]);

            // Any code other than Use leaves the method early with true and an empty ds. No
            // transaction is opened on that path.
            if (jobColumn.DbBufferingCode != (ushort)JobsColumnsData.DbBufferingValue.Use)
            {
                // 既にチェック済みとみなして判定を終了する
                return true;
            }

            // The transaction starts before the edit. The job's buffering code is changed only
            // inside it, and the rollback follows the check.
            manager.BeginProjectDataTransaction();
            // The job is marked NotUse on jobColumn, which was built from dt.Rows[0]. dt is then
            // handed to SetJobData, and CheckDbBuffering runs against that state.
            jobColumn.DbBufferingCode = (ushort)JobsColumnsData.DbBufferingValue.NotUse;
            jobsHelper.SetJobData(dt);
            // Asks DbCommunicationsHelper whether the job's DB-communication settings pass with
            // buffering set to NotUse.
            ret &= DbCommonHelper.CheckDbBuffering(jobID);
            if (ret == false)
            {
                // Merge is used instead of Tables.Add to copy the error table into ds.
                ds.Merge(DbCommonHelper.ErrorInfo.GetErrorTable());
            }

            // The rollback ends the transaction opened above. The result of the check has already
            // been captured in ret.
            manager.RollbackProjectDataTransaction();

            return ret;
        }

        /// <summary>
        /// ジョブの設定として、DBバッファリング指示を使用出来るかどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:使用しても良い False:使用してはならない</returns>
        public static bool CheckValidDbBuffering(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            bool ret = true;

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var jobsHelper = new JobsHelper(manager);
            var DbCommonHelper = new DbCommunicationsHelper(manager);

            // The &= operator evaluates both sides. Both checks always run, so when either fails,
            // the errors from both helpers can be merged.
            ret &= jobsHelper.CheckDbBufferingCode(jobID);
            ret &= DbCommonHelper.CheckDbBuffering(jobID);
            if (ret == false)
            {
                // Both error tables are merged on failure, including the table of a helper that
                // passed. Merge combines them if their names match.
                ds.Merge(jobsHelper.ErrorInfo.GetErrorTable());
                ds.Merge(DbCommonHelper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファリング指示のNG通知許可フラグの値を継すかどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>True:あり False:なし</returns>
        public static bool IsDbBufferingNotice(ushort jobID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Returns JobsHelper.IsJobNotice for the Buffering category with no error detail.
            // CheckDbBufferingNotice is the variant that reports errors.
            return helper.IsJobNotice(jobID, (ushort)JobsColumnsData.CatgeoryKind.Buffering);
        }

        /// <summary>
        /// DBバッファリング指示のNG通知許可フラグの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:あり False:なし</returns>
        public static bool CheckDbBufferingNotice(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Same CheckNotice call as the routine variants, with CatgeoryKind.Buffering.
            bool ret = helper.CheckNotice(jobID, (ushort)JobsColumnsData.CatgeoryKind.Buffering);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションが複数行読み込みか複数行書込みかを確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:使用してはならない False:使用して良い</returns>
        public static bool CheckUseAction(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper helper = new JobsHelper(manager);
            // The helper's bool is returned unchanged. Read its meaning from
            // CheckDbCommunicationMultiInsertCount, not from the doc comment here.
            bool ret = helper.CheckDbCommunicationMultiInsertCount(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 後処理の稼働中通知フラグの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:存在しない False:存在する</returns>
        public static bool CheckPostRoutineNotice(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            // 条件として存在するか判定する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // Post-routine variant of the CheckNotice calls, using CatgeoryKind.PostRoutine.
            bool ret = helper.CheckNotice(jobID, (ushort)JobsColumnsData.CatgeoryKind.PostRoutine);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="allocateID">DB通信アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:有効 False:無効</returns>
        public static bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort allocateID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // This overload takes allocateID, so a single allocation inside the action is checked.
            bool ret = helper.CheckAllocation(jobID, routineTypeCode, actionID, allocateID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// サービスルーチンのDB通信アクションIDチェックを行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:有効 False:無効</returns>
        public static bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // This overload has no allocateID. The helper's three-argument CheckAllocation judges
            // the action as a whole; its doc calls this the service-routine check.
            bool ret = helper.CheckAllocation(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの割付値の重複処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題あり False：問題なし</returns>
        public static bool CheckDuplicateAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Per its doc, the helper looks for repeated allocation values within the action. The
            // error table is copied only on failure.
            bool ret = helper.CheckDuplicateAllocation(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDbNoticeFlg(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // CheckDbNoticeFlg and CheckDbNotice below take the same arguments but call different
            // helper methods. Keep them apart when editing.
            bool ret = helper.CheckDbNoticeFlg(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションのNG通知指定を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Calls the helper's CheckDbNotice. Any difference from CheckDbNoticeFlg is decided
            // inside DbCommunicationsHelper.
            bool ret = helper.CheckDbNotice(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの絞り込み条件の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckWhereConditions(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // This method's name is plural, but the helper method it calls is singular,
            // CheckWhereCondition.
            bool ret = helper.CheckWhereCondition(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }


        /// <summary>
        /// DB通信アクションの並び順指定・取出件数のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckOrderByCondition(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // The order-by condition of one action is checked through DbCommunicationsHelper.
            bool ret = helper.CheckOrderByCondition(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの取出数指定に問題がないかをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckTargetNum(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Checks the fetch count of one action. The result and error table come from the same
            // helper instance.
            bool ret = helper.CheckTargetNum(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクション　データフィールド記録サイズチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckSelectNum(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            return true;
        }

        /// <summary>
        /// DB通信アクションの最大度数を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckMaxRecord(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Checks the action's maximum record count through the helper. CheckInsertRecord below
            // covers the insertable count.
            bool ret = helper.CheckMaxRecord(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの挿入可能度数を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckInsertRecord(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Checks the insertable record count of one action through DbCommunicationsHelper.
            bool ret = helper.CheckInsertRecord(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションの絞込値を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckStoredVal(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Checks the action's narrowing values through DbCommunicationsHelper.CheckStoredVal.
            bool ret = helper.CheckStoredVal(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションのデータマネージャーに保持された情報からアクションタイプが
        /// 初期化可能かどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>True:正常終了</returns>
        public static bool InitializeCommunicationTypeData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Returns the helper's bool. No DataSet is produced, so no error detail reaches the
            // caller.
            bool ret = helper.InitializeCommunicationTypeData(jobID, routineTypeCode, actionID);
            return ret;
        }
        
        /// <summary>
        /// DB通信アクションのデータマネージャーに保持された情報を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>True:正常終了</returns>
        public static bool InitializeDataForDbBufferring(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // データを初期化する
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // The helper method called is InitializeDataForOptionAndDbNotice, whatever the
            // wrapper's name suggests. The true returned is fixed.
            helper.InitializeDataForOptionAndDbNotice(jobID, routineTypeCode, actionID);
            return true;
        }

        /// <summary>
        /// DB通信アクションに関する設計値の整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckOverFlow(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Runs the helper's overflow check on one action's design values. On failure it copies
            // the error table.
            bool ret = helper.CheckOverFlow(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 当該アクションに複数行読み込みが登録されているか確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:ある false：ない</returns>
        public static bool CheckMultiSelect(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // The wrapper is named CheckMultiSelect, but it calls CheckMultiRecord on the helper.
            bool ret = helper.CheckMultiRecord(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// 当該アクションに複数行挿入が登録されているか確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:ある false：ない</returns>
        public static bool CheckMultiBehavior(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Calls the helper's CheckMultiBehavior for the same job, routine and action triple.
            bool ret = helper.CheckMultiBehavior(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// 書込み対象データの存在をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:ある False:ない</returns>
        public static bool CheckNoTargetData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // The error table is copied only when CheckNoTargetData returns false.
            bool ret = helper.CheckNoTargetData(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        public static bool CheckFieldData(ushort tagID, out ushort fieldSize)
        {
            DataSet ds = new DataSet();
            fieldSize = 0;

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // fieldSize comes from the helper's out parameter. It is whatever
            // GetMultiInsertSQLDataFieldData assigns for the given tag, and the method returns the
            // helper's bool with it.
            bool ret = helper.GetMultiInsertSQLDataFieldData(tagID, out fieldSize);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 他通信アクションの値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題あり Flase:問題なし</returns>
        public static bool CheckExternalData(ushort jobID,ushort routineTypeCode,ushort actionID,out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ExternalCommunicationsHelper(manager);
            // The first of the external-communication wrappers, all using
            // ExternalCommunicationsHelper with the job, routine and action triple.
            bool ret = helper.CheckExternalData(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;            
        }

        /// <summary>
        /// 他通信アクションの設計判定指定が、アクションの動作条件か仕上げ判定指定か結果判定指定かチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>true:アクションの動作条件以外　false:動作条件</returns>
        public static bool IsValidJudgementFlg(ushort jobID,ushort routineTypeCode,ushort actionID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ExternalCommunicationsHelper(manager);
            // Returns the judgement-flag answer directly, without a DataSet.
            return helper.IsValidJudgementFlg(jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// 動作条件の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:正常 Flase:問題あり</returns>
        public static bool CheckJudgement(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ExternalCommunicationsHelper(manager);
            // Checks the action's judgement values through ExternalCommunicationsHelper.
            bool ret = helper.CheckJudgement(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 不一致時のNG通知指示を使用しているかどうかを判定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:使用している False:使用していない</returns>
        public static bool CheckUnmatch(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ExternalCommunicationsHelper(manager);
            // CheckUnmatch returns the helper's bool. On false it also copies that helper's error
            // table.
            bool ret = helper.CheckUnmatch(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// 検査操作(一致・不一致)の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="operationID">検査操作ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:有効 False:無効</returns>
        public static bool CheckOperation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort operationID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new OperationsHelper(manager);
            // This overload passes operationID, so one inspection operation is checked.
            bool ret = helper.CheckOperation(jobID, routineTypeCode, actionID, operationID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// サービスルーチンの検査操作(無条件判定)の値をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:有効 False:無効</returns>
        public static bool CheckOperation(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new OperationsHelper(manager);
            // This overload has no operationID. Per its doc it covers the unconditional judgement
            // of a service routine.
            bool ret = helper.CheckOperation(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// 装置追加時の整合性チェック
        /// </summary>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:正常 False:異常</returns>
        public static bool CheckDeviceAdd(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DevicesHelper helper = new DevicesHelper(manager);

            // Same add-check shape as CheckJobAdd, through DevicesHelper.CheckAddingData.
            bool ret = helper.CheckAddingData();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の送信元経路コードをチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckSrcRouteCode(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // The first of the routing checks. Each takes one deviceID, builds a new
            // DevicesHelper, and differs only in the helper method it calls.
            bool ret = helper.CheckSrcRouteCode(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の送信元プロトコル毎IOアドレスをチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckSrcIOAddress(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the source I/O address of the device's routing information.
            bool ret = helper.CheckSrcIOAddress(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の中継先ネットワークアドレスをチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckRouteNetworkNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the relay network number of the device's routing information.
            bool ret = helper.CheckRouteNetworkNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の送信元局番をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckSrcStationNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the source station number.
            bool ret = helper.CheckSrcStationNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の中継先IPとユニット種類をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckRouteUnitType(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the relay unit type.
            bool ret = helper.CheckRouteUnitType(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の中継先IPアドレスをチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckRouteIpAddress(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the relay IP address.
            bool ret = helper.CheckRouteIpAddress(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の中継先局番をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckRouteStationNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the relay station number.
            bool ret = helper.CheckRouteStationNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の宛先ネットワークアドレスをチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckDstNetworkNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the destination network number.
            bool ret = helper.CheckDstNetworkNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の宛先局番をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckDstStationNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Checks the destination station number.
            bool ret = helper.CheckDstStationNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の宛先IPとユニット種類をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:問題なし False:問題あり</returns>
        public static bool CheckDstIpAddress(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // The doc mentions the IP address and unit type, but the helper method called is
            // CheckDstIpAddress.
            bool ret = helper.CheckDstIpAddress(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の通信相手をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDiffUnitType(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // The Diff checks compare the device's routing information. CheckDiffUnitType covers
            // the peer unit type.
            bool ret = helper.CheckDiffUnitType(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の「宛先ネットワーク指定」をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDiffDstNetworkNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Runs CheckDiffDstNetworkNum for the device.
            bool ret = helper.CheckDiffDstNetworkNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の「送信元プロトコル毎IOアドレス」をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDiffSrcIOAddress(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Runs CheckDiffSrcIOAddress for the device.
            bool ret = helper.CheckDiffSrcIOAddress(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の「宛先」をチェックする
        /// </summary>
        /// <param name="deviceID">装置ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckDiffDstStationNum(ushort deviceID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DevicesHelper(manager);
            // Runs CheckDiffDstStationNum for the device.
            bool ret = helper.CheckDiffDstStationNum(deviceID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// データルーティング情報の削除可能かどうかをチェックする
        /// </summary>
        /// <param name="deviceIDArray">装置ID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckDeviceDelete(ushort[] deviceIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // The whole deviceIDArray goes to one ProjectDataHelper call. The helper decides per
            // device whether any project data still refers to it.
            bool ret = helper.CheckNotExistDeviceData(deviceIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置設定値の整合性チェック
        /// </summary>
        /// <param name="deviceIDArray">装置ID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckDeviceUpdate(ushort[] deviceIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks all the given devices in one ProjectDataHelper call against the data that
            // uses them.
            bool ret = helper.CheckValidityOfUsedDevice(deviceIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置を設定する通信ユニットがグローバルラベル構成で指定されているかチェックする
        /// </summary>
        /// <param name="deviceIDArray">装置ID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckUseGlobalLabel(ushort[] deviceIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // The error table is added only when the helper returns true, the opposite of the
            // other wrappers. On false, ds stays empty.
            bool ret = helper.CheckExistDeviceLabelData(deviceIDArray);
            if (ret == true)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// グローバルラベル構成が指定されている場合の関連情報を初期化する
        /// </summary>
        /// <param name="deviceIDArray">装置ID配列</param>
        /// <returns>True:正常</returns>
        public static bool InitializeRelationGlobalLabel(ushort[] deviceIDArray)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // Hands the whole array to DeviceTagsHelper and returns a fixed true.
            helper.InitializeRelationGlobalLabel(deviceIDArray);
            return true;
        }

        /// <summary>
        /// 装置ラベルのコンポーネントのデータ種別が整数アドレス構成か
        /// </summary>
        /// <param name="row">装置ラベルのコンポーネントの一行のDataRow</param>
        /// <param name="dataTypeCode">整数アドレス構成なら、データ種別コード</param>
        /// <returns>true:整数アドレス構成 false:なし</returns>
        public static bool IsCommponentAddressDataType(DataRow row, out ushort dataTypeCode)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // dataTypeCode comes from the helper's out parameter. The row is passed through
            // untouched.
            return helper.IsCommponentAddressDataType(row, out dataTypeCode);
        }

        /// <summary>
        /// 装置ラベルのコンポーネントの先頭アドレスが形式変換-No2対象かどうか
        /// </summary>
        /// <param name="row">装置ラベルのコンポーネントの一行のDataRow</param>
        /// <param name="topAddress">先頭アドレスの値</param>
        /// <returns>true:形式変換-No2の対象です false:対象外です</returns>
        public static bool IsCommponentAddressConvert(DataRow row, out string topAddress)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // topAddress comes from the helper's out parameter, as returned by
            // IsCommponentAddressConvert.
            return helper.IsCommponentAddressConvert(row, out topAddress);
        }

        /// <summary>
        /// 装置ラベルコンポーネントの配置場所が重複するかどうかをチェックする
        /// </summary>
        /// <param name="tagID">装置ラベルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckDeviceTagAddress(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // The helper method is CheckOverlappedArea. It checks the components of one tag for
            // overlapping areas.
            bool ret = helper.CheckOverlappedArea(tagID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルの追加可能かどうかをチェックする
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　追加して良い False:　追加してはならない</returns>
        public static bool CheckDeviceTagAdd(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper helper = new DeviceTagsHelper(manager);

            // Same add-check shape as CheckDeviceAdd, using DeviceTagsHelper.
            bool ret = helper.CheckAddingData();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルの削除可能かどうかをチェックする
        /// </summary>
        /// <param name="tagIDArray">装置ラベルID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckDeviceTagDelete(ushort[] tagIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // All the given tag IDs are checked together by ProjectDataHelper for remaining
            // references.
            bool ret = helper.CheckNotExistDeviceTagData(tagIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルのコンポーネントが必須かどうかをチェックする
        /// </summary>
        /// <param name="tagID">ラベルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:正常 False;異常</returns>
        public static bool CheckDeviceTagCompornets(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DeviceTagsHelper(manager);
            // The helper method is CheckRequiredCompornent, for the given tag.
            bool ret = helper.CheckRequiredCompornent(tagID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベル設定値の整合性チェック
        /// </summary>
        /// <param name="tagIDArray">装置ラベルID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckDeviceTagUpdate(ushort[] tagIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // All the given tags are checked in one call against the data that uses them.
            bool ret = helper.CheckValidityOfUsedDeviceTag(tagIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルコンポーネントの削除可能かどうかをチェックする
        /// </summary>
        /// <param name="tagID">装置ラベルID</param>
        /// <param name="compornentIDArray">装置ラベルコンポーネントID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckDeviceTagCompornetsDelete(ushort tagID, ushort[] compornentIDArray,out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // The components are checked within the given tag only. compornentIDArray is forwarded
            // as it is.
            bool ret = helper.CheckNotExistCompornentData(tagID, compornentIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルコンポーネント設定値の整合性チェック
        /// </summary>
        /// <param name="tagID">装置ラベルID</param>
        /// <param name="compornentIDArray">装置ラベルコンポーネントID配列</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckDeviceTagCompornetsUpdate(ushort tagID, ushort[] compornentIDArray, out DataSet ds)
        {
            // Starts true and is only ever cleared. This gives the same result as returning the
            // helper's bool directly.
            bool ret = true;
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // On failure the table is copied with Merge rather than Tables.Add.
            if (false == helper.CheckValidityOfUsedComponent(tagID, compornentIDArray))
            {
                ret = false;
                ds.Merge(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベル内に配列構成が指定された領域が存在していないかを確認する
        /// </summary>
        /// <param name="tagID">装置ラベルID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckArrayBlock(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper helper = new DeviceTagsHelper(manager);

            // Checks the given tag for array-configured areas through DeviceTagsHelper.
            bool ret = helper.CheckArrayBlock(tagID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 装置ラベルが読み取り専用以外に変更可能かどうかを判定する
        /// </summary>
        /// <param name="tagID">装置ラベルID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckReadOnlyFlg(ushort tagID, out DataSet ds)
        {
            ds = new DataSet();
            // Stays true when the tag is not read-only. In that case no write-usage check is made,
            // and ds stays empty.
            bool ret = true;
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper helper = new DeviceTagsHelper(manager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(manager);

            // Write usage only matters when the tag is currently read-only. Example: a read-only
            // tag referenced by a writing component gives false.
            if (helper.IsReadOnlyDeviceTag(tagID) == true)
            {
                ret &= projectDataHelper.CheckNotExistUseWriteComponent(tagID);
            }

            if (ret == false)
            {
                // Both helpers' error tables are merged on failure. The DeviceTagsHelper table may
                // be empty, because only IsReadOnlyDeviceTag ran on it.
                ds.Merge(helper.ErrorInfo.GetErrorTable());
                ds.Merge(projectDataHelper.ErrorInfo.GetErrorTable());
            }
            return ret;
        }

        /// <summary>
        /// マルチ書込み対象の装置ラベルが存在しているかを確認する
        /// </summary>
        /// <param name="tagIDArray">装置ラベルID配列</param>
        /// <returns>True:DBCommuncationアクションでマルチ書込み週に設定している装置ラベルが無い False:DBCommuncationアクションでマルチ書込み週に設定している装置ラベルがある</returns>
        public static bool CheckDeviceTagDBCommunication_MultiINSERT(ushort[] tagIDArray)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Only tagIDArray[0] is checked, and the remaining elements are ignored. An empty
            // array throws IndexOutOfRangeException here.
            bool ret = helper.CheckNotExistUseMultiInsert(tagIDArray[0]);
            return ret;
        }
        
        /// <summary>
        /// 他計算機追加時の整合性チェック
        /// </summary>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:正常　False:異常</returns>
        public static bool CheckServerAdd(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ServersHelper(manager);
            // Same add-check shape as the job, device and tag versions, through ServersHelper.
            bool ret = helper.CheckAddingData();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }
        /// <summary>
        /// 他計算機削除可能かどうかをチェックする
        /// </summary>
        /// <param name="serverIDArray">他計算機ID配列</param>
        /// <param name="ds">削除可否</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckServerDelete(ushort[] serverIDArray, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            ProjectDataHelper helper = new ProjectDataHelper(manager);

            // The whole server ID array is checked by ProjectDataHelper for data that still
            // references it.
            bool ret = helper.CheckNotExistServerData(serverIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 他計算機設定値の整合性チェック
        /// </summary>
        /// <param name="serverIDArray">他計算機ID配列</param>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckServerUpdate(ushort[] serverIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // The helper method CheckServerRelevance checks the given servers against the data
            // that refers to them.
            bool ret = helper.CheckServerRelevance(serverIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// アクセスエラー時の通知指定が「未指定」になっていないか判定する
        /// </summary>
        /// <param name="serverID">他端）計算機ID</param>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckAccessError(ushort serverID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ServersHelper(manager);
            // Calls ServersHelper.CheckErrorNotice for the single server given.
            bool ret = helper.CheckErrorNotice(serverID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブルの追加可能かどうかをチェックする
        /// </summary>
        /// <param name="ds">追加可否</param>
        /// <returns>True:　追加して良い False:　追加してはならない</returns>
        public static bool CheckTableAdd(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);
            // Add-check for access tables through AccessTablesHelper.CheckAddingData.
            bool ret = helper.CheckAddingData();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル削除可能かどうかをチェックする
        /// </summary>
        /// <param name="tableIDArray">自他テーブルID配列</param>
        /// <param name="ds">削除可否</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckTableDelete(ushort[] tableIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // All the given table IDs are checked for remaining references in one
            // ProjectDataHelper call.
            bool ret = helper.CheckNotExistAccessTableData(tableIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル設定値の整合性チェック
        /// </summary>
        /// <param name="tableIDArray">自他テーブルID</param>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckTableUpdate(ushort[] tableIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // The helper method is CheckAccessTableRelevance, for the given tables.
            bool ret = helper.CheckAccessTableRelevance(tableIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目の項目One定義で項目Oneが不可欠項目が登録されているか
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="ds">項目の存在有無</param>
        /// <returns>True:　問題あり False:　問題なし</returns>
        public static bool CheckField(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);
            // The helper method is CheckRequiredField. The error table is copied when it returns
            // false.
            bool ret = helper.CheckRequiredField(tableID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目の削除可否
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldIDArray">項目ID配列</param>
        /// <param name="ds">削除可否</param>
        /// <returns>True:　削除して良い False:　削除してはならない</returns>
        public static bool CheckFieldDelete(ushort tableID, ushort[] fieldIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // The fields are checked inside the given table only, for data that still refers to
            // them.
            bool ret = helper.CheckNotExistFieldData(tableID, fieldIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目設定値の整合性チェック
        /// </summary>
        /// <param name="tableID">自他テーブルID</param>
        /// <param name="fieldIDArray">項目ID配列</param>
        /// <param name="ds">整合性チェックの結果</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckFieldUpdate(ushort tableID, ushort[] fieldIDArray, out DataSet ds)
        {
            // Same start-true, clear-on-failure shape as CheckDeviceTagCompornetsUpdate, with
            // errors copied by Merge.
            bool ret = true;
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks the given fields of one table against the data that uses them.
            if (false == helper.CheckValidityOfUsedField(tableID, fieldIDArray))
            {
                ret = false;
                ds.Merge(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 自他テーブル項目内に他機器への接続が無しになっている項目が存在していないか
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="ds">項目の存在有無</param>
        /// <returns>True:　問題なし False:　問題あり</returns>
        public static bool CheckValidServer(ushort tableID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new AccessTablesHelper(manager);
            // AccessTablesHelper.CheckServer checks the table's fields. The job-and-action
            // overload of CheckValidServer further down uses different helpers.
            bool ret = helper.CheckServer(tableID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ローカル変数の値が定義値を上回っていないかチェックする
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckLocalVariableSizeOver(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            LocalVariablesHelper helper = new LocalVariablesHelper(manager);

            // Size-limit check for local variables. Failure details come from
            // LocalVariablesHelper.
            bool ret = helper.CheckLocalVariableSizeOver();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ローカル変数の設定値に不備がないか
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckLocalVariable(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            LocalVariablesHelper helper = new LocalVariablesHelper(manager);

            // The helper method is CheckRequiredEntry. It is the local-variable counterpart of
            // CheckGlobalVariable.
            bool ret = helper.CheckRequiredEntry();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ローカル変数の値が正常の値で整合性の取れている値か
        /// </summary>
        /// <param name="localVariableIDArray">変数ID配列</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckLocalVariablesUpdate(ushort[] localVariableIDArray, out DataSet ds)
        {
            bool ret = true;
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks the given local variables against the data that uses them. Errors are copied
            // by Merge.
            if (false == helper.CheckValidityOfUsedlocalVariable(localVariableIDArray))
            {
                ret = false;
                ds.Merge(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ローカル変数の値を削除してよいかチェックする
        /// </summary>
        /// <param name="localVariableIDArray">変数ID配列</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckLocalVariablesDelete(ushort[] localVariableIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks the given local variables for references before deletion.
            bool ret = helper.CheckNotExistLocalVariableData(localVariableIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// グローバル変数の値が定義値を上回っていないかチェックする
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckGlobalVariableSizeOver(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            GlobalVariablesHelper helper = new GlobalVariablesHelper(manager);

            // Global counterpart of CheckLocalVariableSizeOver.
            bool ret = helper.CheckGlobalVariableSizeOver();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// グローバル変数の設定値に不備がないか
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckGlobalVariable(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            GlobalVariablesHelper helper = new GlobalVariablesHelper(manager);

            // Runs CheckRequiredEntry on GlobalVariablesHelper.
            bool ret = helper.CheckRequiredEntry();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// グローバル変数の値が正常の値で整合性の取れている値か
        /// </summary>
        /// <param name="globalVariableIDArray">変数ID配列</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckGlobalVariablesUpdate(ushort[] globalVariableIDArray, out DataSet ds)
        {
            bool ret = true;
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks the given global variables against the data that uses them. Errors are copied
            // by Merge.
            if (false == helper.CheckValidityOfUsedGlobalVariable(globalVariableIDArray))
            {
                ret = false;
                ds.Merge(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// グローバル変数の値を削除してよいかチェックする
        /// </summary>
        /// <param name="globalVariableIDArray">変数ID配列</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true:正常　false:異常</returns>
        public static bool CheckGlobalVariablesDelete(ushort[] globalVariableIDArray, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(manager);
            // Checks the given global variables for references before deletion.
            bool ret = helper.CheckNotExistGlobalVariableData(globalVariableIDArray);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファを利用するための整合性を確認する
        /// </summary>
        /// <param name="dbBufferID">DBバッファID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:要件を満たしている False:満たしていない</returns>
        public static bool CheckDbBufferRequest(ushort dbBufferID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbBuffersHelper(manager);
            // The helper method is CheckBuffersRequest, for one DB buffer.
            bool ret = helper.CheckBuffersRequest(dbBufferID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファが通知フラグを設定しているかを確認する
        /// </summary>
        /// <param name="dbBufferID">DBバッファID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:正しい False:正しくない</returns>
        public static bool CheckDbBufferNotice(ushort dbBufferID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbBuffersHelper(manager);
            // The helper method is CheckBuffersNotice, for the same buffer ID.
            bool ret = helper.CheckBuffersNotice(dbBufferID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// IPアドレスの値をチェックする
        /// </summary>
        /// <param name="channelID">通信チャンネルテーブルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckIpAddress(ushort channelID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new NetworkHelper(manager);
            // NetworkHelper checks the IP address of one channel. CheckSubnetMask checks that
            // channel's mask.
            bool ret = helper.CheckIpAddress(channelID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// サブネットマスクの値をチェックする
        /// </summary>
        /// <param name="channelID">通信チャンネルテーブルID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckSubnetMask(ushort channelID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new NetworkHelper(manager);
            // Checks the subnet mask of one channel through NetworkHelper.
            bool ret = helper.CheckSubnetMask(channelID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ネットワークナンバーの値が重複していないかチェックする
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckSameNetworkAddress(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new NetworkHelper(manager);
            // Takes no ID. NetworkHelper compares network addresses across all channels.
            bool ret = helper.CheckSameNetworkAddress();
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// 通信接続先TCPの値をチェックする
        /// </summary>
        /// <param name="connectionID">通信接続先TCP ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckConnection(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ConnectionsHelper(manager);
            // Checks one TCP connection entry through ConnectionsHelper.CheckReqiuiredEntry.
            bool ret = helper.CheckReqiuiredEntry(connectionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ユーザー情報が削除可能かどうかをチェックする
        /// </summary>
        /// <param name="userIDArray">ユーザーID</param>
        /// <returns>True:削除してよい False:削除してはならない</returns>
        public static bool IsUserDataDelete(ushort[] userIDArray)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new SecurityHelper(manager);
            // Returns the helper's answer for the whole user array. No error table is built.
            return helper.CheckDeleteingUserData(userIDArray);
        }

        /// <summary>
        /// 他計算機番号を設定するアクション種別が正しいかどうか
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionTypeCode">アクション種別コード</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:整合性OK False:整合性NG</returns>
        public static bool CheckValidServer(
            ushort jobID, ushort routineTypeCode, ushort actionID, ushort actionTypeCode, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // Stays true when actionTypeCode matches neither branch. Other action types pass with
            // an empty ds.
            bool ret = true;

            // DB通信アクションの場合
            if ((ushort)ActionsColumnsData.ActionType.DBConnection == actionTypeCode)
            {
                var helper = new DbCommunicationsHelper(manager);
                ret = helper.CheckServer(jobID, routineTypeCode, actionID);
                if (false == ret)
                {
                    ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
                }
            }

            // 他通信アクションの場合
            if ((ushort)ActionsColumnsData.ActionType.ExternalConnection == actionTypeCode)
            {
                var helper = new ExternalCommunicationsHelper(manager);
                ret = helper.CheckServer(jobID, routineTypeCode, actionID);
                if (false == ret)
                {
                    ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
                }
            }

            return ret;
        }

        /// <summary>
        /// DB通信アクションのコマンド指定と、行パラメータで件数情報参照を
        /// 行うかどうかが一致しているかを確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:合致している False:合致していない</returns>
        public static bool CheckValidCommunicationTypeCode(
            ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // The helper method is CheckCommunicationTypeCode, for one action.
            bool ret = helper.CheckCommunicationTypeCode(jobID, routineTypeCode, actionID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBCommunicationアクションの挿入レコード数と、挿入データ件数情報参照を
        /// 行うかどうかが一致しているかを確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:合致している False:合致していない</returns>
        public static bool CheckDBCommunicationMultiInsertCount(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new DbCommunicationsHelper(manager);
            // Takes only jobID. The helper checks the multi-insert counts of every
            // DB-communication action in that job.
            bool ret = helper.CheckCommunicationMInsertCount(jobID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// DBバッファの値整合性チェック
        /// </summary>
        /// <param name="dbbufferID">DBバッファID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>True:問題なし False:問題あり</returns>
        public static bool CheckValidDbBufferFlg(ushort dbbufferID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            var helper = new JobsHelper(manager);
            // This takes a DB buffer ID but calls JobsHelper.CheckDbBufferring. So the check is
            // made from the jobs' side.
            bool ret = helper.CheckDbBufferring(dbbufferID);
            if (ret == false)
            {
                ds.Tables.Add(helper.ErrorInfo.GetErrorTable());
            }

            return ret;
        }

        /// <summary>
        /// ステータス情報チェックを行う
        /// </summary>
        /// <param name="counter">データカウンタ</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>Trueステータス情報OK、Falseステータス情報NG</returns>
        private static bool CheckStatusInfo(DataCounter counter, out DataSet ds)
        {
            // The shared tail of the status checks. CheckDataCount runs with whatever categories
            // and IDs the caller set on the counter beforehand.
            ds = new DataSet();
            bool ret = counter.CheckDataCount();
            // The result table is always added as the first table, so callers can read counts even
            // when the check passes.
            ds.Tables.Add(counter.GetResultToDataTable());

            if (ret == false)
            {
                // On failure the error table becomes a second table after the result table. On
                // success ds has one table.
                ds.Tables.Add(counter.ErrorInfo.GetErrorTable());
            }

            return ret;
        }
    }
}
