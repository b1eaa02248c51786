/*
 * Holds the parsed contents of imported CSV files in one process-wide instance, keyed by file
 * identifier. Each file becomes a DataTable whose string columns come from its header row,
 * followed by appended columns for file line and check result and, for ROOT, JOB and ACTION
 * hierarchies, job and action folder numbers. AddCSVData validates the header through
 * SetDataTableColumns, fills rows through AddDataTable and SetDataRowValue, stores the table, and
 * records the job/action pair in a sorted per-job list of action numbers. Looking up a missing
 * identifier returns an unstored table with only the appended columns, so readers see zero rows
 * rather than null. Bad header names are passed to CSVImErrorManager and make the add return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVファイルから読み込んだデータを保持するクラス
    /// </summary>
    internal sealed class CSVDataTableManager
    {
        /// <summary>
        /// Holds the csvData dictionary key of each line as an int and is part of every table's
        /// primary key; like the other three names below, it is appended by SetDataTableColumns and
        /// rejected when it appears in a CSV header.
        /// </summary>
        internal const string COLUMN_FILE_LINE = "COL FILE LINE";

        internal const string COLUMN_JOB_NO   = "COL JOB FOLDER NO";

        internal const string COLUMN_ACTION_NO = "COL ACTION FOLDER NO";

        /// <summary>
        /// Starts false for every row in SetDataRowValue and is changed only through
        /// SetCheckResult.
        /// </summary>
        internal const string COLUMN_CHECK_RESULT = "COL CHECK RESULT";

        /// <summary>
        /// 予約語リスト
        /// </summary>
        static readonly List<string> m_reservedColName = new List<String>{ COLUMN_FILE_LINE, COLUMN_JOB_NO, COLUMN_ACTION_NO, COLUMN_CHECK_RESULT };

        /// <summary>
        /// CSV読み込みデータ
        /// </summary>
        private Dictionary<CSVExDefine.FID, DataTable> m_csvData;

        /// <summary>
        /// アクション番号データ
        /// </summary>
        /// <remarks>key:JOB番号, value:アクション番号リスト</remarks>
        private Dictionary<UInt16, List<UInt16>> m_actionNoData = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CSVDataTableManager()
        {
            // Both dictionaries are created only here; the Remove methods empty them but never
            // replace them, so references handed out by GetCSVDataList() and GetActionNoData()
            // keep reflecting the current state.
            m_csvData = new Dictionary<CSVExDefine.FID, DataTable>();
            m_actionNoData = new Dictionary<UInt16, List<UInt16>>();
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static CSVDataTableManager m_CSVDataTableManager = null;

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private static object m_lockObj = new object();

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        internal static CSVDataTableManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating an instance.
                if (m_CSVDataTableManager == null)
                {
                    lock (m_lockObj)
                    {
                        if (m_CSVDataTableManager == null)
                        {
                            m_CSVDataTableManager = new CSVDataTableManager();
                        }
                    }
                }
                return m_CSVDataTableManager;
            }
        }

        #region 参照系メソッド
        /// <summary>
        /// CSVDataを取得する
        /// </summary>
        /// <returns>参照可能なCSVData</returns>
        internal Dictionary<CSVExDefine.FID, DataTable> GetCSVDataList()
        {
            // Returns the live dictionary itself, so a caller that adds or removes entries changes
            // the manager's state.
            return m_csvData;
        }

        /// <summary>
        /// CSVDataを取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="data">指定されたCSVData、指定されたキーが存在しない場合は項目名のみのCSVData</param>
        /// <returns>指定されたキーが存在する場合はTRUE,存在しない場合はFALSE</returns>
        internal bool GetCSVDataList(CSVExDefine.FID fid, out DataTable data)
        {
            // When fid is not stored, data is a fresh, unstored table with only the appended
            // columns and no rows, and the result is false.
            return CheckCSVDataListContains(fid, out data);
        }

        /// <summary>
        /// CSVDataを取得する
        /// </summary>
        /// <param name="fidList">FIDリスト</param>
        /// <param name="data">指定されたCSVData</param>
        /// <returns>指定されたキーが存在する場合は要素が1つ以上含まれる、指定されたキーが存在しない場合は要素が0</returns>
        internal bool GetCSVDataList(List<CSVExDefine.FID> fidList, out List<DataTable> data)
        {
            data = new List<DataTable>();

            DataTable dt;
            // Only identifiers with a stored table contribute; the empty tables built for missing
            // ones are dropped. An empty fidList gives an empty list and false.
            foreach (CSVExDefine.FID fid in fidList)
            {
                if (GetCSVDataList(fid, out dt))
                {
                    data.Add(dt);
                }
            }
            return data.Count > 0;
        }

        /// <summary>
        /// CSVDataを取得する
        /// </summary>
        /// <param name="did">階層ごとのFID取得するためのDID</param>
        /// <param name="data">指定されたCSVData</param>
        /// <returns>指定されたキーが存在する場合は要素が1つ以上含まれる、指定されたキーが存在しない場合は要素が0</returns>
        internal bool GetCSVDataList(CSVExDefine.DIRID did, out List<DataTable> data)
        {
            // CSVImCommon.GetExistsFID supplies the identifiers for the hierarchy; the result is
            // true when at least one of them has a stored table.
            List<CSVExDefine.FID> fidList = CSVImCommon.GetExistsFID(did);
            return GetCSVDataList(fidList, out data);
        }

        /// <summary>
        /// 新しいCSVデータテーブルを取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="csvData">CSVデータ</param>
        /// <param name="dt">CSVデータテーブル</param>
        /// <returns>設定ファイルの項目名が正しい場合はTRUE、それ以外はFALSE</returns>
        internal bool GetNewCSVDataTable(CSVExDefine.FID fid, Dictionary<int, List<string>> csvData, UInt16 jobNo, UInt16 actionNo, out DataTable dt)
        {
            // Builds a table from csvData without storing it or touching the action number data.
            // csvData must hold at least one entry, because First() throws on an empty dictionary,
            // and that entry is taken as the header. Rows are added only when the header passes
            // validation; otherwise dt holds just the accepted header columns and the appended
            // ones.
            bool result = SetDataTableColumns(fid, csvData.First().Value, out dt, jobNo, actionNo);
            if (result)
            {
                AddDataTable(fid, csvData, ref dt, jobNo, actionNo);
            }
            return result;
        }


        /// <summary>
        /// アクション番号情報取得する(key:JOB番号, value:リスト(アクション番号リスト))
        /// </summary>
        /// <returns>アクション番号情報</returns>
        internal Dictionary<UInt16, List<UInt16>> GetActionNoData()
        {
            // Returns the live dictionary, not a copy.
            return m_actionNoData;
        }

        /// <summary>
        /// JOB番号に対するアクション番号のリストを取得する
        /// </summary>
        /// <param name="jobNo">JOB番号</param>
        /// <param name="data">アクション番号リスト</param>
        /// <returns></returns>
        internal bool GetActionNoData(UInt16 jobNo, out List<UInt16> data)
        {
            // When jobNo has no entry, TryGetValue leaves data null and the result is false.
            return CheckActionNoDataContains(jobNo, out data);
        }
        #endregion

        #region 削除系メソッド
        /// <summary>
        /// CSVDataを削除する
        /// </summary>
        /// <param name="fid">FID</param>
        internal void RemoveCSVData(CSVExDefine.FID fid)
        {
            if (CheckCSVDataListContains(fid))
            {
                // The table is disposed and its key removed; an identifier that is not stored is
                // ignored.
                m_csvData[fid].Dispose();
                m_csvData[fid] = null;
                m_csvData.Remove(fid);
            }
        }

        /// <summary>
        /// CSVDataをすべて削除する
        /// </summary>
        internal void RemoveCSVData()
        {
            List<CSVExDefine.FID> list = new List<CSVExDefine.FID>();

            //Dictionaryに亡命してから削除
            foreach (KeyValuePair<CSVExDefine.FID, DataTable> kv in m_csvData)
            {
                list.Add(kv.Key);
            }

            foreach (CSVExDefine.FID fid in list)
            {
                m_csvData[fid].Dispose();
                m_csvData[fid] = null;
            }

            m_csvData.Clear();
        }

        /// <summary>
        /// アクション番号データを削除する
        /// </summary>
        /// <param name="jobNo">JOB番号</param>
        internal void RemoveActionNoData(UInt16 jobNo)
        {
            // Dictionary.Remove ignores a key that is not present, so an unknown job number does
            // nothing.
            m_actionNoData.Remove(jobNo);
        }

        /// <summary>
        /// アクション番号データをすべて削除する
        /// </summary>
        internal void RemoveActionNoData()
        {
            m_actionNoData.Clear();
        }
        #endregion

        #region 追加系メソッド
        /// <summary>
        /// 読み込んだデータのチェック結果を設定する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="dr">データ行</param>
        /// <param name="check">チェック結果</param>
        internal void SetCheckResult(CSVExDefine.FID fid, DataRow dr, bool check)
        {
            // Nothing happens when no table is stored for fid.
            if (!CheckCSVDataListContains(fid))
            {
                return;
            }
            
            // Key values are read from dr as strings and matched against the stored table's
            // primary key, so dr only needs the same key columns. A row with no match leaves the
            // table unchanged.
            string[] values = GetPrimaryValues(fid, dr);
            DataRow findDr = m_csvData[fid].Rows.Find(values);
            if (findDr != null)
            {
                findDr.BeginEdit();
                findDr.SetField<bool>(CSVDataTableManager.COLUMN_CHECK_RESULT, check);
                findDr.EndEdit();
            }
        }

        /// <summary>
        /// Reads the key columns of dr in the order GetPrimaryKey(fid) lists them. This is the same
        /// order as the DataColumn array set as PrimaryKey, which Rows.Find requires.
        /// </summary>
        private string[] GetPrimaryValues(CSVExDefine.FID fid, DataRow dr)
        {
            List<string> list = new List<string>();
            string[] primaryKeys = GetPrimaryKey(fid);
            foreach (string key in primaryKeys)
            {
                list.Add(dr[key].ToString());
            }
            return list.ToArray();
        }

        /// <summary>
        /// CSVデータを設定する
        /// </summary>
        /// <remarks>同値データは前データで上書きする</remarks>
        /// <param name="fid">FID</param>
        /// <param name="csvData">CSVデータ</param>
        /// <param name="jobNo">JOB階層の場合のみ設定するJOB番号</param>
        /// <param name="actionNo">アクション階層の場合のみに設定するアクション番号</param>
        /// <returns>設定ファイルの項目名が正しい場合はTRUE、それ以外はFALSE</returns>
        internal bool AddCSVData(CSVExDefine.FID fid, Dictionary<int, List<string>> csvData, UInt16 jobNo, UInt16 actionNo)
        {
            bool result = true;
            // A null or empty csvData is rejected before anything is created, stored or reported.
            if (csvData == null || 0 >= csvData.Count)
            {
                return false;
            }

            DataTable dt;
            // When a table is already stored for fid, GetDataTable reuses it without validating
            // the header again, and the new rows join the earlier ones. Otherwise a new table is
            // built from the first entry's header.
            result = GetDataTable(fid, csvData, out dt, jobNo, actionNo);
            if (result)
            {
                AddDataTable(fid, csvData, ref  dt, jobNo, actionNo);

                // The entry for fid is replaced by dt, which already contains the earlier rows
                // when the stored table was reused.
                RemoveCSVData(fid);
                m_csvData.Add(fid, dt);
                dt.Dispose();
                dt = null;

                // Recorded only when both numbers are nonzero; see AddActionNoData.
                AddActionNoData(jobNo, actionNo);
            }

            return result;
        }


        /// <summary>
        /// アクション番号情報に追加する
        /// </summary>
        /// <param name="jobNo">JOB番号</param>
        /// <param name="actionNo">アクション番号</param>
        private void AddActionNoData(UInt16 jobNo, UInt16 actionNo)
        {
            // A zero job number or a zero action number records nothing.
            if ((jobNo == 0)
             || (actionNo == 0))
            {
                return;
            }

            //JOB番号が存在しない場合は、新しく作成する
            List<UInt16> actionList;
            // The list found here is the stored instance, so the Add below changes the stored
            // entry until it is replaced further down.
            if (!CheckActionNoDataContains(jobNo, out actionList))
            {
                actionList = new List<UInt16>();
            }
            actionList.Add(actionNo);

            //アクション番号の情報を整理
            actionList = actionList.Distinct().ToList();
            // Example: with {5: [1, 3]} stored, AddActionNoData(5, 2) gives [1, 2, 3], while
            // adding 3 again leaves [1, 3] after Distinct.
            actionList.Sort();

            //アクション番号情報の更新
            RemoveActionNoData(jobNo);
            m_actionNoData.Add(jobNo, actionList);
        }

        /// <summary>
        /// CSVデータテーブルを取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="csvData">CSVデータ</param>
        /// <param name="dt">データテーブル</param>
        /// <param name="jobNo">JOB階層の場合のみ設定するJOB番号</param>
        /// <param name="actionNo">アクション階層の場合のみに設定するアクション番号</param>
        /// <returns>設定ファイルの項目名が正しい場合はTRUE、それ以外はFALSE</returns>
        private bool GetDataTable(CSVExDefine.FID fid, Dictionary<int, List<string>> csvData, out DataTable dt, UInt16 jobNo = 0, UInt16 actionNo = 0)
        {
            bool result = true;
            // A stored table is returned as is with result true, and its header is not checked
            // again.
            if ( !CheckCSVDataListContains(fid, out dt))
            {
                result = SetDataTableColumns(fid, csvData.First().Value, out dt, jobNo, actionNo);
            }

            return result;
        }

        /// <summary>
        /// CSVデータのカラム名にFIDから取得できる項目名を設定する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="columnList">指定する項目名のリスト</param>
        /// <param name="jobNo">JOB階層の場合のみ設定するJOB番号</param>
        /// <param name="actionNo">アクション階層の場合のみに設定するアクション番号</param>
        /// <returns>項目名が正しい場合はTRUE、それ以外はFALSE</returns>
        private bool SetDataTableColumns(CSVExDefine.FID fid, List<string> columnList, out DataTable dt, UInt16 jobNo = 0, UInt16 actionNo = 0)
        {
            bool result = true;
            // The table is named from FID2NAME for this identifier.
            dt = new DataTable(CSVExDefine.FID2NAME[fid]);

            // Every header name is checked, so each bad name is reported and not only the first. A
            // rejected name gets no column here, which leaves it to the column handling in
            // SetDataRowValue.
            foreach (string columnName in columnList)
            {
                //予約語かどうか調べる
                if (m_reservedColName.Contains(columnName))
                {
                    //エラー情報を追加、エラー対象行がファイル属性行のため設定ファイル行を設定する
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.ItemRowCheck_ReservedName, jobNo, actionNo, fid, columnName);
                    result = false;
                    continue;
                }

                //項目名がスペースかどうか調べる
                if (string.Empty == columnName)
                {
                    //エラー情報を追加、エラー対象行がファイル属性行のため設定ファイル行を設定する
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.ItemRowCheck_ItemNameEmpty, jobNo, actionNo, fid, columnName);
                    result = false;
                    continue;
                }

                //項目名が重複していると列設定で致命的なエラーが発生するのでここで調べる
                if ( dt.Columns.Contains(columnName))
                {
                    //エラー情報を追加、エラー対象行がファイル属性行のため設定ファイル行を設定する
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.ItemRowCheck_Duplicated, jobNo, actionNo, fid, columnName);
                    result = false;
                    continue;
                }

                //カラムを設定
                dt.Columns.Add(columnName, typeof(string));
            }

            //ファイル行を設定
            dt.Columns.Add(COLUMN_FILE_LINE, typeof(int));

            //チェック結果を設定
            dt.Columns.Add(COLUMN_CHECK_RESULT, typeof(bool));

            //階層項目を設定
            AddNumberColumns(fid, ref dt);

            //プライマリーキーを設定
            SetPrimaryKey(fid, ref dt);

            return result;
        }

        /// <summary>
        /// 階層ごとの項目を追加する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="dt">CSVデータ</param>
        private void AddNumberColumns(CSVExDefine.FID fid, ref DataTable dt)
        {
            // This switch must list the same hierarchies as GetPrimaryKey and SetDataRowValue,
            // since both expect the number columns to exist exactly for ROOT, JOB and ACTION.
            switch (GetDirID(fid))
            {
                case CSVExDefine.DIRID.ROOT:
                case CSVExDefine.DIRID.JOB:
                case CSVExDefine.DIRID.ACTION:
                    dt.Columns.Add(COLUMN_JOB_NO, typeof(UInt16));
                    dt.Columns.Add(COLUMN_ACTION_NO, typeof(UInt16));
                    break;
                default:
                    //なにもしない
                    break;
            }
        }

        /// <summary>
        /// データテーブルにカラムを追加する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="columnName">追加項目</param>
        private void AddColumn(CSVExDefine.FID fid, string columnName)
        {
            DataTable dt;
            // Adds the column only to the table stored for fid. When none is stored,
            // GetCSVDataList returns false and the unstored table it built is discarded.
            if (GetCSVDataList(fid, out dt))
            {
                dt.Columns.Add(columnName, typeof(string));
            }
        }

        /// <summary>
        /// プライマリーキーを設定する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="dt">CSVデータ</param>
        private void SetPrimaryKey(CSVExDefine.FID fid, ref DataTable dt)
        {
            // With a primary key, Rows.Find works, and DataTable refuses a second row with the
            // same key values, so AddDataTable removes a matching row before adding.
            dt.PrimaryKey = GetPrimaryKey(fid, dt);
        }

        /// <summary>
        /// プライマリキー名を取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <returns>プライマリーキー名</returns>
        private string[] GetPrimaryKey(CSVExDefine.FID fid)
        {
            string[] primaryKeys;
            switch (GetDirID(fid))
            {
                case CSVExDefine.DIRID.ROOT:
                case CSVExDefine.DIRID.JOB:
                case CSVExDefine.DIRID.ACTION:
                    primaryKeys = new string[] { COLUMN_FILE_LINE, COLUMN_JOB_NO, COLUMN_ACTION_NO };
                    break;
                default:
                    primaryKeys = new string[] { COLUMN_FILE_LINE };
                    break;
            }

            return primaryKeys;
        }

        /// <summary>
        /// プライマリキーのデータテーブルカラムを取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="dt">データテーブル</param>
        /// <returns>プライマリーキーのカラム</returns>
        private DataColumn[] GetPrimaryKey(CSVExDefine.FID fid, DataTable dt)
        {
            DataColumn[] primaryKeys;
            switch (GetDirID(fid))
            {
                case CSVExDefine.DIRID.ROOT:
                case CSVExDefine.DIRID.JOB:
                case CSVExDefine.DIRID.ACTION:
                    primaryKeys = new DataColumn[] { dt.Columns[COLUMN_FILE_LINE], dt.Columns[COLUMN_JOB_NO], dt.Columns[COLUMN_ACTION_NO] };
                    break;
                default:
                    primaryKeys = new DataColumn[] { dt.Columns[COLUMN_FILE_LINE] };
                    break;
            }

            return primaryKeys;
        }

        /// <summary>
        /// CSVデータにデータ行を追加する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="csvData">CSVデータ</param>
        /// <param name="dt">CSVデータ</param>
        /// <param name="jobNo">JOB階層の場合のみ設定するJOB番号</param>
        /// <param name="actionNo">アクション階層の場合のみに設定するアクション番号</param>
        private void AddDataTable(CSVExDefine.FID fid, Dictionary<int, List<string>> csvData, ref DataTable dt, UInt16 jobNo, UInt16 actionNo)
        {
            int line = 0;
            DataRow dr;
            List<string> columnList;

            List<string> titleName = csvData.First().Value;
            // csvData is enumerated in the dictionary's own order, and its first entry is used as
            // the header.
            foreach (KeyValuePair<int, List<string>> kv in csvData)
            {
                line = kv.Key;
                columnList = kv.Value;

                //カラム名と同値の容認しない
                if (!columnList.Equals(titleName))
                {
                    //データ行を追加
                    dr = SetDataRowValue(fid, dt, line, titleName, columnList, jobNo, actionNo);
                    // A row with the same key (file line, job, action) already in the table is
                    // replaced by the new row.
                    DataRow oldDr = dt.Rows.Find(GetPrimaryValues(fid, dr));
                    if (oldDr != null)
                    {
                        // The old row is removed before the new one is added because the primary
                        // key would make Rows.Add throw on a duplicate.
                        dt.Rows.Remove(oldDr);
                    }
                    dt.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// CSVデータにデータを設定する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <param name="dt">CSVデータ</param>
        /// <param name="line">行番号</param>
        /// <param name="columnList">カラムリスト</param>
        /// <param name="settingField">設定項目リスト</param>
        /// <param name="jobNo">JOB階層の場合のみ設定するJOB番号</param>
        /// <param name="actionNo">アクション階層の場合のみに設定するアクション番号</param>
        private DataRow SetDataRowValue(CSVExDefine.FID fid, DataTable dt, int line, List<string> columnList, List<string> settingField, UInt16 jobNo, UInt16 actionNo)
        {
            // The caller passes header names as columnList and the line's values as settingField.
            // NewRow does not attach the row; AddDataTable adds it after the duplicate check.
            DataRow dr = dt.NewRow();
            string columnName = string.Empty;

            dr.BeginEdit();

            //表示項目を取得
            List<string> readColumnList = CSVFormatVersionManager.Instance.GetColumnNameList(fid);

            int i;
            // The callers check first that every data row has as many items as the header row.
            for (i = 0; i < columnList.Count; i++)
            {
                columnName = columnList[i];
                
                //列が存在しない場合は作成する
                if (!dr.Table.Columns.Contains(columnName))
                {
                    AddColumn(fid, columnName);
                }

                // Checked again because AddColumn may not have added the column, in which case the
                // value is skipped.
                if (dr.Table.Columns.Contains(columnList[i]))
                {
                    //描画項目であれば設定する、描画項目でない場合は設定しない(空の値を設定)
                    if (readColumnList.Contains(columnList[i]))
                    {
                        dr.SetField(columnList[i], settingField[i]);
                    }
                    else
                    {
                        dr.SetField(columnList[i], string.Empty);
                    }
                }
            }

            //ファイル行設定
            dr.SetField(COLUMN_FILE_LINE, line);

            //チェック結果を設定
            dr.SetField(COLUMN_CHECK_RESULT, false);

            //階層項目を設定
            switch (GetDirID(fid))
            {
                // Other hierarchies have no job or action columns, so nothing is set for them.
                case CSVExDefine.DIRID.ROOT:
                case CSVExDefine.DIRID.JOB:
                case CSVExDefine.DIRID.ACTION:
                    dr.SetField(COLUMN_JOB_NO, jobNo);
                    dr.SetField(COLUMN_ACTION_NO, actionNo);
                    break;
            }

            dr.EndEdit();
            return dr;
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// FIDに対応するDIRIDを取得する
        /// </summary>
        /// <param name="fid">FID</param>
        /// <returns>対応するDIRID</returns>
        private CSVExDefine.DIRID GetDirID(CSVExDefine.FID fid)
        {
            return CSVExDefine.FID2DIRID[fid];
        }

        /// <summary>
        /// CSVデータに指定されたキーが含まれているかを確認する
        /// </summary>
        /// <param name="key">FID</param>
        /// <returns>指定されたキーがCSVデータに含まれる場合はTRUE、それ以外はFALSE</returns>
        private bool CheckCSVDataListContains(CSVExDefine.FID key)
        {
            return m_csvData.ContainsKey(key);
        }

        /// <summary>
        /// CSVデータに指定されたキーが含まれているかを確認する、存在しない場合に指定したキーを含む新規データを作成する
        /// </summary>
        /// <param name="key">FID</param>
        /// <param name="value">指定されたキーに対応するCSVデータ</param>
        /// <returns>指定されたキーが含まれていた場合はTRUE、それ以外はFALSE</returns>
        private bool CheckCSVDataListContains(CSVExDefine.FID key, out DataTable value)
        {
            bool result = false;
            // On a miss, the table built here has only the appended columns and is not stored.
            // With no header names, SetDataTableColumns reports no errors, and its result is
            // ignored.
            result = m_csvData.TryGetValue(key, out value);
            if (!result)
            {
                //存在しない場合は、項目名のみのCSVDataを作る
                SetDataTableColumns(key, new List<string>(), out value);
            }

            return result;
        }

        /// <summary>
        /// アクション番号情報に指定されたキーが含まれているかを確認する
        /// </summary>
        /// <param name="key">JOB番号</param>
        /// <returns>指定されたキーがアクション階層情報に含まれる場合はTRUE、それ以外はFALSE</returns>
        private bool CheckActionNoDataContains(UInt16 key)
        {
            return m_actionNoData.ContainsKey(key);
        }

        /// <summary>
        /// アクション番号情報に指定されたキーが含まれているかを確認する
        /// </summary>
        /// <param name="key">JOB番号</param>
        /// <param name="value">指定されたキーに対応するアクション情報</param>
        /// <returns>指定されたキーが含まれていた場合はTRUE、それ以外はFALSE</returns>
        private bool CheckActionNoDataContains(UInt16 key, out List<UInt16> value)
        {
            // TryGetValue leaves value null when the job number is not recorded.
            return m_actionNoData.TryGetValue(key, out value);
        }
        #endregion
    }
}
