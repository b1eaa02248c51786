/*
 * Builds a DataTable with DeviceID and DeviceName columns and fills a new row from it with a
 * sample ID and name.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    public class ProjectDataTest
    {
        public void Test1()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DeviceID");
            dt.Columns.Add("DeviceName");

            DataRow row1 = dt.NewRow();
            row1["DeviceID"] = 10;
            row1["DeviceName"] = "DEVICE_NAME_10";
        }

    }
}
