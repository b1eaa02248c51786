/*
 * Gives the base accessor access to the project information table, overriding only the sort order.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{

    /// <summary>
    /// プロジェクト情報テーブルアクセスクラス
    /// </summary>
    internal class ProjectInfoAccessor : ProjectDataAccessor
    {

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースクラス</param>
        /// <param name="tableName">テーブル名</param>
        public ProjectInfoAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// ソート文字列を取得
        /// </summary>
        protected override string GetOrderString()
        {
            // Where the device and global variable accessors return ODR, this table supplies no
            // column to order by.
            string orderString = string.Empty;

            return orderString;
        }
        #endregion

    }
}
