/*
 * Accessor for the project information table: it keeps the base `ProjectDataAccessor` behaviour
 * and only supplies an empty sort order.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ProjectInfoAccessor : ProjectDataAccessor
    {
        #region コンストラクタ

        public ProjectInfoAccessor( ProjectDatabase projectDatabase, string tableName )
            : base( projectDatabase, tableName )
        {
        }

        protected override string GetOrderString()
        {
            // An empty string gives the base class no ordering columns.
            string orderString = string.Empty;
            return orderString;
        }

        #endregion
    }
}
