/*
 * Reads and writes the security table through the ProjectDataAccessor base, passing the database
 * and table name to the base constructor and supplying only the sort rule.
 */
using System.Data.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// セキュリティ情報stテーブルにアクセスするクラスを実装します。
    /// </summary>
    class SecurityAccessor : ProjectDataAccessor
    {
        /// <summary>
        ///　コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトDBアクセスオブジェクト</param>
        /// <param name="tableName">アクセス対象となるテーブル名</param>
        public SecurityAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #region ProjectDataAccessor仮装関数の継承
        /// <summary>
        /// セキュリティ情報stでは特に順序でのソートは必要としない
        /// </summary>
        protected override string GetOrderString()
        {
            // Returns string.Empty rather than null, so no ordering column is named for this
            // table.
            string orderString = string.Empty;
            return orderString;
        }
        #endregion
    }
}
