/*
 * Writes diagnosis results, which arrive in the DataSet passed as errorInfo, out as CSV text.
 * WriteToFile tries the history layout first, a title plus value rows appended in chunks to the
 * caller's file, and otherwise the detailed layout: one job result file plus one file per action
 * row, with UI_ACTION_TYPE choosing the DB, EX or operation tables. All text goes through
 * EscapeText and is written by WriteFile, which first probes the path with CheckFileAccess and
 * writes UTF-8 with a BOM. The read and check members of IDataAccessToFile return fixed results
 * without touching the file system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;

using GalleRex.MESInterfaceUnit.CommonLayer.CommonLib;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;


namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 回線診断結果出力用CSVデータアクセサ
    /// </summary>
    public class DiagnosisCSVDataAccessor : DataAccessor, IDataAccessToFile
    {
        #region 定数

        /// <summary>
        /// Codes matched against the UI_ACTION_TYPE cell in WriteToDetailedFile: 1 selects the DB
        /// tables, 2 the EX tables and 3 the OP tables; any other value writes no action file.
        /// </summary>
        public const ushort ACTIONTYPE_DBCOM    = 1;    // ACTTYPE_DBCOM相当の値
        public const ushort ACTIONTYPE_EXCOM    = 2;    // ACTTYPE_EXCOM相当の値
        public const ushort ACTIONTYPE_OPERATION= 3;    // ACTTYPE_OPERATION相当の値

        // 主なテーブル名
        public const string TABLE_HISTORY_TITLE     = "HISTORY_TITLE";
        /// <summary>
        /// Table names looked up in errorInfo; each writer checks that its whole group exists
        /// before writing anything, and returns Not_OK when one is missing.
        /// </summary>
        public const string TABLE_HISTORY_VALUE     = "HISTORY_VALUE";
        public const string TABLE_DETAILED_JOB_FIX_TITLE   = "DETAILED_JOB_FIX_TITLE";
        public const string TABLE_DETAILED_JOB_REP_TITLE   = "DETAILED_JOB_REP_TITLE";
        public const string TABLE_DETAILED_JOB_FIX_VALUE   = "DETAILED_JOB_FIX_VALUE";
        public const string TABLE_DETAILED_JOB_REP_VALUE   = "DETAILED_JOB_REP_VALUE";
        public const string TABLE_DETAILED_DB_FIX_TITLE    = "DETAILED_DB_FIX_TITLE";
        public const string TABLE_DETAILED_DB_REP_TITLE    = "DETAILED_DB_REP_TITLE";
        public const string TABLE_DETAILED_DB_FIX_VALUE    = "DETAILED_DB_FIX_VALUE";
        public const string TABLE_DETAILED_DB_REP_VALUE    = "DETAILED_DB_REP_VALUE";
        public const string TABLE_DETAILED_EX_FIX_TITLE    = "DETAILED_EX_FIX_TITLE";
        public const string TABLE_DETAILED_EX_REP_TITLE    = "DETAILED_EX_REP_TITLE";
        public const string TABLE_DETAILED_EX_FIX_VALUE    = "DETAILED_EX_FIX_VALUE";
        public const string TABLE_DETAILED_EX_REP_VALUE    = "DETAILED_EX_REP_VALUE";
        public const string TABLE_DETAILED_OP_FIX_TITLE    = "DETAILED_OP_FIX_TITLE";
        public const string TABLE_DETAILED_OP_REP_TITLE    = "DETAILED_OP_REP_TITLE";
        public const string TABLE_DETAILED_OP_FIX_VALUE    = "DETAILED_OP_FIX_VALUE";
        public const string TABLE_DETAILED_OP_REP_VALUE    = "DETAILED_OP_REP_VALUE";

        /// <summary>
        /// The job file name is fixed; the three action suffixes are prefixed with the action's
        /// order, zero-padded to two characters, e.g. order "3" gives "03_db_action_result.csv",
        /// while "123" is kept whole because PadLeft never truncates.
        /// </summary>
        public const string FILENAME_JOB_RESULT = "00_job_result.csv";     // ジョブ実行結果
        public const string FILENAME_DB_ACT_RESULT = "_db_action_result.csv";  // アクティブアクション実行結果
        public const string FILENAME_EX_ACT_RESULT = "_ex_action_result.csv";  // パッシブアクション実行結果
        public const string FILENAME_OP_ACT_RESULT = "_op_action_result.csv";  // 当局操作実行結果

        // 診断結果グリッド情報出力時にファイルを開閉する行数
        private const int EXPORT_FILE_OPEN_COUNT = 10000;

        #endregion


        #region IDataAccessToFile メンバ

        /// <summary>
        /// ファイルの存在をチェックするメソッド
        /// </summary>
        /// <param name="fileName">ファイル名を返す、返すファイル名は絶対パスではなく、ファイル名のみ返す</param>
        /// <param name="dirPath">ディレクトリ名が返される</param>
        /// <param name="errorInfo">ERR_INFOが返される</param>
        /// <returns>正常：OK、異常：NOT_OK</returns>
        public ushort CheckFileExist(string fileName, string dirPath, ref DataSet errorInfo)
        {
            // Records an error and returns Not_OK for every input; neither argument is examined.
            DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 813301961UL, new object[0]);
            return (ushort)GalleRex.MESInterfaceUnit.CommonLayer.CommonLib.ReturnValue.Not_OK;
        }

        /// <summary>
        /// ディレクトリが空か否か
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="errorInfo">ERR_INFOが返される</param>
        /// <returns>実行結果</returns>
        public ushort CheckDirEmpty(string dirPath, ref DataSet errorInfo)
        {
            // Returns Not_OK for every input without touching errorInfo.
            return (ushort)GalleRex.MESInterfaceUnit.CommonLayer.CommonLib.ReturnValue.Not_OK;
        }

        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        /// <param name="dataHelper">ファイルハンドル情報が指定される</param>
        /// <param name="errorInfo">ERR_INFOが返される</param>
        /// <returns>正命：OK、以上：NOT_OK</returns>
        public ushort ReadFromFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Returns OK without reading anything.
            return (ushort)GalleRex.MESInterfaceUnit.CommonLayer.CommonLib.ReturnValue.OK;
        }

        /// <summary>
        /// データ書き込み用のデータを作成する
        /// </summary>
        /// <param name="dataHelper">データハンドル情報が指定される</param>
        /// <param name="errorInfo">ERR_INFOが返される</param>
        /// <returns>正命：OK、以上：NOT_OK</returns>
        public ushort CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Returns OK without building any data.
            return (ushort)GalleRex.MESInterfaceUnit.CommonLayer.CommonLib.ReturnValue.OK;
        }


        /// <summary>
        /// ファイルへの書き込み
        /// </summary>
        /// <param name="dataHelper">ファイルハンドル情報が指定される</param>
        /// <param name="errorInfo">ERR_INFOが返される</param>
        /// <returns>正命：OK、以上：NOT_OK</returns>
        public ushort WriteToFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Because || short-circuits, the detailed layout is tried only when the history write
            // does not return OK, which includes a DataSet lacking either history table; a DataSet
            // whose history write succeeds gets no detailed files.
            ushort retval = (ushort)ReturnValue.Not_OK;

            // 交信履歴履歴情報ファイル出力
            // 出力できなかった場合は回線診断結果詳細情報ファイル出力
            if (WriteToHistoryFile(dataHelper, ref errorInfo) == (ushort)ReturnValue.OK ||
                WriteToDetailedFile(dataHelper, ref errorInfo) == (ushort)ReturnValue.OK)
            {
                retval = (ushort)ReturnValue.OK;
            }

            return retval;
        }

        /// <summary>
        /// 診断結果グリッド情報ファイルへの出力
        /// </summary>
        /// <param name="dataHelper">アプリとやり取りするデータです</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public ushort WriteToHistoryFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Stays Not_OK, and nothing is written, when either history table is absent.
            ushort ret = (ushort)ReturnValue.Not_OK;

            if (errorInfo.Tables.Contains(TABLE_HISTORY_TITLE) &&
                errorInfo.Tables.Contains(TABLE_HISTORY_VALUE))
            {
                // 診断結果グリッド情報タイトル部出力
                DataRow[] titleList = errorInfo.Tables[TABLE_HISTORY_TITLE].Select();
                StringBuilder stringBuilder = new StringBuilder();
                if (0 < titleList.Length)
                {
                    WriteToRepString(titleList, stringBuilder);

                    // The title is written with append false, so an existing file at this path is
                    // replaced.
                    ret = WriteFile(stringBuilder.ToString(), false, dataHelper.DirPath, dataHelper.FileName, ref errorInfo);
                }
                else
                {
                    // With no title rows nothing is written yet, so the body below is appended to
                    // whatever the file already holds.
                    ret = (ushort)ReturnValue.OK;
                }

                // 診断結果グリッド情報本体出力
                // 一定行数ごとに出力ファイルを開いて閉じる
                int rowCount = 0;
                stringBuilder = new StringBuilder();
                DataRow[] rowList = errorInfo.Tables[TABLE_HISTORY_VALUE].Select();
                foreach (DataRow row in rowList)
                {
                    WriteToRepString(new DataRow[] { row }, stringBuilder);
                    // Post-increment means the check sees the count before this row, so a chunk is
                    // appended once 10,001 rows are buffered: the 10,001st row sees 10000,
                    // triggers the write and resets the count to 0. Writing in chunks keeps the
                    // buffer from holding the whole table.
                    if (rowCount++ >= EXPORT_FILE_OPEN_COUNT)
                    {
                        ret |= WriteFile(stringBuilder.ToString(), true, dataHelper.DirPath, dataHelper.FileName, ref errorInfo);
                        // On this break rowCount has already been incremented to 10001, so the
                        // final write below is skipped.
                        if (ret != (ushort)ReturnValue.OK)
                        {
                            // 書き込みに失敗した場合はループを抜ける
                            break;
                        }
                        rowCount = 0;
                        stringBuilder = new StringBuilder();
                    }

                }

                // After a normal loop rowCount is at most 10000, so the rest is always appended,
                // even an empty string; with exactly 10,001 rows the loop has already flushed
                // everything. With zero value rows the call still runs and creates the file if it
                // is absent.
                if (rowCount <= EXPORT_FILE_OPEN_COUNT)
                {
                    ret |= WriteFile(stringBuilder.ToString(), true, dataHelper.DirPath, dataHelper.FileName, ref errorInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// 回線診断結果詳細情報ファイルへの出力
        /// </summary>
        /// <param name="dataHelper">アプリとやり取りするデータです</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        public ushort WriteToDetailedFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Stays Not_OK when any of the four job tables is absent.
            ushort ret = (ushort)ReturnValue.Not_OK;
            // 回線診断結果詳細情報ジョブ実行結果出力
            if (errorInfo.Tables.Contains(TABLE_DETAILED_JOB_FIX_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_JOB_REP_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_JOB_FIX_VALUE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_JOB_REP_VALUE))
            {
                StringBuilder stringBuilder = new StringBuilder();
                string delimiter = ",";
                StringBuilder targetStringBuilder = new StringBuilder();

                // WriteToFixString reads element [0] of both arrays, so each fix table needs at
                // least one row or an IndexOutOfRangeException follows.
                DataRow[] titleRowList = errorInfo.Tables[TABLE_DETAILED_JOB_FIX_TITLE].Select();
                DataRow[] valueRowList = errorInfo.Tables[TABLE_DETAILED_JOB_FIX_VALUE].Select();

                WriteToFixString(titleRowList, valueRowList, stringBuilder);

                // 空行をひとつ追加
                stringBuilder.Append("\r\n");

                DataRow[] repTitleRowList = errorInfo.Tables[TABLE_DETAILED_JOB_REP_TITLE].Select();
                // Rep title rows come first, one CSV line each, followed by one line per value row
                // below.
                WriteToRepString(repTitleRowList, stringBuilder);

                DataTable repValueTable = errorInfo.Tables[TABLE_DETAILED_JOB_REP_VALUE];
                foreach (DataRow row in repValueTable.Rows)
                {
                    // UI_ACTION_TYPE and ACT_ID are left out; a delimiter follows each kept column
                    // except the table's last column, which ends the line with CRLF instead.
                    for (ushort columnIndex = 0; columnIndex < repValueTable.Columns.Count; columnIndex++)
                    {
                        DataColumn column = repValueTable.Columns[columnIndex];
                        if (false == IsEscapeColumn(column.ColumnName))
                        {
                            targetStringBuilder.Clear();
                            targetStringBuilder.Append(row[column].ToString());
                            // エスケープ
                            EscapeText(targetStringBuilder, delimiter);
                            stringBuilder.Append(targetStringBuilder.ToString());

                            if (columnIndex != repValueTable.Columns.Count - 1)
                            {
                                stringBuilder.Append(delimiter);
                            }
                            else
                            {
                                stringBuilder.Append("\r\n");
                            }
                        }
                    }

                    // テンプレート実行部の書き出し
                    if (DBNull.Value != row["UI_ACTION_TYPE"])
                    {
                        // Reached only when UI_ACTION_TYPE is non-null, so untyped rows produce no
                        // action file; Field<ushort> requires the column to hold ushort values,
                        // and ACT_ID and ODR are read as strings.
                        switch (row.Field<ushort>("UI_ACTION_TYPE"))
                        {
                            case ACTIONTYPE_DBCOM:
                                // アクションタイプが当局に対する通信(DBCOM)
                                ret = WriteToDetailedDBComunicate(dataHelper, row.Field<string>("ACT_ID"), row.Field<string>("ODR"), ref errorInfo);
                                break;
                            case ACTIONTYPE_EXCOM:
                                // アクションタイプが他局に対する通信(EXCOM)
                                ret = WriteToDetailedEXComunicate(dataHelper, row.Field<string>("ACT_ID"), row.Field<string>("ODR"), ref errorInfo);
                                break;
                            case ACTIONTYPE_OPERATION:
                                // アクションタイプがオペレーション
                                ret = WriteToDetailedOperation(dataHelper, row.Field<string>("ACT_ID"), row.Field<string>("ODR"), ref errorInfo);
                                break;
                            default:
                                ret = (ushort)ReturnValue.OK;
                                break;
                        }
                        // A failed action write returns at once, so the job result file is not
                        // written and later rows are not processed.
                        if (ret != (ushort)ReturnValue.OK)
                        {
                            return ret;
                        }
                    }
                }

                // The job file is written only after every action file, with append false,
                // replacing any earlier content.
                ret = WriteFile(stringBuilder.ToString(), false, dataHelper.DirPath, FILENAME_JOB_RESULT, ref errorInfo);
            }

            return ret;
        }

        /// <summary>
        /// 回線診断結果詳細情報出力(アクションタイプ:DBCom)
        /// </summary>
        /// <param name="dataHelper"></param>
        /// <param name="actionID"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public ushort WriteToDetailedDBComunicate(DataHelper dataHelper, string actionID, string order, ref DataSet errorInfo)
        {
            ushort ret = (ushort)ReturnValue.Not_OK;

            if (errorInfo.Tables.Contains(TABLE_DETAILED_DB_FIX_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_DB_REP_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_DB_FIX_VALUE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_DB_REP_VALUE))
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The order matters: WriteToDetailedAction takes index 0 as fix title, 1 as fix
                // value, 2 as rep title and 3 as rep value.
                string[] tableNameList = new string[]{TABLE_DETAILED_DB_FIX_TITLE,
                                                      TABLE_DETAILED_DB_FIX_VALUE,
                                                      TABLE_DETAILED_DB_REP_TITLE,
                                                      TABLE_DETAILED_DB_REP_VALUE};

                WriteToDetailedAction(tableNameList, stringBuilder, actionID, ref errorInfo);

                string filename = string.Format("{0}{1}", order.PadLeft(2, '0'), FILENAME_DB_ACT_RESULT);
                // With append false, two rows of the same type and order write the same file name,
                // and the later one replaces the earlier.
                ret = WriteFile(stringBuilder.ToString(), false, dataHelper.DirPath, filename, ref errorInfo);
            }

            return ret;
        }

        /// <summary>
        /// 回線診断結果詳細情報出力(アクションタイプ:ExCom)
        /// </summary>
        /// <param name="dataHelper"></param>
        /// <param name="actionID"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public ushort WriteToDetailedEXComunicate(DataHelper dataHelper, string actionID, string order, ref DataSet errorInfo)
        {
            ushort ret = (ushort)ReturnValue.Not_OK;

            if (errorInfo.Tables.Contains(TABLE_DETAILED_EX_FIX_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_EX_REP_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_EX_FIX_VALUE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_EX_REP_VALUE))
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Same four-table layout as the DB case, using the EX tables.
                string[] tableNameList = new string[]{TABLE_DETAILED_EX_FIX_TITLE,
                                                      TABLE_DETAILED_EX_FIX_VALUE,
                                                      TABLE_DETAILED_EX_REP_TITLE,
                                                      TABLE_DETAILED_EX_REP_VALUE};

                WriteToDetailedAction(tableNameList, stringBuilder, actionID, ref errorInfo);

                string filename = string.Format("{0}{1}", order.PadLeft(2, '0'), FILENAME_EX_ACT_RESULT);
                ret = WriteFile(stringBuilder.ToString(), false, dataHelper.DirPath, filename, ref errorInfo);
            }

            return ret;
        }

        /// <summary>
        /// 回線診断結果詳細情報出力(アクションタイプ:Operation)
        /// </summary>
        /// <param name="dataHelper"></param>
        /// <param name="actionID"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public ushort WriteToDetailedOperation(DataHelper dataHelper, string actionID, string order, ref DataSet errorInfo)
        {
            ushort ret = (ushort)ReturnValue.Not_OK;

            if (errorInfo.Tables.Contains(TABLE_DETAILED_OP_FIX_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_OP_REP_TITLE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_OP_FIX_VALUE) &&
                errorInfo.Tables.Contains(TABLE_DETAILED_OP_REP_VALUE))
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Same four-table layout, using the OP tables; the file name below uses the
                // operation suffix.
                string[] tableNameList = new string[]{TABLE_DETAILED_OP_FIX_TITLE,
                                                      TABLE_DETAILED_OP_FIX_VALUE,
                                                      TABLE_DETAILED_OP_REP_TITLE,
                                                      TABLE_DETAILED_OP_REP_VALUE};

                WriteToDetailedAction(tableNameList, stringBuilder, actionID, ref errorInfo);

                string filename = string.Format("{0}{1}", order.PadLeft(2, '0'), FILENAME_OP_ACT_RESULT);
                ret = WriteFile(stringBuilder.ToString(), false, dataHelper.DirPath, filename, ref errorInfo);
            }

            return ret;

        }

        #endregion

        #region プライベートメソッド

        private bool IsEscapeColumn(string columnName)
        {
            // Columns named here are dropped from every CSV line; the match is exact and
            // case-sensitive, and the list is rebuilt on each call.
            List<string> escapeColumnList = new List<string>()
            {
                "UI_ACTION_TYPE",
                "ACT_ID"
            };

            return escapeColumnList.Contains(columnName);
        }

        /// <summary>
        /// 回線診断結果詳細情報ファイルTITLE部出力
        /// </summary>
        /// <param name="title"></param>
        /// <param name="value"></param>
        /// <param name="str"></param>
        private void WriteToFixString(DataRow[] title, DataRow[] value, StringBuilder str)
        {
            // Transposes the single title row and the single value row into one "title,value" line
            // per kept column; e.g. columns A and B give "titleA,valueA" and "titleB,valueB" on
            // two CRLF-ended lines.
            string delimiter = ",";
            StringBuilder targetStringBuilder = new StringBuilder();

            foreach (DataColumn column in title[0].Table.Columns)
            {
                if (false == IsEscapeColumn(column.ColumnName))
                {
                    targetStringBuilder.Clear();
                    targetStringBuilder.Append(title[0][column.ColumnName].ToString());
                    // エスケープ
                    EscapeText(targetStringBuilder, delimiter);
                    str.Append(targetStringBuilder.ToString());

                    str.Append(delimiter);

                    targetStringBuilder.Clear();
                    // The value row is indexed by the title table's column names, so its table
                    // must have the same names or the indexer throws.
                    targetStringBuilder.Append(value[0][column.ColumnName].ToString());
                    // エスケープ
                    EscapeText(targetStringBuilder, delimiter);
                    str.Append(targetStringBuilder.ToString());

                    str.Append("\r\n");
                }
            }
        }

        /// <summary>
        /// 回線診断結果詳細情報ファイル実行部出力
        /// </summary>
        /// <param name="actionTableName"></param>
        /// 0番目:TITLE部タイトルのテーブル名
        /// 1番目:TITLE部値のテーブル名
        /// 2番目:繰り返し部タイトルのテーブル名
        /// 3番目:繰り返し部値のテーブル名
        /// <param name="str"></param>
        /// <param name="actionID"></param>
        private void WriteToDetailedAction(string[] actionTableName, StringBuilder str, string actionID, ref DataSet errorInfo)
        {
            string fixTitle = actionTableName[0];
            string fixValue = actionTableName[1];
            string repTitle = actionTableName[2];
            string repValue = actionTableName[3];

            // 抽出条件に埋め込むため、引用符をエスケープ
            string filterActionID = (actionID ?? string.Empty).Replace("'", "''");

            DataRow[] fixTitleRowList = errorInfo.Tables[fixTitle].Select();
            // Only fix value rows whose ACT_ID equals the quote-escaped ID are used, e.g. a'b is
            // matched as 'a''b' and a null ID as ''; if none match, WriteToFixString's value[0]
            // throws.
            DataRow[] fixValueRowList = errorInfo.Tables[fixValue].Select(string.Format("ACT_ID = '{0}'", filterActionID));

            WriteToFixString(fixTitleRowList, fixValueRowList, str);

            // 空行をひとつ追加
            str.Append("\r\n");

            DataRow[] repTitleRowList = errorInfo.Tables[repTitle].Select();

            WriteToRepString(repTitleRowList, str);

            // Repeated value rows are filtered by the same ACT_ID; with no match only the rep
            // title lines are written.
            DataRow[] repValueRowList = errorInfo.Tables[repValue].Select(string.Format("ACT_ID = '{0}'", filterActionID));
            WriteToRepString(repValueRowList, str);

        }

        /// <summary>
        /// 回線診断結果詳細情報ファイルの繰り返し部分
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="str"></param>
        private void WriteToRepString(DataRow[] rowList, StringBuilder str)
        {
            string delimiter = ",";
            StringBuilder targetStringBuilder = new StringBuilder();

            // An empty array writes nothing, because rowList[0] is read only inside the loop; the
            // column count of the first row's table is used for every row.
            for (ushort rowIndex = 0; rowIndex < rowList.Length; rowIndex++)
            {
                Int32 count = rowList[0].Table.Columns.Count;
                for (ushort columnIndex = 0; columnIndex < count; columnIndex++)
                {
                    DataColumn column = rowList[rowIndex].Table.Columns[columnIndex];
                    if (false == IsEscapeColumn(column.ColumnName))
                    {
                        targetStringBuilder.Clear();
                        targetStringBuilder.Append(rowList[rowIndex][column].ToString());
                        // エスケープ
                        EscapeText(targetStringBuilder, delimiter);
                        str.Append(targetStringBuilder.ToString());

                        // As in WriteToDetailedFile, only the table's last column ends the line;
                        // every other kept column is followed by the delimiter.
                        if (columnIndex != count - 1)
                        {
                            str.Append(delimiter);
                        }
                        else
                        {
                            str.Append("\r\n");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 文字を置き換え
        /// </summary>
        /// <param name="value"></param>
        /// <param name="delimiter"></param>
        private void EscapeText(StringBuilder value, string delimiter)
        {
            // Quotes are doubled first, then the field is wrapped in quotes when it holds the
            // delimiter, a quote or CRLF; e.g. a,b becomes "a,b", say "hi" becomes "say ""hi""",
            // and abc stays as it is. A lone CR or LF does not cause wrapping.
            value.Replace("\"", "\"\"");
            if (value.ToString().IndexOf(delimiter) >= 0 ||
                value.ToString().IndexOf('\"') >= 0 ||
                value.ToString().IndexOf("\r\n") >= 0)
            {
                value.Insert(0, '\"');
                value.Append('\"');
            }
        }

        /// <summary>
        /// アクセスチェック
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="fileName"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        private ushort CheckFileAccess(string dirPath, string fileName, ref DataSet errorInfo)
        {
            // Probes the target by opening it for append and closing it at once: a missing file is
            // created and an existing one keeps its content. Each failure records an error in
            // errorInfo and returns Not_OK.
            ushort retval = (ushort)ReturnValue.OK;
            try
            {
                string filePath = Path.Combine(dirPath, fileName);
                FileInfo info = new FileInfo(filePath);

                // WriteAllを付けると既存のファイルが消されてしまうのでappendを取得し、
                // Streamのライターを取得する
                UTF8Encoding enc = new UTF8Encoding(true);
                using (StreamWriter sw = new StreamWriter(filePath, true, enc))
                {
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // DirectoryNotFoundException derives from IOException, so it has to be caught
                // before the IOException clause; the first three clauses record the same error.
                DataAccessError.CreateErrorInfo(ref errorInfo, 17185UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;
            }
            catch (System.UnauthorizedAccessException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 17185UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;
            }
            catch (System.IO.IOException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 17185UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;

            }
            catch
            {
                // Any other exception records a different error code from the three clauses above.
                DataAccessError.CreateErrorInfo(ref errorInfo, 17199UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;
            }
            return retval;
        }
        /// <summary>
        /// 回線診断結果詳細情報ファイルに書き込み
        /// </summary>
        /// <param name="outputText"></param>
        /// <param name="append"></param>
        /// <param name="dirPath"></param>
        /// <param name="fileName"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        private ushort WriteFile(string outputText, bool append, string dirPath, string fileName, ref DataSet errorInfo)
        {
            ushort retval = (ushort)ReturnValue.Not_OK;
            // A failed probe returns Not_OK, leaving the error that CheckFileAccess recorded in
            // errorInfo.
            if (CheckFileAccess(dirPath, fileName, ref errorInfo) != (ushort)ReturnValue.OK)
            {
                return retval;
            }

            string filePath = Path.Combine(dirPath, fileName);
            // UTF8Encoding(true) emits a BOM, but StreamWriter writes it only at position 0, so
            // appending to a non-empty file adds no second BOM.
            UTF8Encoding enc = new UTF8Encoding(true);
            try
            {
                //CSVはBOM付きUTF-8、改行コードCRLFとして出力する
                using (StreamWriter sw = new StreamWriter(filePath, append, enc))
                {
                    sw.Write(outputText);
                }
            }
            catch (System.IO.IOException)
            {
                // An IOException during the write records its own error code; any other exception
                // records the same code as the probe's catch-all clause.
                DataAccessError.CreateErrorInfo(ref errorInfo, 17198UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;

            }
            catch
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 17199UL, 813302361UL, new object[] {
                        null,
                        null,
                        string.Empty // ファイルパス （念のためブランクe）
                });
                return (ushort)ReturnValue.Not_OK;
            }
            retval = (ushort)ReturnValue.OK;

            return retval;
        }


        #endregion
    }
}
