/*
 * Reads and counts the rows of the access-table table through the shared ProjectDataAccessor base.
 * Rows are fetched either all at once or by table ID, the largest TBL_ID can be looked up, and
 * non-deleted rows can be counted through the DLT_FG filter. The base is told that DLT_FG equal to
 * 1 marks a row as logically deleted and that results are ordered by ODR.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// アクセステーブルを利用するためのデータアクセス用インタフェース
    /// </summary>
    internal class AccessTablesAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// 設定可能なアクセステーブルの最大数
        /// </summary>
        public const int MAX_DATA_NUM = 64;

        /// <summary>
        /// アクセステーブルのコンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースへのデータアクセス用インタフェース</param>
        /// <param name="tableName">接続するテーブル名</param>
        public AccessTablesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// アクセステーブルのデータ取得処理
        /// </summary>
        /// <param name="tableID">取得するアクセステーブルのID</param>
        /// <returns>取得したアクセステーブルのデータ</returns>
        /// <remarks>引数に値を設定した場合はその条件でソートを行う。
        /// 指定しない場合は全件取得を行う</remarks>
        public DataTable GetDataByKey(ushort tableID = 0)
        {
            DataTable accessTableData;

            // With the default 0, CreateFilterString(0) returns null, so SelectData gets a null
            // filter; GetDataByKey(5) instead skips the filter and calls the key overload with
            // {5}.
            if (0 == tableID)  // アクセステーブルIDが0(初期値)の場合は全件取得
            {
                // 取得条件文字列の作成
                string filter = CreateFilterString(tableID);

                // Selectメソッドで全件取得
                accessTableData = this.SelectData(filter);
            }
            else
            {
                // モード切替でアクセステーブルIDをSelectメソッドに渡す
                accessTableData = this.SelectData(new ushort[] { tableID });
            }

            return accessTableData;
        }

        /// <summary>
        /// テーブルIDの最大値取得
        /// </summary>
        /// <param name="tableID">テーブルIDの最大値</param>
        public void GetMaxTableID(ref ushort tableID)
        {
            tableID = 0;
            object dest;
            // Selectメソッドの絞り込み条件の作成
            string filter = string.Empty;

            // Selectメソッドでテーブルの最大値取得
            this.SelectMax(filter, "TBL_ID", out dest);
            // A null result, as from a table with no rows, gives 0; otherwise the cast is an
            // unboxing, so it only succeeds when the value is boxed as ushort.
            tableID = dest == null ? (ushort)0 : (ushort)dest;
        }

        /// <summary>
        /// アクセステーブルのデータ数取得処理
        /// </summary>
        /// <param name="dataNum">取得したデータ数</param>
        public void GetDataNum(out int dataNum)
        {
            // Selectメソッドの絞り込み条件の作成
            string filter = "DLT_FG = 0";

            // Selectメソッドでテーブルのデータ数取得
            this.SelectCount(filter, out dataNum);

        }

        #region プロテクテッド
        /// <summary>
        /// 削除フラグを確認し、削除フラグが有効の場合はtrueを返却する処理
        /// </summary>
        /// <param name="row">削除フラグが格納されたテーブル行</param>
        /// <returns>削除フラグを確認し、削除フラグが有効の場合はtrue、
        /// 削除フラグ無効(0)もしくは削除フラグが存在しない場合はfalseを返却</returns>
        protected override bool IsLogicalDeleteData(System.Data.DataRow row)
        {
            // A missing column gives false without reading the row; when the column exists, only
            // the value 1 counts as deleted and 0 or any other value does not.
            return row.Table.Columns.Contains("DLT_FG") &&
                   1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// アクセステーブルの取得条件を取得する
        /// </summary>
        /// <returns>アクセステーブルの取得条件となるソート順を文字列で返却</returns>
        protected override string GetOrderString()
        {
            // The format has a single placeholder, so the result is just "ODR".
            string order = string.Format("{0}", "ODR");
            return order;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// アクセステーブル情報を取得するための、絞り込み条件作成処理
        /// </summary>
        /// <param name="tableID">絞り込み条件に設定するアクセステーブルのID</param>
        /// <returns>アクセステーブルのIDを絞り込み条件とした文字列</returns>
        private string CreateFilterString(ushort tableID = 0)
        {
            string filter = null;

            // ID 5 gives "TBL_ID=5", while 0 leaves the filter null; GetDataByKey calls this only
            // in its 0 branch, so there it always yields null.
            if (0 != tableID)  // アクセステーブルのIDの文字列をSelectメソッドの絞り込み条件に設定
            {
                filter = string.Format("TBL_ID={0}", tableID);
            }

            return filter;
        }
        #endregion
    }
}
