/*
 * Implements the file accessor interface for the CSV import/export log. Only WriteToFile does real
 * work; the other members return fixed codes. WriteToFile calls OutputCSVLog, which takes error
 * and warning text from the CSVImErrorManager singleton and the LOG_TEXT rows of the CSVERRLOG,
 * CSVWARLOG and CSVAMLOG tables in errorInfo. It writes them to a timestamped UTF-8 file in the
 * given directory, then replaces the ERROR_INFO table with one entry chosen by the outcome that
 * carries the log path. When there is nothing to log, it returns early, and neither ERROR_INFO nor
 * the manager's log is touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using System.Diagnostics;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 汎用エクスポートログファイルデータアクセッサクラス
    /// </summary>
    public class LogDataAccessor : DataAccessor, IDataAccessToFile
    {
        #region 定数定義

        /// <summary>
        /// CSV用のLOG名(CSVインポート・エクスポートのログ出力用)
        /// </summary>
        private readonly string LOGNAME_CSV = "csv_open";

        #endregion

        /// <summary>
        /// ファイル名存在チェック
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="dirPath">ディレクトリ名</param>
        /// <returns>実行結果</returns>
        public ushort CheckFileExist(string fileName, string dirPath, ref DataSet errorInfo)
        {
            // Returns 0 without looking at the file system.
            return 0;
        }

        /// <summary>
        /// ディレクトリ空確認
        /// </summary>
        /// <param name="DirPath">ディレクトリ名</param>
        /// <param name="errorInfo">エラー情報用データセット(参照渡し)</param>
        /// <returns>実行結果</returns>
        public ushort CheckDirEmpty(string dirPath, ref DataSet errorInfo)
        {
            // Returns 255 whatever the directory holds.
            return 255;
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <param name="dataHelper">汎用データ格納用構造体</param>
        /// <param name="errorInfo">エラー情報用データセット(参照渡し)</param>
        /// <returns>実行結果</returns>
        public ushort ReadFromFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Returns 0 without reading anything.
            return 0;
        }

        /// <summary>
        /// ライトデータ作成
        /// </summary>
        /// <param name="dataHelper">汎用データ格納用構造体</param>
        /// <param name="errorInfo">エラー情報用データセット(参照渡し)</param>
        /// <returns>実行結果</returns>
        public ushort CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Returns 0 without building any data.
            return 0;
        }

        /// <summary>
        /// ファイル書込
        /// </summary>
        /// <param name="dataHelper">書込データ格納用ヘルパ</param>
        /// <param name="errorInfo">エラー情報用データセット(参照渡し)</param>
        /// <returns>実行結果</returns>
        /// <remarks>b.汎用エクスポートログファイルを想定し作成</remarks>
        public ushort WriteToFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Any non-OK result from OutputCSVLog is reduced to 1; the detailed reason is left in
            // errorInfo's ERROR_INFO table.
            ushort resultCode = 0;

            //CSVログ出力判定
            if (OutputCSVLog(dataHelper.DirPath, errorInfo) != CheckBase.Result.OK)
            {
                //CSVログ出力エラー
                resultCode = 1;
                return resultCode;               
            }
            return resultCode;
        }

        #region CSV出力用ログ操作メソッド

        /// <summary>
        /// CSVのログ出力
        /// </summary>
        /// <param name="dirPath">CSVファイルパス</param>
        /// <param name="errorInfo">エラー情報データセット</param>
        /// <returns>実行結果</returns>
        private CheckBase.Result OutputCSVLog(string dirPath, DataSet errorInfo)
        {
            // OK stands unless a later section or an exception changes it; an empty run returns it
            // unchanged.
            CheckBase.Result resultCode = CheckBase.Result.OK;
            string logFileNamePath = string.Empty;

            #region ログ情報の生成

            //CSVエラーログ情報存在確認
            if (errorInfo.Tables["CSVERRLOG"] == null)
            {
                // Missing log tables are added empty, so the Rows.Count checks below read zero
                // instead of failing on a null table.
                errorInfo.Tables.Add("CSVERRLOG");
            }
            //CSV警告(ワーニング)ログ情報存在確認
            if (errorInfo.Tables["CSVWARLOG"] == null)
            {
                errorInfo.Tables.Add("CSVWARLOG");
            }
            //CSV注意出力(アドバイスメッセージ)ログ情報存在確認
            if (errorInfo.Tables["CSVAMLOG"] == null)
            {
                errorInfo.Tables.Add("CSVAMLOG");
            }

            //CSVログ出力判定
            if (CSVImErrorManager.Instance.GetErrorCount() == 0 &&
                CSVImErrorManager.Instance.GetWarningCount() == 0 &&
                errorInfo.Tables["CSVERRLOG"].Rows.Count == 0 &&
                errorInfo.Tables["CSVWARLOG"].Rows.Count == 0 &&
                errorInfo.Tables["CSVAMLOG"].Rows.Count == 0)
            {
                //出力対象なしのため正常終了
                return resultCode;
            }

            #endregion

            #region ログファイル出力

            // Reached only when the manager or one of the three tables has something to log.
            try
            {
                //ファイル名生成：ログ名 + 現在日時 + 通番
                string nowDate = DateTime.Now.ToString("yyyyMMdd_HHmmssfff");
                // The name has the form csv_open_<yyyyMMdd_HHmmssfff>.log in dirPath.
                logFileNamePath = Path.Combine(dirPath, string.Format("{0}_{1}.log", LOGNAME_CSV, nowDate));

                //同名ファイル存在確認
                ushort fileNo = 1;
                while (File.Exists(logFileNamePath))
                {
                    // On a name clash, suffixes _1, _2 and so on are tried in turn until the name
                    // is free.
                    logFileNamePath = Path.Combine(dirPath, string.Format("{0}_{1}_{2}.log", LOGNAME_CSV, nowDate, fileNo++));
                }

                //エラー出力
                List<string> errorLogList = CSVImErrorManager.Instance.GetErrorLogString();
                
                //警告出力
                string warningLogStr = CSVImErrorManager.Instance.GetWarningLogString();

                //内部出力エラー出力用
                string outputErrorStr = string.Empty;
                // One builder serves all three sections, so each later assignment to
                // outputErrorStr holds the text of the earlier sections as well: warnings first,
                // then errors, then advice messages.
                StringBuilder sb = new StringBuilder();
                string separator = new string('-', 80);

                //警告ログテーブル件数が1件以上存在
                if (0 < errorInfo.Tables["CSVWARLOG"].Rows.Count)
                {
                    //警告のみの場合は正常を返却
                    resultCode = CheckBase.Result.OK;

                    //警告を出力
                    foreach (DataRow row in errorInfo.Tables["CSVWARLOG"].Rows)
                    {
                        // Each entry is preceded by a line of 80 dashes.
                        sb.AppendLine(separator);
                        sb.AppendLine(row["LOG_TEXT"].ToString());
                    }
                    outputErrorStr = sb.ToString();
                }
                //エラーログテーブル件数が1件以上存在
                if (0 < errorInfo.Tables["CSVERRLOG"].Rows.Count)
                {
                    //既にエラーが発生している場合は、エラー出力後もエラーを返却
                    resultCode = CheckBase.Result.RELATED_DATA_FAILED;

                    //エラーを出力
                    foreach (DataRow row in errorInfo.Tables["CSVERRLOG"].Rows)
                    {
                        sb.AppendLine(separator);
                        sb.AppendLine(row["LOG_TEXT"].ToString());
                    }
                    // Error rows make the result RELATED_DATA_FAILED; when there are only
                    // warnings, the result stays OK.
                    outputErrorStr = sb.ToString();
                }
                //注意(アドバイスメッセージ)ログテーブル件数が1件以上存在
                if (0 < errorInfo.Tables["CSVAMLOG"].Rows.Count)
                {
                    //注意が存在する場合もエラーを返却
                    resultCode = CheckBase.Result.RELATED_DATA_FAILED;

                    //注意を出力
                    foreach (DataRow row in errorInfo.Tables["CSVAMLOG"].Rows)
                    {
                        sb.AppendLine(separator);
                        sb.AppendLine(row["LOG_TEXT"].ToString());
                    }

                    //内部出力エラー出力用
                    outputErrorStr = sb.ToString();
                }

                //CSV出力文字コード設定：文字コードUTF-8
                using (StreamWriter sw = new StreamWriter(logFileNamePath, false, Encoding.UTF8))
                {
                    // Write order is manager errors, manager warnings, then the table text.
                    foreach (string line in errorLogList)
                    {
                        sw.Write(line);
                    }
                    sw.Write(warningLogStr);
                    sw.Write(outputErrorStr);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // This catch must come before the IOException catch. Directory-not-found and
                // path-too-long are IOExceptions, so they are reported as DRIVE_EXHAUSTED.
                resultCode = CheckBase.Result.FILE_AUTH_FAILED;
            }
            catch (IOException)
            {
                resultCode = CheckBase.Result.DRIVE_EXHAUSTED;
            }
            catch
            {
                resultCode = CheckBase.Result.UNKNOWN_FAILED;
            }
            finally
            {
                //判定結果に応じたエラー情報を生成
                switch (resultCode)
                {
                    // The finally block reads errorInfo.Tables["ERROR_INFO"] without a null check,
                    // so errorInfo must already contain that table.
                    case CheckBase.Result.OK:
                        //エラー出力内容が、共通判定結果
                        if (0 < errorInfo.Tables["ERROR_INFO"].Rows.Count)
                        {
                            DataRow errInfo = errorInfo.Tables["ERROR_INFO"].Rows[0];
                            // Both codes are copied into locals before the table is cleared, so
                            // the existing entry's codes are kept and only the log path is added.
                            ulong accessCode = Convert.ToUInt64(errInfo["ERROR_CODE"]);
                            ulong detailCode = Convert.ToUInt64(errInfo["ERROR_CODE_SUB"]);
                            errorInfo.Tables["ERROR_INFO"].Rows.Clear();
                            DataAccessError.CreateErrorInfo(ref errorInfo, accessCode, detailCode,
                                new object[] { null, null, logFileNamePath });
                        }
                        else
                        {
                            // With no earlier entry, a fixed code pair is used for success.
                            DataAccessError.CreateErrorInfo(ref errorInfo, 
                                17179UL, 
                                813302260UL,
                                new object[] { null, null, logFileNamePath });
                        }
                        break;

                    case CheckBase.Result.RELATED_DATA_FAILED:
                        // Each failure case drops any earlier ERROR_INFO rows. The log path passed
                        // on is still empty if the failure happened before the name was built.
                        errorInfo.Tables["ERROR_INFO"].Rows.Clear();
                        DataAccessError.CreateErrorInfo(ref errorInfo, 
                            17178UL, 
                            813302361UL,
                            new object[] { null, null, logFileNamePath });
                        break;

                    // File access denial gets its own code; the detail code is the same as in the
                    // other failure cases.
                    case CheckBase.Result.FILE_AUTH_FAILED:
                        errorInfo.Tables["ERROR_INFO"].Rows.Clear();
                        DataAccessError.CreateErrorInfo(ref errorInfo, 
                            17173UL, 
                            813302361UL,
                            new object[] { null, null, logFileNamePath });
                        break;

                    // Any IOException is reported with this code.
                    case CheckBase.Result.DRIVE_EXHAUSTED:
                        errorInfo.Tables["ERROR_INFO"].Rows.Clear();
                        DataAccessError.CreateErrorInfo(ref errorInfo, 
                            17182UL, 
                            813302361UL,
                            new object[] { null, null, logFileNamePath });
                        break;

                    // Other exceptions, such as an invalid dirPath caught by the general catch,
                    // end here.
                    default:
                        errorInfo.Tables["ERROR_INFO"].Rows.Clear();
                        DataAccessError.CreateErrorInfo(ref errorInfo,
                            17183UL,
                            813302361UL,
                            new object[] { null, null, logFileNamePath });
                        break;
                }

                //ログ情報クリア
                CSVImErrorManager.Instance.RemoveErrorInfo();
            }

            #endregion

            // By this point the manager's log has been cleared in finally, so a later call starts
            // from an empty manager log.
            return resultCode;
        }
            #endregion CSVログ操作メソッド
        }
    }
