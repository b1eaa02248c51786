/*
 * Base class for per-table accessors: each instance binds one ProjectDatabase to one table name
 * and forwards reads, inserts, deletes, upserts and aggregates to the database with that name
 * filled in. Subclasses supply the default sort order through GetOrderString and may flag rows as
 * logically deleted by overriding IsLogicalDeleteData, which UpdateInsert hands to the database.
 * Replace operations are built as a delete followed by an insert, and GetNewID probes primary keys
 * one at a time to find unused IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// カテゴリー情報を取得・設定するアクセサークラス
    /// </summary>
    abstract class ProjectDataAccessor
    {
        #region メンバー変数
        /// <summary>
        /// プロダクトデータベースを保持するメンバー変数
        /// </summary>
        private ProjectDatabase m_projectDataBase;

        /// <summary>
        /// テーブル名を保持するメンバー変数
        /// </summary>
        private string m_tableName;
        #endregion

        #region プロパティ
        /// <summary>
        /// テーブル名を返す
        /// </summary>
        public string TableName
        {
            // Fixed at construction; every call in this class targets this table.
            get { return m_tableName; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public ProjectDataAccessor(ProjectDatabase projectDatabase, string tableName)
        {
            m_projectDataBase = projectDatabase;
            m_tableName = tableName;
        }
        #endregion

        #region 抽象メソッド
        /// <summary>
        /// ソート順の文字列を取得する
        /// </summary>
        /// <returns>ソート順</returns>
        protected abstract string GetOrderString();
        #endregion

        #region メソッド
        /// <summary>
        /// カテゴリー情報のデータテーブルを取得する
        /// </summary>
        /// <returns>カテゴリー情報のデータテーブル</returns>
        public DataTable GetTable()
        {
            return m_projectDataBase.GetTable(m_tableName);
        }

        /// <summary>
        /// 全データを取得する
        /// </summary>
        /// <returns>全データ</returns>
        public DataTable GetAllData()
        {
            DataTable dt;
            // No filter or order is passed, so the result covers the whole stored table.
            m_projectDataBase.Select(m_tableName, out dt);

            return dt;
        }

        /// <summary>
        /// 主キーが同じ場合更新し、違う場合新規登録をおこなう
        /// </summary>
        /// <param name="dt">格納先データテーブル</param>
        public void SetData(DataTable dt)
        {
            // Public entry for the upsert: rows whose primary key already exists are updated, the
            // others inserted.
            UpdateInsert(dt);
        }

        /// <summary>
        /// カテゴリー情報登録する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        public void AddData(DataTable dt)
        {
            Insert(dt);
        }

        /// <summary>
        /// カテゴリー情報登録する
        /// </summary>
        /// <param name="rows">行ごとのデータ</param>
        public void AddData(DataRow[] rows)
        {
            Insert(rows);
        }

        /// <summary>
        /// 登録情報を削除する
        /// </summary>
        /// <param name="keys">主キー</param>
        public void RemoveData(ushort[] keys)
        {
            // The keys become a filter on the leading primary-key columns, so passing fewer keys
            // than the table's key has deletes every row matching that prefix.
            string filter = this.CreateFilterStringByKey(keys);
            Delete(filter);
        }

        /// <summary>
        /// カテゴリー情報の全データを削除し、与えられたデータテーブルを新規登録する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        public void ReplaceAllData(DataTable dt)
        {
            // Passes null as the filter for the delete step, the same call every replace-all
            // overload uses before inserting the new rows.
            DeleteInsert(null, dt);
        }

        /// <summary>
        /// カテゴリー情報の全データを削除し、与えられた行を新規登録する
        /// </summary>
        /// <param name="rows">行ごとのデータ</param>
        public void ReplaceAllData(DataRow[] rows)
        {
            DeleteInsert(null, rows);
        }

        /// <summary>
        /// 与えられたデータセットの中から今自分が持っているテーブルと同じものがあったら、
        /// 当該テーブルの全データを削除し、該当テーブルを新規登録する
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <param name="isDeleted">全行削除するかどうかのフラグ</param>
        public void ReplaceAllData(DataSet ds, bool isDeleted = true)
        {
            // Only a dataset table whose name equals this accessor's table name is used; other
            // tables are ignored.
            if (ds.Tables.Contains(m_tableName))
            {
                DataTable dt = ds.Tables[m_tableName];
                DeleteInsert(null, dt);
            }
            else
            {
                // When the dataset lacks the table, isDeleted decides whether the stored table is
                // deleted or left unchanged.
                if (isDeleted)
                {
                    Delete(null);
                }
            }
        }

        /// <summary>
        /// データベースからデータテーブルの構造データを取得する
        /// </summary>
        /// <param name="dt">取得したデータテーブル</param>
        public void GetTableStructure(out DataTable dt)
        {
            m_projectDataBase.GetTableStructure(m_tableName, out dt);
        }

        /// <summary>
        /// 未使用のデータ番号を取得する
        /// </summary>
        /// <param name="filterKeys">指定する主キー</param>
        /// <param name="count">取得する個数</param>
        /// <returns>未使用のデータ番号</returns>
        public ushort[] GetNewID(ushort[] filterKeys, int count = 1)
        {
            int forKeyCnt = 0;
            // IDs are probed from 1 up to the ushort maximum, so 0 is never returned.
            const ushort IDMax = 65535;

            // A request for zero IDs returns an empty array without touching the database.
            if (count == 0)
            {
                return new ushort[] { };
            }

            // The candidate array holds the fixed leading keys plus one last slot for the ID being
            // probed; with filterKeys {3}, each probe checks {3, i}.
            ushort[] keys = new ushort[filterKeys.Length + 1];

            foreach (ushort filterKey in filterKeys)
            {
                keys[forKeyCnt++] = filterKey;
            }

            List<ushort> tmp = new List<ushort>();
            for (int i = 1; i <= IDMax; i++)
            {
                keys[forKeyCnt] = (ushort)i;
                // A key combination that is not yet registered is free; the search stops once
                // count free IDs are found, and if the range runs out first, fewer than count come
                // back, possibly none. Example: with IDs 1, 2 and 4 taken and count 2, the result
                // is {3, 5}.
                if (!IsValidData(keys))
                {
                    tmp.Add((ushort)i);
                    if (tmp.Count() >= count)
                    {
                        break;
                    }
                }
            }
            return tmp.ToArray();
        }

        /// <summary>
        /// 与えられた主キーが登録されているかどうかを判定する
        /// </summary>
        /// <param name="primaryKeys">主キー</param>
        /// <returns>True＝登録されている、False＝登録されていない</returns>
        public bool IsValidData(ushort[] primaryKeys)
        {
            return m_projectDataBase.IsValidData(m_tableName, primaryKeys);
        }

        /// <summary>
        /// DBから該当したデータを取得する
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        /// <param name="order">ソート順</param>
        /// <returns>取得したデータテーブル</returns>
        protected DataTable SelectData(string filter, string order = null)
        {
            DataTable dt;
            // When no order is given, the subclass's GetOrderString decides the sort.
            m_projectDataBase.Select(m_tableName, filter, order ?? GetOrderString(), out dt);
            return dt;
        }

        /// <summary>
        /// DBから該当したデータを取得する
        /// </summary>
        /// <param name="keys">主キー</param>
        /// <returns>取得したデータテーブル</returns>
        protected DataTable SelectData(params ushort[] keys)
        {
            DataTable dt;
            m_projectDataBase.Select(m_tableName, keys, out dt);
            return dt;
        }

        /// <summary>
        /// 主キーが同じ場合更新し、違う場合新規登録をおこなう
        /// </summary>
        /// <param name="dt">格納先データテーブル</param>
        protected void UpdateInsert(DataTable dt)
        {
            // The IsLogicalDeleteData override is passed as a delegate, so the database sees
            // whichever rows the subclass flags as logically deleted.
            m_projectDataBase.UpdateInsert(m_tableName, dt, this.IsLogicalDeleteData);
        }

        /// <summary>
        /// 該当データを削除してから新規デーブル登録をおこなう
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        /// <param name="dt">格納先データテーブル</param>
        protected void DeleteInsert(string filter, DataTable dt)
        {
            // Deleting first means rows inserted by this call cannot be removed by the same
            // filter.
            Delete(filter);
            Insert(dt);
        }

        /// <summary>
        /// 該当データを削除してから新規デーブル登録をおこなう
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        /// <param name="rows">行ごとのデータ</param>
        protected void DeleteInsert(string filter, DataRow[] rows)
        {
            Delete(filter);
            Insert(rows);
        }

        /// <summary>
        /// データテーブルの全データを新規登録をおこなう
        /// </summary>
        /// <param name="dt">格納先データテーブル</param>
        protected void Insert(DataTable dt)
        {
            m_projectDataBase.Insert(m_tableName, dt);
        }

        /// <summary>
        /// データ行を新規登録をおこなう
        /// </summary>
        /// <param name="rows">格納先データ行</param>
        protected void Insert(DataRow[] rows)
        {
            m_projectDataBase.Insert(m_tableName, rows);
        }

        /// <summary>
        /// 該当データを削除する
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        protected void Delete(string filter)
        {
            m_projectDataBase.Delete(m_tableName, filter);
        }

        /// <summary>
        /// 該当したデータの最大値を取得する
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        /// <param name="colName">列名</param>
        /// <param name="maxValue">最大値</param>
        protected void SelectMax(string filter, string colName, out object maxValue)
        {
            m_projectDataBase.Max(m_tableName, filter, colName, out maxValue);
        }

        /// <summary>
        /// 該当したデータの行数を取得する
        /// </summary>
        /// <param name="filter">フィルター文字列</param>
        /// <param name="dataNum">行数</param>
        protected void SelectCount(string filter, out int dataNum)
        {
            m_projectDataBase.Count(m_tableName, filter, out dataNum);
        }

        /// <summary>
        /// 主キーからフィルター文字列を生成する
        /// </summary>
        /// <param name="keys">主キー</param>
        /// <returns>フィルター文字列</returns>
        protected string CreateFilterStringByKey(ushort[] keys)
        {
            DataColumn[] cols;
            m_projectDataBase.GetPrimaryKeys(m_tableName, out cols);

            // Keys pair with primary-key columns by position and are joined with AND; for keys {5,
            // 2} and key columns A and B the filter is "A=5 AND B=2", and an empty key array gives
            // an empty string.
            string filter = string.Empty;
            for (int i = 0; i < keys.Length; i++)
            {
                filter += string.Format("{0}{1}={2}",
                    0 < i ? " AND " : string.Empty,
                    cols[i].ColumnName,
                    keys[i]);
            }
            return filter;
        }

        /// <summary>
        /// 論理削除データの判定(基本クラスには実処理なし)
        /// </summary>
        /// <param name="row">該当行</param>
        /// <returns>論理削除データの場合はTrue</returns>
        protected virtual bool IsLogicalDeleteData(System.Data.DataRow row)
        {
            // Subclasses override this; the base treats no row as logically deleted.
            return false;
        }
        #endregion
    }
}
