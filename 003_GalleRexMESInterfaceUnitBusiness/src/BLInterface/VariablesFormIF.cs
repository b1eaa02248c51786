/*
 * Backs a local and global variables screen through the ProjectDataManager taken from the
 * BusinessManager singleton, which holds all the shared state; the helpers are rebuilt on each
 * call. Init begins a project-data transaction and returns LOCAL_VARIABLES_LIST and
 * GLOBAL_VARIABLES_LIST tables, the local one with job names filled in by SetConvertTable. GetData
 * rebuilds the same tables without opening a transaction. SetData writes edited tables back and
 * resets references to variables newly flagged as deleted, and Commit writes the tables and then
 * commits. Cancel rolls back, so the expected flow is Init, then GetData or SetData, then Commit
 * or Cancel. The Check methods delegate straight to CommonCheckIF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// MESシステムインターフェースユニット 
    /// プロジェクトデータIF クラス
    /// </summary>
    public static class VariablesFormIF
    {
        #region メソッド(公開)

        /// <summary>
        /// 生成、画面表示を行う。
        /// </summary>
        /// <param name="ds">取得結果(DataSet)</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// ＜ローカル変数＞
        ///   画面表示に必要な値のテーブル名は DataSet.Tables[LOCAL_VARIABLES_LIST]
        /// ＜グローバル変数＞
        ///   画面表示に必要な値のテーブル名は DataSet.Tables[GLOBAL_VARIABLES_LIST]
        /// </remarks>
        public static bool Init(out System.Data.DataSet ds)
        {
            // 戻り値DataSetを生成
            ds = new System.Data.DataSet();

            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // Of these methods, only this one begins the transaction. It stays open after Init
            // returns and is closed by CommitProjectDataTransaction in Commit or
            // RollbackProjectDataTransaction in Cancel.
            projectDataManager.BeginProjectDataTransaction();

            // ローカル変数ヘルパーを生成
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(projectDataManager);

            // グローバル変数ヘルパーを生成
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(projectDataManager);

            // 作業テーブルの初期化
            System.Data.DataTable projectDataTable = new System.Data.DataTable();// 読み込んだテーブル
            // Both work tables are reused for locals and then globals. Each out call below assigns
            // a new table to the variable instead of filling the instance created here.
            System.Data.DataTable resultTable = new System.Data.DataTable();     // 変換後のテーブル

            // ローカル変数の取得
            localVariablesHelper.GetLocalVariableData(out projectDataTable);

            // 後続システム出力用の空テーブルを生成
            TableDefinition.CreateDataTable(2, "LOCAL_VARIABLES_LIST", out resultTable);

            // 生成したテーブルにデータをセット
            BLInterfaceHelper.CommonConvert(projectDataTable, ref resultTable);
            // SetConvertTable later looks this table up in ds by the name LOCAL_VARIABLES_LIST, so
            // the table built by CreateDataTable must carry that name. The copy keeps both its
            // rows and its name.
            ds.Tables.Add(resultTable.Copy());

            // グローバル変数の取得
            globalVariablesHelper.GetGlobalVariableData(out projectDataTable);

            // 後続システム出力用の空テーブルを生成
            TableDefinition.CreateDataTable(2, "GLOBAL_VARIABLES_LIST", out resultTable);

            // 生成したテーブルにデータをセット
            BLInterfaceHelper.CommonConvert(projectDataTable, ref resultTable);
            // The global table gets no further processing. SetConvertTable only fills job names
            // for the local table.
            ds.Tables.Add(resultTable.Copy());

            // 戻り値のデータセットを加工
            SetConvertTable(ref ds);

            // The result is always true. Any failure inside the helpers reaches the caller as an
            // exception, because no exception is caught here.
            return true;
        }


        /// <summary>
        /// 取得を行う。
        /// </summary>
        /// <param name="ds">取得結果(DataSet)</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// ＜ローカル変数＞
        ///   画面表示に必要な値のテーブル名は DataSet.Tables[LOCAL_VARIABLES_LIST]
        /// ＜グローバル変数＞
        ///   画面表示に必要な値のテーブル名は DataSet.Tables[GLOBAL_VARIABLES_LIST]
        /// </remarks>
        public static bool GetData(out System.Data.DataSet ds)
        {
            // 戻り値DataSetを生成
            ds = new System.Data.DataSet();

            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // ローカル変数ヘルパーを生成
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(projectDataManager);

            // グローバル変数ヘルパーを生成
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(projectDataManager);
            
            // 作業テーブルの初期化
            System.Data.DataTable projectDataTable = new System.Data.DataTable(); // 読み込んだテーブル
            // This builds the same tables as Init but does not begin a transaction. Calling it
            // after Init rereads the data inside the transaction Init opened, without nesting
            // another.
            System.Data.DataTable resultTable = new System.Data.DataTable();      // 変換後のテーブル

            // ローカル変数の取得
            localVariablesHelper.GetLocalVariableData(out projectDataTable);

            // 後続システム出力用の空テーブルを生成
            TableDefinition.CreateDataTable(2, "LOCAL_VARIABLES_LIST", out resultTable);

            // 生成したテーブルにデータをセット
            BLInterfaceHelper.CommonConvert(projectDataTable, ref resultTable);
            // The same conversion and copy as in Init. The name LOCAL_VARIABLES_LIST must match
            // the lookup in SetConvertTable.
            ds.Tables.Add(resultTable.Copy());

            // グローバル変数の取得
            globalVariablesHelper.GetGlobalVariableData(out  projectDataTable);

            // 後続システム出力用の空テーブルを生成
            TableDefinition.CreateDataTable(2, "GLOBAL_VARIABLES_LIST", out resultTable);

            // 生成したテーブルにデータをセット
            BLInterfaceHelper.CommonConvert(projectDataTable, ref resultTable);
            // The global table is added after the local one in the same order as in Init.
            ds.Tables.Add(resultTable.Copy());

            // 戻り値のデータセットを加工
            SetConvertTable(ref ds);

            // The result is always true, as in Init.
            return true;
        }


        /// <summary>
        /// 設定を行う。
        /// </summary>
        /// <param name="ds">設定値(DataSet)</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// ＜ローカル変数＞
        ///   【引数(テーブル名)DataSet.Tables[LOCAL_VARIABLES_LIST]
        /// ＜グローバル変数＞
        ///   【引数(テーブル名)DataSet.Tables[GLOBAL_VARIABLES_LIST]
        /// 引数によって更新対象が決まります
        /// </remarks>
        public static bool SetData(System.Data.DataSet ds)
        {
            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // ローカル変数ヘルパーを生成
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(projectDataManager);

            // グローバル変数ヘルパーを生成
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(projectDataManager);

            // プロジェクトデータヘルパーを生成
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            // 作業テーブルの初期化
            System.Data.DataTable dsDataTable = new System.Data.DataTable();     // データ入力テーブル
            // dsDataTable is reassigned from ds below, and projectDataTable is reassigned by the
            // out reads, so these instances only serve as starting values.
            System.Data.DataTable projectDataTable = new System.Data.DataTable();// プロジェクトデータ

            // ローカル変数の更新
            dsDataTable = ds.Tables["LOCAL_VARIABLES_LIST"];
            // The DataSet name indexer returns null when no table of that name exists. A caller
            // can therefore update only local variables by leaving GLOBAL_VARIABLES_LIST out of
            // ds.
            if (dsDataTable != null)
            {
                // ローカル変数IDを設定
                localVariablesHelper.SetLocalVariableID(dsDataTable);

                // プロジェクトデータから最新情報を取得
                localVariablesHelper.GetLocalVariableData(out projectDataTable);

                // ローカル変数を設定し、新たに削除された変数の参照を初期化
                localVariablesHelper.SetLocalVariableData(dsDataTable);
                // The project snapshot is read before SetLocalVariableData writes, so it still
                // holds the prior DeleteFlg values that the comparison below depends on. If it
                // were read after the write, the old and new delete flags could no longer be told
                // apart.
                List<LocalVariablesColumnsData> localData
                    = LocalVariablesColumnsData.GetLists(projectDataTable);
                // The caller's rows, converted the same way so both lists can be joined on
                // LocalVariableId.
                List<LocalVariablesColumnsData> dsData
                    = LocalVariablesColumnsData.GetLists(dsDataTable);
                // Selects rows the caller now marks deleted that were not deleted before. For
                // example, ID 5 with DeleteFlg 1 in ds and 0 in the project is selected. ID 6 with
                // 1 on both sides is skipped as already deleted. An ID found in ds but not in the
                // project is dropped by the inner join.
                var deleteList = from h in dsData
                                 join bf in localData
                                 on h.LocalVariableId equals bf.LocalVariableId
                                 where 1 == h.DeleteFlg && 0 == bf.DeleteFlg
                                 select h;
                // The list is typed as the ReferenceIDInfo base, so local and global entries share
                // the same InitializeReferenceData call.
                List<ReferenceIDInfo> referenceInfo
                    = new List<ReferenceIDInfo>();
                // Enumerating here runs the query, after SetLocalVariableData has written but
                // against the two lists built before the write, so the write does not change the
                // result.
                foreach (var item in deleteList)
                {
                    // Only the variable ID is carried; InitializeReferenceData works from the ID
                    // alone.
                    referenceInfo.Add(
                        new LocalVariablesReferenceIDInfo(item.LocalVariableId));
                }
                // This is called even when no variable was newly deleted, in which case the list
                // passed is empty.
                projectDataHelper.InitializeReferenceData(referenceInfo);
            }

            // グローバル変数の更新
            dsDataTable = ds.Tables["GLOBAL_VARIABLES_LIST"];
            // The global block repeats the local steps and runs only when ds has a
            // GLOBAL_VARIABLES_LIST table.
            if (dsDataTable != null)
            {
                // グローバル変数IDを設定
                globalVariablesHelper.SetGlobalVariableID(dsDataTable);

                // プロジェクトデータから最新情報を取得
                globalVariablesHelper.GetGlobalVariableData(out projectDataTable);

                // グローバル変数を設定し、新たに削除された変数の参照を初期化
                globalVariablesHelper.SetGlobalVariableData(dsDataTable);
                // Despite its name, localData here holds the global variables read from the
                // project before the write.
                List<GlobalVariablesColumnsData> localData
                    = GlobalVariablesColumnsData.GetLists(projectDataTable);
                // The caller's global rows, keyed by GlobalVariableId for the join.
                List<GlobalVariablesColumnsData> dsData
                    = GlobalVariablesColumnsData.GetLists(dsDataTable);
                // The same rule as for locals: a row is selected only when it is deleted now (1)
                // and was not deleted before (0).
                var deleteList = from h in dsData
                                 join bf in localData
                                 on h.GlobalVariableId equals bf.GlobalVariableId
                                 where 1 == h.DeleteFlg && 0 == bf.DeleteFlg
                                 select h;
                // A fresh list, so local deletions already handled above are not passed a second
                // time.
                List<ReferenceIDInfo> referenceInfo
                    = new List<ReferenceIDInfo>();
                // Each newly deleted global variable adds one entry.
                foreach (var item in deleteList)
                {
                    // GlobalVariablesReferenceIDInfo marks the ID as a global one for the
                    // reference reset.
                    referenceInfo.Add(
                        new GlobalVariablesReferenceIDInfo(item.GlobalVariableId));
                }
                // This is called even with an empty list, as in the local block.
                projectDataHelper.InitializeReferenceData(referenceInfo);
            }
            // The result is always true. No transaction is begun or committed here, so the writes
            // wait for Commit or Cancel.
            return true;
        }


        /// <summary>
        /// 確定を行う。
        /// </summary>
        /// <param name="ds">確定値(DataSet)</param>
        /// <returns>処理結果</returns>
        public static bool Commit(System.Data.DataSet ds)
        {
            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // ローカル変数ヘルパーを生成
            LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(projectDataManager);

            // グローバル変数ヘルパーを生成
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(projectDataManager);

            // プロジェクトデータヘルパーを生成
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            // This table is replaced by the ds lookup below.
            System.Data.DataTable dsDataTable = new System.Data.DataTable();

            // ローカル変数の確定
            dsDataTable = ds.Tables["LOCAL_VARIABLES_LIST"];
            // Commit writes the local table again but does not run SetData's reset of references
            // for deleted variables. Deletions whose references must be cleared need to go through
            // SetData first.
            if (dsDataTable != null)
            {
                // ローカル変数IDを設定
                localVariablesHelper.SetLocalVariableID(dsDataTable);

                // ローカル変数を設定
                localVariablesHelper.SetLocalVariableData(dsDataTable);
            }

            // グローバル変数の確定
            dsDataTable = ds.Tables["GLOBAL_VARIABLES_LIST"];
            // Global variables are written only when the caller supplied the table.
            if (dsDataTable != null)
            {
                // グローバル変数IDを設定
                globalVariablesHelper.SetGlobalVariableID(dsDataTable);

                // グローバル変数を設定
                globalVariablesHelper.SetGlobalVariableData(dsDataTable);
            }

            // プロジェクトデータのコミット
            bool updateFlg;
            // updateFlg is set by the commit and tells whether the committed data changed.
            projectDataManager.CommitProjectDataTransaction(out updateFlg);

            // プロジェクトデータの最終更新日を更新
            if (updateFlg)
            {
                // The last-updated date is written only when the commit reported a change. A
                // commit with no changes leaves the date as it was.
                projectDataHelper.SetLastUpdatedDate();
            }

            // The result is always true whatever updateFlg was.
            return true;
        }


        /// <summary>
        /// 確定取消を行う。
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool Cancel()
        {
            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトデータのロールバック
            projectDataManager.RollbackProjectDataTransaction();

            // The rollback discards everything written since Init began the transaction, including
            // earlier SetData calls. The result is always true.
            return true;
        }


        /// <summary>
        /// ローカル変数　整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckLocalVariable(out System.Data.DataSet ds)
        {
            // The result and ds come straight from CommonCheckIF; nothing is added here.
            return CommonCheckIF.CheckLocalVariable(out ds);
        }

        /// <summary>
        /// ローカル変数　ローカル変数の重複登録されていないかの整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckLocalVariablesNameDuplicate(out System.Data.DataSet ds)
        {
            // This delegates the duplicate-name check for local variables.
            return CommonCheckIF.CheckLocalVariablesNameDuplicate(out ds);
        }

        /// <summary>
        /// ローカル変数　更新時の整合性チェックを行う。
        /// </summary>
        /// <param name="localVariableIDArray">ローカル変数ID</param>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckLocalVariablesUpdate(ushort[] localVariableIDArray, out System.Data.DataSet ds)
        {
            // The given local variable IDs are passed through unchanged.
            return CommonCheckIF.CheckLocalVariablesUpdate(localVariableIDArray, out ds);
        }

        /// <summary>
        /// ローカル変数　削除時の整合性チェックを行う。
        /// </summary>
        /// <param name="localVariableIDArray">ローカル変数ID</param>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckLocalVariablesDelete(ushort[] localVariableIDArray, out System.Data.DataSet ds)
        {
            // The IDs to be deleted are passed through unchanged.
            return CommonCheckIF.CheckLocalVariablesDelete(localVariableIDArray, out ds);
        }

        /// <summary>
        /// グローバル変数　整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckGlobalVariable(out System.Data.DataSet ds)
        {
            // This delegates the global variable check.
            return CommonCheckIF.CheckGlobalVariable(out ds);
        }

        /// <summary>
        /// グローバル変数　グローバル変数の重複登録されていないかの整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckGlobalVariablesNameDuplicate(out System.Data.DataSet ds)
        {
            // This delegates the duplicate-name check for global variables.
            return CommonCheckIF.CheckGlobalVariablesNameDuplicate(out ds);
        }

        /// <summary>
        /// グローバル変数　更新時の整合性チェックを行う。
        /// </summary>
        /// <param name="globalVariableIDArray">グローバル変数ID</param>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckGlobalVariablesUpdate(ushort[] globalVariableIDArray, out System.Data.DataSet ds)
        {
            // The given global variable IDs are passed through unchanged.
            return CommonCheckIF.CheckGlobalVariablesUpdate(globalVariableIDArray, out ds);
        }

        /// <summary>
        /// グローバル変数　削除時の整合性チェックを行う。
        /// </summary>
        /// <param name="globalVariableIDArray">グローバル変数ID</param>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckGlobalVariablesDelete(ushort[] globalVariableIDArray, out System.Data.DataSet ds)
        {
            // The IDs to be deleted are passed through unchanged.
            return CommonCheckIF.CheckGlobalVariablesDelete(globalVariableIDArray, out ds);
        }

        /// <summary>
        /// 設備変数　整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckVariableStatusInfo(out System.Data.DataSet ds)
        {
            // This delegates the check of equipment variables.
            return CommonCheckIF.CheckVariableStatusInfo(out ds);
        }

        /// <summary>
        /// 他アプリリンクデータへの整合性チェックを行う。
        /// </summary>
        /// <param name="ds">結果(DataSet)</param>
        /// <returns>整合性結果</returns>
        public static bool CheckVariableStatusInfoOnOther(out System.Data.DataSet ds)
        {
            // This delegates the check of other applications' link data.
            return CommonCheckIF.CheckVariableStatusInfoOnOther(out ds);
        }
        #endregion メソッド(公開)

        #region プライベートメソッド

        /// <summary>
        /// 戻り値のデータセットを加工
        /// </summary>
        /// <param name="ds">取得結果(DataSet)</param>
        /// <returns>処理結果</returns>
        private static bool SetConvertTable(ref System.Data.DataSet ds)
        {
            // プロジェクトデータマネージャー取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトデータヘルパーを生成
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            // ジョブ別ローカル変数マッピングデータを取得
            Dictionary<UInt16, List<string>> keyValues;
            // keyValues maps each local variable ID to the names of the jobs that use it.
            projectDataHelper.GetJobNamesUsedLocalVariable(out keyValues);

            // ローカル変数テーブルに「ジョブ名」を設定
            foreach (System.Data.DataRow dr in ds.Tables["LOCAL_VARIABLES_LIST"].Rows)
            {
                // The cast is an unboxing, so it works only if LCL_VAR_ID stores UInt16 values.
                // Rows whose ID has no entry in the map keep their USE_JOB_NAME as it was.
                if (keyValues.ContainsKey((UInt16)dr["LCL_VAR_ID"]))
                {
                    // This second lookup repeats the cast and the key read from the check above.
                    var jobNames = keyValues[(UInt16)dr["LCL_VAR_ID"]];
                    // An entry with an empty job list yields an empty string, not a missing value.
                    var jobNamesString = string.Empty;
                    // The guard stops jobNames[0] from being read on an empty list.
                    if (0 < jobNames.Count)
                    {
                        // The first name starts the string so that no comma comes before it.
                        jobNamesString = jobNames[0];
                        // Each later name is added with a comma and no space. For example, JobA,
                        // JobB and JobC become "JobA,JobB,JobC".
                        for (int i = 1; i < jobNames.Count; i++)
                        {
                            jobNamesString = jobNamesString + "," + jobNames[i];
                        }
                    }
                    // The joined names are stored in the row inside ds itself, so the caller
                    // receives them without any further copy.
                    dr["USE_JOB_NAME"] = jobNamesString;
                }
            }

            // The result is always true, and Init and GetData ignore it.
            return true;
        }

        #endregion プライベートメソッド

    }
}
