/*
 * Collects CSV import validation findings in one process-wide instance and turns them into log
 * text. The AddErrorInfo overloads build a CSVImErrorInfo from a code plus location data, which is
 * either explicit job, action and file values or read from a DataRow's bookkeeping columns.
 * AddToList then sorts each entry into the error list or the warning list by the code's log level.
 * The log builders format each entry from a per-code message template and a per-code list of
 * property names read by reflection. RemoveErrorInfo empties both lists between runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Reflection;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal sealed class CSVImErrorManager
    {
        // シングルトンパターンによってインスタンス生成
        private static CSVImErrorManager m_CSVImErrorManager = null;

        // エラーを貯めておくリスト
        private List<CSVImErrorInfo> m_errorInfoList;

        /// <summary>
        /// Holds entries whose code maps to the Warning log level; GetWarningLogString and
        /// GetWarningCount read only this list.
        /// </summary>
        private List<CSVImErrorInfo> m_warningInfoList;

        // インスタンス取得処理はスレッドセーフ
        private static object m_lockObj = new object();

        private CSVImErrorManager()
        {
            m_errorInfoList = new List<CSVImErrorInfo>();
            m_warningInfoList = new List<CSVImErrorInfo>();
        }

        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test stops a second thread that waited on the lock from creating another
        /// one.
        /// </summary>
        internal static CSVImErrorManager Instance
        {
            get
            {
                if (null == m_CSVImErrorManager)
                {
                    lock (m_lockObj)
                    {
                        if (null == m_CSVImErrorManager)
                        {
                            m_CSVImErrorManager = new CSVImErrorManager();
                        }
                    }
                }
                return m_CSVImErrorManager;
            }
        }

        // リストに追加
        private void AddToList(CSVImErrorInfo errorInfo)
        {
            // Codes whose level is neither Error nor Warning are stored nowhere, yet the
            // AddErrorInfo overloads still return the built entry to their callers.
            switch (CSVErrorDefine.IMCODE2LOGLEVEL[errorInfo.ErrorCode])
            {
            case CSVErrorDefine.LOGLEVEL.Error:
                m_errorInfoList.Add(errorInfo);
                break;
            case CSVErrorDefine.LOGLEVEL.Warning:
                m_warningInfoList.Add(errorInfo);
                break;
            default:
                return;
            }
        }

        // 正当性検証エラー(ソート順指定)を追加
        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    UInt16 jobNo,
                                                    UInt16 actionNo)
        {
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            // The folder kind comes from the two numbers: job 0 means the project folder, a
            // non-zero job with action 0 means a job folder, and both non-zero means an action
            // folder, so job 3 with action 0 gives ACT_JOB.
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    UInt16 jobNo,
                                                    UInt16 actionNo,
                                                    CSVExDefine.FID fileID)
        {
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            // The file name comes from the file ID's export name, so it matches the CSV file name
            // the export writes.
            errorInfo.FileName = CSVExDefine.FID2NAME[fileID];
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    UInt16 jobNo,
                                                    UInt16 actionNo,
                                                    CSVExDefine.FID fileID,
                                                    string itemName)
        {
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            errorInfo.FileName = CSVExDefine.FID2NAME[fileID];
            errorInfo.ItemName = itemName;
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    UInt16 jobNo,
                                                    UInt16 actionNo,
                                                    CSVExDefine.FID fileID,
                                                    Int32  line)
        {
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            // The line number is stored as given; callers decide whether it counts the header
            // line.
            errorInfo.Line = line;
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            errorInfo.FileName = CSVExDefine.FID2NAME[fileID];
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        // CSVデータに対する正当性検証エラーを追加
        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    DataRow row)
        {
            // The row must carry the bookkeeping columns typed as UInt16 and Int32; Field<T>
            // throws when a column's type differs or the cell is DBNull.
            UInt16 jobNo = row.Field<UInt16>("COL JOB FOLDER NO");
            UInt16 actionNo = row.Field<UInt16>("COL ACTION FOLDER NO");
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.Line = row.Field<Int32>("COL FILE LINE");
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            // The table name stands in for the file name, so import tables are expected to be
            // named after their CSV files.
            errorInfo.FileName = row.Table.TableName;
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        // CSVデータの特定の項目に対する正当性検証エラーを追加
        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    DataRow row,
                                                    CSVExDefine.CID colID)
        {
            UInt16 jobNo = row.Field<UInt16>("COL JOB FOLDER NO");
            UInt16 actionNo = row.Field<UInt16>("COL ACTION FOLDER NO");
            string itemName = CSVExDefine.CID2NAME[colID];
            // The offending cell is looked up by the column's export title and kept as text, so
            // the log can quote the rejected value.
            string value = row[itemName].ToString();
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.Line = row.Field<Int32>("COL FILE LINE");
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            errorInfo.FileName = row.Table.TableName;
            errorInfo.ItemName = itemName;
            errorInfo.Value = value;
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        // CSVデータの特定の項目に対する正当性検証エラーを追加
        // 特定の値を含む
        internal CSVImErrorInfo AddErrorInfo(CSVErrorDefine.IMCODE errorCode,
                                                    DataRow row,
                                                    string   value,
                                                    string   value2)
        {
            UInt16 jobNo = row.Field<UInt16>("COL JOB FOLDER NO");
            UInt16 actionNo = row.Field<UInt16>("COL ACTION FOLDER NO");
            CSVImErrorInfo errorInfo = new CSVImErrorInfo();
            errorInfo.ErrorCode = errorCode;
            errorInfo.Line = row.Field<Int32>("COL FILE LINE");
            errorInfo.JobNo = jobNo;
            errorInfo.ActionNo = actionNo;
            errorInfo.FileName = row.Table.TableName;
            // Two caller-supplied strings replace the cell lookup, for messages that need to show
            // two related values.
            errorInfo.Value = value;
            errorInfo.Value2 = value2;
            errorInfo.DirID = (jobNo == 0) ? CSVExDefine.DIRID.PRJ : ((actionNo == 0) ? CSVExDefine.DIRID.ACT_JOB : CSVExDefine.DIRID.ACT);
            AddToList(errorInfo);
            return errorInfo;
        }

        // Errorリストを削除
        internal void RemoveErrorInfo()
        {
            // Both lists are emptied together, so counts and logs restart from zero.
            m_errorInfoList.Clear();
            m_warningInfoList.Clear();
        }

        // エラーログ用の文字列を取得
        internal List<string> GetErrorLogString()
        {
            StringBuilder logBuilder = new StringBuilder();
            List<string> logList = new List<string>();

            foreach (CSVImErrorInfo errorInfo in m_errorInfoList)
            {
                // The code selects the property names whose values fill the message template
                // positionally, so their order must match the {0}, {1} placeholders in IMCODE2MSG.
                string[] props = CSVErrorDefine.IMCODE2PROP[errorInfo.ErrorCode];
                List<object> values = new List<object>(props.Length);
                foreach (string prop in props)
                {
                    object value = this.GetProperty(errorInfo, prop);
                    values.Add(value);
                }
                string log = string.Format(CSVErrorDefine.IMCODE2MSG[errorInfo.ErrorCode], values.ToArray());

                logBuilder.AppendLine(log);
                // Once the accumulated text passes 100000 characters, the chunk is closed and a
                // new one is started, so a large import yields several strings.
                if (100000 < logBuilder.Length)
                {
                    logList.Add(logBuilder.ToString());
                    logBuilder.Clear();
                }
            }
            // The last chunk is always added, so the list has at least one entry, which is an
            // empty string when there are no errors.
            logList.Add(logBuilder.ToString());
            return logList;
        }

        // 警告ログ用文字列を取得
        internal string GetWarningLogString()
        {
            StringBuilder logBuilder = new StringBuilder();

            // Warnings are formatted the same way as errors but returned as a single string
            // without chunking.
            foreach (CSVImErrorInfo warningInfo in m_warningInfoList)
            {
                string[] props = CSVErrorDefine.IMCODE2PROP[warningInfo.ErrorCode];
                List<object> values = new List<object>(props.Length);
                foreach (string prop in props)
                {
                    object value = this.GetProperty(warningInfo, prop);
                    values.Add(value);
                }
                string log = string.Format(CSVErrorDefine.IMCODE2MSG[warningInfo.ErrorCode], values.ToArray());

                logBuilder.AppendLine(log);
            }
            return logBuilder.ToString();
        }

        // エラーリストのカウント数を返す
        internal int GetErrorCount()
        {
            return m_errorInfoList.Count;
        }

        internal int GetWarningCount()
        {
            return m_warningInfoList.Count;
        }

        private object GetProperty(CSVImErrorInfo errorInfo, string propertyName)
        {
            // Only non-public instance properties are found; for a name that does not match one, p
            // is null and GetValue throws.
            PropertyInfo p = typeof(CSVImErrorInfo).GetProperty(propertyName, BindingFlags.NonPublic | BindingFlags.Instance);
            return p.GetValue(errorInfo, null);
        }

        internal bool IsConstitutionError()
        {
            bool isConstitutionError = false;

            foreach (CSVImErrorInfo errorInfo in m_errorInfoList)
            {
                // The test is on the enum member's name, so any error code whose name contains
                // ConstitutionCheck counts, and warnings are not examined.
                if (errorInfo.ErrorCode.ToString().Contains("ConstitutionCheck"))
                {
                    isConstitutionError = true;
                    break;
                }
            }
            return isConstitutionError;
        }
    }
}
