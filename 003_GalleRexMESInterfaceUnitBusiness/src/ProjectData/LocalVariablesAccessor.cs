/*
 * Reads rows of the local-variable table through the shared ProjectDataAccessor base, either all
 * at once or by local variable ID. It can look up the largest LCL_VAR_ID, tells the base that
 * DLT_FG equal to 1 marks a row as logically deleted, and orders results by ODR.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ローカル変数を利用するためのデータアクセス用インタフェース
    /// </summary>
    internal class LocalVariablesAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// ローカル変数のコンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースへのデータアクセス用インタフェース</param>
        /// <param name="tableName">接続するテーブル名</param>
        public LocalVariablesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// ローカル変数のデータ取得処理
        /// </summary>
        /// <param name="localVariableID">取得するローカル変数のID</param>
        /// <returns>取得したローカル変数のデータ</returns>
        /// <remarks>引数に値を設定した場合はその条件でソートを行う。
        /// 指定しない場合は全件取得を行う</remarks>
        public DataTable GetDataByKey(ushort localVariableID = 0)
        {
            DataTable accessTableData;

            // With the default 0, CreateFilterString(0) returns null and SelectData gets a null
            // filter; GetDataByKey(8) calls the key overload with {8} instead.
            if (0 == localVariableID)  // ローカル変数IDが0(初期値)の場合は全件取得
            {
                // 取得条件文字列の作成
                string filter = CreateFilterString(localVariableID);

                // Selectメソッドで全件取得
                accessTableData = this.SelectData(filter);
            }
            else
            {
                // モード切替でローカル変数IDをSelectメソッドに渡す
                accessTableData = this.SelectData(new ushort[] { localVariableID });
            }

            return accessTableData;
        }

        /// <summary>
        /// ローカル変数IDの最大値を取得する処理
        /// </summary>
        /// <param name="localVariableID">取得したローカル変数IDの最大値</param>
        public void GetMaxLocalVariableID(out ushort localVariableID)
        {
            // The out value is set to 0 first, so it is assigned even before SelectMax runs.
            localVariableID = 0;
            object dest;
            // Selectメソッドの絞り込み条件の作成
            string filter = string.Empty;

            // Selectメソッドでテーブルの最大値取得
            this.SelectMax(filter, "LCL_VAR_ID", out dest);
            // A null result, as from an empty table, gives 0; otherwise the cast is an unboxing
            // and only succeeds when the value is boxed as ushort.
            localVariableID = dest == null ? (ushort)0 : (ushort)dest;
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
            // A missing DLT_FG column gives false; when it exists, only 1 counts as deleted, and 0
            // or any other value does not.
            return row.Table.Columns.Contains("DLT_FG") &&
                   1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// ローカル変数の取得条件を取得する
        /// </summary>
        /// <returns>ローカル変数の取得条件となるソート順を文字列で返却</returns>
        protected override string GetOrderString()
        {
            // One placeholder with the literal "ODR", so the sort string is just "ODR".
            string order = string.Format("{0}", "ODR");
            return order;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// ローカル変数情報を取得するための、絞り込み条件作成処理
        /// </summary>
        /// <param name="localVariableID">絞り込み条件に設定するローカル変数ID</param>
        /// <returns>ローカル変数のIDを絞り込み条件とした文字列</returns>
        private string CreateFilterString(ushort localVariableID = 0)
        {
            string filter = null;

            // ID 8 gives "LCL_VAR_ID=8" and 0 leaves null; GetDataByKey calls this only with 0, so
            // there it always yields null.
            if (0 != localVariableID)  // ローカル変数のIDの文字列をSelectメソッドの絞り込み条件に設定
            {
                filter = string.Format("LCL_VAR_ID={0}", localVariableID);
            }

            return filter;
        }
        #endregion
    }
}
