/*
 * Gives read access to the system variable definition table on top of ProjectDataAccessor.
 * GetDataByKey chooses between two SelectData overloads depending on whether an ID was given. The
 * IsLogicalDeleteData override uses the DLT_FG column to decide whether a row is marked as
 * logically deleted, and the GetOrderString override orders rows by ODR.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// システム変数定義(M) のデータアクセスを提供します。
    /// </summary>
    internal class SystemVariablesAccessor : ProjectDataAccessor
    {
        #region [パブリックメソッド]
        /// <summary>
        /// キーを指定してシステム変数定義(M)にアクセスします。
        /// </summary>
        /// <param name="systemVariableID">システム変数ID</param>
        /// <returns>データテーブル</returns>
        public DataTable GetDataByKey(ushort systemVariableID = 0)
        {

            DataTable dt;

            if (0 == systemVariableID) // プライマリキーではない単一キーはnull厳禁
            {
                // systemVariableID is 0 on this path, so CreateFilterString returns null and the
                // call amounts to SelectData(null, null).
                string filter = CreateFilterString(systemVariableID);
                dt = SelectData(filter, null);
            }
            else
            {
                // A nonzero ID is passed as a key value to the other SelectData overload rather
                // than being built into a SYS_VAR_ID filter string.
                dt = SelectData(systemVariableID);
            }

            return dt;
        }

        #endregion
 
        #region [コンストラクタ]
        /// <summary>
        /// プロジェクトデータベースとテーブル名を指定して、
        /// <see cref="SystemVariablesAccessor"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public SystemVariablesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {

        }
        #endregion

        #region [プライベートメソッド]
        /// <summary>
        /// データを論理削除対象にするか否かを判定して返します。
        /// </summary>
        /// <param name="row">データ行</param>
        /// <returns>論理削除対象の場合は<code>true</code>、物理削除対象の場合は<code>false</code>を返します。</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row counts as logically deleted only if the table has a DLT_FG column and its
            // value is 1; without that column every row is reported as a physical delete.
            // Field<ushort> throws if the value is DBNull or not stored as a ushort.
            return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// ソート順を返します。
        /// </summary>
        /// <returns>ソート順</returns>
        protected override string GetOrderString()
        {
            // Rows are ordered by the ODR column, not by the SYS_VAR_ID key.
            string order = string.Format("{0}", "ODR");
            return order;
        }
        #endregion

        #region [機能改善ツール生成のメソッド]
        /// <summary>
        /// キーを指定して条件式を作成します。
        /// </summary>
        /// <param name="systemVariableID">システム変数ID</param>
        /// <returns>条件式</returns>
        private string CreateFilterString(ushort systemVariableID = 0)
        {
            string filter = null;

            if (0 != systemVariableID)
            {
                filter = string.Format("{0}={1}",
                    "SYS_VAR_ID", systemVariableID);
            }

            return filter;
        }
        #endregion
    }
}
