/*
 * Passes a form's table-list, progress and abort requests to process objects fetched from the
 * BusinessManager singleton on each call. GetData sends connectionPath 1 to the Server process and
 * every other value to UnitDiagnosis, while progress and abort always go to Server.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class DBTableNameFormIF
    {
        public static bool GetData(ushort serverID, bool isDbConnection, ushort connectionPath, out DataSet ds)
        {
            bool result = false;
            // The out parameter must be assigned on every path, so an empty DataSet is set first;
            // either branch's call then replaces it.
            ds = new DataSet();
          
            // Only the value 1 selects Server; 0, 2 or any other number falls to UnitDiagnosis.
            if (1 == connectionPath)
            {
                Process.Server server = BusinessManager.Instance().Server;
                result = server.GetTableList(serverID, isDbConnection, connectionPath, out ds);
            }
            else
            {
                Process.UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;
                result = diagnosis.GetTableList(serverID, isDbConnection, connectionPath, out ds);
            }
            return result;
        }

        public static bool GetServerProgress(out DataSet ds)
        {
            Process.Server server = BusinessManager.Instance().Server;
            return server.GetProgress(out ds);
        }

        public static bool AbortServerAccess(out DataSet ds)
        {
            Process.Server server = BusinessManager.Instance().Server;
            return server.AbortDataAccess(out ds);
        }
    }
}
