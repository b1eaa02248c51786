/*
 * Manages the device table of the project data: it builds a default one-device table, reads and
 * writes device rows through the manager's devices accessor, hands out new device IDs, and
 * renumbers, optimizes, validates and version-converts the stored devices. Most whole-table
 * operations load every device as DevicesColumnsData through GetDevicesValidData(0), work on that
 * list, then write the full list back with ReplaceAllDataFromColumnsData. The public validation
 * methods clear m_errorInfo first and then append entries for what fails, so callers read the
 * errors after the check returns. Renumbering takes two calls: GetChangeIDInfoOrderToID computes
 * the old-to-new ID map, and ChangeID applies a given map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class DevicesHelper : CategoryHelper
    {
        /// <summary>
        /// Taken from the project data manager at construction; every read and write of device rows
        /// in this class goes through it.
        /// </summary>
        private DevicesAccessor m_deviceAccessor;

        public DevicesHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            m_deviceAccessor = projectDataManager.DevicesAccessor;
        }

        public override void InitializeData()
        {
            // Builds a dataset holding a single default device with ID 1 and replaces the stored
            // device data with it through the overload below.
            DataSet ds = new DataSet();
            ds.Tables.Add(CreateInitializedDevicesData());

            InitializeData(ds);
        }

        public override void InitializeData(DataSet ds)
        {
            m_deviceAccessor.ReplaceAllData(ds, true);
        }

        public bool GetDeviceData(out DataTable dt)
        {
            // Passes key 0, the same value the whole-table paths in this class pass to
            // GetDevicesValidData; the result is always reported as success.
            dt = m_deviceAccessor.GetDataByKey(0);
            return true;
        }

        public bool GetDeviceData(ushort deviceID, out DataTable dt)
        {
            dt = m_deviceAccessor.GetDataByKey(deviceID);
            return true;
        }

        public bool SetDeviceData(DataTable dt)
        {
            m_deviceAccessor.SetData(dt);
            return true;
        }

        public bool AddNewData(out ushort deviceID)
        {
            // Asks the accessor for one new ID with an empty first argument and keeps the single
            // element of the returned array, then stores a default device row under that ID.
            // Always returns true.
            deviceID = m_deviceAccessor.GetNewID(new ushort[0], 1)[0];

            AddNewDeviceData(deviceID);

            return true;
        }

        public ushort[] GetNewDeviceID(int count)
        {
            // Same request as AddNewData but for count IDs; no rows are created here.
            return m_deviceAccessor.GetNewID(new ushort[0], count);
        }

        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();
            // The list always holds exactly one entry, the device renumbering map built from the
            // current Order values.
            changedIDInfos.Add(GetChangedIDInfoOrderToDeviceID());

            return true;
        }

        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Takes all devices as ColumnsData so the shared base helper can apply the supplied
            // map to them, then replaces the whole table with the edited list.
            List<ColumnsData> devicesDataList =
                (from dev in GetDevicesValidData(0)
                 select (ColumnsData)dev).ToList();

            ChangeIDOfColumnsData(changedIDInfos, devicesDataList);
            ReplaceAllDataFromColumnsData(m_deviceAccessor, devicesDataList);

            return true;
        }

        public override bool OptimaizeData()
        {
            // Same load, process and replace pattern as ChangeID, with OptimizeOfColumnsData as
            // the processing step.
            List<ColumnsData> devicesDataList =
                (from dev in GetDevicesValidData(0)
                 select (ColumnsData)dev).ToList();

            OptimizeOfColumnsData(devicesDataList);
            ReplaceAllDataFromColumnsData(m_deviceAccessor, devicesDataList);

            return true;
        }

        public override DataVersion GetDataVersion()
        {
            // One version per device, merged into a single result by DataVersion.Integrate; the
            // query only runs when ToList enumerates it.
            IEnumerable<DataVersion> dataVersions =
                from dev in GetDevicesValidData(0)
                select dev.GetDataVersion();

            return DataVersion.Integrate(dataVersions.ToList());
        }

        public bool CheckAddingData()
        {
            m_errorInfo.Initialize();

            int deviceNum = 0;
            // deviceNum starts at 0 and is filled by the accessor through ref.
            m_deviceAccessor.GetDataNum(ref deviceNum);

            bool isSuccess = true;
            // Refuses once 64 devices exist: with 63 the check passes and one more may be added,
            // with 64 it fails and an error entry is recorded with no column data and an empty
            // string.
            if (64 <= deviceNum)
            {
                isSuccess = false;
                m_errorInfo.Add(8961, (ColumnsData)null, string.Empty);
            }

            return isSuccess;
        }

        public override bool CheckData()
        {
            bool isSuccess = true;

            m_errorInfo.Initialize();

            // Using &= keeps both checks running even when the first fails, so one pass collects
            // validity errors for every device plus duplicate-name errors; m_errorInfo is
            // initialized once, before both, so neither check clears the other's entries.
            isSuccess &= CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckValidity(); }, 0);
            
            List<DevicesColumnsData> devicesDataList = GetDevicesValidData(0);
            isSuccess &= CheckDuplicateNameData(devicesDataList.ToList<ColumnsData>());

            return isSuccess;
        }

        public bool CheckDuplicateName()
        {
            bool isSuccess = true;

            m_errorInfo.Initialize();

            List<ColumnsData> devicesDataList =
                (from dev in GetDevicesValidData(0)
                 select (ColumnsData)dev).ToList();

            if (!CheckDuplicateNameData(devicesDataList))
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        public bool CheckMultiCpu(ushort deviceID)
        {
            m_errorInfo.Initialize();

            // Each single-rule check below has this shape: clear earlier errors, then run one
            // DevicesColumnsData rule on the devices that GetDevicesValidData returns for
            // deviceID, through CheckDevice.
            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckMultiCpu(); }, deviceID);
        }

        public bool CheckSrcIOAddress(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckSrcIOAddress(); }, deviceID);
        }

        public bool CheckSrcRouteCode(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckSrcRouteCode(); }, deviceID);
        }

        public bool CheckRouteNetworkNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckRouteNetworkNum(); }, deviceID);
        }

        public bool CheckSrcStationNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckSrcStationNum(); }, deviceID);
        }

        public bool CheckRouteUnitType(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckRouteUnitType(); }, deviceID);
        }

        public bool CheckRouteIpAddress(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckRouteIpAddress(); }, deviceID);
        }

        public bool CheckRouteStationNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckRouteStationNum(); }, deviceID);
        }

        public bool CheckDstIpAddress(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDstIpAddress(); }, deviceID);
        }

        public bool CheckDstNetworkNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDstNetworkNum(); }, deviceID);
        }

        public bool CheckDstStationNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDstStationNum(); }, deviceID);
        }

        public bool CheckDiffUnitType(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDiffUnitType(); }, deviceID);
        }

        public bool CheckDiffSrcIOAddress(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDiffSrcIOAddress(); }, deviceID);
        }

        public bool CheckDiffDstNetworkNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDiffDstNetworkNum(); }, deviceID);
        }

        public bool CheckDiffDstStationNum(ushort deviceID)
        {
            m_errorInfo.Initialize();

            return CheckDevice((DevicesColumnsData deviceData) => { return deviceData.CheckDiffDstStationNum(); }, deviceID);
        }

        private DataTable CreateInitializedDevicesData()
        {
            DataTable dataTable;
            m_deviceAccessor.GetTableStructure(out dataTable);

            // The row comes from the accessor's table structure so it has the device columns; the
            // DevicesColumnsData wrapper fills it with defaults for ID 1 before it is added to the
            // table.
            DataRow row = dataTable.NewRow();

            DevicesColumnsData dev = new DevicesColumnsData(row);
            dev.InitializeData(1);

            dataTable.Rows.Add(row);

            return dataTable;
        }

        private DevicesChangedIDInfo GetChangedIDInfoOrderToDeviceID()
        {
            // Deferred query that runs when the foreach enumerates it; devices are visited in
            // ascending Order.
            IOrderedEnumerable<DevicesColumnsData> orders =
                from dev in GetDevicesValidData(0)
                orderby dev.Order
                select dev;

            // New IDs are handed out as 1, 2, 3 and so on in Order sequence. Example: devices
            // whose IDs in Order sequence are 1, 4, 3 meet afterID 1, 2, 3, so only 4 to 2 is
            // recorded while 1 and 3 keep their IDs.
            ushort afterID = 1;
            DevicesChangedIDInfo changedIDInfo = new DevicesChangedIDInfo();

            foreach (var device in orders)
            {
                if (device.DeviceId != afterID)
                {
                    changedIDInfo.Add(device.DeviceId, afterID);

                    // AMAccessoryIF is notified of each changed pair here, while the table itself
                    // keeps the old IDs until ChangeID applies the map.
                    AMAccessoryIF.ChangeDeviceID(device.DeviceId, afterID);
                }
                // Incremented for every device, changed or not, so each position in the sequence
                // and its new ID stay aligned.
                afterID++;
            }

            return changedIDInfo;
        }

        /// <summary>
        /// Runs method on each device returned for deviceID and does not stop at the first failure:
        /// every failing device adds its own error info, and the result is false if any failed.
        /// When no devices are returned, the result is true.
        /// </summary>
        private bool CheckDevice(CheckDeviceMethod method, ushort deviceID = 0)
        {
            List<DevicesColumnsData> devices = GetDevicesValidData(deviceID);

            bool isSuccess = true;

            foreach (DevicesColumnsData device in devices)
            {
                if (!method(device))
                {
                    isSuccess = false;

                    m_errorInfo.Add(device.GetErrorInfo());
                }
            }

            return isSuccess;
        }

        private void AddNewDeviceData(ushort deviceID)
        {
            DataTable dataTable;
            // Builds a one-row table holding only the new device and hands it to SetData; the row
            // is filled with defaults for deviceID before it joins the table.
            m_deviceAccessor.GetTableStructure(out dataTable);

            DataRow row = dataTable.NewRow();

            DevicesColumnsData dev = new DevicesColumnsData(row);
            dev.InitializeData(deviceID);

            dataTable.Rows.Add(row);

            m_deviceAccessor.SetData(dataTable);
        }

        #region ProjectDataのバージョンアップ

        /// <summary>
        /// プロジェクトデータのバージョンアップ
        /// </summary>
        /// <param name="major">プロジェクトファイルの親バージョン</param>
        /// <param name="minor">プロジェクトファイルの子バージョン</param>
        /// <returns>成功したかどうか</returns>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            // This list is written back below whether or not the version test lets any device be
            // upgraded.
            List<DevicesColumnsData> devices = GetDevicesValidData(0);

            // The per-device upgrade runs only when comparing the SRAM_DR_BIT function version
            // against the file's major and minor values returns a negative result.
            if (DataVersion.CompareTo(DataVersion.FunctionNo.SRAM_DR_BIT, major, minor) < 0)
            {
                foreach (var dev in devices)
                {
                    dev.UpGradeProjectDataVersion(major, minor);
                }
            }

            ReplaceAllDataFromColumnsData(m_deviceAccessor, devices.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// プロジェクトファイルのバージョンダウン
        /// </summary>
        /// <param name="ds">プロジェクトファイルが持つデータセット</param>
        /// <param name="version">ダウンする対象ファイルのデータバージョン</param>
        /// <returns>成功したかどうか</returns>
        public override bool DownGradeProjectDataVersion(DataSet ds, DataVersion version)
        {
            bool dummy = true;

            // When the comparison against the target version is negative, the columns GLB_LB_FG
            // and GLB_LB_PH are removed from the device table of the given dataset, which is
            // changed in place; otherwise the dataset is left as it is. The result is true in both
            // cases.
            if (DataVersion.CompareTo(DataVersion.FunctionNo.SRAM_DR_BIT, version.GetMajorVersion(), version.GetMinorVersion()) < 0)
            {
                ds.Tables[m_deviceAccessor.TableName].Columns.Remove("GLB_LB_FG");
                ds.Tables[m_deviceAccessor.TableName].Columns.Remove("GLB_LB_PH");
            }

            return dummy;
        }

        #endregion
    }
}
