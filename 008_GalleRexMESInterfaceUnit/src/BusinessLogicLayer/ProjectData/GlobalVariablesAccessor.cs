/*
 * Reads the global variable table through the ProjectDataAccessor base, in the same pattern as the
 * device accessor but keyed by GLBL_VAR_ID. GetDataByKey returns the full list for 0 or one
 * variable otherwise, and GetMaxGlobalVariableID fetches the highest stored ID. The overrides mark
 * rows with DLT_FG = 1 as logically deleted and sort by ODR.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{

    /// <summary>
    /// 表示器グローバル変数テーブルアクセスクラス
    /// </summary>
    internal class GlobalVariablesAccessor : ProjectDataAccessor
    {

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースアオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        public GlobalVariablesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #endregion

        #region Method

        public DataTable GetDataByKey(ushort globalVariableID = 0)
        {
            DataTable dataTable;
            // For 0, CreateFilterString returns null, so the list is selected with no ID
            // condition; ID 5, for example, instead goes to SelectData with the single-element key
            // array { 5 }.
            if (0 == globalVariableID)
            {
                // 登録済みのデータを一覧として取得
                string filterString = CreateFilterString(globalVariableID);
                dataTable = SelectData(filterString, null);
            }
            else
            {
                dataTable = SelectData(new ushort[] { globalVariableID });
            }
            return dataTable;
        }

        public void GetMaxGlobalVariableID(out ushort globalVariableID)
        {
            globalVariableID = 0;

            // 登録済みの最大IDを取得
            object maxDataNum;
            string filterString = string.Empty;
            // Unlike the DLT_FG = 0 filter used for counting devices, this empty filter adds no
            // deletion condition to the maximum query.
            SelectMax(filterString, "GLBL_VAR_ID", out maxDataNum);

            // A null maximum yields 0; a non-null result must be a boxed ushort for the unboxing
            // cast to succeed.
            globalVariableID = (ushort?)maxDataNum ?? 0;
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            return(row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG"));
        }

        /// <summary>
        /// ソート文字列を取得
        /// </summary>
        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}", "ODR");

            return orderString;
        }

        #endregion

        #region Method(Private)

        /// <summary>
        /// 対象オブジェクトのフィルタ検索文字列作成
        /// </summary>
        private string CreateFilterString(ushort globalVariableID = 0)
        {
            string filterString = null;

            // Only a nonzero ID produces a filter such as GLBL_VAR_ID=7; 0 leaves the filter null.
            if (0 != globalVariableID)
            {
                filterString = string.Format("GLBL_VAR_ID={0}", globalVariableID);
            }

            return filterString;
        }

        #endregion

    }
}
