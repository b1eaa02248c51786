/*
 * Gives a project table access through the inherited ProjectDataAccessor behaviour, adding only an
 * empty sort-order string.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class NetworkAccessor : ProjectDataAccessor
    {
        public NetworkAccessor(ProjectDatabase projectDatabase, String tableName) : base(projectDatabase, tableName) { }

        protected override string GetOrderString()
        {
            String orderString = string.Empty;

            return orderString;
        }
    }

}
