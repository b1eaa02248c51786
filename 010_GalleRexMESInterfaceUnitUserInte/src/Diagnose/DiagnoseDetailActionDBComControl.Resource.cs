/*
 * Applies localized text from the project's resources to this control through ResourceHelper, then
 * puts a resource caption into the grid's top-left header cell, above the row headers that show
 * ODR.
 */
using System.Resources;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseDetailActionDBComControl
    {
        public override void LoadResource()
        {
            ResourceManager resources = Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);

            m_detailDBListDataGridView.TopLeftHeaderCell.Value = Resources.DiagnoseDetailActionDBComControl_m_detailDBListDataGridView_TopLeft;
        }
    }
}
