/*
 * Reads local variable rows through the ProjectDataAccessor base. GetDataByKey chooses between a
 * filter-string query and a key query depending on whether an ID was given, and
 * GetMaxLocalVariableID asks the base for the largest LCL_VAR_ID. The two overrides give the base
 * its logical-delete test (DLT_FG equal to 1) and its ODR sort order.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ローカル変数アクセスクラスです。
    /// </summary>
    internal class LocalVariablesAccessor : ProjectDataAccessor
    {
        #region Constructors
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースのインスタンス</param>
        /// <param name="tableName">テーブル名</param>
        public LocalVariablesAccessor(ProjectDatabase projectDatabase, String tableName)
            : base(projectDatabase, tableName)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// 指定キーのデータを取得します。
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        /// <returns>指定キーのデータ</returns>
        public DataTable GetDataByKey(UInt16 localVariableID = 0)
        {
            DataTable record;
            // An ID of 0 means no key was given, and CreateFilterString returns null for 0, so
            // this branch hands SelectData a null filter instead of a key.
            if (0 == localVariableID)
            {
                String filterString = CreateFilterString(localVariableID);
                record = SelectData(filterString, null);
            }
            else
            {
                // Any non-zero ID goes to the key-based SelectData overload rather than through a
                // filter string.
                record = SelectData(localVariableID);
            }
            return record;
        }

        /// <summary>
        /// ローカル変数IDの最大値を取得します。
        /// </summary>
        /// <param name="localVariableID">ローカル変数IDの最大値</param>
        public void GetMaxLocalVariableID(out UInt16 localVariableID)
        {
            localVariableID = 0;

            Object maxID;
            String filterSql = String.Empty;
            // An empty filter is passed, so this class adds no condition to the maximum taken over
            // LCL_VAR_ID.
            SelectMax(filterSql, "LCL_VAR_ID", out maxID);

            // The boxed result is cast to a nullable UInt16, so a null maximum becomes null here
            // instead of a value.
            UInt16? id = (UInt16?)maxID;

            // A missing maximum yields 0, and a stored maximum of 7 yields 7.
            localVariableID = (id.HasValue) ? (UInt16)id : (UInt16)0;
        }

        /// <summary>
        /// 論理削除の対象のデータかどうか判定します。
        /// </summary>
        /// <param name="row">データ行</param>
        protected override Boolean IsLogicalDeleteData(DataRow row)
        {
            // 削除フラグが"論理削除する"の場合は、対象とする
            return row.Table.Columns.Contains("DLT_FG") &&
                (1 == row.Field<UInt16>("DLT_FG"));
        }

        /// <summary>
        /// ソート条件文字列を取得します。
        /// </summary>
        /// <returns>ソート条件文字列</returns>
        protected override String GetOrderString()
        {
            // 並び順の設定
            String orderString = String.Format("{0}", "ODR");

            // Rows are ordered by the ODR column alone.
            return orderString;
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 引数の条件で検索用文字列を取得します。
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        /// <returns>検索用文字列</returns>
        private String CreateFilterString(UInt16 localVariableID = 0)
        {
            String filterString = null;

            // For 0 the filter stays null, while 12 gives "LCL_VAR_ID=12".
            if (0 != localVariableID)
            {
                filterString = String.Format("LCL_VAR_ID={0}", localVariableID);
            }
            return filterString;
        }
        #endregion
    }
}
