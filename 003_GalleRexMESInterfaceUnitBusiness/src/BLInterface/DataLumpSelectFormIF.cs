/*
 * Builds display DataSets for a data-selection form from the project data held by
 * ProjectDataManager. Each method wraps one category helper and reads its raw table. It then
 * creates an empty display table under a fixed name from the BLINTERFACE_GETDATA definition, lets
 * BLInterfaceHelper.CommonConvert fill it from the raw table, and adds a copy to the result. The
 * device-tag method yields two tables and each variable method yields one.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class DataLumpSelectFormIF
    {
        /// <summary>
        /// The result holds DATA_SELECT_TAGS first and DATA_SELECT_COMPONENTS second, both from the
        /// same DeviceTagsHelper.
        /// </summary>
        public static bool GetDeviceTagData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper helper = new DeviceTagsHelper(manager);

            #region 表示データ取得

            DataTable dt;
            // This initial table is discarded, because CreateDataTable assigns dv through its out
            // parameter before it is used.
            DataTable dv = new DataTable();

            helper.GetDeviceTagData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "DATA_SELECT_TAGS", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            // Adding a copy leaves dv outside ds, since a DataTable can belong to only one
            // DataSet; the next CreateDataTable call then gives dv a fresh table.
            ds.Tables.Add(dv.Copy());

            // dt is overwritten by the component data; the tag table already in ds is a separate
            // copy and does not change.
            helper.GetCompornetData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "DATA_SELECT_COMPONENTS", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            #endregion

            // The result is true regardless of what the helper calls return.
            return true;
        }

        public static bool GetLocalVariableData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            LocalVariablesHelper helper = new LocalVariablesHelper(manager);

            #region 表示データ取得

            DataTable dt;
            DataTable dv = new DataTable();

            // Same pattern as the tag data, with one table named DATA_SELECT_LOCAL.
            helper.GetLocalVariableData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "DATA_SELECT_LOCAL", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            #endregion
            

            return true;
        }

        public static bool GetGlobalVariableData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            GlobalVariablesHelper helper = new GlobalVariablesHelper(manager);

            #region 表示データ取得

            DataTable dt;
            DataTable dv = new DataTable();

            // One table named DATA_SELECT_GLOBAL, built the same way from GlobalVariablesHelper.
            helper.GetGlobalVariableData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "DATA_SELECT_GLOBAL", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());
            
            #endregion
            

            return true;
        }

        public static bool GetSystemVariableData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            SystemVariablesHelper helper = new SystemVariablesHelper(manager);

            #region 表示データ取得

            DataTable dt;
            DataTable dv = new DataTable();

            // One table named DATA_SELECT_SYSTEM, built the same way from SystemVariablesHelper.
            helper.GetSystemVariableData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "DATA_SELECT_SYSTEM", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());
            
            #endregion
            
            return true;
        }
    }
}
