/*
 * Checks imported CSV files in two stages. PreCheck reads every file listed by CSVPathDataManager
 * and checks that all of its lines have the same number of items. Each file that passes is
 * registered with CSVDataTableManager. MainCheck then compares the column names of each registered
 * table with the expected list from CSVFormatVersionManager. A column that is missing, or that has
 * empty values, is recorded as an error; surplus columns that hold data are recorded as a warning.
 * Findings go to CSVImErrorManager keyed by file ID, column name and (job folder, action folder),
 * so MainCheck depends on the tables that PreCheck registered.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CheckPreItem derives from this class and reuses IsSystemColumn, CheckColumns and
    /// CheckColumnNumber.
    /// </summary>
    internal class CheckItem : CheckBase
    {
        /// <summary>
        /// 項目数のチェックを実施する。
        /// </summary>
        /// <returns></returns>
        internal override Result PreCheck()
        {
            // Returns false if any file fails the item-count check or the registration; the
            // per-line errors have already been recorded by that point.
            if (!CheckItemNumber())
            {
                // データ取得失敗
                return Result.FILE_ITEM_PRECHECK_FAILED;
            }

            return Result.OK;
        }

        /// <summary>
        /// カラムの段数・個数、カラム名の正当性チェックを実施
        ///  ⇒  コンポーネント情報のカラム名リストとCSVファイルのカラム名を比較する
        /// 不足しているカラム、値が空のカラムがあった場合はエラーを返す。
        /// 余分なカラムのみが存在する場合は警告を出力する。
        /// </summary>
        /// <returns></returns>
        internal override Result MainCheck()
        {
            // The two result dictionaries map each file ID to a list of entries. Each entry holds
            // a column name and the list of (job folder no, action folder no) pairs it applies to;
            // (0, 0) stands for the column as a whole.
            Result checkRes = Result.OK;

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

            List<Tuple<string, List<Tuple<UInt16, UInt16>>>> colJobActionList;

            List<Tuple<string, List<Tuple<UInt16, UInt16>>>> col;
            // csvColList is reused for every file ID and cleared at the end of each pass. After
            // the inner loop, it holds only the CSV columns that were not matched.
            foreach (KeyValuePair<CSVExDefine.FID, DataTable> fidData in CSVDataTableManager.Instance.GetCSVDataList())
            {
                // CSVのカラム
                
                foreach (DataColumn column in fidData.Value.Columns)
                {
                    // Columns such as "COL FILE LINE" are added by the import itself, so they are
                    // not compared against the expected list.
                    if (false == this.IsSystemColumn(column.ColumnName))
                    {
                        csvColList.Add(column.ColumnName);
                    }
                }
                // The expected column names for this file ID, in the order the checks and error
                // entries will follow.
                componentColList = CSVFormatVersionManager.Instance.GetColumnNameList(fidData.Key);

                colJobActionList = new List<Tuple<string, List<Tuple<UInt16, UInt16>>>>();
                foreach (string compColName in componentColList)
                {
                    // コンポーネントのカラムがCSVファイルのカラムにあるか調べる
                    if (csvColList.Contains(compColName))
                    {
                        // Each matched name is removed here, so whatever remains afterwards is a
                        // surplus column.
                        csvColList.Remove(compColName);

                        // 値が空になっている職種動作を取得する
                        List<Tuple<UInt16, UInt16>> emptyJobActionNo = this.GetJobActionNo(
                            fidData.Value,
                            r => r.Field<string>(compColName) == null);
                        // A column that is present still counts as missing for every row whose
                        // value is DBNull. Example: column "X" empty in rows of job 2, action 1
                        // gives ("X", [(2, 1)]).
                        if (0 < emptyJobActionNo.Count && false == noneColData.ContainsKey(fidData.Key))
                        {
                            colJobActionList.Add(new Tuple<string, List<Tuple<UInt16, UInt16>>>(
                                compColName,
                                emptyJobActionNo.ToList()));
                        }
                        continue;
                    }

                    // 不足しているカラムの場合
                    if (true == noneColData.ContainsKey(fidData.Key))
                    {
                        continue;
                    }

                    // A column absent from the file is not tied to any row, so it is recorded once
                    // with the pair (0, 0).
                    colJobActionList.Add(new Tuple<string, List<Tuple<UInt16, UInt16>>>(
                        compColName,
                        new List<Tuple<UInt16, UInt16>>
                        {
                            new Tuple<UInt16, UInt16>(0, 0)
                        }));
                }
                // A file ID is added only when it has at least one finding, so an empty dictionary
                // means every file passed.
                if (0 < colJobActionList.Count)
                {
                    noneColData.Add(fidData.Key, colJobActionList);
                }

                // SYYYと比較した時に余ったカラムを調べる
                if (0 < csvColList.Count)
                {
                    col = new List<Tuple<string, List<Tuple<UInt16, UInt16>>>>();
                    foreach (string column in csvColList)
                    {
                        // A surplus column produces a warning only for the rows where it has a
                        // value; a surplus column that is empty everywhere is ignored.
                        List<Tuple<UInt16, UInt16>> jobActionNo = this.GetJobActionNo(
                            fidData.Value,
                            r => r.Field<string>(column) != null);
                        if (0 < jobActionNo.Count)
                        {
                            col.Add(new Tuple<string, List<Tuple<UInt16, UInt16>>>(
                                column,
                                jobActionNo.ToList()));
                        }
                    }

                    if (0 < col.Count)
                    {
                        ignoredCols.Add(fidData.Key, col);
                    }
                }

                // 配列の削除、解放を行う
                csvColList.Clear();
            }


            // エラー出力
            checkRes = this.CheckColumns(noneColData, ignoredCols);

            return checkRes;
        }

        /// <summary>
        /// 対象ジョブ、動作のデータを全て取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        private List<Tuple<ushort, ushort>> GetJobActionNo(
            DataTable dt,
            Func<DataRow, bool> func)
        {
            // Reads the two folder-number columns of each matching row. Distinct compares the
            // tuples by value, so each (job, action) pair appears once, in the order first seen.
            List<Tuple<ushort, ushort>> jobActionNo = dt.AsEnumerable()
             .Where(func)
             .Select(s => new Tuple<ushort, ushort>(
                 s.Field<ushort>("COL JOB FOLDER NO"),
                 s.Field<ushort>("COL ACTION FOLDER NO")))
             .Distinct().ToList();

            return jobActionNo;
        }

        /// <summary>
        /// カラムの存在チェック
        /// 全てチェックを行いいろいろチェックをいっぺんに表示させます
        /// </summary>
        /// <param name="noneColData"></param>
        /// <param name="ignoredData"></param>
        protected Result CheckColumns(
            Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> noneColData, 
            Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> ignoredData)
        {
            Result checkRes = Result.OK;

            // Missing columns take precedence. When any exist, the result is FILE_ITEM_FAILED and
            // surplus columns are not reported at all. Surplus columns alone add a warning but
            // leave the result OK.
            if (0 < noneColData.Count)
            {
                this.AddError(CSVErrorDefine.IMCODE.ItemRowCheck_Insufficient, noneColData);
                checkRes = Result.FILE_ITEM_FAILED;
            }
            else if (0 < ignoredData.Count)
            {
                this.AddError(CSVErrorDefine.IMCODE.ItemRowCheck_Ignored, ignoredData);
            }

            return checkRes;
        }

        private void AddError(CSVErrorDefine.IMCODE errCode, Dictionary<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> data)
        {
            foreach (KeyValuePair<CSVExDefine.FID, List<Tuple<string, List<Tuple<UInt16, UInt16>>>>> errorInfo in data)
            {
                foreach (Tuple<string, List<Tuple<UInt16, UInt16>>> colInfo in errorInfo.Value)
                {
                    foreach (Tuple<UInt16, UInt16> jobActionInfo in colInfo.Item2)
                    {
                        // One entry is added for each combination of file ID, column and (job,
                        // action) pair.
                        CSVImErrorManager.Instance.AddErrorInfo(errCode, jobActionInfo.Item1, jobActionInfo.Item2, errorInfo.Key, colInfo.Item1);
                    }
                }
            }
        }

        /// <summary>
        /// カラムが特殊であるか。
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        protected bool IsSystemColumn(string columnName)
        {
            bool result = false;
            // The names are compared exactly, including case and spaces.
            switch (columnName)
            {
                case "COL FILE LINE":
                case "COL JOB FOLDER NO":
                case "COL ACTION FOLDER NO":
                case "COL CHECK RESULT":
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// CSVファイルからデータを取得して項目数をチェックする
        /// </summary>
        /// <returns></returns>
        internal bool CheckItemNumber()
        {
            bool result = true;
            bool checkNumber = true;
            bool checknum = true;
            Dictionary<int, List<string>> csvData;
            List<CSVPathDataInfo> pathList = CSVPathDataManager.Instance.GetCSVPathData();

            // A file that GetCSVFileData cannot read is skipped and does not make the result
            // false.
            foreach (CSVPathDataInfo pathInfo in pathList)
            {

                if (!CSVFileAccessor.GetCSVFileData(pathInfo.Path, out csvData))
                {
                    continue;
                }

                // 項目数のチェックをする。
                checkNumber = true;
                checkNumber = this.CheckColumnNumber(csvData, pathInfo);
                // Failures are combined with &=, so one bad file makes the whole check fail while
                // the loop still checks every file and records all of their errors.
                result &= checkNumber;

                if (checkNumber)
                {
                    // Only files whose lines all have the same item count are registered, so
                    // MainCheck sees only well-formed tables.
                    checknum = CSVDataTableManager.Instance.AddCSVData(pathInfo.Fid, csvData, pathInfo.JobNo, pathInfo.ActionNo);
                    result &= checknum;
                }
            }

            return result;
        }

        /// <summary>
        /// 渡されたディクショナリのカラム数のチェックを行う
        /// </summary>
        /// <param name="csvData"></param>
        /// <param name="pathData"></param>
        /// <returns></returns>
        internal bool CheckColumnNumber(Dictionary<int, List<string>> csvData, CSVPathDataInfo pathData)
        {
            // A file with no lines is recorded as empty and is not compared further.
            if (0 >= csvData.Count)
            {
                CSVImErrorManager.Instance.AddErrorInfo(
                    CSVErrorDefine.IMCODE.ItemRowCheck_FileEmpty,
                    pathData.JobNo,
                    pathData.ActionNo,
                    pathData.Fid);
                return false;
            }

            bool result = true;
            List<int> errorRowList = new List<int>();

            // 先頭行の項目数を基準とする
            int numOfColumn = csvData.First().Value.Count;
            // The first entry enumerated sets the expected count. Example: line counts 5, 5, 4, 6
            // report the keys of the lines with 4 and 6 items.
            foreach (KeyValuePair<int, List<string>> csvLineData in csvData)
            {
                // CSVファイルの項目数と一致するかのチェック
                if (numOfColumn != csvLineData.Value.Count)
                {
                    // 不一致の行番号を格納する
                    errorRowList.Add(csvLineData.Key);
                }
            }

            if (0 < errorRowList.Count)
            {
                // One error is recorded for each mismatched line, using that line's dictionary
                // key.
                foreach (int row in errorRowList)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.ItemRowCheck_NumberUnmatch,
                        pathData.JobNo,
                        pathData.ActionNo,
                        pathData.Fid,
                        row);
                }
                result = false;
            }
            return result;
        }
    }
}
