/*
 * Holds project tables in memory in one DataSet and offers SQL-like select, insert, merge, delete,
 * count and max operations on them. For each table it keeps a dictionary from a key string (the
 * primary key values joined with "_") to the live DataRow. Key lookups, IsValidData, CompareTable
 * and UpdateInsert all read that dictionary, so every mutation updates the table and the
 * dictionary together. CreateTable must run first for a table, because it sets up the copy, the
 * dictionary, the saved primary key columns and the list of columns to compare. Every mutating
 * call hands the table to ProjectDataTransaction before it edits anything, and afterwards it
 * reports a bit mask of the changes to the AfterEditTableMethod callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLHelper;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///----------------------------------------
    /// <summary>
    /// ProjectDataのデータベースを表すクラス
    /// </summary>
    internal class ProjectDatabase
    {
        /// <summary>
        /// ProjectDataの編集モード
        /// </summary>
        private const int EDIT_MODE_NON = 0;
        /// <summary>
        /// The modes are distinct bits, so UpdateInsert can OR them together. An insert plus an
        /// update gives 1 | 4 = 5, and each IsEditMode test checks one bit.
        /// </summary>
        private const int EDIT_MODE_INSERT = 1;
        private const int EDIT_MODE_DELETE = 2;
        private const int EDIT_MODE_UPDATE = 4;

        /// <summary>
        /// 編集モードがInsertかを取得
        /// </summary>
        public bool IsEditModeInsert(int editMode) { return (EDIT_MODE_INSERT & editMode) == EDIT_MODE_INSERT; }

        /// <summary>
        /// 編集モードがDeleteかを取得
        /// </summary>
        public bool IsEditModeDelete(int editMode) { return (EDIT_MODE_DELETE & editMode) == EDIT_MODE_DELETE; }

        /// <summary>
        /// 編集モードがUpdateかを取得
        /// </summary>
        public bool IsEditModeUpdate(int editMode) { return (EDIT_MODE_UPDATE & editMode) == EDIT_MODE_UPDATE; }

        /// <summary>
        /// ProjectDatabaseに登録するテーブルデータ
        /// </summary>
        private DataSet m_projectData;

        /// <summary>
        /// 記憶用データに対するテーブル毎の主キーを保持するディクショナリ
        /// </summary>
        private Dictionary<string, Dictionary<string, DataRow>> m_keyCaches
            = new Dictionary<string, Dictionary<string, DataRow>>();

        /// <summary>
        /// プライマリキーを保持するディクショナリ
        /// </summary>
        private Dictionary<string, DataColumn[]> m_primaryKeys = new Dictionary<string, DataColumn[]>();

        /// <summary>
        /// 比較する列名を保持するディクショナリ
        /// </summary>
        private Dictionary<string, List<string>> m_compairColumnNames = new Dictionary<string, List<string>>();

        /// <summary>
        /// ProjectData Transactionを保持する変数
        /// </summary>
        private ProjectDataTransaction m_projectDatgaTransaction;

        /// <summary>
        /// Tableの編集アクションの設定/解除
        /// </summary>
        private AfterEditTableMethod m_afterEditTableMethod = null;

        /// <summary>
        /// Tableの編集アクションの設定/解除
        /// </summary>
        public AfterEditTableMethod AfterEditTableMethod { set { m_afterEditTableMethod = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectDatabase()
        {
            m_projectData = new DataSet();
            // The transaction object is given this database so it can work on its tables.
            m_projectDatgaTransaction = new ProjectDataTransaction(this);
        }

        /// <summary>
        /// Tableを取得
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>データ</returns>
        public DataTable GetTable(string tableName)
        {
            return m_projectData.Tables[tableName];
        }

        /// <summary>
        /// Tableの作成
        /// </summary>
        /// <param name="dt">テーブル作成データ</param>
        public void CreateTable(DataTable dt)
        {
            // A name that is already registered is ignored, and the existing table, dictionary and
            // key columns are left untouched.
            if (false == m_projectData.Tables.Contains(dt.TableName))
            {
                // Copy stores schema and rows apart from the caller's table. The key dictionary
                // still starts empty, so rows copied in here are not found by key lookups until
                // they are added through Insert or UpdateInsert.
                m_projectData.Tables.Add(dt.Copy());
                m_keyCaches.Add(dt.TableName, new Dictionary<string,DataRow>());
                // The key columns are saved here because the Insert methods clear
                // orgTable.PrimaryKey and restore it from this saved value.
                m_primaryKeys[dt.TableName] = m_projectData.Tables[dt.TableName].PrimaryKey;
                List<string> names = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    names.Add(dc.ColumnName);
                }
                // Every column is compared by default. SetUnCompairColumns later removes the
                // columns that CompareTable should skip.
                m_compairColumnNames.Add(dt.TableName, names);
            }
        }

        /// <summary>
        /// 比較についての設定
        /// </summary>
        /// <param name="unCompairColumns">比較対象としないカラム</param>
        public void SetUnCompairColumns(List<Tuple<string, string>> unCompairColumns)
        {
            // Table名From,カラム名To
            foreach (Tuple<string, string> cols in unCompairColumns)
                m_compairColumnNames[cols.Item1].Remove(cols.Item2);
        }

        /// <summary>
        /// テーブル比較
        /// </summary>
        /// <param name="compareTable">比較対象テーブル</param>
        /// <returns>ture:中身が違う/false:中身が一緒</returns>
        public bool CompareTable(DataTable compareTable)
        {
            DataTable dt = m_projectData.Tables[compareTable.TableName];
            // A different row count is reported as a difference at once, without looking at any
            // values.
            if (compareTable.Rows.Count != dt.Rows.Count)
                return true;

            bool isDiff = false;
            Dictionary<string, DataRow> cache = m_keyCaches[compareTable.TableName];
            List<string> columnNames = m_compairColumnNames[compareTable.TableName];
            foreach (DataRow row in compareTable.Rows)
            {
                // Each incoming row is matched to a stored row through its key string. A key that
                // is missing from the dictionary counts as a difference.
                string key = CreatePrimaryKeyString(compareTable.TableName, row);
                if (false == cache.ContainsKey(key))
                {
                    isDiff = true;
                    break;
                }
                var orgRow = cache[key];

                // Only the listed columns are compared, using object.Equals on the boxed values.
                // The break exits only this column loop, but isDiff stays true once it is set.
                foreach (string name in columnNames)
                {
                    if (false == row[name].Equals(orgRow[name]))
                    {
                        isDiff = true;
                        break;
                    }
                }
            }

            return isDiff;
        }

        /// <summary>
        /// SELECT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">結果格納データテーブル</param>
        public void Select(string tableName, out DataTable dt)
        {
            DataTable orgTable = m_projectData.Tables[tableName];
            // Clone copies the schema without rows. The result's primary key is cleared, so the
            // returned table carries no key constraint.
            dt = orgTable.Clone();
            dt.PrimaryKey = null;
            foreach (DataRow row in orgTable.Rows)
            {
                dt.ImportRow(row);
            }
        }

        /// <summary>
        /// SELECT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="filter">選択条件</param>
        /// <param name="order">ソート</param>
        /// <param name="dt">結果格納データテーブル</param>
        public void Select(string tableName, string filter, string order, out DataTable dt)
        {
            DataTable orgTable = m_projectData.Tables[tableName];
            // The filter and order use DataTable.Select expression syntax, and a null filter
            // matches every row. The matching rows are imported into a keyless clone.
            DataRow[] rows = orgTable.Select(filter, order);
            dt = orgTable.Clone();
            dt.PrimaryKey = null;
            foreach (DataRow row in rows)
            {
                dt.ImportRow(row);
            }
        }

        /// <summary>
        /// SELECT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="keys">プライマリキー</param>
        /// <param name="dt">結果格納データテーブル</param>
        public void Select(string tableName, ushort[] keys, out DataTable dt)
        {
            DataTable orgTable = m_projectData.Tables[tableName];
            dt = orgTable.Clone();
            dt.PrimaryKey = null;

            // 記憶用データから選択データを取得
            string key = CreatePrimaryKeyString(tableName, keys);
            // The result holds the one stored row with this key, or no rows if the key is not in
            // the dictionary.
            Dictionary<string, DataRow> cache = m_keyCaches[tableName];
            if (cache.ContainsKey(key))
                dt.ImportRow(cache[CreatePrimaryKeyString(tableName, keys)]);
        }

        /// <summary>
        /// INSERT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">データテーブル</param>
        public void UpdateInsert(string tableName, DataTable dt, Func<DataRow, bool> isLogicalDeleteData)
        {
            // Merges dt into the stored table by key. Rows that are new and not logically deleted
            // are inserted. Stored rows that come in flagged as logically deleted are removed.
            // Stored rows whose values differ are overwritten in place. New rows that are already
            // flagged as deleted are ignored.
            int editMode = EDIT_MODE_NON;

            DataTable orgTable = m_projectData.Tables[tableName];
            // トランザクション中なら変更データの退避を行う
            m_projectDatgaTransaction.AddBeforeUpdateData(orgTable);

            List<DataRow> insertRows = new List<DataRow>();

            // 記憶用データから選択データを取得
            Dictionary<string, DataRow> cache = m_keyCaches[tableName];
            foreach (DataRow argRow in dt.Rows)
            {
                string key = CreatePrimaryKeyString(tableName, argRow);
                if (false == cache.ContainsKey(key))
                {
                    // isLogicalDeleteData is supplied by the caller and decides, row by row,
                    // whether an incoming row means "remove".
                    if (! isLogicalDeleteData(argRow))
                    {
                        editMode |= EDIT_MODE_INSERT;
                        insertRows.Add(argRow);
                    }
                }
                else
                {
                    DataRow orgRow = cache[key];
                    if (isLogicalDeleteData(argRow))
                    {
                        editMode |= EDIT_MODE_DELETE;
                        // The dictionary entry is removed before Delete, because the key is built
                        // from the row's values, and those can no longer be read once the row is
                        // deleted.
                        cache.Remove(CreatePrimaryKeyString(tableName, orgRow));
                        orgRow.Delete();
                    }
                    else if (false == DataRowComparer.Default.Equals(argRow, orgRow))
                    {
                        // DataRowComparer.Default compares the full item arrays of the two rows.
                        // The values are copied into the stored row, so its dictionary entry stays
                        // the same object.
                        editMode |= EDIT_MODE_UPDATE;
                        DataTableHelper.RowDataCopy(argRow, orgRow);
                    }
                }
            }

            // New rows are added only after the scan. Each one is created by this table's NewRow,
            // so it belongs to orgTable rather than to dt.
            foreach (DataRow orgRow in insertRows)
            {
                // 主キーを検索しやすいようにディクショナリにキー設定
                DataRow row = orgTable.NewRow();
                DataTableHelper.RowDataCopy(orgRow, row);
                orgTable.Rows.Add(row);
                // The dictionary key is built from the newly added row. Dictionary.Add throws if
                // an equal key string is already present.
                cache.Add(CreatePrimaryKeyString(tableName, row), row);
            }

            // 主キーを再設定
            orgTable.PrimaryKey = m_primaryKeys[tableName];
            // No callback is made when editMode is still 0, for example when dt is empty or
            // matches exactly.
            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// INSERT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">データテーブル</param>
        public void Insert(string tableName, DataTable dt)
        {
            // Unlike UpdateInsert, there is no existence check here. The caller must not pass keys
            // that are already stored, or cache.Add throws after the row has already been added to
            // the table.
            int editMode = EDIT_MODE_NON;

            DataTable orgTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(orgTable);

            // 記憶用データから選択データを取得
            Dictionary<string, DataRow> cache = m_keyCaches[tableName];
            // 主キーは削除して、
            orgTable.PrimaryKey = null;
            foreach (DataRow row in dt.Rows)
            {
                // Rows.Add(ItemArray) copies values by position, so dt's columns must be in the
                // same order as the stored table's columns.
                DataRow orgRow = orgTable.Rows.Add(row.ItemArray);
                // 主キーを検索しやすいようにディクショナリにキー設定
                cache.Add(CreatePrimaryKeyString(tableName, orgRow), orgRow);
                // editMode becomes INSERT only if at least one row is added, so an empty dt
                // triggers no callback.
                editMode = EDIT_MODE_INSERT;
            }
            // 主キーを再設定
            orgTable.PrimaryKey = m_primaryKeys[tableName];
            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// INSERT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="rows">データ行</param>
        public void Insert(string tableName, DataRow[] rows)
        {
            // Does the same as the DataTable overload but takes an array of rows. The same
            // positional-column and unique-key rules apply.
            int editMode = EDIT_MODE_NON;

            DataTable orgTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(orgTable);

            // 記憶用データから選択データを取得
            Dictionary<string, DataRow> cache = m_keyCaches[tableName];
            // 主キーは削除して、
            orgTable.PrimaryKey = null;
            foreach (DataRow row in rows)
            {
                DataRow orgRow = orgTable.Rows.Add(row.ItemArray);
                // 主キーを検索しやすいようにディクショナリにキー設定
                cache.Add(CreatePrimaryKeyString(tableName, orgRow), orgRow);
                // With an empty array the mode stays 0 and AfterEditTable does nothing.
                editMode = EDIT_MODE_INSERT;
            }
            // 主キーを再設定
            orgTable.PrimaryKey = m_primaryKeys[tableName];
            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// DELETE文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="filter">先着条件</param>
        /// <returns>0:なし/0以上:削除件数</returns>
        public int Delete(string tableName, string filter)
        {
            // Removes matching rows from the table and from the key dictionary, then reports
            // DELETE if anything was removed. The same mode is also reported when the table is
            // cleared, even if it was already empty.
            int editMode = EDIT_MODE_NON;

            DataTable orgTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(orgTable);


            int cnt;
            // A null or empty filter empties the whole table. Clear drops the rows outright
            // instead of marking them deleted, and the whole key dictionary is cleared to match.
            if (string.IsNullOrEmpty(filter))
            {
                // ※レイアウトを保つため、Deleteせずにクリアのみを行なう
                cnt = orgTable.Rows.Count;
                orgTable.Clear();
                m_keyCaches[tableName].Clear();
                editMode = EDIT_MODE_DELETE;
            }
            else
            {
                // 記憶用データから選択データを取得
                DataRow[] rows = orgTable.Select(filter);
                // The count is taken before deletion and is the value returned to the caller.
                cnt = rows.Length;
                Dictionary<string, DataRow> cache = m_keyCaches[tableName];
                foreach (DataRow row in rows)
                {
                    // The key is removed before row.Delete, for the same reason as in
                    // UpdateInsert: the values of a deleted row cannot be read.
                    cache.Remove(CreatePrimaryKeyString(tableName, row));
                    row.Delete();
                    editMode = EDIT_MODE_DELETE;
                }
            }
            AfterEditTable(tableName, editMode);
            return cnt;
        }

        /// <summary>
        /// IsValidData文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="primaryKeys">プライマリキー</param>
        /// <returns>True:存在あり/False:存在なし</returns>
        public bool IsValidData(string tableName, ushort[] primaryKeys)
        {
            // 記憶用データから選択データを取得
            Dictionary<string, DataRow> cache = m_keyCaches[tableName];
            // The values must be given in primary-key column order. For example, {3, 1, 2} becomes
            // "3_1_2_".
            string key = CreatePrimaryKeyString(tableName, primaryKeys);
            return cache.ContainsKey(key);
        }

        /// <summary>
        /// COUNT文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="filter">先着条件</param>
        /// <param name="count">取得した件数</param>
        public void Count(string tableName, string filter, out int count)
        {
            DataTable dt = m_projectData.Tables[tableName];
            // A null or empty filter counts every row.
            DataRow[] rows = dt.Select(filter);
            count = rows.Length;
        }

        /// <summary>
        /// MAX文の実行
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="filter">先着条件</param>
        /// <param name="colName">列名</param>
        /// <param name="maxValue">取得した最大値</param>
        public void Max(string tableName, string filter, string colName, out object maxValue)
        {
            DataTable dt = m_projectData.Tables[tableName];
            // The maximum is found by sorting in descending order and taking the first row. For
            // example, colName "ACT_ID" gives the order "ACT_ID DESC". maxValue is null when no
            // row matches.
            string order = string.Format("{0} DESC", colName);
            DataRow[] rows = dt.Select(filter, order);
            if (0 < rows.Length)
                maxValue = rows[0][colName];
            else
                maxValue = null;
        }

        /// <summary>
        /// テーブル構造の取得
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">データテーブル</param>
        public void GetTableStructure(string tableName, out DataTable dt)
        {
            DataTable orgTable = m_projectData.Tables[tableName];
            // Returns only the schema, with no rows and no primary key constraint.
            dt = orgTable.Clone();
            dt.PrimaryKey = null;
        }

        /// <summary>
        /// テーブルのプライマリキーの取得
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="cols">プライマリキー列</param>
        public void GetPrimaryKeys(string tableName, out DataColumn[] cols)
        {
            // These are the columns saved by CreateTable. The key-string builders use them too.
            cols = m_primaryKeys[tableName];
        }

        #region "プロジェクトデータ操作関連"

        /// <summary>
        /// プロジェクトデータ操作の初期化
        /// </summary>
        public void InitializeProjectDataTransaction()
        {
            // The five transaction methods below pass straight through to the
            // ProjectDataTransaction created in the constructor.
            m_projectDatgaTransaction.Initialize();
        }

        /// <summary>
        /// プロジェクトデータ操作の開始
        /// </summary>
        public void BeginPorjectDataTransaction()
        {
            m_projectDatgaTransaction.Begin();
        }

        /// <summary>
        /// トランザクションの終了(プロジェクトの更新を反映する)
        /// </summary>
        /// <param name="isUpdated">True:プロジェクトデータの更新あり/False:更新なし</param>
        public void CommitProjectDataTransaction(out bool isUpdated)
        {
            m_projectDatgaTransaction.Commit(out isUpdated);
        }

        /// <summary>
        /// トランザクションの終了(プロジェクトの更新を反映する)
        /// </summary>
        /// <param name="isUpdated">True:プロジェクトデータの更新あり/False:更新なし</param>
        public void DirectCommitProjectDataTransaction(out bool isUpdated)
        {
            m_projectDatgaTransaction.DirectCommit(out isUpdated);
        }

        /// <summary>
        /// トランザクションのキャンセル(プロジェクトの更新を反映しない)
        /// </summary>
        public void RollbackProjectDataTransaction()
        {
            m_projectDatgaTransaction.Rollback();
        }

        /// <summary>
        /// プロジェクトデータの変更があったかを確認
        /// </summary>
        /// <returns>プロジェクトデータの変更有無():True:変更あり/False:変更無し</returns>
        public bool IsUpdatedProjectData()
        {
            return m_projectDatgaTransaction.IsUpdatedProjectData();
        }

        /// <summary>
        /// プロジェクトデータ操作でDBの更新があったかを確認
        /// </summary>
        /// <returns>データベースの更新有無():True:データベースの更新あり/False:データベースの更新無し</returns>
        public bool IsUpdatedTransactionData()
        {
            return m_projectDatgaTransaction.IsUpdatedTransactionData();
        }

        /// <summary>
        /// プロジェクトデータ操作が実行中かどうかを確認
        /// </summary>
        /// <returns>True:実行中/False:実行中でない</returns>
        public bool IsStartedTransaction()
        {
            return m_projectDatgaTransaction.IsStartedTransaction();
        }
        #endregion

        /// <summary>
        /// プライマリキーから一意となるキー文字列を作成
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="row">データ本体</param>
        /// <returns>作成したキー文字列</returns>
        private string CreatePrimaryKeyString(string tableName, DataRow row)
        {
            DataColumn[] cols;
            GetPrimaryKeys(tableName, out cols);

            // Each key column value is formatted and followed by "_". A row with JB_ID 3,
            // RTN_TYP_CD 1 and ACT_ID 2 gives "3_1_2_".
            string key = string.Empty;
            foreach (var col in cols)
            {
                key += string.Format("{0}_", row[col.ColumnName]);
            }
            return key;
        }

        /// <summary>
        /// プライマリキーから一意となるキー文字列を作成
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="keys">プライマリキー</param>
        /// <returns>作成したキー文字列</returns>
        private string CreatePrimaryKeyString(string tableName, ushort[] keys)
        {
            DataColumn[] cols;
            GetPrimaryKeys(tableName, out cols);

            // Builds the same "value_" pattern as the row overload. For integer key columns, a
            // lookup from a ushort array therefore hits entries that were created from rows.
            string key = string.Empty;
            foreach (ushort id in keys)
            {
                key += string.Format("{0}_", id);
            }
            return key;
        }

        /// <summary>
        /// Insert/Update/Delete時に呼ばれる
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="editMode">編集モード</param>
        private void AfterEditTable(string tableName, int editMode)
        {
            // The callback runs only when one has been set and some edit actually happened.
            if (null != m_afterEditTableMethod && EDIT_MODE_NON != editMode)
                m_afterEditTableMethod(tableName, editMode);
        }
    }
}
