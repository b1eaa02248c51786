/*
 * Moves project data between the shared ProjectDataManager and files through ProjectDataAccessIf:
 * compressed project files, CSV text, log text and unit data, plus a per-job extract for the
 * one-shot path. Reads parse the file into a full DataSet and swap in tables the file must not
 * supply, such as system variables and connections. They then load, check and optimise inside a
 * project-data transaction, committed with FinishEdit on success and rolled back with CancelEdit
 * on failure. Writes go through GetProjectData, which checks and optimises inside a transaction it
 * rolls back once the output DataSet is built. Errors travel back in DataSets holding
 * ERROR_INFO-shaped tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// Helpers created in these methods wrap the manager passed to the constructor, except in
    /// prepareData, which also works on a second manager that it creates itself.
    /// </summary>
    internal class ProjectFile
    {
        /// <summary>
        /// Project data store that reads fill and writes extract from; its Begin, Commit, Rollback
        /// and Initialize transaction calls frame each multi-step change made here.
        /// </summary>
        private ProjectDataManager m_projectDataManager;

        /// <summary>
        /// The manager is stored as is, with no null check, so a null one fails at the first
        /// transaction call made through it.
        /// </summary>
        public ProjectFile(ProjectDataManager projectDataManager)
        {
            m_projectDataManager = projectDataManager;
        }

        /// <summary>
        /// Reads a compressed project file and loads it through SetProjectData; the path is split
        /// into file name and directory for ReadFile, and use is passed through unchanged. When
        /// ReadFile does not complete, false is returned before any transaction starts. Otherwise
        /// the result is SetProjectData's, which commits or rolls back on its own. dsErrorInfo
        /// always holds an ERROR_INFO table, filled by ReadFile, and SetProjectData may add further
        /// error tables to it.
        /// </summary>
        public bool ReadProjectFile(string filePath, out DataSet dsErrorInfo, ushort use = 0)
        {
            DataSet dsReadInfo = null;
            DataTable dtErrInfo = null;
            dsErrorInfo = new DataSet();
            bool bRet = false;

            string fileName = Path.GetFileName(filePath);
            string dirName = Path.GetDirectoryName(filePath);

            // A full schema receives every table the reader fills, while ERROR_INFO lives in a
            // separate set so it can go back to the caller.
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ALL, out dsReadInfo);
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrInfo);
            dsErrorInfo.Tables.Add(dtErrInfo);

            ushort retInt = ProjectDataAccessIf.ReadFile((ushort)ProjectDataAccessIf.FileType.GgCmprsdFile,
                                                     fileName,
                                                     dirName,
                                                     ref dsReadInfo,
                                                     ref dsErrorInfo,
                                                     use);

            if (retInt == (ushort)RetCode.Completed)
            {
                // A DataTable can belong to only one DataSet, so a copy is added; the read errors
                // then travel inside dsReadInfo while the original stays in dsErrorInfo.
                DataTable dt = dsErrorInfo.Tables["ERROR_INFO"].Copy();
                dsReadInfo.Tables.Add(dt);
                bRet = this.SetProjectData(dsReadInfo, dsErrorInfo);
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Reads a CSV text export and does its own loading instead of calling SetProjectData.
        /// System variables come from the current project, the data is regex-checked and
        /// count-checked, then optimised in offline mode. On a failed load or check, errors from
        /// both the helper and the counter are merged into dsErrorInfo and the transaction is
        /// rolled back with CancelEdit. A failed ReadFile returns false before any transaction
        /// starts.
        /// </summary>
        public bool ReadCsvFile(string filePath, out DataSet dsErrorInfo)
        {
            DataSet dsReadInfo = null;
            DataTable dtErrorInfo = null;
            dsErrorInfo = new DataSet();
            bool bRet = false;

            // データ個数計算インスタンス準備
            DataCounter dataCounter = new DataCounter(m_projectDataManager);

            // These categories set what CheckDataCount checks. That call runs only after
            // InitializeData has loaded the data into the same manager the counter was built over.
            List<DataCounter.CalcCategory> calcCategory = new List<DataCounter.CalcCategory>() { DataCounter.CalcCategory.GlobalVariablesSize,
                                                                                                 DataCounter.CalcCategory.LocalVariablesSize,
                                                                                                 DataCounter.CalcCategory.DbFieldNemeLength,
                                                                                                 DataCounter.CalcCategory.ArrayTagsComponentScore };
            dataCounter.CalcCategorys = calcCategory;

            string folderPath = string.Empty; // csvの場合使用しない。（SPEC上も規定値となっている)
            string filePathAll = filePath;

            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ALL, out dsReadInfo);
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
            dsErrorInfo.Tables.Add(dtErrorInfo);

            // The argument order differs from the compressed read: an empty folder goes first and
            // the whole path second, so the text reader gets the path in one piece.
            ushort retInt = ProjectDataAccessIf.ReadFile ((ushort)ProjectDataAccessIf.FileType.TxtFile,
                                                          folderPath,
                                                          filePathAll,
                                                          ref dsReadInfo,
                                                          ref dsErrorInfo,
                                                          0);

            if (retInt == (ushort)RetCode.Completed)
            {
                // DataTableCollection.Remove throws ArgumentException when the set has no table of
                // that name, so this step relies on SYS_VAR being in dsReadInfo after the read.
                dsReadInfo.Tables.Remove("SYS_VAR"); // consoleに不要な情報が行くのでつぶす
                
                // 読み込みデータセットのシステム変数を更新(既存の情報を元に)
                SystemVariablesHelper systemVariableHelper = new SystemVariablesHelper(m_projectDataManager);
                DataTable systemVariableDatTable;
                // The replacement is the current project's own system variable table. It is read
                // before the transaction starts, so the file's system variable rows never reach
                // InitializeData.
                systemVariableHelper.GetSystemVariableData(out systemVariableDatTable);
                dsReadInfo.Tables.Add(systemVariableDatTable);

                // 変数読み込みと個数チェック
                DataTable dt = dsErrorInfo.Tables["ERROR_INFO"].Copy();
                dsReadInfo.Tables.Add(dt);
                // From here every path pairs this transaction and StartEdit with either Commit and
                // FinishEdit or Rollback and CancelEdit; an early return added between them would
                // leave both open.
                m_projectDataManager.BeginProjectDataTransaction();
                AMAccessoryIF.StartEdit(TAUse.TU_READ_PROJ);

                // データ類読み込み
                ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);
                bRet = projectDataHelper.InitializeData(dsReadInfo);

                // Both checks run once loading succeeds. The &= operator does not short-circuit,
                // so CheckDataCount still runs after a failed CheckData and both error sources get
                // filled. Example: CheckData false and CheckDataCount true give false & true =
                // false.
                if (bRet)
                {
                    // 正規表現チェック
                    bRet = projectDataHelper.CheckData();

                    // データ個数チェック
                    bRet &= dataCounter.CheckDataCount();
                }

                if (bRet)
                {
                    // Both optimisers are reset in offline mode before the data is optimised;
                    // GetProjectData and prepareData reset them in online mode instead.
                    AMAccessoryIF.InitializeOptimize(onlineMode: false);
                    AMDataAddressIF.InitializeOptimize(onlineMode: false);

                    // 最適化
                    projectDataHelper.OptimizeData();
                    projectDataHelper.OptimizeDataCSV();
                    bool bAddr;
                    bAddr = AMDataAddressIF.OptimizeData();

                    // Accessory optimisation runs only after address optimisation succeeds, and
                    // either one failing makes the result false.
                    if (bAddr)
                    {
                        bool bAccess;
                        bAccess = AMAccessoryIF.OptimizeData();

                        if (!bAccess)
                        {
                            bRet = false;
                        }
                    }
                    else
                    {
                        bRet = false;
                    }

                    bool bAns;
                    m_projectDataManager.CommitProjectDataTransaction(out bAns);                                        

                    AMAccessoryIF.FinishEdit(TAUse.TU_READ_PROJ);
                    m_projectDataManager.InitializeProjectDataTransaction();
                }
                else
                {
                    // Both error tables are merged whichever step failed, since either source may
                    // hold entries; this is the only path where load or check errors reach
                    // dsErrorInfo.
                    dsErrorInfo.Merge(projectDataHelper.ErrorInfo.GetErrorTable());
                    dsErrorInfo.Merge(dataCounter.ErrorInfo.GetErrorTable());

                    m_projectDataManager.RollbackProjectDataTransaction();
                    AMAccessoryIF.CancelEdit(TAUse.TU_READ_PROJ);
                }
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Reads unit data with ioType 16, or 32 when isView is true. In view mode the data is
        /// loaded and project info initialised with no transaction, ID remap or version handling,
        /// and the result is InitializeData's alone. Otherwise SetProjectData does the full
        /// checked, transactional load. dsErr comes from the caller and must already hold
        /// ERROR_INFO: Tables[name] returns null for a missing table, and Copy on it would throw
        /// NullReferenceException.
        /// </summary>
        public bool ReadUnitFile(ref DataSet dsErr, bool isView = false)
        {
            DataSet dsReadInfo = null;
            bool bRet = false;
            ushort ioType = 16;

            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ALL, out dsReadInfo);

            if (isView)
            {
                ioType = 32;
            }

            // ファイル読込
            ushort retInt = ProjectDataAccessIf.ReadUnitData(
                                                    ioType,
                                                    ref dsReadInfo,
                                                    ref dsErr);

            // On a completed read, CNCT must be present because Remove throws for a missing name.
            // The file's connection table is dropped and the project's current connections are
            // loaded in its place.
            if (retInt == (ushort)RetCode.Completed)
            {
                // 接続は使われない
                dsReadInfo.Tables.Remove("CNCT");
                ConnectionsHelper connectionsHelper = new ConnectionsHelper(m_projectDataManager);
                DataTable connectDataTable;
                connectionsHelper.GetConnectionData(out connectDataTable);
                dsReadInfo.Tables.Add(connectDataTable);

                if (isView)
                {
                    // 変数読み込み
                    ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);
                    bRet = projectDataHelper.InitializeData(dsReadInfo);

                    // プロジェクト情報構文チェック
                    ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
                    projectInfoHelper.InitializeData();
                }
                else
                {
                    // アンド・プロパティ設定　＆　最適化など、一気通貫プロセスをたどる。
                    bRet = SetProjectData(dsReadInfo, dsErr);
                }

                // エラー情報
                DataTable dt = dsErr.Tables["ERROR_INFO"].Copy();
                dsReadInfo.Tables.Add(dt);
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Writes the project as a compressed file. The connection reset, GetProjectData and the
        /// write all run inside a transaction that is rolled back whether or not the write
        /// succeeds. InitializeProjectDataTransaction follows only a successful write. When
        /// GetProjectData fails, dsErrorInfo comes back with no ERROR_INFO table, because that
        /// table is created only after data has been obtained.
        /// </summary>
        public bool WriteProjectFile(string filePath, out DataSet dsErrorInfo)
        {
            DataSet dsWriteInfo = null;
            dsErrorInfo = new DataSet();
            bool bRet = false;

            // So-1 VXでUNIT作ったり消したりすると、データの不整合が起きる可能性があるので、チャックインしておさらいする際の保険。
            m_projectDataManager.BeginProjectDataTransaction();

            // Paired with OneshotFinish after the rollback; with no early return in between, both
            // run on every path through this method.
            AMOnlineIF.OneshotPrepare();

            // CNCT読み込み準備.
            ConnectionsHelper connectionsHelper = new ConnectionsHelper(m_projectDataManager);
            connectionsHelper.ResetData();

            DataVersion dataVersion;
            bool bGet = GetProjectData(out dsWriteInfo, out dataVersion);

            if (bGet)
            {
                string fileName = Path.GetFileName(filePath);
                string dirName = Path.GetDirectoryName(filePath);

                DataTable dtErrorInfo = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
                dsErrorInfo.Tables.Add(dtErrorInfo);

                // Compressed writes take the file name and directory separately, the same split
                // that ReadProjectFile and CheckFileExist use.
                ushort retInt = ProjectDataAccessIf.WriteFile((ushort)ProjectDataAccessIf.FileType.GgCmprsdFile,
                                                                                               fileName,
                                                                                               dirName,
                                                                                               dsWriteInfo,
                                                                                               ref dsErrorInfo);
                if (retInt == (ushort)RetCode.Completed)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            m_projectDataManager.RollbackProjectDataTransaction();

            AMOnlineIF.OneshotFinish();

            if (bRet)
            {
                m_projectDataManager.InitializeProjectDataTransaction();
            }

            return bRet;
        }

        /// <summary>
        /// CSVファイルの出力
        /// </summary>
        /// <param name="filePath">出力先のフォルダパスorファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報</param>
        public bool WriteCsvFile(string filePath, out DataSet dsErrorInfo)
        {
            DataSet dsWriteInfo = null;
            dsErrorInfo = new DataSet();
            bool bRet = false;

            AMOnlineIF.OneshotPrepare();

            DataVersion dataVersion;
            bool bGet = GetProjectData(out dsWriteInfo, out dataVersion, isLatest: true, csvUnitFlag: true);

            if (bGet)
            {
                string folderPath = string.Empty;
                string fileNameAll = filePath;

                DataTable dtErrorInfo = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
                dsErrorInfo.Tables.Add(dtErrorInfo);

                ushort retInt = ProjectDataAccessIf.WriteFile(
                                        (ushort)ProjectDataAccessIf.FileType.TxtFile,
                                        folderPath,
                                        fileNameAll,
                                        dsWriteInfo,
                                        ref dsErrorInfo);
                if (retInt == (ushort)RetCode.Completed)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            AMOnlineIF.OneshotFinish();

            return bRet;
        }

        /// <summary>
        /// LOGファイルの出力
        /// </summary>
        /// <param name="filePath">出力先のフォルダパスorファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報</param>
        public bool WriteLogFile(string filePath, ref DataSet dsErrorInfo)
        {
            DataSet dsWriteInfo = null;
            bool bRet = false;

            AMOnlineIF.OneshotPrepare();

            DataVersion dataVersion;
            bool bGet = GetProjectData(out dsWriteInfo, out dataVersion);

            if (bGet)
            {
                string folderPath = string.Empty;
                string fileNameAll = filePath;

                DataTable dtErrorInfo = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
                dsErrorInfo.Merge(dtErrorInfo);

                ushort retInt = ProjectDataAccessIf.WriteFile(
                                        (ushort)ProjectDataAccessIf.FileType.LogOfTxtFile,
                                        folderPath,
                                        fileNameAll,
                                        dsWriteInfo,
                                        ref dsErrorInfo);
                if (retInt == (ushort)RetCode.Completed)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            AMOnlineIF.OneshotFinish();

            return bRet;
        }

        /// <summary>
        /// UNITファイル書込
        /// </summary>
        /// <param name="dsErr">エラー情報</param>
        public bool WriteUnitFile(ref DataSet dsErr)
        {
            DataSet dsWriteInfo = null;
            bool bRet = false;

            AMOnlineIF.OneshotPrepare();

            DataVersion dataVersion;
            bool bGet = GetProjectData(out dsWriteInfo, out dataVersion);

            if (bGet)
            {
                DataTable dtErrorInfo = null;
                // The unit write reports its errors in a table named RALLEVIK_WRITE_FILE_INFO;
                // Tables.Add throws if the caller's dsErr already holds a table with that name.
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "RALLEVIK_WRITE_FILE_INFO", out dtErrorInfo);
                dsErr.Tables.Add(dtErrorInfo);

                ushort retInt = ProjectDataAccessIf.WriteUnitData((ushort)ProjectDataAccessIf.UnitFileIoType.UnitFileIo,
                                                        dsWriteInfo,
                                                        dataVersion,
                                                        ref dsErr);


                if (retInt == (ushort)RetCode.Completed)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            AMOnlineIF.OneshotFinish();

            return bRet;
        }


        #region "1Shot法連携用"

        /// <summary>
        /// Writes one job's extract, built by prepareData, through the OneShot unit path. jobId is
        /// passed by reference because prepareData may replace it with the job's renumbered ID. ds
        /// is the only output, so on a failed write the ERROR_INFO table is copied into it, while
        /// the second error table stays in the local dsErr. If prepareData fails, no write happens
        /// and no error table is added. No OneshotPrepare or OneshotFinish call is made here.
        /// </summary>
        public bool WriteUnitFileForOneshot(ref UInt16 jobId, out DataSet ds)
        {
            DataVersion dataVersion;
            bool bGet = prepareData(ref jobId, out ds, out dataVersion);

            if (bGet)
            {
                DataSet dsErr = new DataSet();
                DataTable dtErrorInfo = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
                dsErr.Tables.Add(dtErrorInfo);

                DataTable dtErrorInfoOneShot = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "RALLEVIK_WRITE_FILE_INFO", out dtErrorInfoOneShot);
                dsErr.Tables.Add(dtErrorInfoOneShot);




                ushort retInt = ProjectDataAccessIf.WriteUnitData((ushort)ProjectDataAccessIf.UnitFileIoType.OneShot,
                                                        ds,
                                                        dataVersion,
                                                        ref dsErr);


                if (retInt == (ushort)RetCode.Completed)
                {
                    bGet = true;
                }
                else
                {
                    bGet = false;
                    // prepareData's name list keeps no ERROR_INFO table, so on this path the copy
                    // is normally added; the check only avoids the exception Tables.Add throws on
                    // a duplicate name.
                    if (!ds.Tables.Contains("ERROR_INFO"))
                    {
                        ds.Tables.Add(dsErr.Tables["ERROR_INFO"].Copy());
                    }
                }
            }
            else
            {
                bGet = false;
            }

            return bGet;
        }

        #endregion


        /// <summary>
        /// ファイルの存在確認
        /// </summary>
        /// <param name="filePath">確認先のファイルパス</param>
        /// <param name="dsErrorInfo">エラー情報</param>
        public bool CheckFileExist(string filePath, out DataSet dsErrorInfo)
        {
            bool bRet = false;

            string fileName = Path.GetFileName(filePath);
            string dirName = Path.GetDirectoryName(filePath);

            dsErrorInfo = new DataSet();
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrInfo);
            dsErrorInfo.Tables.Add(dtErrInfo);

            UInt16 iFileExist = 0;
            ushort retInt = ProjectDataAccessIf.CheckFileExist((UInt16)ProjectDataAccessIf.FileType.GgCmprsdFile,
                                                        fileName,
                                                        dirName,
                                                        ref iFileExist,
                                                        ref dsErrorInfo);

            if (retInt == (ushort)RetCode.Completed && iFileExist == (UInt16)ProjectDataAccessIf.FileExist.NotExist)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// フォルダが空かどうかの確認
        /// </summary>
        /// <param name="dirPath">確認先のフォルダパス</param>
        /// <param name="dsErrorInfo">エラー情報</param>
        public bool CheckDirEmpty(string dirPath, out DataSet dsErrorInfo)
        {
            bool bRet = false;

            dsErrorInfo = new DataSet();
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrInfo);
            dsErrorInfo.Tables.Add(dtErrInfo);

            UInt16 iDirEmpty = 0;
            ushort retInt = ProjectDataAccessIf.CheckDirEmpty((UInt16)ProjectDataAccessIf.FolderType.TxtFolder,
                                                        dirPath,
                                                        ref iDirEmpty,
                                                        ref dsErrorInfo);

            if (retInt == (ushort)RetCode.Completed && iDirEmpty == (UInt16)ProjectDataAccessIf.DirEmpty.Empty)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }


        /// <summary>
        /// 途中までのデータアセス処理をロールバック
        /// </summary>
        /// <param name="dsErr"></param>
        public bool AbortDataAccess(out DataSet dsErr)
        {
            bool bRet = false;

            dsErr = new DataSet();
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrInfo);
            dsErr.Tables.Add(dtErrInfo);


            ushort retInt = DataAccessControlIf.AbortProjectDataAccess(ref dsErr
                                                     );
            if (retInt == (ushort)RetCode.Completed)
            {
                bRet = true;
            }

            return bRet;
        }





        /// <summary>
        /// データアクセス処理の進捗状況の取得
        /// </summary>
        /// <param name="ds">進捗情報　とエラー情報</param>
        public bool GetProgress(out DataSet ds)
        {
            bool bRet = false;

            DataSet dsPrgrs = new DataSet();
            DataSet dsErr = new DataSet();

            DataTable dtPrgrsInfo = null;
            // The progress table is built with the ERROR_INFO layout under its own name, and it
            // sits in a separate set from the errors.
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "PROGRESS_INFO", out dtPrgrsInfo);
            DataTable dtErrorInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ERROR_INFO, "ERROR_INFO", out dtErrorInfo);
            dsPrgrs.Tables.Add(dtPrgrsInfo);
            dsErr.Tables.Add(dtErrorInfo);

            ushort retInt = DataAccessControlIf.GetProgressProjectDataAccess(ref dsPrgrs, ref dsErr);

            // ds always starts as a copy of the error set, so error details come back even when
            // the query fails; PROGRESS_INFO is appended only on Completed.
            ds = dsErr.Copy();
            if (retInt == (ushort)RetCode.Completed)
            {
                ds.Tables.Add(dsPrgrs.Tables["PROGRESS_INFO"].Copy());
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// dsにあるプロジェクトデータから各要素を抽出し、構文チェック後プロジェクトデータに納める
        /// </summary>
        /// <param name="ds">プロジェクトデータ</param>
        private bool SetProjectData(DataSet ds, DataSet dsErr)
        {
            // プロジェクトデータ設定失敗用のトランザクション開始
            m_projectDataManager.BeginProjectDataTransaction();

            AMAccessoryIF.StartEdit(TAUse.TU_READ_PROJ);

            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);

            // 読み込みデータセットのシステム変数は使わない
            ds.Tables.Remove("SYS_VAR");

            // プロジェクトデータに読み込んだデータを格納する
            bool bRet = projectDataHelper.InitializeData(ds);

            if (bRet)
            {
                // With no PRJ_INFO row, or a missing or non-numeric MJR_VER, the version parses
                // to 0 and is therefore treated as an old version below 100.
                string majorVersion = (0 < ds.Tables["PRJ_INFO"].Rows.Count) ? ds.Tables["PRJ_INFO"].Rows[0]["MJR_VER"].ToString() : string.Empty;
                int versionNumber = 0;
                int.TryParse(majorVersion, out versionNumber);

                // Ver1.1以前のバージョンの場合、システム変数のIDが変わっているため対応
                if (100 > versionNumber)
                {
                    // Maps system variable ID 100 to 148 and 101 to 149 in the loaded data;
                    // GetProjectData applies the reverse mapping when writing an old-version
                    // project. Example: MJR_VER "99" gives 99 < 100, so the remap runs, while
                    // "100" skips it.
                    SystemVariablesChangedIDInfo sysVariablesChangedIDInfo = new SystemVariablesChangedIDInfo();
                    sysVariablesChangedIDInfo.Add(100, 148);
                    sysVariablesChangedIDInfo.Add(101, 149);
                    List<ChangedIDInfo> changedIDInfoList = new List<ChangedIDInfo>();
                    changedIDInfoList.Add(sysVariablesChangedIDInfo);
                    projectDataHelper.ChangeID(changedIDInfoList);
                }
                
                SystemVariablesHelper systemVariableHelper = new SystemVariablesHelper(m_projectDataManager);
                systemVariableHelper.InitializeData();

                // 複数追加フラグの見て、複数追加がないのに、0ではなかった場合エラーにする。
                string multiInsertInfo = (0 < ds.Tables["PRJ_INFO"].Rows.Count) ? ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"].ToString() : string.Empty;
                int uniqueFncVer = 0;
                int.TryParse(multiInsertInfo, out uniqueFncVer);

                // Loading fails here only when the file's UNQ_FNC_VER parses to exactly 1 and
                // GetMultiInsert returns the string "0". Example: "1" with "1" continues, and an
                // empty PRJ_INFO gives 0, which also continues. GetProjectData writes this column
                // as 0 or 1.
                if (1 == uniqueFncVer &&
                    "0" == UniqueFncVerInfoDataIf.GetMultiInsert())
                {
                    // 9777: プロジェクトデータにDB通信の複数追加さくせいずみのものが含まれていますが、MES Interface Unitは複数追加の設定があるプログラムを含んでいないため、読み込みはできません。
                    ErrorInfo error = new ErrorInfo();
                    error.Add(9777, null, string.Empty);
                    // The error is added to dsErr as its own table, and because bRet is now false,
                    // the transaction is rolled back and the edit cancelled below.
                    dsErr.Tables.Add(error.GetErrorTable());
                    bRet = false;
                }
            }

            if (bRet)
            {
                ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
                // SPEC_HOSEIについて
                // 読み込み中のファイルがPRJ_INFOなしのものだった場合は
                // プロジェクトデータのPRJ_INFOがデフォルトデータになっているので
                // ProjectInfoHelperのInitializeDataを呼び出し現在のバージョン苦にした
                // Ver1.1が読み込まれた場合はSQLで0が入っているので使わない
                if (ds.Tables.Contains("PRJ_INFO") && ds.Tables["PRJ_INFO"].Rows.Count == 0)
                {
                    projectInfoHelper.InitializeData();
                }

                // 読み込んだプロジェクトデータに対して構文チェックを行う
                // オフライン側ではoptimizeを行うためNULLチェックは特にしない
                if (!projectDataHelper.CheckCompatibilityAndCorrectData())
                {
                    // Compatibility errors are recorded but bRet is not changed, so the load still
                    // goes on to the upgrade and commit.
                    dsErr.Tables.Add(projectDataHelper.ErrorInfo.GetErrorTable());
                }

                // Ver互換処理
                // The project's own row is read, so an empty PRJ_INFO gives the row made above.
                DataTable projectInfoTable;
                projectInfoHelper.GetProjectInfoData(out projectInfoTable);
                ProjectInfoColumnsData projectInfoDataRow = new ProjectInfoColumnsData(projectInfoTable.Rows[0]);

                // Ver互換処理
                projectDataHelper.UpGradeProjectDataVersion(projectInfoDataRow.MajorVersion,
                                                            projectInfoDataRow.MinorVersion);

                bool bAns;
                m_projectDataManager.CommitProjectDataTransaction(out bAns);

                AMAccessoryIF.FinishEdit(TAUse.TU_READ_PROJ);
                m_projectDataManager.InitializeProjectDataTransaction();
            }
            else
            {
                m_projectDataManager.RollbackProjectDataTransaction();

                AMAccessoryIF.CancelEdit(TAUse.TU_READ_PROJ);
            }

            return bRet;
        }

        /// <summary>
        /// プロジェクトデータ内の構文チェックを行い、それが問題がなかった場合にプロジェクトデータを返す
        /// </summary>
        /// <param name="ds">プロジェクトデータ</param>
        private bool GetProjectData(out DataSet ds, out DataVersion dataVersion, bool isLatest = false, bool csvUnitFlag = false)
        {
            bool bRet = false;
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);

            bool bCheck = projectDataHelper.CheckData();

            ds = new DataSet();
            dataVersion = new DataVersion();

            if (bCheck)
            {
                m_projectDataManager.BeginProjectDataTransaction();

                AMAccessoryIF.StartEdit(TAUse.TU_WRITE);

                // CNCT情報をクリアする
                ConnectionsHelper connectHelper = new ConnectionsHelper(m_projectDataManager);
                connectHelper.ResetData();

                AMAccessoryIF.InitializeOptimize(onlineMode: true);
                AMDataAddressIF.InitializeOptimize(onlineMode: true);

                // 最適化
                bool bCheck2 = projectDataHelper.OptimizeData();

                if (bCheck2)
                {
                    // データバージョンを取得
                    dataVersion = projectDataHelper.SetDataVersion();

                    // The major version comes from the DataVersion just set; a value that does not
                    // parse counts as 0 and so is treated as an old version.
                    int versionNumber = 0;
                    int.TryParse(dataVersion.GetMajorVersion(), out versionNumber);

                    // Ver1.1以前のバージョンの場合、システム変数のIDが変わっているため対応
                    if (100 > versionNumber && !csvUnitFlag)
                    {
                        // プロジェクトデータにシステム変数データを格納する
                        SystemVariablesHelper systemVariableHelper = new SystemVariablesHelper(m_projectDataManager);
                        // Called with 16 before the reverse remap of 148 to 100 and 149 to 101,
                        // which undoes the mapping SetProjectData applies on read. Example: major
                        // version "99" with csvUnitFlag false remaps, while csvUnitFlag true keeps
                        // 148 and 149.
                        systemVariableHelper.InitializeData(16);

                        SystemVariablesChangedIDInfo sysVariablesChangedIDInfo = new SystemVariablesChangedIDInfo();
                        sysVariablesChangedIDInfo.Add(148, 100);
                        sysVariablesChangedIDInfo.Add(149, 101);
                        List<ChangedIDInfo> changedIDInfoList = new List<ChangedIDInfo>();
                        changedIDInfoList.Add(sysVariablesChangedIDInfo);
                        projectDataHelper.ChangeID(changedIDInfoList);
                    }

                    // 書き出し用dsを作成する.
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableKind.ALL, out ds);

                    // 各種データの取得
                    bRet = projectDataHelper.GetData(out ds);

                    // 複数追加ファイルがあるかどうかを見てdsに追加する
                    // ないなら 0 あるなら 1
                    DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(m_projectDataManager);
                    // A true result from the helper is written as UNQ_FNC_VER 1 and false as 0;
                    // SetProjectData reads this column back. PRJ_INFO must have at least one row
                    // here, since Rows[0] is indexed directly.
                    bool multiInsertExist = dbCommunicationsHelper.CheckNotExistUseMultiInsert();

                    if (multiInsertExist == true)
                    {
                        ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"] = 1;
                    }
                    else
                    {
                        ds.Tables["PRJ_INFO"].Rows[0]["UNQ_FNC_VER"] = 0;
                    }
                    
                    // 最適化後のアドレス情報とアクセサリカラム情報をDataSet内のデータテーブルに書き込む
                    bool bWtGet = AMDataAddressIF.OptimizeData();
                    // bRet becomes false when either the address or the accessory optimisation
                    // fails.
                    if (bWtGet)
                    {
                        bool attachmentResult = AMAccessoryIF.OptimizeData();

                        if (attachmentResult)
                        {
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                    else
                    {
                        bRet = false;
                    }

                    // pjファイル形式の場合必要なデータを残して他をテーブルからけす。
                    if (!isLatest)
                    {
                        // Ver互換処理
                        projectDataHelper.DownGradeProjectDataVersion(ds, dataVersion);                        
                    }

                }
                else
                {
                    bRet = false;
                }

                // Runs on every path past the check, after ds has been filled, and FinishEdit
                // follows it even when optimisation failed.
                m_projectDataManager.RollbackProjectDataTransaction();

                AMAccessoryIF.FinishEdit(TAUse.TU_WRITE);
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }


        #region "1shot法連携処理作成分"

        /// <summary>
        /// CNCT読込
        /// 公開タグデータ読込
        /// NAME_PROP読込
        /// アドレス情報再設定
        /// バージョン変換
        /// ダウングレード
        /// </summary>
        /// <param name="jobId">ジョブID</param>
        /// <param name="ds">データセット</param>
        /// <param name="dataVersion">バージョン情報</param>
        private bool prepareData(ref UInt16 jobId, out DataSet ds, out DataVersion dataVersion)
        {
            bool bRet = false;

            DataTable wtDtTmpJob = null;
            DataTable wtDtTmpJobNotice = null;
            DataTable wtDtTmpTrgCnd = null;
            DataTable wtDtTmpTrgMntr = null;
            DataTable wtDtTmpTrgHndshk = null;
            DataTable wtDtTmpTrgAppnt = null;
            DataTable wtDtTmpTrgCycl = null;
            DataTable wtDtTmpTrgUnt = null;
            DataTable wtDtTmpTrgVlcg = null;
            DataTable wtDtTmpAct = null;
            DataTable wtDtTmpDbCom = null;
            DataTable wtDtTmpDbAlloc = null;
            DataTable wtDtTmpDbWhr = null;
            DataTable wtDtTmpDbOrdr = null;
            DataTable wtDtTmpDbNtc = null;
            DataTable wtDtTmpExtCom = null;
            DataTable wtDtTmpExtNtc = null;
            DataTable wtDtTmpSrv = null;
            DataTable wtDtTmpAcsTbl = null;
            DataTable wtDtTmpFld = null;
            DataTable wtDtTmpDevTag = null;
            DataTable wtDtTmpCmpnt = null;
            DataTable wtDtTmpDev = null;
            DataTable wtDtTmpLclVar = null;
            DataTable wtDtTmpGlblVar = null;
            DataTable wtDtTmpSysVar = null;
            DataTable wtDtTmpOp = null;

            // wtDs を上記データセットにする
            ds = new DataSet();
            dataVersion = new DataVersion();

            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);

            // A failed check returns false with an empty ds and a default dataVersion, before any
            // copy is made.
            bool bCheck = projectDataHelper.CheckData();

            if (bCheck)
            {
                DataSet wtDs;
                projectDataHelper.GetData(out wtDs);

                // A separate manager, initialised and filled from wtDs, so the ReplaceData and
                // optimisation below act on it instead of on m_projectDataManager.
                ProjectDataManager wtpd = new ProjectDataManager();
                wtpd.Initialize();
                ProjectDataHelper wtpdh = new ProjectDataHelper(wtpd);
                wtpdh.InitializeData(wtDs);

                // プロジェクトデータマネージャーから各データを取得する
                // ジョブを取得
                JobsHelper jobTable = new JobsHelper(wtpd);
                // トリガ条件・監視・ハンドシェイク・指定時刻・周期・単位の取得インスタンス
                TriggerConditionsHelper triggerTable = new TriggerConditionsHelper(wtpd);
                // アクション取得
                ActionsHelper actionsTable = new ActionsHelper(wtpd);
                // DB通信取得
                DbCommunicationsHelper dbTable = new DbCommunicationsHelper(wtpd);
                // 処理取得
                OperationsHelper operationTable = new OperationsHelper(wtpd);
                // 外部装置・外部通知
                ExternalCommunicationsHelper externalTable = new ExternalCommunicationsHelper(wtpd);
                // サーバーと参照ID取得
                ServersHelper serversTable = new ServersHelper(wtpd);
                // アクセス対象テーブルと参照ID取得
                AccessTablesHelper accessTablesTable = new AccessTablesHelper(wtpd);
                // デバイス/ラベル・コンポートネント・参照IDインスタンス
                DeviceTagsHelper deviceTagsTable = new DeviceTagsHelper(wtpd);
                // ローカル・グローバル・システム・各アドレス情報、参照IDインスタンスのインスタンス
                LocalVariablesHelper localVariablesTable = new LocalVariablesHelper(wtpd);
                // グローバル変数
                GlobalVariablesHelper globalVariablesTable = new GlobalVariablesHelper(wtpd);
                // システム変数
                SystemVariablesHelper systemVariablesTable = new SystemVariablesHelper(wtpd);
                // 対象CPU
                DevicesHelper devicesTable = new DevicesHelper(wtpd);

                // ジョブを取得する
                jobTable.GetJobData(jobId, out wtDtTmpJob);
                jobTable.GetJobNoticeData(jobId, out wtDtTmpJobNotice);

                // トリガ条件を取得
                triggerTable.GetTriggerConditionData(jobId, out wtDtTmpTrgCnd);
                triggerTable.GetTriggerMonitorData(jobId, out wtDtTmpTrgMntr);
                triggerTable.GetTriggerHandshakeData(jobId, out wtDtTmpTrgHndshk);
                triggerTable.GetTriggerAppointData(jobId, out wtDtTmpTrgAppnt);
                triggerTable.GetTriggerCycleData(jobId, out wtDtTmpTrgCycl);
                triggerTable.GetTriggerUnitData(jobId, out wtDtTmpTrgUnt);
                triggerTable.GetTriggerValueChangeData(jobId, out wtDtTmpTrgVlcg);

                // アクションを取得する
                actionsTable.GetActionData(jobId, out wtDtTmpAct);

                // DBを取得する
                dbTable.GetDbComunicationData(jobId, out wtDtTmpDbCom);
                dbTable.GetDbAllocationDataByKey(jobId, out wtDtTmpDbAlloc);
                dbTable.GetDbWhereConditionDataByKey(jobId, out wtDtTmpDbWhr);
                dbTable.GetDbOrderByConditionDataByKey(jobId, out wtDtTmpDbOrdr);
                dbTable.GetDbNoticeData(jobId, out wtDtTmpDbNtc);

                // 処理を取得
                operationTable.GetOperationData(jobId, out wtDtTmpOp);

                // 外部装置・外部通知を取得
                externalTable.GetExternalCommunicationData(jobId, out wtDtTmpExtCom);
                externalTable.GetExternalNoticeData(jobId, out wtDtTmpExtNtc);

                // 参照IDを取得する
                List<ReferenceIDInfo> refListTb = new List<ReferenceIDInfo>();
                // Holds reference IDs from the job and everything that belongs to it; the object
                // loops below pick from this list, and the server loop extends it.
                List<ReferenceIDInfo> refListTmp;

                jobTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                actionsTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                dbTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                operationTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                externalTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                triggerTable.GetReferenceID(jobId, out refListTmp);
                refListTb.AddRange(refListTmp);

                DataTable allDtSrv;
                serversTable.GetServerData(out allDtSrv);
                DataTable allDtAcsTbl;
                accessTablesTable.GetAccessTableData(out allDtAcsTbl);
                DataTable allDtFld;
                accessTablesTable.GetFieldData(out allDtFld);
                DataTable allDtDevTag;
                deviceTagsTable.GetDeviceTagData(out allDtDevTag);
                DataTable allDtCmpnt;
                deviceTagsTable.GetCompornetData(out allDtCmpnt);
                DataTable allDtLclVar;
                localVariablesTable.GetLocalVariableData(out allDtLclVar);
                DataTable allDtGlblVar;
                globalVariablesTable.GetGlobalVariableData(out allDtGlblVar);
                DataTable allDtSysVar;
                systemVariablesTable.GetSystemVariableData(out allDtSysVar);
                DataTable allDtDev;
                devicesTable.GetDeviceData(out allDtDev);

                // 入れ物生成する（ちょっとエレガントじゃない。。）
                wtDtTmpSrv = allDtSrv.Clone();
                // Server rows are chosen first and each server's own reference IDs are appended,
                // so objects reached only through a server are still found by the later loops;
                // this loop must stay ahead of them. Only the first row matching an ID is copied,
                // and an ID with no row is skipped.
                foreach (ServersReferenceIDInfo refID in ServersReferenceIDInfo.GetDistinctList(refListTb))
                {
                    // The filter is built by concatenation. Example: ServerID 5 gives "SRV_ID =
                    // 5".
                    DataRow[] rows = allDtSrv.Select("SRV_ID = " + refID.ServerID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpSrv.Rows.Add(rows[0].ItemArray);
                    }

                    serversTable.GetReferenceID(refID.ServerID, out refListTmp);
                    refListTb.AddRange(refListTmp);
                }

                // Clone copies only the schema, giving an empty table with the same columns that
                // the chosen rows are added to.
                wtDtTmpAcsTbl = allDtAcsTbl.Clone();
                foreach (AccessTablesReferenceIDInfo refID in AccessTablesReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtAcsTbl.Select("TBL_ID = " + refID.TableID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpAcsTbl.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpFld = allDtFld.Clone();
                foreach (FieldsReferenceIDInfo refID in FieldsReferenceIDInfo.GetDistinctList(refListTb))
                {
                    // Fields are keyed by two columns. Example: TableID 2 and FieldID 7 give
                    // "TBL_ID = 2 and FLD_ID = 7".
                    DataRow[] rows = allDtFld.Select("TBL_ID = " + refID.TableID + " and FLD_ID = " + refID.FieldID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpFld.Rows.Add(rows[0].ItemArray);
                    }

                }

                wtDtTmpDevTag = allDtDevTag.Clone();
                foreach (DeviceTagsReferenceIDInfo refID in DeviceTagsReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtDevTag.Select("TG_ID = " + refID.DeviceTagID);
                    if (rows.Length > 0)
                    {
                        wtDtTmpDevTag.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpCmpnt = allDtCmpnt.Clone();
                foreach (CompornentsReferenceIDInfo refID in CompornentsReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtCmpnt.Select("TG_ID = " + refID.DeviceTagID + " and CMPNT_ID = " + refID.ComponentID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpCmpnt.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpLclVar = allDtLclVar.Clone();

                foreach (LocalVariablesReferenceIDInfo refID in LocalVariablesReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtLclVar.Select("LCL_VAR_ID = " + refID.LocalVariableID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpLclVar.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpGlblVar = allDtGlblVar.Clone();
                foreach (GlobalVariablesReferenceIDInfo refID in GlobalVariablesReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtGlblVar.Select("GLBL_VAR_ID = " + refID.GlobalVariableID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpGlblVar.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpSysVar = allDtSysVar.Clone();
                foreach (SystemVariablesReferenceIDInfo refID in SystemVariablesReferenceIDInfo.GetDistinctList(refListTb))
                {
                    DataRow[] rows = allDtSysVar.Select("SYS_VAR_ID = " + refID.SystemVariableID);

                    if (rows.Length > 0)
                    {
                        wtDtTmpSysVar.Rows.Add(rows[0].ItemArray);
                    }
                }

                wtDtTmpDev = allDtDev.Clone();

                // 参照IDを介して、デバイス情報を抽出する
                Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>> refListCpDev = new Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>>();
                // Devices are not in the reference list. They are reached through the
                // tag-component map, and only for components already kept above, so this block
                // must follow the component loop.
                deviceTagsTable.GetReferenceID(out refListCpDev);

                foreach (CompornentsReferenceIDInfo refCpId in refListCpDev.Keys)
                {
                    if (0 < wtDtTmpCmpnt.Select("TG_ID = " + refCpId.DeviceTagID + " and CMPNT_ID = " + refCpId.ComponentID).Length)
                    {
                        foreach (DevicesReferenceIDInfo refDvInfo in refListCpDev[refCpId])
                        {
                            DataRow[] rows = allDtDev.Select("DEV_ID = " + refDvInfo.DeviceID);
                            DataRow[] newRow = wtDtTmpDev.Select("DEV_ID = " + refDvInfo.DeviceID);

                            // A device shared by several kept components is added once, because
                            // the lookup in wtDtTmpDev finds it on later passes. Example:
                            // components (1,1) and (1,2) both mapping to DEV_ID 3 add one row.
                            if (0 < rows.Length && newRow.Length == 0)
                            {
                                wtDtTmpDev.Rows.Add(rows[0].ItemArray);
                            }
                        }
                    }
                }

                // 新データセットでんれず
                ds.Tables.Add(wtDtTmpJob);
                ds.Tables.Add(wtDtTmpJobNotice);
                ds.Tables.Add(wtDtTmpTrgCnd);
                ds.Tables.Add(wtDtTmpTrgMntr);
                ds.Tables.Add(wtDtTmpTrgHndshk);
                ds.Tables.Add(wtDtTmpTrgAppnt);
                ds.Tables.Add(wtDtTmpTrgCycl);
                ds.Tables.Add(wtDtTmpTrgUnt);
                ds.Tables.Add(wtDtTmpTrgVlcg);
                ds.Tables.Add(wtDtTmpAct);
                ds.Tables.Add(wtDtTmpDbCom);
                ds.Tables.Add(wtDtTmpDbAlloc);
                ds.Tables.Add(wtDtTmpDbWhr);
                ds.Tables.Add(wtDtTmpDbOrdr);
                ds.Tables.Add(wtDtTmpDbNtc);
                ds.Tables.Add(wtDtTmpOp);
                ds.Tables.Add(wtDtTmpExtCom);
                ds.Tables.Add(wtDtTmpExtNtc);
                ds.Tables.Add(wtDtTmpSrv);
                ds.Tables.Add(wtDtTmpAcsTbl);
                ds.Tables.Add(wtDtTmpFld);
                ds.Tables.Add(wtDtTmpDevTag);
                ds.Tables.Add(wtDtTmpCmpnt);
                ds.Tables.Add(wtDtTmpLclVar);
                ds.Tables.Add(wtDtTmpGlblVar);
                ds.Tables.Add(wtDtTmpSysVar);
                ds.Tables.Add(wtDtTmpDev);

                // Hands the extract to the copy's helper; the renumbering, optimisation,
                // versioning and GetData that follow all go through wtpd.
                wtpdh.ReplaceData(ds);

                // ID変更
                List<ChangedIDInfo> changeIDInfos;
                jobTable.GetChangeIDInfoOrderToID(out changeIDInfos);

                JobsChangedIDInfo jobsChange = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDInfos);
                // When the job has a new ID after renumbering, it is written back through the ref
                // parameter, so the caller's jobId matches the data being written.
                if (jobsChange.GetNewID(jobId))
                {
                    jobId = jobsChange.NewJobID;
                }

                AMAccessoryIF.InitializeOptimize(onlineMode: true);
                AMDataAddressIF.InitializeOptimize(onlineMode: true);

                // 最適化
                bool bCheck2 = wtpdh.OptimizeData();

                // 最適化後のアドレス情報とアクセサリカラム情報をDataSet内のデータテーブルに書き込む
                bool bWtGet = bCheck2 && AMDataAddressIF.OptimizeData();
                // Because && short-circuits, address optimisation is skipped when
                // wtpdh.OptimizeData fails, and accessory optimisation runs only after address
                // optimisation succeeds.
                if (bWtGet)
                {
                    bool bAtGet = AMAccessoryIF.OptimizeData();
                    if (bAtGet)
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    // Versioning, extraction and trimming below run even when optimisation failed,
                    // so ds is filled while the result stays false.
                    bRet = false;
                }

                // バージョン設定
                dataVersion = wtpdh.SetDataVersionFor1Shot();

                // 1ショット用処理でSetProjectDataをノックスルーしているようなので、
                // ここでDownGradeProjectDataVersionを実施する。
                // ProjectData.Helper.DownGradeProjectDataVersion のなかの
                // 条件判定で１ショットが問題有りとなっている可能性。
                wtpdh.GetData(out ds);

                // Ver互換処理
                wtpdh.DownGradeProjectDataVersion(ds, dataVersion);

                // Any table in ds after GetData and the downgrade whose name is not in this list
                // is dropped, ERROR_INFO included. PRJ_INFO is kept, though it was not among the
                // tables of the extract.
                List<string> tblNames = new List<string>() {
                                                        "JOB",
                                                        "JOB_NTC",
                                                        "TRG_CND",
                                                        "TRG_MNTR",
                                                        "TRG_HNDSHK",
                                                        "TRG_APPNT",
                                                        "TRG_CYCL",
                                                        "TRG_UNT",
                                                        "TRG_VLCG",
                                                        "ACT",
                                                        "DB_COM",
                                                        "ALLOC",
                                                        "WHR_CND",
                                                        "ODR_BY_CND",
                                                        "DB_NTC_DAT",
                                                        "OP",
                                                        "EXT_COM",
                                                        "EXT_NTC_DAT",
                                                        "SRV",
                                                        "ACS_TBL",
                                                        "FLD",
                                                        "DEV_TAG",
                                                        "CMPNT",
                                                        "DEV",
                                                        "LCL_VAR",
                                                        "GLBL_VAR",
                                                        "SYS_VAR",
                                                        "PRJ_INFO"
                                                    };

                int count = ds.Tables.Count;
                // Runs from the last index down so that RemoveAt does not shift tables not yet
                // visited. Example: with 30 tables, i goes from 29 to 0.
                for (int i = count - 1; 0 <= i; i--)
                {
                    if (!tblNames.Contains(ds.Tables[i].TableName))
                    {
                        ds.Tables.RemoveAt(i);
                    }
                }
            }

            return bRet;
        }
        #endregion

    }
}
