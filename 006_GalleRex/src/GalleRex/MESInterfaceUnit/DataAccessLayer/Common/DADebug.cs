/*
 * Writes debug logs and binary dumps into timestamped directories kept in a 50-slot ring. index
 * selects the current slot, and makeLogDirectory creates that slot's directory on first use.
 * writeText and writeBin put their files in that directory. ChangeLog steps to the previous slot
 * and deletes whatever directory that slot held, so at most 50 log directories remain. The
 * helper-based wrappers write only when the helper's fromTool value is a key of
 * MESIFUnitAccessHelper.FromTool2String.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// DataAccessLayerデバッグクラス
    /// </summary>
    internal static class DADebug
    {
        //ログ格納数
        private const ushort MAX_LOG_SIZE = 50;
        //ログ格納ディレクトリパス
        private static string[] dirPath = new string[MAX_LOG_SIZE];
        //ログ格納インデックス
        private static short index = 49;
        //基準ディレクトリ名
        private static string dirName = "DAログ";
        //クリティカルセクションオブジェクト
        private static object lockObj = new object();

        internal static void ChangeLog()
        {
            lock (lockObj)
            {
                // The ring moves downward, and from 0 the next slot is 49. Starting at 49, fifty
                // calls bring the index back to 49, and the directory created there earlier is
                // deleted recursively.
                --index;
                if (0 > index)
                {
                    index = MAX_LOG_SIZE - 1;
                }
                if (!string.IsNullOrEmpty(dirPath[index]))
                {
                    Directory.Delete(dirPath[index], true);
                    // Clearing the slot makes the next write create a fresh directory instead of
                    // reusing the deleted path.
                    dirPath[index] = string.Empty;
                }
            }
        }
        internal static void makeLogDirectory()
        {
            if (String.IsNullOrEmpty(dirPath[index]))
            {
                System.Globalization.DateTimeFormatInfo Dfinfo = new System.Globalization.DateTimeFormatInfo();
                //和暦⇒西暦対応
                Dfinfo.Calendar = new System.Globalization.GregorianCalendar();
                // The path is relative, so the directory is created under the process's current
                // working directory.
                dirPath[index] = String.Format("{0}_{1}", dirName, System.DateTime.Now.ToString("yyMMdd HHmmssfff", Dfinfo));
                Directory.CreateDirectory(dirPath[index]);
            }
        }

        //LOGTYPE表示
        internal enum DebugLogType
        {
            RequestResponse,
            TimeoutCount
        };

        private static Dictionary<DebugLogType, string> LOGTYPE = new Dictionary<DebugLogType, string>
            {
                {DebugLogType.RequestResponse, "ユニット要求／応答"},
                {DebugLogType.TimeoutCount,  "タイムアウトカウント"}
            };

        internal static void writeText(DebugLogType lt, string logstr)
        {
            lock (lockObj)
            {
                makeLogDirectory();

                // The log file sits inside the slot directory and is named after that directory
                // with .log appended. Append mode keeps lines from earlier calls.
                using (var sw = new StreamWriter(System.IO.Path.Combine(dirPath[index], dirPath[index] + ".log")
                , true
                , System.Text.Encoding.GetEncoding("utf-8")))
                {
                    string time = System.DateTime.Now.ToString("HH:mm:ss.fff");
                    sw.WriteLine(String.Format("{0} {1} {2}", time, LOGTYPE[lt], logstr));
                    sw.Close();
                }
            }
        }

        internal static void writeLogRequestResponse(MESIFUnitAccessHelper helper, string str)
        {
            if (MESIFUnitAccessHelper.FromTool2String.ContainsKey(helper.HeaderProcessMode.fromTool))
            {
                string logStr = String.Format("{0} {1}", MESIFUnitAccessHelper.FromTool2String[helper.HeaderProcessMode.fromTool], str);
                writeText(DebugLogType.RequestResponse, logStr);
            }
        }

        internal static void writeLogTimeoutCount(MESIFUnitAccessHelper helper, string str)
        {
            if (MESIFUnitAccessHelper.FromTool2String.ContainsKey(helper.HeaderProcessMode.fromTool))
            {
                // Unlike the request/response log, this line starts with helper.AccessType instead
                // of the FromTool2String label. The FromTool2String check still decides whether
                // anything is written.
                string logStr = String.Format("{0} {1}", helper.AccessType, str);
                writeText(DebugLogType.TimeoutCount, logStr);
            }
        }

        internal static void writeBin(string name, byte[] bytes)
        {
            lock (lockObj)
            {
                makeLogDirectory();
                // File names start with HHmmssfff. Two dumps with the same name in the same
                // millisecond share one path, and WriteAllBytes replaces the earlier one.
                string path = System.IO.Path.Combine(dirPath[index], System.DateTime.Now.ToString("HHmmssfff") + "_" + name);
                System.IO.File.WriteAllBytes(path, bytes);
            }
        }

        /// <summary>
        /// オリジナルユニットバイナリデータ格納(チャネル/パラメータ拡張用)
        /// </summary>
        /// <param name="preFix">プレフィックス</param>
        /// <param name="bytes">格納バイナリデータ</param>
        internal static void writeBinMUAccess(MESIFUnitAccessHelper helper, string preFix, byte[] bytes)
        {
            if (MESIFUnitAccessHelper.FromTool2String.ContainsKey(helper.HeaderProcessMode.fromTool))
            {
                string logStr = String.Format("{0}_{1}", MESIFUnitAccessHelper.FromTool2String[helper.HeaderProcessMode.fromTool], preFix);
                writeBin(logStr, bytes);
            }
        }

        //無限オンシュット要求リトライ
        internal static bool mugenOnshot = true;

    }//DataAccessLayerデバッグクラス

}
