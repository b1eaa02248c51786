/*
 * Keeps an in-memory DataSet of tables. Each table has a string-keyed row cache built from its
 * primary key columns. The class offers select, insert, upsert, delete, count and max operations
 * over these tables. CreateTable must run first for a table: it registers the copied schema, an
 * empty cache, the key columns and the list of comparison columns, and every other method looks
 * these up by table name. Every editing method first hands the table to the transaction object,
 * then keeps the cache in step with the rows, and finally reports a bit-flag edit mode to the
 * optional callback. Transaction calls are passed straight to that transaction object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLHelper;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// OPI-PJデータベースクラス
    /// </summary>
    internal class ProjectDatabase
    {
        #region メンバ変数

        /// <summary>
        /// 編集モード:未編集状態
        /// </summary>
        private readonly int EDIT_MODE_NON = 0;

        /// <summary>
        /// 編集モード:登録
        /// </summary>
        private readonly int EDIT_MODE_INSERT = 1;

        /// <summary>
        /// 編集モード:削除
        /// </summary>
        private readonly int EDIT_MODE_DELETE = 2;

        /// <summary>
        /// 編集モード:更新
        /// </summary>
        private readonly int EDIT_MODE_UPDATE = 4;

        /// <summary>
        /// OPI-PJデータ
        /// </summary>
        private DataSet m_projectData;

        /// <summary>
        /// OPI-PJ変更履歴管理クラス
        /// </summary>
        private ProjectDataTransaction m_projectDatgaTransaction;

        /// <summary>
        /// キャッシュ（テーブル名_主キー列値,行データ)
        /// </summary>
        private Dictionary<string, Dictionary<string, DataRow>> m_keyCaches =
            new Dictionary<string, Dictionary<string, DataRow>>();

        /// <summary>
        /// 主キー(テーブル名,主キー列群)
        /// </summary>
        private Dictionary<string, DataColumn[]> m_primaryKeys =
            new Dictionary<string, DataColumn[]>();

        /// <summary>
        /// データ比較対象列群(テーブル名,対象列名群)
        /// </summary>
        private Dictionary<string, List<string>> m_compairColumnNames =
            new Dictionary<string, List<string>>();

        /// <summary>
        /// テーブル編集時メソッド
        /// </summary>
        private AfterEditTableMethod m_afterEditTableMethod = null;
        /// <summary>
        /// Write-only. AfterEditTable invokes the callback set here with the table name and the
        /// OR-ed edit mode flags. Leaving it null means edits report nothing.
        /// </summary>
        public AfterEditTableMethod AfterEditTableMethod
        {
            set { m_afterEditTableMethod = value; }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectDatabase()
        {
            m_projectData = new DataSet();
            // The transaction object gets this instance, and each editing method feeds it the
            // target table through AddBeforeUpdateData before changing anything.
            m_projectDatgaTransaction = new ProjectDataTransaction(this);
        }

        /// <summary>
        /// 指定テーブル名の内容を取得する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>指定テーブル</returns>
        public DataTable GetTable(string tableName)
        {
            // Returns the live table in the DataSet, not a copy, so changes made through it bypass
            // the key cache and the edit callback. The collection indexer gives null for an
            // unknown name.
            return m_projectData.Tables[tableName];
        }

        /// <summary>
        /// 指定した編集モードを判定する
        /// </summary>
        /// <param name="editMode">編集モード</param>
        /// <returns>判定結果（true:挿入モード、false:挿入モードでない）</returns>
        public bool IsEditModeInsert(int editMode)
        {
            // The edit modes are bit flags (1, 2, 4), so one value can carry several kinds of
            // change. For example, a mode of 5 (insert and update) is true here and in
            // IsEditModeUpdate, but false in IsEditModeDelete.
            return ((EDIT_MODE_INSERT & editMode) == EDIT_MODE_INSERT);
        }

        /// <summary>
        /// 指定した編集モードを判定する
        /// </summary>
        /// <param name="editMode">編集モード</param>
        /// <returns>判定結果（true:削除モード、false:削除モードでない）</returns>
        public bool IsEditModeDelete(int editMode)
        {
            return ((EDIT_MODE_DELETE & editMode) == EDIT_MODE_DELETE);
        }

        /// <summary>
        /// 指定した編集モードを判定する
        /// </summary>
        /// <param name="editMode">編集モード</param>
        /// <returns>判定結果（true:更新モード、false:更新モードでない）</returns>
        public bool IsEditModeUpdate(int editMode)
        {
            return ((EDIT_MODE_UPDATE & editMode) == EDIT_MODE_UPDATE);
        }

        /// <summary>
        /// 指定テーブルを作成する。
        /// </summary>
        /// <param name="dt">作成するテーブルの構造が設定されているテーブル</param>
        public void CreateTable(DataTable dt)
        {
            // A later call with an existing table name does nothing, so the first schema and
            // settings stay in force.
            if (!m_projectData.Tables.Contains(dt.TableName))
            {
                // Copy gives the database its own table with structure and data, so later changes
                // to dt do not reach it.
                m_projectData.Tables.Add(dt.Copy());
                m_keyCaches.Add(dt.TableName, new Dictionary<string, DataRow>());
                // Saves the key columns of the copied table so key strings can be built, and so
                // the key can be restored after Insert clears it.
                m_primaryKeys[dt.TableName] = m_projectData.Tables[dt.TableName].PrimaryKey;

                // Every column starts as a comparison column, and SetUnCompairColumns can remove
                // some afterwards.
                List<string> colNames = new List<string>();
                foreach(DataColumn col in dt.Columns)
                {
                    colNames.Add(col.ColumnName);
                }
                m_compairColumnNames.Add(dt.TableName, colNames);
            }
        }

        /// <summary>
        /// テーブル比較対象列から除外する列を設定する。
        /// </summary>
        /// <param name="unCompairColumns">テーブル比較対象列から除外する列(テーブル名,列名)</param>
        public void SetUnCompairColumns(List<Tuple<string, string>> unCompairColumns)
        {
            foreach(Tuple<string, string> item in unCompairColumns)
            {
                // The table must have been created first, or the lookup throws
                // KeyNotFoundException. Removing a column that is not in the list leaves it
                // unchanged.
                m_compairColumnNames[item.Item1].Remove(item.Item2);
            }
        }

        /// <summary>
        /// OPI-PJデータベースのテーブルと指定テーブルのデータを比較する。
        /// </summary>
        /// <param name="compareTable">比較対象のテーブル</param>
        /// <returns>比較結果（true:異なる、false:同じ）</returns>
        public bool CompareTable(DataTable compareTable)
        {
            // A different row count counts as a change at once, without looking at any values.
            DataTable dt = m_projectData.Tables[compareTable.TableName];

            if (compareTable.Rows.Count != dt.Rows.Count)
            {
                return true;
            }

            bool isUpdated = false;

            // キャッシュデータ
            Dictionary<string, DataRow> caches = m_keyCaches[compareTable.TableName];

            // 比較対象列
            List<string> compairColumnNames = m_compairColumnNames[compareTable.TableName];

            // Rows are matched through their cache key, so row order in compareTable does not
            // matter. For example, key columns holding 3 and 7 give the key "3_7_".
            foreach (DataRow row in compareTable.Rows)
            {
                string primaryKeyString = CreatePrimaryKeyString(compareTable.TableName, row);

                // A key missing from the cache means compareTable holds a row the database lacks,
                // so the result is true.
                if (!caches.ContainsKey(primaryKeyString))
                {
                    // 主キーに存在しないデータがある場合
                    isUpdated = true;
                    break;
                }

                DataRow compairRow = caches[primaryKeyString];

                // Equals on the boxed values also compares type, so an int 1 and a long 1 count as
                // different, while DBNull matches DBNull.
                foreach (string compaireCol in compairColumnNames)
                {
                    // データベースと同じ列があるかのチェック
                    if (!(row[compaireCol].Equals(compairRow[compaireCol])))
                    {
                        // 不一致の場合
                        isUpdated = true;
                        break;
                    }
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// OPI-PJデータベースからデータを取得する。
        /// </summary>
        /// <param name="tableName">取得するテーブル名</param>
        /// <param name="dt">取得したデータを格納する対象テーブル</param>
        public void Select(string tableName, out DataTable dt)
        {
            // Clone copies only the structure, then ImportRow copies each row with its values and
            // row state, so the caller gets a detached copy.
            DataTable targetTable = m_projectData.Tables[tableName];

            dt = targetTable.Clone();
            // The copy has no primary key, so the caller can add or edit rows with repeated key
            // values without a constraint error.
            dt.PrimaryKey = null;

            foreach (DataRow row in targetTable.Rows)
            {
                dt.ImportRow(row);
            }
        }

        /// <summary>
        /// OPI-PJデータベースからデータを取得する。
        /// </summary>
        /// <param name="tableName">取得するテーブル名</param>
        /// <param name="filter">フィルター値</param>
        /// <param name="order">ソート方法</param>
        /// <param name="dt">取得したデータを格納する対象テーブル</param>
        public void Select(string tableName, string filter, string order, out DataTable dt)
        {
            DataTable targetTable = m_projectData.Tables[tableName];
            // filter and order use DataTable.Select expression syntax. An empty filter selects
            // every current row.
            DataRow[] targetRows = targetTable.Select(filter, order);

            dt = targetTable.Clone();
            dt.PrimaryKey = null;

            foreach (DataRow row in targetRows)
            {
                dt.ImportRow(row);
            }
        }

        /// <summary>
        /// OPI-PJデータベースからデータを取得する。
        /// </summary>
        /// <param name="tableName">データを取得するテーブル名</param>
        /// <param name="keys">データ取得対象の主キー</param>
        /// <param name="dt">取得したデータを格納する対象テーブル</param>
        public void Select(string tableName, ushort[] keys, out DataTable dt)
        {
            DataTable targetTable = m_projectData.Tables[tableName];

            dt = targetTable.Clone();
            dt.PrimaryKey = null;

            // keys must be in primary key column order, because they are joined with underscores.
            // For example, {2, 5} gives "2_5_", which matches a row whose key columns hold 2 and
            // 5.
            String primaryKey = CreatePrimaryKeyString(tableName, keys);
            Dictionary<string, DataRow> caches = m_keyCaches[tableName];

            // When no cached row has this key, dt is left empty with only the structure.
            if (caches.ContainsKey(primaryKey))
            {
                dt.ImportRow(caches[CreatePrimaryKeyString(tableName, keys)]);
            }
        }

        /// <summary>
        /// OPI-PJデータベースに指定したデータを登録、変更する。
        /// </summary>
        /// <param name="tableName">登録・変更するテーブル名</param>
        /// <param name="dt">登録するデータ</param>
        /// <param name="isLogicalDeleteData">論理削除データ判定処理</param>
        public void UpdateInsert(string tableName, DataTable dt, Func<DataRow, bool> isLogicalDeleteData)
        {
            // The flags are OR-ed across rows, so one call can report insert, delete and update
            // together, and a call that changes nothing leaves the mode at none.
            int editMode = EDIT_MODE_NON;

            DataTable targetTable = m_projectData.Tables[tableName];
            // The table is handed to the transaction before any row is touched.
            m_projectDatgaTransaction.AddBeforeUpdateData(targetTable);
            List<DataRow> insertRows = new List<DataRow>();

            Dictionary<string, DataRow> cacheKey = m_keyCaches[tableName];

            foreach (DataRow insertRow in dt.Rows)
            {
                String primaryKey = CreatePrimaryKeyString(tableName, insertRow);

                // A row whose key is not cached is new. It is inserted unless the delegate marks
                // it as logically deleted, in which case it is skipped.
                if (!cacheKey.ContainsKey(primaryKey))
                {
                    if (!isLogicalDeleteData(insertRow))
                    {
                        // 変更、論理削除以外の場合は、登録対象
                        editMode |= EDIT_MODE_INSERT;
                        // New rows are collected here and added only after every existing row has
                        // been handled.
                        insertRows.Add(insertRow);
                    }
                }
                else
                {
                    DataRow row = cacheKey[primaryKey];

                    // 削除データである場合
                    if (isLogicalDeleteData(insertRow))
                    {
                        editMode |= EDIT_MODE_DELETE;                      
                        // The cache entry is removed before row.Delete, because once a row is
                        // deleted its current values can no longer be read to build the key.
                        cacheKey.Remove(CreatePrimaryKeyString(tableName, row));      
                        row.Delete();
                    }
                    else if (!DataRowComparer.Default.Equals(insertRow, row))
                    {
                        editMode |= EDIT_MODE_UPDATE;
                        // The existing row object stays in the cache under the same key, so its
                        // cache entry needs no change.
                        DataTableHelper.RowDataCopy(insertRow, row);
                    }
                }
            }

            foreach (DataRow insertRow in insertRows)
            {
                // NewRow makes a row with this table's schema and the values are copied into it,
                // because a row that belongs to another table cannot be added directly.
                DataRow row = targetTable.NewRow();

                DataTableHelper.RowDataCopy(insertRow, row);

                targetTable.Rows.Add(row);
                // The key is built from the stored row after the copy. A key that is already
                // cached makes Add throw.
                cacheKey.Add(CreatePrimaryKeyString(tableName, row), row);
            }

            // Sets the key columns saved at CreateTable back on the table.
            targetTable.PrimaryKey = m_primaryKeys[tableName];

            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// 指定したデータをOPI-PJデータベースに登録する。
        /// </summary>
        /// <param name="tableName">登録対象のテーブル名</param>
        /// <param name="dt">登録するデータ</param>
        public void Insert(string tableName, DataTable dt)
        {
            int editMode = EDIT_MODE_NON;

            DataTable targetTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(targetTable);
            Dictionary<string, DataRow> cacheKey = m_keyCaches[tableName];

            // 重複するDataRow対策
            targetTable.PrimaryKey = null;

            foreach (DataRow insertRow in dt.Rows)
            {
                // Rows.Add with the item array builds a new row from the values, so rows from
                // other tables can be added. With the key cleared, the table does not reject a
                // repeated key, but the cache Add below throws for one.
                DataRow row = targetTable.Rows.Add(insertRow.ItemArray);

                //行を追加
                cacheKey.Add(CreatePrimaryKeyString(tableName, row), row);

                // Set only when at least one row is added, so an empty dt leaves the mode at none
                // and no callback follows.
                editMode = EDIT_MODE_INSERT;
                
            }

            // Restoring the key makes the table enforce uniqueness again. Setting it while
            // duplicate key values exist throws.
            targetTable.PrimaryKey = m_primaryKeys[tableName];

            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// 指定したデータをOPI-PJデータベースに登録する。
        /// </summary>
        /// <param name="tableName">登録対象のテーブル名</param>
        /// <param name="rows">登録するデータ</param>
        public void Insert(string tableName, DataRow[] rows)
        {
            int editMode = EDIT_MODE_NON;

            DataTable targetTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(targetTable);
            Dictionary<string, DataRow> cacheKey = m_keyCaches[tableName];

            // 重複するDataRow対策
            targetTable.PrimaryKey = null;

            // Same steps as the DataTable overload, applied to rows already picked out, such as by
            // DataTable.Select.
            foreach (DataRow insertRow in rows)
            {
                DataRow row = targetTable.Rows.Add(insertRow.ItemArray);

                //行を追加
                cacheKey.Add(CreatePrimaryKeyString(tableName, row), row);

                editMode = EDIT_MODE_INSERT;

            }

            targetTable.PrimaryKey = m_primaryKeys[tableName];

            AfterEditTable(tableName, editMode);
        }

        /// <summary>
        /// OPI-PJデータベースに指定したデータを削除する。
        /// </summary>
        /// <param name="tableName">削除するテーブル名</param>
        /// <param name="filter">削除する対象データ。</param>
        /// <returns>削除した件数</returns>
        public int Delete(string tableName, string filter)
        {
            int editMode = EDIT_MODE_NON;
            
            DataTable targetTable = m_projectData.Tables[tableName];
            m_projectDatgaTransaction.AddBeforeUpdateData(targetTable);

            int deleteCnt;
            // A null or empty filter deletes all rows.
            if (string.IsNullOrEmpty(filter))
            {
                // filterが存在しない場合、全行をDelete
                deleteCnt = targetTable.Rows.Count;
                // Clear removes the rows outright rather than marking them deleted, so the count
                // is taken before it.
                targetTable.Clear();

                // The cache must be emptied together with the table, or lookups would return
                // removed rows and re-inserting the same keys would throw.
                m_keyCaches[tableName].Clear();

                editMode = EDIT_MODE_DELETE;
            }
            else
            {
                // 削除行を抽出
                DataRow[] deleteRows = targetTable.Select(filter);
                // DataTable.Select skips rows already marked deleted, so the returned count covers
                // only current rows.
                deleteCnt = deleteRows.Length;

                Dictionary<string, DataRow> cacheKey = m_keyCaches[tableName];

                foreach (DataRow deleteRow in deleteRows)
                {
                    //キャッシュから削除
                    cacheKey.Remove(CreatePrimaryKeyString(tableName, deleteRow));

                    // Delete marks accepted rows as Deleted but removes newly added rows at once.
                    // Either way, they are already gone from the cache.
                    deleteRow.Delete();
                    editMode = EDIT_MODE_DELETE;
                }
            }

            // A filter that matches nothing leaves the mode at none, so no callback is made and 0
            // is returned.
            AfterEditTable(tableName, editMode);
            return deleteCnt;
        }

        /// <summary>
        /// OPI-PJデータベースに指定したデータが存在するかを確認する
        /// </summary>
        /// <param name="tableName">確認するテーブル名</param>
        /// <param name="primaryKeys">チェックするデータの主キー値</param>
        /// <returns>true:データ有り</returns>
        public bool IsValidData(string tableName, ushort[] primaryKeys)
        {
            // Uses the same key scheme as the key-based Select. The result is true only when a row
            // with those values is cached.
            Dictionary<string, DataRow> cacheKey = m_keyCaches[tableName];

            String primaryKey = CreatePrimaryKeyString(tableName, primaryKeys);

            return cacheKey.ContainsKey(primaryKey);
        }

        /// <summary>
        /// OPI-PJデータベースに指定した条件に検索して行数を取得する
        /// </summary>
        /// <param name="tableName">検索するテーブル名</param>
        /// <param name="filter">検索条件</param>
        /// <param name="count">検索行数</param>
        public void Count(string tableName, string filter, out int count)
        {
            DataTable table = m_projectData.Tables[tableName];
            // Counts only current rows, because DataTable.Select leaves out rows marked deleted.
            DataRow[] rows = table.Select(filter);
            count = rows.Length;
        }

        /// <summary>
        /// OPI-PJデータベースに指定した条件に最大値を取得する。
        /// </summary>
        /// <param name="tableName">検索するテーブル名</param>
        /// <param name="filter">検索条件</param>
        /// <param name="colName">取得する列名</param>
        /// <param name="maxValue">取得した最大値</param>
        public void Max(string tableName, string filter, string colName, out object maxValue)
        {
            DataTable table = m_projectData.Tables[tableName];
            // colName is placed directly in the sort expression, so it must be a valid column name
            // there. Sorting descending puts the largest value first; for example, values 3, 9, 5
            // give 9.
            string order = colName + " DESC";
            DataRow[] rows = table.Select(filter, order);

            if(0 < rows.Length)
            {
                maxValue = rows[0][colName];
            }
            else
            {
                // null means no row matched the filter, which is different from a DBNull stored in
                // the column.
                maxValue = null;
            }
        }

        /// <summary>
        /// テーブル構造を取得する。
        /// </summary>
        /// <param name="tableName">取得対象テーブル名</param>
        /// <param name="dt">ブランクのテーブル情報取得用テーブル</param>
        public void GetTableStructure(string tableName, out DataTable dt)
        {
            DataTable targetTable = m_projectData.Tables[tableName];

            dt = targetTable.Clone();
            dt.PrimaryKey = null;
        }

        /// <summary>
        /// 各テーブルの主キー列一覧を取得する。
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="cols">対象テーブルの主キーが設定されている列</param>
        public void GetPrimaryKeys(string tableName, out DataColumn[] cols)
        {
            // Returns the stored array itself, holding columns of the database's own table. It
            // throws KeyNotFoundException for a table never created.
            cols = m_primaryKeys[tableName];
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションを初期化する。
        /// </summary>
        public void InitializeProjectDataTransaction()
        {
            m_projectDatgaTransaction.Initialize();
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションを開始する。
        /// </summary>
        public void BeginPorjectDataTransaction()
        {
            m_projectDatgaTransaction.Begin();
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションをコミットする。
        /// </summary>
        /// <param name="isUpdated">データの更新有無（true:更新あり、false:更新なし）</param>
        public void CommitProjectDataTransaction(out bool isUpdated)
        {
            m_projectDatgaTransaction.Commit(out isUpdated);
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションを開始せずにコミットする。(PJ起動時、PJ新規作成時、PJ開く時の初期化用)
        /// </summary>
        /// <param name="isUpdated">データの更新有無（true:更新あり、false:更新なし）</param>
        public void DirectCommitProjectDataTransaction(out bool isUpdated)
        {
            m_projectDatgaTransaction.DirectCommit(out isUpdated);
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションをロールバックする。
        /// </summary>
        public void RollbackProjectDataTransaction()
        {
            m_projectDatgaTransaction.Rollback();
        }

        /// <summary>
        /// OPI-PJのデータが更新されたか確認する。
        /// </summary>
        public bool IsUpdatedProjectData()
        {
            return m_projectDatgaTransaction.IsUpdatedProjectData();
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションデータが更新されたか確認する。
        /// </summary>
        public bool IsUpdatedTransactionData()
        {
            return m_projectDatgaTransaction.IsUpdatedTransactionData();
        }

        /// <summary>
        /// OPI-PJデータベースのトランザクションが開始しているか確認する。
        /// </summary>
        public bool IsStartedTransaction()
        {
            return m_projectDatgaTransaction.IsStartedTransaction();
        }


        #endregion

        #region 非公開メソッド

        /// <summary>
        /// キャッシュ用の主キー値を生成する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="row">行データ</param>
        /// <returns>キャッシュ用の主キー値</returns>
        private string CreatePrimaryKeyString(string tableName, DataRow row)
        {
            // Joins the row's key column values in key order, each followed by an underscore. For
            // example, key values 12 and 3 give "12_3_". A table with no key columns gives an
            // empty string for every row.
            DataColumn[] primaryKeyes;
            GetPrimaryKeys(tableName, out primaryKeyes);
            String primaryKey = string.Empty;
            foreach (DataColumn pkRow in primaryKeyes)
            {
                primaryKey = primaryKey + string.Format("{0}_", row[pkRow.ColumnName]);
            }
            return primaryKey;
        }

        /// <summary>
        /// キャッシュ用の主キー値を生成する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="keys">主キー値</param>
        /// <returns>キャッシュ用の主キー値</returns>
        private string CreatePrimaryKeyString(string tableName, ushort[] keys)
        {
            DataColumn[] primaryKeys;
            GetPrimaryKeys(tableName, out primaryKeys);

            String primaryKey = string.Empty;
            // Joins only the given numbers, in the order given, so it matches the row overload
            // only when the key columns hold those same numbers in the same order.
            foreach(ushort key in keys)
            {
                primaryKey = primaryKey + string.Format("{0}_", key);
            }
            return primaryKey;
        }

        /// <summary>
        /// テーブル編集後の処理を呼び出す
        /// </summary>
        /// <param name="tableName">編集したテーブル名</param>
        /// <param name="editMode">編集モード</param>
        private void AfterEditTable(string tableName, int editMode)
        {
            // The callback runs only when one is set and at least one edit flag was raised.
            if (m_afterEditTableMethod != null && editMode != EDIT_MODE_NON)
            {
                m_afterEditTableMethod(tableName, editMode);
            }
        }
       
        #endregion
    }
}
