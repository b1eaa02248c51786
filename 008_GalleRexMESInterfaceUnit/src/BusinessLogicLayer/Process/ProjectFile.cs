/*
 * Moves project data between the shared ProjectDataManager and outside stores: project files, CSV
 * files, a log file and a connected unit, all reached through ProjectDataAccessIf, plus abort and
 * progress queries through DataAccessControlIf. Reads build an empty project DataSet with
 * TableDefinition, let the data-access layer fill it, then load it into the manager inside a
 * transaction that SetProjectData or ReadCsvFile commits on success and rolls back on failure,
 * paired with AMAccessoryIF StartEdit and FinishEdit or CancelEdit. Writes take their data from
 * GetProjectData, which checks, optimises and extracts it inside a transaction it rolls back
 * before returning. WriteUnitFileForOneshot instead copies the project into a separate work
 * manager and trims it to the tables one job references. Results come back as a bool plus a
 * DataSet holding the error table named by Definitions.ERROR_INFO_TABLE.
 */
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトファイル情報を管理するクラス
    /// </summary>
    internal class ProjectFile
    {
        #region Private Members
        /// <summary>
        /// The live project store that every helper created here is bound to; all loads, checks,
        /// transactions and extractions act on it, except the work copy that prepareData builds.
        /// </summary>
        private ProjectDataManager m_projectDataManager;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectFile(ProjectDataManager projectDataManager)
        {
            // Kept as given with no null check, so a null manager only fails later when a method
            // creates a helper or starts a transaction.
            this.m_projectDataManager = projectDataManager;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// プロジェクトデータを読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        /// <param name="use">使用用途</param>
        public bool ReadProjectFile(string filePath, out DataSet dsErrorInfo, ushort use = 0)
        {
            // dsErrorInfo is replaced with a new DataSet that gets the error table before the
            // read, so on success or failure the caller receives the same error-table layout.
            DataSet dsReadPrjData = null;
            DataTable dtErrTable = null;
            dsErrorInfo = new DataSet();
            bool isSuccess = false;

            // The path is split because ReadFile takes name and folder separately; for "dir\a.prj"
            // this gives "a.prj" and "dir", and for a bare file name the folder part is an empty
            // string.
            string fileName = Path.GetFileName(filePath);
            string dirPath = Path.GetDirectoryName(filePath);

            // プロジェクトデータ格納テーブルの作成
            TableDefinition.CreateDataTable(1, out dsReadPrjData);

            // エラー情報格納テーブルの作成
            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);

            // The error table must be in place before ReadFile, which receives dsErrorInfo by ref
            // and records its problems there.
            dsErrorInfo.Tables.Add(dtErrTable);

            // PRJファイルの読み込み
            ushort retFunc = ProjectDataAccessIf.ReadFile(
                16, fileName, dirPath, ref dsReadPrjData, ref dsErrorInfo, use);

            // Only a return code of 0 leads to loading; any other code leaves the manager
            // untouched and returns false with the errors in dsErrorInfo.
            if (retFunc == 0)
            {
                // A DataTable can belong to only one DataSet, so a copy of the error table is
                // added to the project data; adding the original, which still sits in dsErrorInfo,
                // would throw.
                DataTable cloneErr = dsErrorInfo.Tables[Definitions.ERROR_INFO_TABLE].Copy();
                dsReadPrjData.Tables.Add(cloneErr);

                // プロジェクトデータの設定
                isSuccess = this.SetProjectData(dsReadPrjData, dsErrorInfo);
            }
            else
            {
                isSuccess = false;
            }

            // On the success path this is the result of SetProjectData, so it is false when the
            // load was rolled back.
            return isSuccess;
        }

        /// <summary>
        /// CSVファイルを読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool ReadCsvFile(string filePath, out DataSet dsErrorInfo)
        {
            // Unlike ReadProjectFile, this passes the whole path with an empty folder and mode 48,
            // swaps in freshly generated system variables, and runs its own transaction that adds
            // data-count checks and optimisation before committing.
            DataSet dsReadPrjData = null;
            DataTable dtErrTable = null;
            dsErrorInfo = new DataSet();
            bool isSuccess = false;
            // 取込データ数集計用
            DataCounter dataCounter = new DataCounter(this.m_projectDataManager);
            List<DataCounter.CalcCategory> calcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.GlobalVariablesSize, DataCounter.CalcCategory.LocalVariablesSize,
                DataCounter.CalcCategory.DbFieldNemeLength, DataCounter.CalcCategory.ArrayTagsComponentScore
            };
            // The categories must be set before CheckDataCount runs; only these four are counted
            // on CSV import.
            dataCounter.CalcCategorys = calcCategorys;

            // フォルダパスを空にしておく
            // (ファイルパスにはファイル名が含まれているので、
            // フォルダパスとファイル名の結合操作を飛ばすために空にしておく)
            string strFolderPath = string.Empty;
            // Passed as given; ReadFile gets this full path and the empty folder, so no joining
            // takes place.
            string strFilePath = filePath;

            // プロジェクトデータ格納テーブルの作成
            TableDefinition.CreateDataTable(1, out dsReadPrjData);

            // エラー情報格納テーブルの作成
            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
            
            // The error table is added before the read for the same reason as in ReadProjectFile:
            // ReadFile writes into it by ref.
            dsErrorInfo.Tables.Add(dtErrTable);

            // CSVファイルの読込
            ushort retFunc = ProjectDataAccessIf.ReadFile(
                48, strFolderPath, strFilePath, ref dsReadPrjData, ref dsErrorInfo, 0);

            // Any non-zero return code skips the transaction entirely and returns false.
            if (retFunc == 0)
            {
                // プロジェクトデータの設定
                dsReadPrjData.Tables.Remove("SYS_VAR");

                // システム変数初期データ作成
                SystemVariablesHelper systemVariablesHelper = new SystemVariablesHelper(this.m_projectDataManager);
                // The SYS_VAR table read from the CSV was removed just above, which throws if the
                // read produced no such table; system variables are then supplied by
                // SystemVariablesHelper, not by the file.
                DataTable dtSystemVariables;
                systemVariablesHelper.GetSystemVariableData(out dtSystemVariables);
                // Added under whatever name the helper gives; after the removal above no SYS_VAR
                // table remains to clash with.
                dsReadPrjData.Tables.Add(dtSystemVariables);

                // エラー情報格納テーブルのクローンの作成
                DataTable err = dsErrorInfo.Tables[Definitions.ERROR_INFO_TABLE].Copy();
                // Copied into the project data for the same reason as in ReadProjectFile, since
                // the original stays in dsErrorInfo.
                dsReadPrjData.Tables.Add(err);

                // プロジェクトデータの設定
                this.m_projectDataManager.BeginProjectDataTransaction();
                // The edit started here is paired with the transaction begun just above; every
                // later path ends either in commit with FinishEdit or in rollback with CancelEdit.
                AMAccessoryIF.StartEdit(TransactionDefinitions.USE_TYPE.EDIT);

                // The helper works on m_projectDataManager, so InitializeData writes straight into
                // the transaction just begun.
                ProjectDataHelper projectDataHelper = new ProjectDataHelper(this.m_projectDataManager);

                // CSVファイルから読み込んだデータを各データテーブルに設定する
                isSuccess = projectDataHelper.InitializeData(dsReadPrjData);

                // Checks run only when the data was loaded; the compound &= still evaluates
                // CheckDataCount after a failed CheckData, so errors from both checks are gathered
                // before the merge below.
                if (isSuccess)
                {
                    // データ入力チェック
                    isSuccess = projectDataHelper.CheckData(); 
                    // データ取込時のデータ数集計チェック
                    isSuccess &= dataCounter.CheckDataCount(); 

                }

                // Optimisation is reached only when loading and both checks passed; a failure here
                // rolls back without merging helper or counter errors into dsErrorInfo.
                if (isSuccess)
                {
                    // 最適化データを取得する
                    AMAccessoryIF.InitializeOptimize();
                    // Both optimisers are reset, accessory first and address second, before any
                    // optimisation runs.
                    AMDataAddressIF.InitializeOptimize();
                    projectDataHelper.OptimizeData();
                    projectDataHelper.OptimizeDataCSV();
                    // Of the four optimisation calls, only the results of
                    // AMDataAddressIF.OptimizeData and AMAccessoryIF.OptimizeData decide
                    // isSuccess.
                    bool retMdlAddr = AMDataAddressIF.OptimizeData();

                    // Accessory optimisation runs only after address optimisation succeeded;
                    // otherwise it is skipped and the load fails.
                    if(retMdlAddr)
                    {
                        //変数データが最適化される前にアクセサリシート参照データを更新する。
                        bool retMdlVar = AMAccessoryIF.OptimizeData();
                        if (!retMdlVar)
                        {
                            // Clearing the flag sends control to the rollback branch below.
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        isSuccess = false;
                    }

                    // The transaction is committed only when every optimisation step succeeded;
                    // otherwise it is rolled back.
                    if (isSuccess)
                    {
                        bool isDBRollbacked = false;
                        // Commit and FinishEdit close the pair opened by
                        // BeginProjectDataTransaction and StartEdit.
                        this.m_projectDataManager.CommitProjectDataTransaction(out isDBRollbacked);
                        AMAccessoryIF.FinishEdit(TransactionDefinitions.USE_TYPE.EDIT);
                        // Called only after a successful commit, as in SetProjectData.
                        this.m_projectDataManager.InitializeProjectDataTransaction();
                    }
                    else
                    {
                        // Rollback and CancelEdit undo InitializeData and the optimisation steps,
                        // leaving the manager as it was before the import.
                        this.m_projectDataManager.RollbackProjectDataTransaction();
                        AMAccessoryIF.CancelEdit(TransactionDefinitions.USE_TYPE.EDIT);
                    }
                }
                else
                {
                    // Merge adds the rows of each helper's error table to dsErrorInfo by table
                    // name; if InitializeData failed, CheckDataCount never ran and the counter
                    // contributes nothing new.
                    dsErrorInfo.Merge(projectDataHelper.ErrorInfo.GetErrorTable());
                    dsErrorInfo.Merge(dataCounter.ErrorInfo.GetErrorTable());
                    this.m_projectDataManager.RollbackProjectDataTransaction();
                    // Same rollback pair as the optimisation-failure branch, so the manager is
                    // left as it was before the import.
                    AMAccessoryIF.CancelEdit(TransactionDefinitions.USE_TYPE.EDIT);
                }
            }
            else
            {
                // The read failed, so no transaction was opened and nothing needs undoing.
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// ユニットからプロジェクトデータを読み込む
        /// </summary>
        /// <param name="dsErr">エラー情報</param>
        /// <param name="isView">閲覧フラグ</param>
        public bool ReadUnitFile(ref DataSet dsErr, bool isView = false)
        {
            // Reads from the connected unit instead of a file; dsErr comes from the caller and
            // must already hold the table named by Definitions.ERROR_INFO_TABLE, because the copy
            // further down looks it up by name.
            DataSet dsReadPrjData = null;
            bool isSuccess = false;
            // The mode handed to ReadUnitData: 16 normally, changed to 32 below when isView is
            // set.
            ushort use = 16;

            // プロジェクトデータ格納テーブルの作成
            TableDefinition.CreateDataTable(1, out dsReadPrjData);

            if (isView)
            {
                // With isView true, ReadUnitData gets 32 and the data is later loaded without
                // SetProjectData's transaction and checks.
                use = 32;
            }

            // No error table is created here; the caller's dsErr is passed straight through by
            // ref.
            ushort retFunc = ProjectDataAccessIf.ReadUnitData(use, ref dsReadPrjData, ref dsErr);

            // Any non-zero code returns false without touching the manager.
            if (retFunc == 0)
            {
                // プロジェクトデータの設定
                dsReadPrjData.Tables.Remove("CNCT");

                // 接続設定の初期化：ユニットには接続設定がないため
                ConnectionsHelper connectionsHelper = new ConnectionsHelper(this.m_projectDataManager);
                // The CNCT table from the unit was removed just above, which throws if it is
                // absent, and is replaced by the data ConnectionsHelper produces.
                DataTable dtConnections;
                connectionsHelper.GetConnectionData(out dtConnections);
                dsReadPrjData.Tables.Add(dtConnections);

                // In view mode, InitializeData writes straight into the manager with no
                // transaction, ID mapping, compatibility check or version upgrade, and the result
                // reflects InitializeData alone.
                if (isView)
                {
                    ProjectDataHelper projectDataHelper = new ProjectDataHelper(this.m_projectDataManager);
                    isSuccess = projectDataHelper.InitializeData(dsReadPrjData);

                    //プロジェクト情報の初期化
                    ProjectInfoHelper projectInfo = new ProjectInfoHelper(this.m_projectDataManager);
                    // Project info is initialised in view mode whatever InitializeData returned.
                    projectInfo.InitializeData();
                }
                else
                {
                    // The full load path: transaction, ID mapping for old major versions,
                    // compatibility checks and version upgrade, with dsErr collecting any errors.
                    isSuccess = this.SetProjectData(dsReadPrjData, dsErr);
                }

                // Reached on both the view and non-view paths; Tables[...] returns null for a
                // missing name, so Copy would throw if dsErr lacked the error table.
                DataTable err = dsErr.Tables[Definitions.ERROR_INFO_TABLE].Copy();
                dsReadPrjData.Tables.Add(err);
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// プロジェクトファイルを書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool WriteProjectFile(string filePath, out DataSet dsErrorInfo)
        {
            // Runs an outer transaction around the whole write and rolls it back at the end, so
            // the connection reset and whatever GetProjectData leaves behind are undone whether
            // the write succeeds or not.
            DataSet dsWritePrjData = null;
            dsErrorInfo = new DataSet();
            bool isSuccess = false;

            // GetProjectData begins and rolls back its own transaction inside this one.
            this.m_projectDataManager.BeginProjectDataTransaction();

            // ファイル操作を行なうので、データの取得が仕様する便利系抑止機能はここでは有効にできない。
            AMOnlineIF.OneshotPrepare();

            // 接続設定の初期化
            ConnectionsHelper connectionsHelper =
                new ConnectionsHelper(this.m_projectDataManager);
            // Resets connection settings before the data is taken; the rollback at the end undoes
            // the reset in the manager.
            connectionsHelper.ResetData();

            // ファイル出力用プロジェクトデータの取得
            DataVersion dataVersion;
            // isLatest false makes GetProjectData downgrade the data to dataVersion; csvUnitFlag
            // false lets it remap system-variable IDs when the major version is below 100.
            bool retGetPrj = this.GetProjectData(out dsWritePrjData, out dataVersion, false, false);

            if (retGetPrj)
            {
                // 出力ファイル名とパスを取得
                string fileName = Path.GetFileName(filePath);
                // Split into name and folder because WriteFile with mode 16 takes them apart,
                // matching ReadProjectFile.
                string dirPath = Path.GetDirectoryName(filePath);
                DataTable dtErrTable = null;

                // エラー情報格納テーブルの作成
                TableDefinition.CreateDataTable(
                    3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
                // The error table is created only when data was obtained, so on a failed
                // GetProjectData dsErrorInfo comes back with no tables.
                dsErrorInfo.Tables.Add(dtErrTable);

                // ファイルの書き込み
                ushort retFunc = ProjectDataAccessIf.WriteFile(
                    16, fileName, dirPath, dsWritePrjData, ref dsErrorInfo);

                // Only return code 0 counts as a successful write.
                if (retFunc == 0)
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            //　ロールバックすることで変更前の値に戻す
            this.m_projectDataManager.RollbackProjectDataTransaction();
            // Closes the OneshotPrepare opened at the start; it runs on every path, after the
            // rollback.
            AMOnlineIF.OneshotFinish();

            //　ロールバック後にトランザクションを再開始して、GDIへの描画を抑止する
            if (isSuccess)
            {
                // The transaction is restarted only when the write succeeded; on failure the
                // manager is left right after the rollback.
                this.m_projectDataManager.InitializeProjectDataTransaction();
            }

            return isSuccess;
        }

        /// <summary>
        /// CSVファイルを書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool WriteCsvFile(string filePath, out DataSet dsErrorInfo)
        {
            // Takes the data unconverted (isLatest true) and without ID remapping (csvUnitFlag
            // true), opens no outer transaction and does not reset connections here, then writes
            // it with mode 48 and the full path.
            DataSet dsReadPrjData = null;
            dsErrorInfo = new DataSet();
            bool isSuccess = false;

            // ファイル操作を行なうので、便利系抑止機能はここでは有効にできない。
            AMOnlineIF.OneshotPrepare();

            // データの取得
            DataVersion dataVersion;
            // GetProjectData still resets connections and optimises inside its own transaction,
            // which it rolls back before returning.
            bool retGetPrj = this.GetProjectData(out dsReadPrjData, out dataVersion, true, true);

            if (retGetPrj)
            {
                // フォルダパスを空にしておく
                // (ファイルパスにはファイル名が含まれているので、
                // フォルダパスとファイル名の結合操作を飛ばすために空にしておく)
                string strFolderPath = string.Empty;
                // Passed with an empty folder, as in ReadCsvFile, so WriteFile receives the
                // complete path.
                string strFilePath = filePath;

                // エラー情報格納テーブルの作成
                DataTable dtErrTable = null;
                
                TableDefinition.CreateDataTable(
                    3, Definitions.ERROR_INFO_TABLE, out dtErrTable);

                // Added only when data was obtained; a failed GetProjectData returns false with
                // dsErrorInfo empty.
                dsErrorInfo.Tables.Add(dtErrTable);

                // ファイルの書き込み
                ushort retFunc = ProjectDataAccessIf.WriteFile(
                    48, strFolderPath, strFilePath, dsReadPrjData, ref dsErrorInfo);

                // Only return code 0 counts as a successful write.
                if (retFunc == 0)
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            // Pairs with OneshotPrepare above and runs whether or not data was obtained or
            // written.
            AMOnlineIF.OneshotFinish();

            return isSuccess;
        }

        /// <summary>
        /// 通信ログ情報を書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool WriteLogFile(string filePath, ref DataSet dsErrorInfo)
        {
            // dsErrorInfo is supplied by the caller and must not be null; the log is written with
            // mode 80 from downgraded data, as WriteProjectFile uses, but without an outer
            // transaction.
            DataSet dsWritePrjData = null;
            bool isSuccess = false;

            // ファイル操作を行なうので、便利系抑止機能はここでは有効にできない。
            AMOnlineIF.OneshotPrepare();

            // ファイル出力用プロジェクトデータの取得
            DataVersion dataVersion;
            // Same arguments as WriteProjectFile, so the data is downgraded and system-variable
            // IDs may be remapped.
            bool retGetPrj = this.GetProjectData(out dsWritePrjData, out dataVersion, false, false);

            if (retGetPrj)
            {
                // フォルダパスを空にしておく
                // (ファイルパスにはファイル名が含まれているので、
                // フォルダパスとファイル名の結合操作を飛ばすために空にしておく)
                string strFolderPath = string.Empty;
                // Passed with an empty folder so WriteFile receives the complete path, as in the
                // CSV methods.
                string strFilePath = filePath;

                // エラー情報格納テーブルの作成
                DataTable dtErrTable = null;

                TableDefinition.CreateDataTable(
                    3, Definitions.ERROR_INFO_TABLE, out dtErrTable);

                // Merge is used instead of Tables.Add because the caller's set may already hold a
                // table of this name: Merge combines the new schema with it, while Add would throw
                // on the duplicate.
                dsErrorInfo.Merge(dtErrTable);

                // ファイルの書き込み
                ushort retFunc = ProjectDataAccessIf.WriteFile(
                    80, strFolderPath, strFilePath, dsWritePrjData, ref dsErrorInfo);

                // Only return code 0 counts as a successful write.
                if (retFunc == 0)
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            // Pairs with OneshotPrepare above and runs on every path.
            AMOnlineIF.OneshotFinish();

            return isSuccess;

        }

        /// <summary>
        /// 保存対象のプロジェクトをよみ、ユニットに保存
        /// </summary>
        /// <param name="dsErr">DataSet</param>
        public bool WriteUnitFile(ref DataSet dsErr)
        {
            // Writes the downgraded project to the unit with mode 0 and passes along the
            // dataVersion chosen by GetProjectData; dsErr comes from the caller, and no error
            // table is created here.
            DataSet dsWritePrjData = null;
            bool isSuccess = false;

            // ユニット操作を行なうので、便利系抑止機能はここでは有効にできない。
            AMOnlineIF.OneshotPrepare();

            // ファイル出力用プロジェクトデータの取得
            DataVersion dataVersion;
            // Same arguments as WriteProjectFile: downgraded data, with system-variable IDs
            // remapped below major version 100.
            bool retGetPrj = this.GetProjectData(out dsWritePrjData, out dataVersion, false, false);

            if (retGetPrj)
            {
                DataTable dtErrTable = null;

                // 書き込みファイル情報格納テーブルの作成
                TableDefinition.CreateDataTable(
                    3, "RALLEVIK_WRITE_FILE_INFO", out dtErrTable);
                // Tables.Add throws if dsErr already has a table named RALLEVIK_WRITE_FILE_INFO,
                // so each call needs a dsErr without one.
                dsErr.Tables.Add(dtErrTable);

                // ユニットへの書き込み
                ushort retFunc = ProjectDataAccessIf.WriteUnitData(
                    0, dsWritePrjData, dataVersion, ref dsErr);

                // Only return code 0 counts as success; errors stay in the caller's dsErr.
                if (retFunc == 0)
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            // Pairs with OneshotPrepare above and runs on every path.
            AMOnlineIF.OneshotFinish();

            return isSuccess;
        }

        /// <summary>
        /// 保存対象のプロジェクトをよみ、ユニットに保存（ワンショット実行対応用）
        /// </summary>
        /// <param name="jobId">ワンショット実行するJOBID</param>
        /// <param name="ds">DataSet</param>
        public bool WriteUnitFileForOneshot(ref ushort jobId , out DataSet ds)
        {
            // Builds a job-specific subset of the project and writes it with mode 1; unlike
            // WriteUnitFile it uses neither OneshotPrepare nor the shared manager's transaction,
            // because prepareData works on a separate copy.
            DataVersion dataVersion;
            // prepareData may renumber the job, so jobId can come back changed; ds is filled even
            // when only its optimisation failed, but that failure skips the write.
            bool isSuccess = prepareData(ref jobId, out ds, out dataVersion);

            if (isSuccess)
            {
                // A fresh error set local to this call, so the caller's data isn't affected unless
                // the write fails.
                DataSet dsErr = new DataSet();

                // エラー情報格納テーブルの作成
                DataTable dtErrTable = null;
                // dtErrTable is reused for the second table; that works because the first is
                // already added to dsErr before the variable is reassigned.
                TableDefinition.CreateDataTable(
                    3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
                dsErr.Tables.Add(dtErrTable);

                // 書き込みファイル情報格納テーブルの作成
                TableDefinition.CreateDataTable(
                    3, "RALLEVIK_WRITE_FILE_INFO", out dtErrTable);
                dsErr.Tables.Add(dtErrTable);

                // ユニットへの書き込み
                ushort retFunc = ProjectDataAccessIf.WriteUnitData(
                    1, ds, dataVersion, ref dsErr);

                // Only return code 0 counts as success.
                if (retFunc == 0)
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;

                    // Errors are handed back inside ds, the only DataSet the caller receives; the
                    // check avoids the DuplicateNameException Add would throw if ds already held a
                    // table of that name.
                    if (!ds.Tables.Contains(Definitions.ERROR_INFO_TABLE))
                    {
                        // Copied because the original stays owned by dsErr.
                        ds.Tables.Add(dsErr.Tables[Definitions.ERROR_INFO_TABLE].Copy());
                    }
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// ファイル存在チェック
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool CheckFileExist(string filePath, out DataSet dsErrorInfo)
        {
            // Returns true only when the call returns 0 and the flag it reports is 0; any other
            // flag value or return code gives false, with details in dsErrorInfo.
            bool isSuccess = false;
            string fileName = Path.GetFileName(filePath);
            string dirPath = Path.GetDirectoryName(filePath);
            ushort outExistFlag;

            dsErrorInfo = new DataSet();
            DataTable dtErrTable = null;

            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
            dsErrorInfo.Tables.Add(dtErrTable);

            // Uses mode 16 with name and folder split, like the project-file read and write.
            ushort retFunc = ProjectDataAccessIf.CheckFileExist(
                16, fileName, dirPath, out outExistFlag, ref dsErrorInfo);

            // Both conditions are needed: the flag is read only when the call itself succeeded.
            if ((retFunc == 0) && (outExistFlag == 0))
            {
                isSuccess = true;
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// ディレクトリ内に項目が含まれるかチェック
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="dsErrorInfo">エラー情報格納データセット</param>
        public bool CheckDirEmpty(string dirPath, out DataSet dsErrorInfo)
        {
            // Returns true only when the call returns 0 and reports a flag of 1; note the flag
            // value here is the opposite of CheckFileExist's 0.
            bool isSuccess = false;

            dsErrorInfo = new DataSet();
            DataTable dtErrTable = null;

            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
            dsErrorInfo.Tables.Add(dtErrTable);

            ushort outEmptyFlag = 0;

            // dirPath is passed whole with mode 48 and is not split.
            ushort retFunc = ProjectDataAccessIf.CheckDirEmpty(
                48, dirPath, out outEmptyFlag, ref dsErrorInfo);

            // Any other flag value or a non-zero return code gives false.
            if ((retFunc == 0) && (1 == outEmptyFlag))
            {
                isSuccess = true;
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// データ取込処理を即座に中断する要求を送信する。
        /// </summary>
        /// <param name="dsErr">エラー情報</param>
        public bool AbortDataAccess(out DataSet dsErr)
        {
            // Sends the abort request and reports whether it was accepted; no project transaction
            // or edit state is touched here.
            bool isSuccess = false;
            dsErr = new DataSet();

            DataTable dtErrTable = null;

            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);
            dsErr.Tables.Add(dtErrTable);

            // The request writes any errors into dsErr, which was created with its error table
            // just above.
            ushort retFunc = DataAccessControlIf.AbortProjectDataAccess(ref dsErr);

            // isSuccess stays false for every non-zero code.
            if (retFunc == 0)
            {
                isSuccess = true;
            }

            return isSuccess;
        }

        /// <summary>
        /// プロジェクトファイルデータアクセス処理の進行度を取得する
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>成功：true  失敗：false</returns>
        public bool GetProgress(out DataSet ds)
        {
            // Progress and errors are gathered in separate sets; the returned ds always holds the
            // errors and gets the progress table only when the query returns 0.
            bool isSuccess = false;
            DataSet dsProcessInfo = new DataSet();
            DataSet dsErrInfo = new DataSet();

            // 処理情報格納テーブルの作成
            DataTable dtProcessInfoTable;
            TableDefinition.CreateDataTable(
                3, "PROGRESS_INFO", out dtProcessInfoTable);

            // エラー情報格納テーブルの作成
            DataTable dtErrTable;

            TableDefinition.CreateDataTable(
                3, Definitions.ERROR_INFO_TABLE, out dtErrTable);

            // Both tables must be in their sets before the query, which fills them by ref.
            dsProcessInfo.Tables.Add(dtProcessInfoTable);
            dsErrInfo.Tables.Add(dtErrTable);

            // プロジェクトファイルデータアクセス処理の進行度取得
            ushort retFunc = DataAccessControlIf.GetProgressProjectDataAccess(
                ref dsProcessInfo, ref dsErrInfo);

            // Copy makes ds independent of the local set, so the caller gets the error table with
            // its rows whether the query failed or not.
            ds = dsErrInfo.Copy();

            if (retFunc == 0)
            {
                // A copy is needed because the original table stays owned by dsProcessInfo.
                ds.Tables.Add(dsProcessInfo.Tables["PROGRESS_INFO"].Copy());
                isSuccess = true;
            }

            return isSuccess;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// プロジェクトデータの設定を行う
        /// </summary>
        /// <param name="ds">プロジェクトデータ</param>
        /// <param name="dsErr">エラー情報格納データセット</param>
        private bool SetProjectData(DataSet ds, DataSet dsErr)
        {
            // Loads ds into the manager in one transaction: drops SYS_VAR, runs InitializeData,
            // remaps system-variable IDs for old major versions, rebuilds system variables, checks
            // multi-insert compatibility, fills empty project info, corrects compatibility and
            // upgrades the data version, then commits or rolls back.
            this.m_projectDataManager.BeginProjectDataTransaction();
            AMAccessoryIF.StartEdit(TransactionDefinitions.USE_TYPE.EDIT);
            // The helper writes into the transaction just begun; the same instance is used for the
            // ID change, compatibility check and version upgrade below.
            ProjectDataHelper projectDataHelper = 
                new ProjectDataHelper(this.m_projectDataManager);

            // プロジェクトデータから読み込んだデータを各データテーブルに設定する
            ds.Tables.Remove("SYS_VAR");

            // SYS_VAR was removed just above, which throws if ds has no such table; system
            // variables are rebuilt by SystemVariablesHelper below instead.
            bool isSuccess = projectDataHelper.InitializeData(ds);
            
            // 更新データ互換チェック
            if (isSuccess)
            {
                //旧URATS と バスの相違で変更があったIDを取り扱う
                string dbMajorVer = (0 < ds.Tables["PRJ_INFO"].Rows.Count) ? ds.Tables["PRJ_INFO"].Rows[0]["MJR_VER"].ToString() : string.Empty;
                // MJR_VER comes from the first PRJ_INFO row; an empty table or a non-numeric value
                // makes TryParse leave 0, which counts as an old version.
                int mjrVer = 0;
                int.TryParse(dbMajorVer, out mjrVer);
                // Below 100 the IDs are remapped: "99" gives 99 and remaps, while "100" or higher
                // skips this block.
                if (100 > mjrVer)
                {
                    SystemVariablesChangedIDInfo changeIDInfo
                        = new SystemVariablesChangedIDInfo();
                    // Each pair maps the first ID to the second; GetProjectData applies the
                    // reverse pairs 148 to 100 and 149 to 101 when writing below major version
                    // 100.
                    changeIDInfo.Add(100, 148);
                    changeIDInfo.Add(101, 149);

                    List<ChangedIDInfo> argchangedIDList = new List<ChangedIDInfo>();
                    argchangedIDList.Add(changeIDInfo);
                    // Runs after InitializeData so that it changes IDs in the data already loaded
                    // into the manager.
                    projectDataHelper.ChangeID(argchangedIDList);
                }
                
                SystemVariablesHelper systemVariablesHelper
                    = new SystemVariablesHelper(this.m_projectDataManager);
                // System variables are rebuilt after the ID change, on every successful load,
                // regardless of version.
                systemVariablesHelper.InitializeData();
                

                //3.11で追加するバーコードリーダー通信情報テーブルの拡張対応を行うための更新データ互換チェック
                string  dbUqnVer = (0 < ds.Tables["PRJ_INFO"].Rows.Count) ? ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"].ToString() : string.Empty;
                // UNQ_FNC_VER is read like MJR_VER; a missing row or a non-numeric value gives 0,
                // which never triggers the check below.
                int uqnVer = 0;
                int.TryParse(dbUqnVer, out uqnVer);
                // The load is refused only when the stored value is exactly 1 and GetMultiInsert
                // returns the string "0"; GetProjectData stamps this column 1 or 0 from
                // CheckNotExistUseMultiInsert on the way out.
                if (1 == uqnVer && 
                    "0" == UniqueFncVerInfoDataIf.GetMultiInsert())
                {
                    ErrorInfo err = new ErrorInfo();
                    err.Add(Definitions.CHECKMESSAGE_9777, null, string.Empty);
                    dsErr.Tables.Add(err.GetErrorTable());
                    // Clearing the flag skips the steps below and rolls the load back, with
                    // CHECKMESSAGE_9777 left in dsErr.
                    isSuccess = false;
                }


            }

            // Runs only if loading and both version checks passed.
            if (isSuccess)
            {
                // プロジェクト情報の取得
                ProjectInfoHelper projectInfoHelper
                    = new ProjectInfoHelper(this.m_projectDataManager);

                // プロジェクト情報が空の場合は初期化する
                if (ds.Tables.Contains("PRJ_INFO")
                    && ds.Tables["PRJ_INFO"].Rows.Count == 0)
                {
                    // Project info is initialised only when PRJ_INFO exists in ds but has no rows;
                    // a populated table is kept as loaded.
                    projectInfoHelper.InitializeData();
                }

                // A failed compatibility correction adds its errors to dsErr but leaves isSuccess
                // alone, so the load still commits.
                if (!projectDataHelper.CheckCompatibilityAndCorrectData())
                {
                    // The helper's error table is added as a separate table; dsErr must not
                    // already have one of that name, or Add throws.
                    dsErr.Tables.Add(projectDataHelper.ErrorInfo.GetErrorTable());
                }

                // ロードしたプロジェクトのデータバージョンアップ
                // The project's own row is read, so an empty PRJ_INFO gives the row made above.
                DataTable dtProjectInfo;
                // Row 0 is read without a count check, so the project info table must hold at
                // least one row by now.
                projectInfoHelper.GetProjectInfoData(out dtProjectInfo);
                ProjectInfoColumnsData projectInfoColumnsData =
                    new ProjectInfoColumnsData(dtProjectInfo.Rows[0]);

                // ロードしたプロジェクトのデータバージョンアップ処理（※エディタで常に最新化）
                projectDataHelper.UpGradeProjectDataVersion(
                    projectInfoColumnsData.MajorVersion, projectInfoColumnsData.MinorVersion);
            }

            // Commit, FinishEdit and re-initialisation run together on success; rollback and
            // CancelEdit run together on failure, so the manager never stays inside this
            // transaction.
            if (isSuccess)
            {
                bool isDBRollbacked = false;
                this.m_projectDataManager.CommitProjectDataTransaction(out isDBRollbacked);
                AMAccessoryIF.FinishEdit(TransactionDefinitions.USE_TYPE.EDIT);
                this.m_projectDataManager.InitializeProjectDataTransaction();
            }
            else
            {
                // Undoes InitializeData and every later change made in this transaction.
                this.m_projectDataManager.RollbackProjectDataTransaction();
                AMAccessoryIF.CancelEdit(TransactionDefinitions.USE_TYPE.EDIT);
            }

            return isSuccess;
        }
        
        /// <summary>
        /// 書き出すプロジェクトデータの取得を行う
        /// </summary>
        /// <param name="ds">プロジェクトデータ</param>
        /// <param name="dataVersion">書き出し対象のデータバージョン</param>
        /// <param name="isLatest">最新データ:true / 下位データに変換したもの:false</param>
        /// <param name="csvUnitFlag">CSVファイル読込からの書き出しフラグ</param>
        /// <returns>成功：true  失敗：false</returns>
        private bool GetProjectData(out DataSet ds, out DataVersion dataVersion,
                                    bool isLatest = false, bool csvUnitFlag = false)
        {
            // Checks the live project, then opens a VIEW transaction, optimises, picks a data
            // version, optionally remaps IDs, extracts the data, stamps UNQ_FNC_VER, runs address
            // and accessory optimisation, optionally downgrades, and rolls back so the manager
            // returns to its prior state.
            bool isSuccess = false;

            // プロジェクトデータの検査
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(this.m_projectDataManager);
            // The check runs on the live data before any transaction; if it fails, nothing is
            // opened and the method returns false.
            bool checkDataResult = projectDataHelper.CheckData();
            // Both outputs are set before any branch, so callers receive a DataSet and a
            // DataVersion even on failure.
            ds = new DataSet();
            dataVersion = new DataVersion();
            
            if (checkDataResult)
            {
                
                this.m_projectDataManager.BeginProjectDataTransaction();
                // Opened in VIEW mode and closed with FinishEdit(VIEW) below on every path that
                // gets here, unlike the EDIT, FinishEdit and CancelEdit pairs used when loading.
                AMAccessoryIF.StartEdit(TransactionDefinitions.USE_TYPE.VIEW);
                ConnectionsHelper connectionsHelper =
                    new ConnectionsHelper(this.m_projectDataManager);
                // Connection settings are reset inside this transaction, so the reset is undone by
                // the rollback below.
                connectionsHelper.ResetData();
                
                // Both optimisers are prepared with true here, whereas the CSV import calls the
                // same methods with no argument.
                AMAccessoryIF.InitializeOptimize(true);
                AMDataAddressIF.InitializeOptimize(true);

                // If this fails, nothing is extracted and the method still rolls back and returns
                // false.
                bool retOpt = projectDataHelper.OptimizeData();
                
                if (retOpt)
                {
                    // プロジェクトデータのバージョンを指定する
                    dataVersion = projectDataHelper.SetDataVersion();

                    int mjrVer = 0;
                    // The version string is parsed as in SetProjectData; a non-numeric value gives
                    // 0, which triggers the remap below.
                    int.TryParse(dataVersion.GetMajorVersion(), out mjrVer);
                    // The remap runs only for majors below 100 and only when csvUnitFlag is false;
                    // with major "99" and csvUnitFlag false it runs.
                    if (100 > mjrVer &&
                        !csvUnitFlag)
                    {
                        SystemVariablesHelper systemVariablesHelper
                            = new SystemVariablesHelper(this.m_projectDataManager);
                        // System variables are re-initialised with 16 before their IDs are mapped
                        // back.
                        systemVariablesHelper.InitializeData(16);

                        SystemVariablesChangedIDInfo changeIDInfo
                            = new SystemVariablesChangedIDInfo();
                        // Reverse of the pairs SetProjectData applies on load, so a project loaded
                        // from an old file and saved again gets its original IDs back.
                        changeIDInfo.Add(148, 100);
                        changeIDInfo.Add(149, 101);

                        List<ChangedIDInfo> argchangedIDList = new List<ChangedIDInfo>();
                        argchangedIDList.Add(changeIDInfo);
                        projectDataHelper.ChangeID(argchangedIDList);
                        
                    }

                    TableDefinition.CreateDataTable(1, out ds);
                    // isSuccess starts as the GetData result; the optimisation steps below can
                    // only turn it to false.
                    isSuccess = projectDataHelper.GetData(out ds);

                    DbCommunicationsHelper dbcomHelper = new DbCommunicationsHelper(this.m_projectDataManager);
                    bool retDBCheck = dbcomHelper.CheckNotExistUseMultiInsert();
                    if (retDBCheck)
                    {
                        // Row 0 of PRJ_INFO must exist in the extracted set; the 1 or 0 stamped
                        // here is what SetProjectData checks on the next load.
                        ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"] = 1; 
                    }
                    else
                    {
                        ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"] = 0; 
                    }

                    // Runs after ds was extracted; here its result only decides isSuccess, and
                    // accessory optimisation runs only if it succeeded.
                    bool retMdlAddr = AMDataAddressIF.OptimizeData();
                    if (retMdlAddr)
                    {
                        //変数データが最適化される前にアクセサリシート参照データを更新する。
                        bool retMdlVar = AMAccessoryIF.OptimizeData();
                        // isSuccess already holds the GetData result, so it stays true only when
                        // GetData and both optimisations succeed.
                        if (!retMdlVar)
                        {
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        isSuccess = false;
                    }

                    if (!isLatest)
                    {
                        // Downgrading happens on the extracted copy for file and unit writes; CSV
                        // export passes isLatest true and keeps the data at the current version.
                        projectDataHelper.DownGradeProjectDataVersion(ds, dataVersion);
                    }
                }
                else
                {
                    isSuccess = false;
                }

                // Rolled back on both the success and optimisation-failure paths, undoing the
                // connection reset, ID remap and optimisation in the manager while ds keeps what
                // was extracted.
                this.m_projectDataManager.RollbackProjectDataTransaction();
                AMAccessoryIF.FinishEdit(TransactionDefinitions.USE_TYPE.VIEW);
            }
            else
            {
                // The data check failed, so no transaction or edit was opened and nothing needs
                // closing.
                isSuccess = false;
            }

            return isSuccess;

        }


        /// <summary>
        /// ワンショット実行の保存対象のプロジェクトをよみ、データセットを格納する。
        /// </summary>
        /// <param name="jobId">ワンショット実行するJOBID</param>
        /// <param name="ds">プロジェクトデータ</param>
        /// <param name="dataVersion">書き出し対象のデータバージョン</param>
        /// <returns>成功：true  失敗：false</returns>
        private bool prepareData(ref ushort jobId, out DataSet ds, out DataVersion dataVersion)
        {
            // Produces a reduced project for one job: copies the whole project into a new manager,
            // collects the job's tables and the IDs it references, keeps only the referenced
            // master rows, loads them back into the copy, renumbers, optimises, downgrades and
            // drops every table outside the retain list.
            bool isSuccess = false;

            // ワンショット実行の最小構成テーブル (Jobはコピー、トリガはコピー、ACTはコピー）
            DataTable dtJob = null, dtJobNtc = null,
                      dtTrgCnd = null, dtTrgMntr = null, dtTrgHndshk = null,
                      dtTrgAppnt = null, dtTrgCycl = null, dtTrgUnt = null, dtTrgVlcg = null,
                      dtAct = null,
                      dtDbCom = null, dtAlloc = null, dtWhrCnd = null, dtOdrByCnd = null,
                      dtDbNotice = null,
                      dtOp = null,
                      dtExtCom = null, dtExtNotice = null,
                      dtSrv = null, dtAccessTable = null, dtField = null, dtDevTag = null, dtCmpnt = null, dtDevice = null,
                      dtLocalVariable = null, dtGlobalVariable = null, dtSystemVariables = null;

            // Both outputs are set first, so a failed data check returns an empty DataSet and a
            // default version.
            ds = new DataSet();
            dataVersion = new DataVersion();

            ProjectDataHelper projectDataHelper = new ProjectDataHelper(this.m_projectDataManager);

            // プロジェクトデータの検査
            isSuccess = projectDataHelper.CheckData();
                    
            if (isSuccess)
            {
                DataSet dsSource = null;
                // dsSource is the whole live project; it is loaded below into a newly initialised
                // ProjectDataManager, so the filtering and ID changes that follow work on that
                // copy and not on m_projectDataManager.
                projectDataHelper.GetData(out dsSource);

                // マネージャー作成
                ProjectDataManager projectDataManager_Work = new ProjectDataManager();
                // 初期化
                projectDataManager_Work.Initialize();

                // ヘルパー作成
                ProjectDataHelper projectDataHelper_Work = new ProjectDataHelper(projectDataManager_Work);
                                                           
                //新規マネージャーにプロジェクトの内容を丸々コピーする
                projectDataHelper_Work.InitializeData(dsSource);              
                                
                #region ヘルパー作成
                            
                // ヘルパー作成（ワンショット実行の最小構成テーブル）
                JobsHelper jobHelper = new JobsHelper(projectDataManager_Work);
                // Every helper below is bound to projectDataManager_Work, so all reads and the
                // later ReplaceData and ID changes act on the copy.
                TriggerConditionsHelper triggerConditionsHelper = new TriggerConditionsHelper(projectDataManager_Work);
                ActionsHelper actionsHelper = new ActionsHelper(projectDataManager_Work);

                DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager_Work);
                OperationsHelper operationsHelper = new OperationsHelper(projectDataManager_Work);
                ExternalCommunicationsHelper externalCommunicationsHelper = new ExternalCommunicationsHelper(projectDataManager_Work);
                
                ServersHelper serversHelper = new ServersHelper(projectDataManager_Work);
                AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectDataManager_Work);
                DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager_Work);
                LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(projectDataManager_Work);
                GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(projectDataManager_Work);

                SystemVariablesHelper systemVariablesHelper = new SystemVariablesHelper(projectDataManager_Work);
                DevicesHelper devicesHelper = new DevicesHelper(projectDataManager_Work);
                #endregion ヘルパー作成

                #region コピー対象のデータセットとして最小構成テーブルのデータを入れておく。
                // ワンショット実行の最小構成テーブルのデータテーブル。ヘルパー=>ds_All（各プロジェクトデータ）
                jobHelper.GetJobData(jobId, out dtJob);
                // Each of these job-side getters is called with jobId, and their tables go into ds
                // as returned, without the reference filtering applied to master tables.
                jobHelper.GetJobNoticeData(jobId, out dtJobNtc);
                triggerConditionsHelper.GetTriggerConditionData(jobId, out dtTrgCnd);
                triggerConditionsHelper.GetTriggerMonitorData(jobId, out dtTrgMntr);
                triggerConditionsHelper.GetTriggerHandshakeData(jobId, out dtTrgHndshk);
                triggerConditionsHelper.GetTriggerAppointData(jobId, out dtTrgAppnt);
                triggerConditionsHelper.GetTriggerCycleData(jobId, out dtTrgCycl);
                triggerConditionsHelper.GetTriggerUnitData(jobId, out dtTrgUnt);
                triggerConditionsHelper.GetTriggerValueChangeData(jobId, out dtTrgVlcg);
                actionsHelper.GetActionData(jobId, out dtAct);

                dbCommunicationsHelper.GetDbComunicationData(jobId, out dtDbCom);
                dbCommunicationsHelper.GetDbAllocationDataByKey(jobId, out dtAlloc);
                dbCommunicationsHelper.GetDbWhereConditionDataByKey(jobId, out dtWhrCnd);
                dbCommunicationsHelper.GetDbOrderByConditionDataByKey(jobId, out dtOdrByCnd);
                dbCommunicationsHelper.GetDbNoticeData(jobId, out dtDbNotice);

                operationsHelper.GetOperationData(jobId, out dtOp);

                externalCommunicationsHelper.GetExternalCommunicationData(jobId, out dtExtCom);
                externalCommunicationsHelper.GetExternalNoticeData(jobId, out dtExtNotice);

                // References are gathered from six job-side helpers into one list; the category
                // loops below each take their own list from it through GetDistinctList.
                List<ReferenceIDInfo> referenceIDList = new List<ReferenceIDInfo>();
                List<ReferenceIDInfo> referenceIDList_w = null;
                jobHelper.GetReferenceID(jobId, out referenceIDList_w);
                // referenceIDList_w is reused as the out variable for each helper; AddRange copies
                // its items, so overwriting the variable on the next call loses nothing.
                referenceIDList.AddRange(referenceIDList_w);

                actionsHelper.GetReferenceID(jobId, out referenceIDList_w);
                referenceIDList.AddRange(referenceIDList_w);

                dbCommunicationsHelper.GetReferenceID(jobId, out referenceIDList_w);
                referenceIDList.AddRange(referenceIDList_w);

                operationsHelper.GetReferenceID(jobId, out referenceIDList_w);
                referenceIDList.AddRange(referenceIDList_w);

                externalCommunicationsHelper.GetReferenceID(jobId, out referenceIDList_w);
                referenceIDList.AddRange(referenceIDList_w);

                triggerConditionsHelper.GetReferenceID(jobId, out referenceIDList_w);
                referenceIDList.AddRange(referenceIDList_w);


                // ヘルパー=>ds_All（各プロジェクトデータ）から関連データの全件を取得する

                // サーバ（全件）
                DataTable dtSrvAll;
                // The master tables are read whole from the work copy; only rows whose IDs appear
                // in the reference lists are carried over below.
                serversHelper.GetServerData(out dtSrvAll);

                // アクセステーブル（全件）
                DataTable dtAccessTableAll;
                accessTablesHelper.GetAccessTableData(out dtAccessTableAll);

                // フィールド（全件）
                DataTable dtFieldAll;
                accessTablesHelper.GetFieldData(out dtFieldAll);

                // デバイスタグ（全件）
                DataTable dtDevTagAll;
                deviceTagHelper.GetDeviceTagData(out dtDevTagAll);

                // コンポーネント（全件）
                DataTable dtCmpntAll;
                deviceTagHelper.GetCompornetData(out dtCmpntAll);

                // ローカル変数（全件）
                DataTable dtLocalVariableAll;
                localVariablesHelper.GetLocalVariableData(out dtLocalVariableAll);

                // グローバル変数（全件）
                DataTable dtGlobalVariableAll;
                globalVariablesHelper.GetGlobalVariableData(out dtGlobalVariableAll);

                // システム変数（全件）
                DataTable dtSystemVariablesAll;
                systemVariablesHelper.GetSystemVariableData(out dtSystemVariablesAll);

                // デバイス（全件）
                DataTable dtDeviceAll;
                devicesHelper.GetDeviceData(out dtDeviceAll);
                #endregion コピー対象のデータセットとして最小構成テーブルのデータを入れておく。

                #region 参照情報にサーバが使われていた場合、その先のアクセステーブル等を使用する情報を抽出する
                // Clone copies only the schema, so dtSrv starts empty with the same columns and
                // receives only referenced servers.
                dtSrv = dtSrvAll.Clone();
                List<ServersReferenceIDInfo> srvRefList = ServersReferenceIDInfo.GetDistinctList(referenceIDList);

                
                // Each referenced server also adds its own references to referenceIDList, so this
                // loop must run before the access-table, field and variable loops for those IDs to
                // be picked up.
                foreach(ServersReferenceIDInfo srvRef in srvRefList)
                {
                    // The filter is built by joining strings, for example "SRV_ID = 5"; only the
                    // first matching row is copied.
                    DataRow[] drArr = dtSrvAll.Select("SRV_ID = " + srvRef.ServerID);
                    if(0 < drArr.Length)
                    {
                        // A row is added as a new row built from the ItemArray values, because a
                        // DataRow cannot belong to two tables.
                        dtSrv.Rows.Add(drArr[0].ItemArray);
                    }

                    serversHelper.GetReferenceID(srvRef.ServerID, out referenceIDList_w);
                    referenceIDList.AddRange(referenceIDList_w);
                }
                #endregion 参照情報にサーバが使われていた場合、その先のアクセステーブル等を使用する情報を抽出する

                #region 参照情報にアクセステーブルが使われていた場合、その先のフィールドを使用する情報を抽出する
                // Referenced access tables are copied the same way, using the list that already
                // includes server references.
                dtAccessTable = dtAccessTableAll.Clone();
                List<AccessTablesReferenceIDInfo> acsRefList = AccessTablesReferenceIDInfo.GetDistinctList(referenceIDList);
                foreach (AccessTablesReferenceIDInfo acsRef in acsRefList)
                {
                    // The filter looks like "TBL_ID = 2"; an ID with no matching row is skipped
                    // without error.
                    DataRow[] drArr = dtAccessTableAll.Select("TBL_ID = " + acsRef.TableID);
                    if (0 < drArr.Length)
                    {
                        dtAccessTable.Rows.Add(drArr[0].ItemArray);
                    }
                }
                #endregion 参照情報にアクセステーブルが使われていた場合、その先のフィールドを使用する情報を抽出する
                #region 参照情報にフィールドが使われていた場合、その先のフィールドを使用する情報を抽出する
                // Fields are matched on both table and field ID, for example "TBL_ID = 2 and
                // FLD_ID = 7", so the same field number in another table is not picked up.
                dtField = dtFieldAll.Clone();
                List<FieldsReferenceIDInfo> fldRefList = FieldsReferenceIDInfo.GetDistinctList(referenceIDList);
                foreach (FieldsReferenceIDInfo fldRef in fldRefList)
                {
                    DataRow[] drArr = dtFieldAll.Select("TBL_ID = " + fldRef.TableID + " and FLD_ID = " + fldRef.FieldID);
                    if (0 < drArr.Length)
                    {
                        dtField.Rows.Add(drArr[0].ItemArray);
                    }
                }

                #endregion 参照情報にフィールドが使われていた場合、その先のフィールドを使用する情報を抽出する
                #region 参照情報にデバイスタグが使われていた場合、その先のフィールドを使用する情報を抽出する
                // Device tags are filtered by TG_ID in the same way; a tag ID with no row is
                // skipped.
                dtDevTag = dtDevTagAll.Clone();

                List<DeviceTagsReferenceIDInfo> devtagRefList = DeviceTagsReferenceIDInfo.GetDistinctList(referenceIDList);

                foreach (DeviceTagsReferenceIDInfo devtagRef in devtagRefList)
                {
                    DataRow[] drArr = dtDevTagAll.Select("TG_ID = " + devtagRef.DeviceTagID);
                    if (0 < drArr.Length)
                    {
                        dtDevTag.Rows.Add(drArr[0].ItemArray);
                    }
                }
                #endregion 参照情報にデバイスタグが使われていた場合、その先のフィールドを使用する情報を抽出する
                #region 参照情報がデバイスコンポーネントの場合、その先のデバイスを使用する情報を抽出する
                // Components use a composite key of tag and component ID, for example "TG_ID = 1
                // and CMPNT_ID = 4".
                dtCmpnt = dtCmpntAll.Clone();
                List<CompornentsReferenceIDInfo> cmpntRefList = CompornentsReferenceIDInfo.GetDistinctList(referenceIDList);
                foreach (CompornentsReferenceIDInfo cmpntRef in cmpntRefList)
                {
                    DataRow[] drArr = dtCmpntAll.Select("TG_ID = " + cmpntRef.DeviceTagID + " and CMPNT_ID = " + cmpntRef.ComponentID);
                    if (0 < drArr.Length)
                    {
                        dtCmpnt.Rows.Add(drArr[0].ItemArray);
                    }
                }

                #endregion 参照情報がデバイスコンポーネントの場合、その先のデバイスを使用する情報を抽出する
                #region 参照情報にローカル変数が使われていた場合、その先のフィールドを使用する情報を抽出する
                // Local variables referenced by the job are copied by LCL_VAR_ID; unreferenced
                // ones are left out.
                dtLocalVariable = dtLocalVariableAll.Clone();

                List<LocalVariablesReferenceIDInfo> lclVarRefList = LocalVariablesReferenceIDInfo.GetDistinctList(referenceIDList);

                foreach (LocalVariablesReferenceIDInfo lclVarRef in lclVarRefList)
                {
                    DataRow[] drArr = dtLocalVariableAll.Select("LCL_VAR_ID = " + lclVarRef.LocalVariableID );
                    if (0 < drArr.Length)
                    {
                        dtLocalVariable.Rows.Add(drArr[0].ItemArray);
                    }
                }
                #endregion 参照情報にローカル変数が使われていた場合、その先のフィールドを使用する情報を抽出する
                #region 参照情報にグローバル変数が使われていた場合、その先のフィールドを使用する情報を抽出する
                // Global variables are filtered by GLBL_VAR_ID in the same way.
                dtGlobalVariable = dtGlobalVariableAll.Clone();
                List<GlobalVariablesReferenceIDInfo> glblVarRefList = GlobalVariablesReferenceIDInfo.GetDistinctList(referenceIDList);
                foreach (GlobalVariablesReferenceIDInfo glblVarRef in glblVarRefList)
                {
                    DataRow[] drArr = dtGlobalVariableAll.Select("GLBL_VAR_ID = " + glblVarRef.GlobalVariableID);
                    if (0 < drArr.Length)
                    {
                        dtGlobalVariable.Rows.Add(drArr[0].ItemArray);
                    }
                }
                #endregion 参照情報にグローバル変数が使われていた場合、その先のフィールドを使用する情報を抽出する
                #region 参照情報にシステム変数が使われていた場合、その先のフィールドを使用する情報を抽出する
                // System variables are filtered by SYS_VAR_ID in the same way.
                dtSystemVariables = dtSystemVariablesAll.Clone();
                List<SystemVariablesReferenceIDInfo> systemVariableRefList = SystemVariablesReferenceIDInfo.GetDistinctList(referenceIDList);
                foreach (SystemVariablesReferenceIDInfo sysVarRef in systemVariableRefList)
                {
                    DataRow[] drArr = dtSystemVariablesAll.Select("SYS_VAR_ID = " + sysVarRef.SystemVariableID);
                    if (0 < drArr.Length)
                    {
                        dtSystemVariables.Rows.Add(drArr[0].ItemArray);
                    }
                }

                #endregion 参照情報にシステム変数が使われていた場合、その先のフィールドを使用する情報を抽出する

                #region 参照されているコンポーネントに紐付くデバイスを含める。
                // Devices are reached only through components kept above; a device used by no kept
                // component stays out even if it exists in the project.
                dtDevice = dtDeviceAll.Clone();

                // コンポーネントとデバイスの参照情報
                Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>> compReferenceID =
                    new Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>>();

                // 全デバイスコンポーネントの参照情報を取得する。
                deviceTagHelper.GetReferenceID(out compReferenceID);

                // All component references in the project are walked, but only components already
                // copied into dtCmpnt pass the Select test below.
                foreach (CompornentsReferenceIDInfo cmpntRef in compReferenceID.Keys)
                {
                    // 抽出済みのコンポーネントかの判定
                    if(0 < dtCmpnt.Select("TG_ID = " + cmpntRef.DeviceTagID + " and CMPNT_ID = " + cmpntRef.ComponentID).Length)
                    {
                        // 紐付いているデバイスが未追加の場合は追加する
                        foreach (DevicesReferenceIDInfo refID in compReferenceID[cmpntRef])
                        {
                            DataRow[] drArr = dtDeviceAll.Select("DEV_ID = " + refID.DeviceID);
                            // drDev checks the rows already copied, so when two kept components
                            // both point to DEV_ID 3, only one device row is added.
                            DataRow[] drDev = dtDevice.Select("DEV_ID = " + refID.DeviceID);
                            if (0 < drArr.Length && drDev.Length == 0)
                            {
                                dtDevice.Rows.Add(drArr[0].ItemArray);
                            }
                        }
                    }
                }
                #endregion 参照されているコンポーネントに紐付くデバイスを含める。

                // 最後にテーブルセットしていく。
                ds.Tables.Add(dtJob);
                // Every table name in ds must be unique, or Add throws; the order here is also the
                // table order that the removal loop at the end walks.
                ds.Tables.Add(dtJobNtc);
                ds.Tables.Add(dtTrgCnd);
                ds.Tables.Add(dtTrgMntr);
                ds.Tables.Add(dtTrgHndshk);
                ds.Tables.Add(dtTrgAppnt);
                ds.Tables.Add(dtTrgCycl);
                ds.Tables.Add(dtTrgUnt);
                ds.Tables.Add(dtTrgVlcg);
                ds.Tables.Add(dtAct);
                ds.Tables.Add(dtDbCom);
                ds.Tables.Add(dtAlloc);
                ds.Tables.Add(dtWhrCnd);
                ds.Tables.Add(dtOdrByCnd);
                ds.Tables.Add(dtDbNotice);
                ds.Tables.Add(dtOp);
                ds.Tables.Add(dtExtCom);
                ds.Tables.Add(dtExtNotice);
                ds.Tables.Add(dtSrv);
                ds.Tables.Add(dtAccessTable);
                ds.Tables.Add(dtField);
                ds.Tables.Add(dtDevTag);
                ds.Tables.Add(dtCmpnt);
                ds.Tables.Add(dtLocalVariable);
                ds.Tables.Add(dtGlobalVariable);
                ds.Tables.Add(dtSystemVariables);
                ds.Tables.Add(dtDevice);

                // プロジェクトデータの更新
                // 新規のマネージャに参照データを含めてできたデータセットをつっこむ
                projectDataHelper_Work.ReplaceData(ds);


                // IDを変更するためのデータがマネージャの中に入ってしまったので、抽出してIDを変更する
                List<ChangedIDInfo> changedIDInfoList = new List<ChangedIDInfo>();
                // Read from the copy after ReplaceData, so these change records describe the
                // reduced data that was just loaded.
                jobHelper.GetChangeIDInfoOrderToID(out changedIDInfoList);

                // ジョブIDの変更情報を取得する
                JobsChangedIDInfo jobsChangedIDInfo =
                    JobsChangedIDInfo.GetJobsChangedIDInfo(changedIDInfoList);

                // 対象ジョブのIDが変更されていれば更新する
                bool rcChengeOrNot = jobsChangedIDInfo.GetNewID(jobId);
                // When the job got a new ID, the caller's jobId is updated through ref so the unit
                // write and any later use refer to the same job; otherwise it is left as passed.
                if (rcChengeOrNot)
                {
                    jobId = jobsChangedIDInfo.NewJobID;
                }

                // Optimisers are prepared with true, as in GetProjectData, and run against the
                // reduced copy.
                AMAccessoryIF.InitializeOptimize(true);
                AMDataAddressIF.InitializeOptimize(true);

                // Its return value is not checked; only the address and accessory results below
                // decide isSuccess.
                projectDataHelper_Work.OptimizeData();

                // 呼び出し元に戻す出力データ生成
                bool retMdlAddr = AMDataAddressIF.OptimizeData();
                // isSuccess was true from CheckData on this branch and is now overwritten by the
                // optimisation results alone.
                if (retMdlAddr)
                {
                    //変数データが最適化される前にアクセサリシート参照データを更新する。
                    bool retMdlVar = AMAccessoryIF.OptimizeData();
                    if (retMdlVar)
                    {
                        isSuccess = true;
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
                else
                {
                    isSuccess = false;
                }

                // プロジェクトデータのバージョンを指定する
                dataVersion = projectDataHelper_Work.SetDataVersionFor1Shot();

                // GetData replaces ds with a new set taken from the whole work copy, so the
                // table-by-table set built above is not what gets returned.
                projectDataHelper_Work.GetData(out ds);

                // URATSのバージョンに落とす
                projectDataHelper_Work.DownGradeProjectDataVersion(ds, dataVersion);

                // 取得したものの不要なデータ削除。
                // バージョン変換の不要な情報もあるかもしれないし、ワンショット実行に関係ないものもある。
                List<string> retainData = new List<string>()
                {
                     "JOB" // ジョブ
                    ,"JOB_NTC" // ジョブ通知情報
                    ,"TRG_CND" // 実行条件　　トリガ
                    ,"TRG_MNTR" // 実行条件　（ﾄﾘｶﾞ）条件監視
                    ,"TRG_HNDSHK" // 実行条件　（ﾄﾘｶﾞ）ﾊﾝﾄﾞｼｪｲｸ
                    ,"TRG_APPNT" // 実行条件　（ﾄﾘｶﾞ）AP指定
                    ,"TRG_CYCL" // 実行条件　（ﾄﾘｶﾞ）定周期
                    ,"TRG_UNT" // 実行条件　（ﾄﾘｶﾞ）ﾕﾆｯﾄ設定
                    ,"TRG_VLCG" // 実行条件　（ﾄﾘｶﾞ）値変化
                    ,"ACT" // アクション

                    ,"DB_COM" // DBｱｸｾｽ　ＤＢアクセス通信動作情報
                    ,"ALLOC" // DBｱｸｾｽ　（DB）DBアクセス割付情報
                    ,"WHR_CND" // DBｱｸｾｽ　（DB）Where条件情報
                    ,"ODR_BY_CND" // DBｱｸｾｽ　（DB）Order by条件情報
                    
                    ,"DB_NTC_DAT" // DBｱｸｾｽ　通知

                    ,"OP" // 演算

                    ,"EXT_COM" // 外部通信
                    ,"EXT_NTC_DAT" // 外部通知

                    ,"SRV" // ユーザが使うサーバ
                    ,"ACS_TBL" // ユーザが使うアクセステーブル
                    ,"FLD" // ユーザが使うフィールド
                    ,"DEV_TAG" // ユーザが使うデバイス
                    ,"CMPNT" // ユーザが使うコンポーネント
                    ,"DEV"   //ユーザが使うデバイスID
                    ,"LCL_VAR" // ユーザが使うローカル変数
                    ,"GLBL_VAR" // ユーザが使うグローバル変数
                    ,"SYS_VAR" // ユーザが使うシステム変数
                    ,"PRJ_INFO" //プロジェクト状態情報、バージョン
                };

                // Tables are removed from the end backwards, so RemoveAt does not shift tables
                // that are still to be checked; with five tables, removing index 4 then 3 leaves
                // indices 0 to 2 unchanged.
                int workInt = ds.Tables.Count ;
                for (int counter = workInt - 1; 0 <= counter; counter-- )
                {
                    // List.Contains compares names exactly and case-sensitively, so only tables
                    // named as in retainData survive.
                    if (retainData.Contains(ds.Tables[counter].TableName))
                    {
                        // 残すテーブル
                        continue;
                    }
                    ds.Tables.RemoveAt(counter);
                }

            }

            // ds is filled even when optimisation failed, but the false returned here makes
            // WriteUnitFileForOneshot skip the write.
            return isSuccess;

        }
        #endregion
    }
}
