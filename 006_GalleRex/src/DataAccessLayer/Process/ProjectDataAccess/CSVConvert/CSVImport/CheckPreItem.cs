/*
 * Runs the checks that must pass before any other import file is looked at. PreCheck confirms that
 * the folder chosen by the user is readable and holds PROJECT.CSV. MainCheck loads the format
 * version and the project table through CSVFormatVersionManager and checks that every expected
 * project column is present. It then, for an unsupported format version, asks the user whether to
 * continue with an OK/Cancel message box. The column comparison and error recording reuse the
 * helpers of CheckItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Windows.Forms;
using DataAccessLayer.Properties;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class CheckPreItem : CheckItem
    {
        /// <summary>
        /// 事前チェックで行うチェックを実施する。
        ///  ⇒ ユーザが指定したフォルダの読み込み権限と、フォルダ直下にプロジェクトファイルがあるか調べる
        /// </summary>
        /// <returns></returns>
        internal override Result PreCheck()
        {
            // Read permission is checked first, so an unreadable folder is reported as
            // FILE_AUTH_FAILED rather than as a missing project file.
            if (!CSVFileAccessor.CheckFolderReadAuth(CSVPathDataManager.Instance.GetUserSelectPath()))
            {
                // ユーザフォルダアクセス権限エラー
                return Result.FILE_AUTH_FAILED;
            } 
            
            // The file is looked for directly in the selected folder, under the exact name
            // "PROJECT.CSV".
            if (!CSVFileAccessor.CheckFileExists(CSVPathDataManager.Instance.GetUserSelectPath(), "PROJECT.CSV"))
            {
                // 対象フォルダ直下にプロジェクトファイルなし
                return Result.PROJECT_NOT_EXIST;
            }            

            return Result.OK;
        }

        /// <summary>
        /// 純正チェックで行う
        /// カラムの段数・個数、カラム名の正当性チェックを実施
        ///  ⇒  コンポーネント情報のカラム名リストとプロジェクトファイルのデータを比較する
        /// </summary>
        /// <returns></returns>
        internal override Result MainCheck()
        {
            Result checkRes = Result.OK;

            // フォーマットバージョン取得（SYYY.SettingInfo内で保持）
            DataTable dt_csv;
            // SetCSVFormatVersion provides both the version state used later by
            // CheckUnsupportedFile and the project CSV table; a failure here ends the check at
            // once.
            if (!CSVFormatVersionManager.Instance.SetCSVFormatVersion(out dt_csv))
            {
                return Result.PROJECT_COMPONENT_FAILED;
            }

            // CSVのカラム
            List<string> csvColList = new List<string>();
            // コンポーネント情報から取得したカラム
            List<string> componentColList = new List<string>();
            // 不足しているカラム
            Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> noneColData
                         = new Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>>();
            // 余ってるカラム
            Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> ignoredCols
                          = new Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>>();

            // 対象のCSVのカラムをすべて取得
            foreach (DataColumn column in dt_csv.Columns)
            {
                if(false == this.IsSystemColumn(column.ColumnName))
                {
                    csvColList.Add(column.ColumnName);
                }
            }
            // Only the project file's expected columns are compared here; the other files are
            // handled by CheckItem.MainCheck.
            componentColList = CSVFormatVersionManager.Instance.GetColumnNameList(CSVExDefine.FID.PROJECT);
            
            // コンポーネント情報のカラムリストがCSVファイルのカラムにあるか調べるループ
            // 比較するのはプロジェクトファイルのみ
            List<Tuple<string, List<Tuple<UInt16, UInt16>>>> colJobActionList
                = new List<Tuple<string, List<Tuple<UInt16, UInt16>>>>();

            foreach (string compColName in componentColList)
            {
                if (csvColList.Contains(compColName))
                {
                    // ヒットしたら職種動作を取得しないためココで次のループに入る
                    csvColList.Remove(compColName);
                    continue;
                }

                // A missing project column is recorded with (0, 0), since the project file is not
                // tied to any job or action folder.
                colJobActionList.Add(new Tuple<string, List<Tuple<UInt16, UInt16>>>(
                    compColName,
                    new List<Tuple<UInt16, UInt16>>{
                        new Tuple<UInt16, UInt16>(0,0)
                    }));
            }


            if (0 < colJobActionList.Count)
            {
                noneColData.Add(CSVExDefine.FID.PROJECT,colJobActionList);
            }

            // 不要となった配列を解放
            csvColList.Clear();

            // エラー出力
            checkRes = this.CheckColumns(noneColData, ignoredCols);

            // Any column error is reported as PROJECT_COMPONENT_FAILED. The version prompt is
            // shown only after the project's columns have passed.
            if (checkRes != Result.OK)
            {
                return Result.PROJECT_COMPONENT_FAILED;
            }

            // サポートしてないフォーマットバージョンかをチェック
            checkRes = CheckUnsupportedFile();

            return checkRes;
        }


        /// <summary>
        /// Reads the file at path, checks that all of its lines have the same item count under the
        /// PROJECT file ID with job and action 0, and builds a new DataTable from it. If the file
        /// cannot be read, the result is false and dt is an empty table.
        /// </summary>
        internal bool CheckProjectItemNumber(string path, out DataTable dt)
        {
            Dictionary<int, List<string>> csvData;
            bool result = false;
            // CSVファイルのカラムを全部取得
            dt = new DataTable();
            if (CSVFileAccessor.GetCSVFileData(path, out csvData))
            {
                // 項目数のチェック
                result = CheckColumnNumber(csvData, new CSVPathDataInfo(CSVExDefine.FID.PROJECT, path, 0, 0));
                if(result)
                {
                    result &= CSVDataTableManager.Instance.GetNewCSVDataTable(CSVExDefine.FID.PROJECT, csvData, 0, 0, out dt);
                }
            }
            return result;
        }

        private Result CheckUnsupportedFile()
        {
            // Returns OK when the version is supported or the user presses OK, and CANCEL
            // otherwise.
            Result checkRes = Result.OK;

            // フォーマットバージョンがサポートしてない、
            // もしくはフォーマットバージョンが異なる場合はポップを表示する
            // ポップで出す文字列はリソース内で保持する
            if (CSVFormatVersionManager.Instance.IsNotSupportVersion)
            {
                // フォーマットバージョンが異なる場合

                string msg = string.Format(
                                Resources.PDWarningMsg_0001,
                                CSVFormatVersionManager.Instance.GetCSVFormatVersion(), 
                                CSVFormatVersionManager.Instance.GetSupportFormatVersion());

                // 前面ウィンドウのプロセスを取得
                IntPtr Foregroundhwnd = WinAPI.GetForegroundWindow();

                int Foreground_processID;
                // Gets the process that owns the foreground window; on platforms other than
                // Windows, WinAPI returns the current process's ID.
                WinAPI.GetWindowThreadProcessId(Foregroundhwnd, out Foreground_processID);

                System.Diagnostics.Process.GetProcessById(Foreground_processID);

                // 最後に開かれたフォームをオーナーとし、スレッド間呼び出しのチェックを無効にする
                Form ownerForm = Application.OpenForms[Application.OpenForms.Count - 1];
                // The message box is owned by the most recently opened form, which needs at least
                // one open form. Cross-thread checks are switched off so that form can be the
                // owner from this thread, and switched back on after the box closes.
                Control.CheckForIllegalCrossThreadCalls = false;

                // 直下に出せるので最大化した場合でも表示される
                DialogResult dr = System.Windows.Forms.MessageBox.Show(
                    ownerForm,
                    msg,
                    Resources.MSG_CAPTION,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

                // [↑ デフォルトに戻しておく ↑]
                Control.CheckForIllegalCrossThreadCalls = true;

                // Anything other than OK, meaning the Cancel button or closing the box, aborts the
                // import with CANCEL.
                if (DialogResult.OK != dr)
                {
                    // 「キャンセル」ボタンをクリックしたとき
                    checkRes = Result.CANCEL;
                    return checkRes;
                }
            }

            return checkRes;
        }
    }
}
