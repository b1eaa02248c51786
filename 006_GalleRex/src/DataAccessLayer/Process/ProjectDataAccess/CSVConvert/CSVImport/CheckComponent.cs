/*
 * Checks the folder layout the user selected before a CSV import. It checks the CSV files at the
 * root, then each job folder numbered 1 to 64 and the files directly inside it. It then checks
 * each action folder in a job for exactly one main action file and any allowed reference files.
 * Every check level adds one error entry per problem to CSVImErrorManager and adds the paths it
 * found to CSVPathDataManager. MainCheck combines the levels with the non-short-circuit &=, so the
 * job checks still run after the root check fails and all errors are collected in a single pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.IO;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 構成ファイルチェック処理
    /// </summary>
    internal class CheckComponent : CheckBase
    {
        #region 定数

        /// <summary>
        /// These upper-case names are compared with upper-cased folder entries in
        /// CheckExistsFileName, so they must stay upper case to match.
        /// </summary>
        private const string FILENAME_OPERATION = "OPERATION.CSV";
        private const string FILENAME_DB_COMMUNICATION = "DB_COMMUNICATION.CSV";
        private const string FILENAME_EXTERNAL_COMMUNICATION = "EXTERNAL_COMMUNICATION.CSV";

        #endregion

        #region メソッド

        /// <summary>
        /// メインチェック処理
        /// </summary>
        /// <returns></returns>
        internal override Result MainCheck()
        {
            // 処理結果 成功
            Result ret = Result.OK;

            // チェック結果
            bool isCheckOk = true;

            // 直下CSVファイルが正常に存在するかチェック
            isCheckOk &= CheckRootCSVFiles();

            // ジョブフォルダが正常に存在するか全てチェック
            isCheckOk &= CheckJobFolder();

            // One failure at any level is enough to return FILE_COMPONENT_FAILED; the details of
            // each failure are held only in the error manager.
            if (!isCheckOk)
            {
                // 構成エラーがある場合
                ret = Result.FILE_COMPONENT_FAILED;
            }

            return ret;
        }

        /// <summary>
        /// 直下CSVファイルが正常に存在するかチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckRootCSVFiles()
        {
            // ファイル名
            string fileName;

            // 不足分ファイルIDリスト
            List<CSVExDefine.FID> fidNonExists = new List<CSVExDefine.FID>();

            // 存在する直下ファイルIDリストを取得
            List<CSVExDefine.FID> fidListExists = CSVImCommon.GetExistsFID(CSVExDefine.DIRID.ROOT);

            // 各ファイルIDチェック
            foreach (CSVExDefine.FID fid in fidListExists)
            {
                // ファイルIDからファイル名を取得
                fileName = CSVExDefine.FID2NAME[fid];
                // ファイル存在チェック
                if (CSVFileAccessor.CheckFileExists(CSVPathDataManager.Instance.GetUserSelectPath(), fileName))
                {
                    // ファイルパスを登録
                    CSVPathDataManager.Instance.AddCSVPathData(fid);

                    // A found file skips the missing list; its path is registered with only the
                    // file ID because it lies directly under the selected folder.
                    continue;
                }

                // 不足しているファイルIDをリストに追加
                fidNonExists.Add(fid);
            }

            // 不足しているファイルが存在する場合
            if (0 < fidNonExists.Count)
            {
                // エラー情報を登録
                foreach (CSVExDefine.FID fidNon in fidNonExists)
                {
                    // Each missing file gets its own error entry, with job and action numbers of 0
                    // because root files belong to no job.
                    CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_FileNotExist,
                           (ushort)0,
                           (ushort)0,
                           fidNon);
                }
                // False is returned only after every missing file has been recorded, so the user
                // sees all of them at once.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ジョブフォルダが正常に存在するか全てチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckJobFolder()
        {
            // ret starts false, so a failed directory listing makes the whole job check fail; an
            // empty listing leaves it true, since nothing was checked.
            bool ret = false;
            ushort jobNo = 0;
            string baseJobFolderName = string.Empty;

            // ジョブディレクトリ配下を取得
            List<string> listJobFolderPath;
            ret = CSVFileAccessor.GetJobDirectories(CSVPathDataManager.Instance.GetUserSelectPath(), out listJobFolderPath);
            if (ret)
            {
                // 取得した全てのフォルダ内にジョブフォルダ（ JOB_??? ）があるか？
                foreach (string jobFolderPath in listJobFolderPath)
                {
                    // The selected path is removed so that GetNumber sees only the folder name
                    // part. A folder whose number falls outside 1 to 64 is skipped with no error.
                    baseJobFolderName = jobFolderPath.Replace(CSVPathDataManager.Instance.GetUserSelectPath(), string.Empty);
                                        
                    // JOB番号を取得
                    CSVImCommon.GetNumber(baseJobFolderName, out jobNo);

                    // JOB番号最大値の制限
                    if (1 <= jobNo && jobNo <= 64)
                    {
                        // ジョブフォルダ直下の存在チェック
                        ret &= CheckJobComponent(jobFolderPath, jobNo);

                        // ジョブフォルダの配下存在チェック
                        ret &= CheckActionFolder(jobFolderPath, jobNo);
                    }
                }
            }

            // For each job in range, both checks run even if the first one fails, because &= does
            // not short-circuit.
            return ret;
        }

        /// <summary>
        /// ジョブフォルダ直下の存在チェック
        /// </summary>
        /// <param name="jobPath">ジョブフォルダのパス</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <returns></returns>
        private bool CheckJobComponent(string jobPath, ushort jobNo)
        {
            // ファイル名
            string fileName;

            // 不足分ファイルIDリスト
            List<CSVExDefine.FID> fidNonExists = new List<CSVExDefine.FID>();

            // 存在するジョブフォルダ直下ファイルIDリストを取得
            List<CSVExDefine.FID> fidListExists = CSVImCommon.GetExistsFID(CSVExDefine.DIRID.JOB);

            // 各ファイルIDチェック
            foreach (CSVExDefine.FID fid in fidListExists)
            {
                // ファイルIDからファイル名を取得
                fileName = CSVExDefine.FID2NAME[fid];
                // ファイル存在チェック
                if (CSVFileAccessor.CheckFileExists(jobPath, fileName))
                {
                    // ファイルパスを登録
                    CSVPathDataManager.Instance.AddCSVPathData(fid, Path.Combine(jobPath, fileName), jobNo, (ushort)0);

                    // Job-level files are registered with the job number and action number 0,
                    // tying each path to its job.
                    continue;
                }

                // 不足しているファイルIDをリストに追加
                fidNonExists.Add(fid);
            }

            // 不足しているファイルが存在する場合
            if (0 < fidNonExists.Count)
            {
                // エラー情報を登録
                foreach (CSVExDefine.FID fidNon in fidNonExists)
                {
                    // Each missing job file is reported with its job number, so the error can be
                    // traced to one JOB folder.
                    CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_JobFileNotExist,
                           jobNo,
                           (ushort)0,
                           fidNon);
                }
                // False is returned after all missing files of this job are recorded.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ジョブフォルダの配下存在チェック
        /// </summary>
        /// <param name="jobPath">ジョブフォルダのパス</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <returns></returns>
        private bool CheckActionFolder(string jobPath, ushort jobNo)
        {
            // Same pattern as CheckJobFolder: a failed listing returns false, and an empty one
            // returns true.
            bool ret = false;
            ushort actionNo = 0;
            string baseActionFolderName = string.Empty;

            // ジョブフォルダ配下を取得
            List<string> listActionFolderPath;
            ret = CSVFileAccessor.GetActionDirectories(jobPath, out listActionFolderPath);
            if (ret)
            {
                // 取得した全てのフォルダ内に動作フォルダがあるか？
                foreach (string actionFolderPath in listActionFolderPath)
                {
                    // Removing the job path leaves only the action folder name for GetNumber to
                    // parse.
                    baseActionFolderName = actionFolderPath.Replace(jobPath, string.Empty);

                    // 動作番号を取得
                    CSVImCommon.GetNumber(baseActionFolderName, out actionNo);

                    // フォルダ配下の存在チェック
                    ret &= CheckActionNumber(actionFolderPath, jobNo, actionNo);                    
                }
            }

            // The result is false if any action folder in this job failed.
            return ret;

        }

        /// <summary>
        /// フォルダ配下の存在チェック
        /// </summary>
        /// <param name="actionPath">動作フォルダのパス</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <param name="actionNo">動作番号</param>
        /// <returns></returns>
        private bool CheckActionNumber(string actionPath, ushort jobNo, ushort actionNo)
        {
            // The action number picks the type: 1 to 10 gives 1 (main), 101 to 120 gives 2 (pre),
            // and 201 to 210 gives 3 (post). For example, 105 gives type 2.
            ushort type = 0;

            // メイン動作の場合
            if (1 <= actionNo && actionNo <= 10)
            {
                type = 1;
            }

            // 事前動作の場合
            else if (101 <= actionNo && actionNo <= 120)
            {
                type = 2;
            }

            // 事後動作の場合
            else if (201 <= actionNo && actionNo <= 210)
            {
                type = 3;
            }

            // 上記以外は無視
            else
            {
                // Folders with any other number, such as 50 or 150, count as passing and are
                // neither checked nor registered.
                return true;
            }

            // CheckActionFileName uses the type to decide which action file is allowed in this
            // folder.
            return CheckActionComponent(actionPath, type, jobNo, actionNo);
        }

        /// <summary>
        /// フォルダ配下の存在チェック
        /// </summary>
        /// <param name="actionPath">動作フォルダのパス</param>
        /// <param name="type">種別</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <param name="actionNo">動作番号</param>
        /// <returns></returns>
        private bool CheckActionComponent(string actionPath, ushort type, ushort jobNo, ushort actionNo)
        {
            // ファイル名
            List<string> listPath;
            // These initial values are replaced by the out parameters of CheckExistsFileName.
            string fileName = string.Empty;
            List<string> listFileRefName = new List<string>();

            // 動作フォルダ直下の存在しているファイルを全てリストアップ
            if (!CSVFileAccessor.GetCSVFiles(actionPath, out listPath))
            {
                // When the folder cannot be listed, false is returned without an error entry from
                // this method.
                return false;
            }

            // The file-set check runs first because CheckActionFileName needs the main file name
            // it outputs.
            bool ret = true;

            // リストアップしたファイルが存在しているか確認
            ret &= CheckExistsFileName(actionPath, listPath, jobNo, actionNo, out fileName, out listFileRefName);

            // 動作ファイル名が存在するかチェック
            if (ret)
            {
                // 動作ファイルの指定名称が存在して、それが正しい指定か
                ret &= CheckActionFileName(fileName, type, jobNo, actionNo);
            }

            // Paths are registered only when both checks pass, so a rejected action folder leaves
            // nothing in the path manager.
            if (ret)
            {
                // ファイルパスを登録
                CSVPathDataManager.Instance.AddCSVPathData(fileName, Path.Combine(actionPath, fileName), jobNo, actionNo);
                // Reference files are registered under the same job and action numbers as the main
                // action file.
                foreach (string refFileName in listFileRefName)
                {
                    // 参照ファイルパスを登録
                    CSVPathDataManager.Instance.AddCSVPathData(refFileName, Path.Combine(actionPath, refFileName), jobNo, actionNo);
                }
            }

            return ret;
        }


        /// <summary>
        /// フォルダ内に正常なファイルが存在しているかをチェック
        /// </summary>
        /// <param name="actionPath">動作のパス</param>
        /// <param name="fileList">チェック先フォルダに存在する全ファイルのパスリスト</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <param name="actionNo">動作番号</param>
        /// <param name="fileName">出力：動作ファイル名</param>
        /// <param name="listFileRefName">出力：参照ファイル名</param>
        /// <returns></returns>
        private bool CheckExistsFileName(
            string actionPath, List<string> fileList, ushort jobNo, ushort actionNo,
            out string fileName, out List<string> listFileRefName)
        {
            // 動作ファイル名格納変数
            fileName = string.Empty;

            // 関連ファイル格納変数
            listFileRefName = new List<string>();

            // 動作主ファイルカウンタ
            ushort countMainFile = 0;

            // テンポラリ登録用変数
            string tmpName = string.Empty;

            // ディレクトリリストに基づいて管理用リストを作成
            List<string> listFileName = CSVImCommon.GetExistsCSVFileNames(CSVExDefine.DIRID.ACTION);

            // リストアップしたファイルが存在しているか確認する
            foreach (string file in fileList)
            {
                // The action path and separators are removed to leave a bare file name.
                tmpName = file.Replace(actionPath, string.Empty);
                tmpName = tmpName.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty);
                // The name is upper-cased so it can match the upper-case constants; Contains and
                // switch compare case-sensitively.
                tmpName = tmpName.ToUpper();

                // 管理用リストに含まれるファイルのみ対象とする
                if (listFileName.Contains(tmpName))
                {
                    // OPERATION.CSV,DB_COMMUNICATION.CSV,EXTERNAL_COMMUNICATION.CSV のいずれかであるか
                    switch (tmpName)
                    {
                        // Any of these three counts as a main action file. If several are present,
                        // fileName keeps the last one seen, but the count below rejects the
                        // folder.
                        case FILENAME_OPERATION:
                        case FILENAME_DB_COMMUNICATION:
                        case FILENAME_EXTERNAL_COMMUNICATION:
                            // 動作ファイル名に指定
                            fileName = tmpName;
                            // 動作主ファイルのカウント
                            ++countMainFile;
                            // continue keeps main action files out of the reference list.
                            continue;
                        // Other managed files fall through and are treated as reference files.
                        // Files not in the managed list are ignored.
                        default:
                            break;
                    }

                    // 関連ファイル
                    listFileRefName.Add(tmpName);
                }
            }


            // 動作主ファイルが複数存在する場合
            if (2 <= countMainFile)
            {
                // 複数動作エラー
                CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_MultipleActions,
                           jobNo,
                           actionNo);
                // For example, OPERATION.CSV and DB_COMMUNICATION.CSV together give a count of 2
                // and a MultipleActions error.
                return false;
            }
            
            // 動作主ファイルが存在しない場合
            else if (0 >= countMainFile)
            {
                // 存在しない動作エラー
                CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_NoActions,
                           jobNo,
                           actionNo);
                // A folder with no main action file fails with NoActions.
                return false;
            }

            // 関連ファイルが存在し、動作ファイルがDB通信ファイル以外の場合
            else if (0 < listFileRefName.Count && fileName != FILENAME_DB_COMMUNICATION)
            {
                // 複数動作エラー
                CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_MultipleActions,
                           jobNo,
                           actionNo);
                // Reference files are allowed only next to DB_COMMUNICATION.CSV. OPERATION.CSV
                // plus a reference file is reported as MultipleActions.
                return false;
            }


            // On success, fileName holds exactly one main action file name, which
            // CheckActionFileName relies on.
            return true;
        }

        /// <summary>
        /// 動作ファイル名と動作種別の組み合わせチェック
        /// </summary>
        /// <param name="fileName">動作ファイル名</param>
        /// <param name="type">種別</param>
        /// <param name="jobNo">ジョブ番号</param>
        /// <param name="actionNo">動作番号</param>
        /// <returns></returns>
        private bool CheckActionFileName(string fileName, ushort type, ushort jobNo, ushort actionNo)
        {
            // OPERATION.CSV is allowed for every type. DB_COMMUNICATION.CSV is allowed only for
            // type 2, and EXTERNAL_COMMUNICATION.CSV only for types 1 and 3.
            switch (fileName)
            {
                case FILENAME_OPERATION:
                    break;

                case FILENAME_DB_COMMUNICATION:
                    // For example, DB_COMMUNICATION.CSV in action folder 3 (type 1) is rejected.
                    if ((type == 1) || (type == 3))
                    {
                        // DB通信ファイルがメイン動作か事後動作
                        CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_DbComActionInPrePost,
                           jobNo,
                           actionNo);
                        return false;
                    }
                    break;

                case FILENAME_EXTERNAL_COMMUNICATION:
                    // For example, EXTERNAL_COMMUNICATION.CSV in action folder 110 (type 2) is
                    // rejected.
                    if (type == 2)
                    {
                        // 外部通信ファイルが事前動作
                        CSVImErrorManager.Instance.AddErrorInfo(
                           CSVErrorDefine.IMCODE.ConstitutionCheck_ExtComActionInMain,
                           jobNo,
                           actionNo);
                        return false;
                    }
                    break;

                default:
                    // This returns false without an error entry. It cannot be reached after
                    // CheckExistsFileName succeeds, because fileName is then one of the three
                    // names.
                    return false;
            }

            // On true, CheckActionComponent registers the action file and its reference files.
            return true;
        }

        #endregion
    }
}
