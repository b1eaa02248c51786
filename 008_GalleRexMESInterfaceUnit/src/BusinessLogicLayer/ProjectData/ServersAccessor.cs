/*
 * Reads and counts rows of a server table through the ProjectDataAccessor base class. It builds
 * filter strings on SRV_ID and DLT_FG and passes them to the base's SelectData, SelectMax and
 * SelectCount calls. The base calls back into the overrides here for two things: a row counts as
 * logically deleted when it has a DLT_FG column equal to 1, and rows are sorted by the ODR column.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// サーバーテーブルを操作するクラス
    /// </summary>
    class ServersAccessor : ProjectDataAccessor
    {
        #region 定義

        /// <summary>登録可能な件数</summary>
        public const int MAX_DATA_NUM = 16;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースクラスのインスタンス</param>
        /// <param name="tableName">サーバーテーブルの名称</param>
        public ServersAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 引数に指定された条件でサーバーテーブルのデータを取得します。
        /// </summary>
        /// <param name="serverID">サーバーID</param>
        /// <returns>取得した行のコレクション</returns>
        public DataTable GetDataByKey(UInt16 serverID = 0)
        {
            DataTable selectedData = null;

            // An ID of 0 means no key, so CreateFilterString(0) returns null and SelectData gets a
            // null filter. Any other ID goes through the key-array overload of SelectData, so 5
            // becomes { 5 }.
            if (serverID == 0)
            {
                // Where文の編集
                string filter = this.CreateFilterString(serverID);

                selectedData = SelectData(filter, null);
            }
            else
            {
                selectedData = SelectData(new UInt16[] { serverID });
            }

            return selectedData;
        }

        /// <summary>
        /// サーバーテーブルから最大のサーバーIDを取得する
        /// </summary>
        /// <param name="serverID">サーバーID</param>
        public void GetMaxServerID(out UInt16 serverID)
        {
            serverID = 0;

            // パラメータ作成
            object selectResult;
            string wheres = string.Empty;

            // 最大のサーバーIDを取得する
            SelectMax(wheres, "SRV_ID", out selectResult);
            // A null result, such as from a table with no rows, yields 0. Otherwise the unboxing
            // cast needs the value to be a boxed UInt16.
            serverID = (selectResult == null) ? (UInt16)0 : (UInt16)selectResult;
        }

        /// <summary>
        /// テーブルの取得件数を取得する
        /// </summary>
        /// <param name="dataNum">件数</param>
        public void GetDataNum(ref int dataNum)
        {
            // Counts only rows whose DLT_FG is 0. Whatever the caller passed in dataNum is
            // replaced by the out result of SelectCount.
            string filter = "DLT_FG = 0";

            SelectCount(filter, out dataNum);
        }
        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 引数に指定された行が論理削除対象データであるかを判定します。
        /// </summary>
        /// <param name="row">判定対象の行</param>
        /// <returns>判定結果(true:論理削除対象データである false:論理削除対象データでない)</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // デフォルトでは定義されていないテーブルに関してはすべて物理削除
            return row.Table.Columns.Contains("DLT_FG") &&
                    (UInt16)1 == row.Field<UInt16>("DLT_FG");
        }

        /// <summary>
        /// ソート文字列を作成する
        /// </summary>
        /// <returns>ソート文字列</returns>
        protected override string GetOrderString()
        {
            // The sort string is just the column name ODR, with no direction given.
            string orderString = string.Format("{0}", "ODR");

            return orderString;
        }

        /// <summary>
        ///  Where文の編集
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <returns>Where文</returns>
        private string CreateFilterString(UInt16 serverID)
        {
            string filter = null;

            // サーバIDの編集
            if (serverID != 0)
            {
                // Only a nonzero ID adds a condition, so 3 gives SRV_ID=3. For 0 the method
                // returns null rather than an empty string.
                filter = string.Format("SRV_ID={0}", serverID);
            }

            return filter;
        }
        #endregion
    }
}
