/*
 * Helpers shared by the CSV import. They pick the file IDs and file names that belong to one
 * directory ID, map flag text to numbers, and pull a ushort out of mixed text.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Text.RegularExpressions;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImCommon
    {
        internal const string FLAG_DISABLE = "DISABLE";
        internal const string FLAG_ENABLE = "ENABLE";

        /// <summary>
        /// CSVで必要なファイルIDを取得
        /// </summary>
        /// <param name="did"></param>
        /// <returns></returns>
        internal static List<CSVExDefine.FID> GetExistsFID(CSVExDefine.DIRID did)
        {
            List<CSVExDefine.FID> list = new List<CSVExDefine.FID>();
            // The candidate IDs come from the format version manager's list. The result keeps that
            // list's order, filtered to the requested directory.
            List<CSVExDefine.FID> fids = CSVFormatVersionManager.Instance.GetFileIDList();
            foreach (CSVExDefine.FID fid in fids)
            {
                if (did == CSVExDefine.FID2DIRID[fid])
                {
                    list.Add(fid);
                }
            }
            return list;
        }

        /// <summary>
        /// CSVで必要なファイル名を取得
        /// </summary>
        /// <param name="did"></param>
        /// <returns></returns>
        internal static List<string> GetExistsCSVFileNames(CSVExDefine.DIRID did)
        {
            List<string> list = new List<string>();
            List<CSVExDefine.FID> fids = GetExistsFID(did);
            foreach (CSVExDefine.FID fid in fids)
            {
                // Names follow the order of the IDs from GetExistsFID.
                list.Add(CSVExDefine.FID2NAME[fid]);
            }
            return list;
        }

        /// <summary>
        /// An empty cell maps to 0, the same as DISABLE.
        /// </summary>
        internal static Dictionary<string, ushort> dicFlag = new Dictionary<string, ushort>()
        {
            { "", (ushort)0 },
            { FLAG_DISABLE, (ushort)0 },
            { FLAG_ENABLE, (ushort)1 }
        };

        /// <summary>
        /// 指定された文字列から数字以外を除いて数値に変換する
        /// </summary>
        /// <param name="target">変換対象文字列</param>
        /// <param name="result">変換時の数値</param>
        /// <returns>変換の成否</returns>
        internal static bool GetNumber(string target, out ushort result)
        {
            result = 0;
            Regex re = new Regex("[^0-9]", RegexOptions.IgnoreCase);
            // Every non-digit is removed before parsing. "No.12" gives 12 and "1.5" gives 15. A
            // minus sign is dropped, so "-5" gives 5. Text with no digits or a value above 65535
            // returns false.
            string buf = re.Replace(target, string.Empty);
            return ushort.TryParse(buf, out result);
        }

    }
}
