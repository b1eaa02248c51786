/*
 * Reads global variable rows from the project database through the ProjectDataAccessor base.
 * GetDataByKey selects either every row or one ID, and GetMaxGlobalVariableID asks for the highest
 * GLBL_VAR_ID. The two overrides give the base class ODR as the sort column and the rule that a
 * row whose DLT_FG equals 1 counts as deleted.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// グローバル変数テーブルアクセッサ
    /// </summary>
    internal class GlobalVariablesAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public GlobalVariablesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// グローバル変数カラムデータを取得する
        /// </summary>
        /// <param name="globalVariableID">検索の対象とするグローバル変数のグローバル変数ID</param>
        /// <returns>グローバル変数のカラムデータ（削除されたデータは含まない、編集中のデータのみ）</returns>
        public DataTable GetDataByKey(ushort globalVariableID = 0)
        {
            DataTable dt;
            
            // ID 0 stands for all global variables: CreateFilterString(0) returns null, so
            // SelectData gets a null filter. Any other ID is looked up by key instead.
            if (globalVariableID == 0)
            {
                string filter = CreateFilterString(globalVariableID);
                dt = SelectData(filter, null); // 対象は、全グローバル変数
            }
            else
            {
                dt = SelectData(new ushort[] { globalVariableID }); // 対象は、特定のグローバル変数
            }

            return dt;
        }

        /// <summary>
        /// グローバル変数カラムデータから最大のグローバル変数IDを算出する
        /// </summary>
        /// <param name="globalVariableID">算出したグローバル変数ID</param>
        public void GetMaxGlobalVariableID(out ushort globalVariableID)
        {
            globalVariableID = 0;

            object result;
            string filter = string.Empty;

            SelectMax(filter, "GLBL_VAR_ID", out result);

            // When SelectMax gives back null the result is 0, the same value GetDataByKey treats
            // as meaning all variables.
            globalVariableID = result != null ? (ushort)result : (ushort)0;
        }

        /// <summary>
        /// 指定したプロジェクトデータが論理削除されているか判定する
        /// </summary>
        /// <param name="row">判定対象のプロジェクトデータ</param>
        /// <returns>論理削除されているならtrue</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A table without a DLT_FG column never counts as deleted; with the column, only the
            // value 1 does, so rows holding 0 or 2 are kept.
            return row.Table.Columns.Contains(CommonColumns.DLT_FG)
                && (1 == row.Field<ushort>(CommonColumns.DLT_FG));
        }

        /// <summary>
        /// 並び順の文字列を作成する
        /// </summary>
        /// <returns>並び順の文字列</returns>
        protected override string GetOrderString()
        {
            // The format string has a single placeholder, so the result is just the column name
            // ODR.
            string filter = string.Format(
                "{0}", 
                "ODR");

            return filter;
        }

        /// <summary>
        /// フィルターの文字列を作成する
        /// </summary>
        /// <param name="globalVariableID">検索の対象とするグローバル変数のグローバル変数ID</param>
        /// <returns>フィルターの文字列</returns>
        private string CreateFilterString(ushort globalVariableID = 0)
        {
            string filter = null;

            // For ID 5 this yields GLBL_VAR_ID=5; for 0 no condition is built and the filter stays
            // null.
            if (globalVariableID != 0)
            {
                filter = string.Format(
                    "{0}={1}",
                    "GLBL_VAR_ID",
                    globalVariableID);
            }
 
            return filter;
        }
    }
}
