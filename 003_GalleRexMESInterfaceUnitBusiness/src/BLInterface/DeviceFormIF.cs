/*
 * Backs the device screen with an edit session over the shared project data. Init opens the
 * session, creating a device when the ID is 0, and returns the device's ACCESS_DEVICES table.
 * GetData re-reads that table, and SetData writes an edited one back inside the open transaction.
 * Init begins the project-data transaction twice and starts the project-file edit twice, and
 * Commit and Cancel each end both of them twice, so one Init is balanced by exactly one Commit or
 * Cancel. The input checks forward to CommonCheckIF, and GetTagData builds the label tables
 * together with the resources used by one device.
 */
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 装置画面向け
    /// </summary>
    public static class DeviceFormIF
    {
        #region I/F
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="name">デバイス名称</param>
        /// <param name="ds">データセット</param>
        /// <param name="order">表示順序
        /// 追加する時だけ使用します。Jobの場合は命令・Deviceの場合はClass命令
        /// </param>
        /// <returns>成功/失敗</returns>
        public static bool Init(ushort deviceID, out DataSet ds, string name, ushort order)
        {
            // The out parameter is assigned first, so callers receive a DataSet object on every
            // path.
            ds = new DataSet();

            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;
            // Opens the transaction that holds the edits until Commit or Cancel; the new device
            // row below is added after this begin, so it falls inside the transaction that Cancel
            // rolls back.
            projectDataMgr.BeginProjectDataTransaction();

            // Starts the project-file edit; it is ended by FinishEdit in Commit or by CancelEdit
            // in Cancel.
            AMAccessoryIF.StartEdit(TAUse.ProjectFile);
            DevicesHelper devicesHelper = new DevicesHelper(projectDataMgr);

            DataTable devicesDataTable = new DataTable();
            DataTable outTable = new DataTable();

            ushort newDeviceID = deviceID;
            // A deviceID of 0 requests a new device: AddNewData assigns the ID, and name and order
            // are applied only in this branch, so they are ignored for an existing device.
            if (newDeviceID == 0)
            {
                devicesHelper.AddNewData(out newDeviceID);
                devicesHelper.GetDeviceData(newDeviceID, out devicesDataTable);

                // Index 0 assumes GetDeviceData returned at least one row for the new ID; the name
                // and order set through this wrapper are passed on only because the same
                // devicesDataTable is then handed to SetDeviceData.
                DevicesColumnsData newData = DevicesColumnsData.GetLists(devicesDataTable)[0];
                newData.DeviceName = name;
                newData.Order      = order;

                devicesHelper.SetDeviceData(devicesDataTable);
            }
            else
            {
                devicesHelper.GetDeviceData(newDeviceID, out devicesDataTable);
            }

            // Builds an empty table with the ACCESS_DEVICES layout, and CommonConvert fills it
            // from the helper's table; GetData uses the same two steps, so both methods return the
            // same shape.
            TableDefinition.CreateDataTable(2, "ACCESS_DEVICES", out outTable);
            BLInterfaceHelper.CommonConvert(devicesDataTable, ref outTable);
            // A copy is added, so the DataSet holds its own table, separate from outTable.
            ds.Tables.Add(outTable.Copy());

            // Second begin; together with the one above, it is balanced by the two commits in
            // Commit or the two rollbacks in Cancel.
            projectDataMgr.BeginProjectDataTransaction();

            // Second StartEdit, balanced by the two FinishEdit calls in Commit or the two
            // CancelEdit calls in Cancel.
            AMAccessoryIF.StartEdit(TAUse.ProjectFile);

            return true;
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="ds">データセット</param>
        /// <returns>成功/失敗</returns>
        public static bool GetData(ushort deviceID, out DataSet ds)
        {
            // Begins no transaction and starts no edit, so calling it between Init and Commit does
            // not change the begin/commit balance.
            ds = new DataSet();
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            DevicesHelper devicesHelper = new DevicesHelper(projectDataMgr);

            DataTable devicesDataTable = new DataTable();
            DataTable outTable = new DataTable();

            devicesHelper.GetDeviceData(deviceID, out devicesDataTable);

            TableDefinition.CreateDataTable(2, "ACCESS_DEVICES", out outTable);
            BLInterfaceHelper.CommonConvert(devicesDataTable, ref outTable);
            ds.Tables.Add(outTable.Copy());

            return true;
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="ds">データセット</param>
        /// <returns>成功/失敗</returns>
        public static bool SetData(ushort deviceID, DataSet ds)
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            DevicesHelper devicesHelper = new DevicesHelper(projectDataMgr);

            // The rows are taken from the table named ACCESS_DEVICES, the name Init and GetData
            // give their table; a DataSet without that table yields null here.
            DataTable devicesDataTable = ds.Tables["ACCESS_DEVICES"];
            // Writes into the open transaction only; nothing is committed until Commit.
            devicesHelper.SetDeviceData(devicesDataTable);

            return true;
        }

        /// <summary>
		/// 確定
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="ds">データセット</param>
        /// <returns>成功/失敗</returns>
        public static bool Commit(ushort deviceID, DataSet ds)
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            DevicesHelper devicesHelper = new DevicesHelper(projectDataMgr);
            ProjectDataHelper projectHelper = new ProjectDataHelper(projectDataMgr);

            DataTable devicesDataTable = ds.Tables["ACCESS_DEVICES"];
            // The table is written once more before committing, so edits not yet passed through
            // SetData are included.
            devicesHelper.SetDeviceData(devicesDataTable);

            bool hasUpdateData;

            // Two commits match the two begins in Init; hasUpdateData keeps the value reported by
            // the second call.
            projectDataMgr.CommitProjectDataTransaction(out hasUpdateData);
            projectDataMgr.CommitProjectDataTransaction(out hasUpdateData);

            // The project's last-updated date is set only when the commit reports changed data.
            if (hasUpdateData)
            {
                projectHelper.SetLastUpdatedDate();
            }

            // Two FinishEdit calls match the two StartEdit calls made in Init.
            AMAccessoryIF.FinishEdit(TAUse.ProjectFile);
            AMAccessoryIF.FinishEdit(TAUse.ProjectFile);

            return true;
        }

        /// <summary>
		/// 取消
        /// </summary>
        /// <returns>成功/失敗</returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;
            // Two rollbacks match Init's two begins, and the two CancelEdit calls below match its
            // two StartEdit calls.
            projectDataMgr.RollbackProjectDataTransaction();
            projectDataMgr.RollbackProjectDataTransaction();
            AMAccessoryIF.CancelEdit(TAUse.ProjectFile);
            AMAccessoryIF.CancelEdit(TAUse.ProjectFile);

            return true;
        }

        #region 装置更新関連
        /// <summary>
        /// 装置が呼び出されているか確認(装置画面用)
        /// </summary>
        /// <param name="deviceIDArray">指定されたDeviceIDのリスト</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDeviceUpdate(ushort[] deviceIDArray, out DataSet ds)
        {
            // This method and each check below forward to the CommonCheckIF method of the same
            // name and return its result and DataSet as they are.
            return CommonCheckIF.CheckDeviceUpdate(deviceIDArray, out ds);
        }
        #endregion

        #region 装置入力チェック関連
        /// <summary>
        /// 装置名称の重複チェック
        /// </summary>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDeviceNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckDeviceNameDuplicate(out ds);
        }

        /// <summary>
        /// NW番号 &lt; 局番 チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckSrcRouteCode(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckSrcRouteCode(deviceID, out ds);
        }

        /// <summary>
        /// I/O Address の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckSrcIOAddress(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckSrcIOAddress(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先のNW番号の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckRouteNetworkNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckRouteNetworkNum(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先の局番の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckSrcStationNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckSrcStationNum(deviceID, out ds);
        }

        /// <summary>
        /// モジュール管理のアドレス入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckRouteUnitType(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckRouteUnitType(deviceID, out ds);
        }

        /// <summary>
        /// アクセスルートIPアドレスの入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckRouteIpAddress(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckRouteIpAddress(deviceID, out ds);
        }

        /// <summary>
        /// アクセスルート局番の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckRouteStationNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckRouteStationNum(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先のNW番号の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDstNetworkNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDstNetworkNum(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先の局番の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDstStationNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDstStationNum(deviceID, out ds);
        }

        /// <summary>
        /// モジュール管理のアドレス・局番の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDiffUnitType(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDiffUnitType(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先のNW番号の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDiffDstNetworkNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDiffDstNetworkNum(deviceID, out ds);
        }

        /// <summary>
        /// モジュール管理のアドレス入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDiffSrcIOAddress(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDiffSrcIOAddress(deviceID, out ds);
        }

        /// <summary>
        /// アクセス先の局番の入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDiffDstStationNum(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDiffDstStationNum(deviceID, out ds);
        }

        /// <summary>
        /// Dstのアドレスの入力チェック
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckDstIpAddress(ushort deviceID, out DataSet ds)
        {
            return CommonCheckIF.CheckDstIpAddress(deviceID, out ds);
        }

        /// <summary>
        /// グローバルデータの利用チェック
        /// </summary>
        /// <param name="deviceIDArray">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckUseGlobalLabel(ushort[] deviceIDArray, out DataSet ds)
        {
            // Takes a list of device IDs rather than one, like CheckDeviceUpdate.
            return CommonCheckIF.CheckUseGlobalLabel(deviceIDArray, out ds);
        }

        /// <summary>
        /// グローバルデータの利用チェック
        /// </summary>
        /// <param name="deviceIDArray">対象のデバイスID</param>
        /// <returns>成功/失敗</returns>
        public static bool InitializeRelationGlobalLabel(ushort[] deviceIDArray)
        {
            // Forwards the same ID list to CommonCheckIF; unlike the checks above, no DataSet is
            // returned.
            return CommonCheckIF.InitializeRelationGlobalLabel(deviceIDArray);
        }
        #endregion

        #region AJEMC-3655,AJEMC-3658
        /// <summary>
        /// ラベル利用状況用のデータ取得
        /// </summary>
        /// <param name="deviceID">対象のデバイスID</param>
        /// <param name="ds">データセット</param>
        /// <returns>成功/失敗</returns>
        public static bool GetTagData(ushort deviceID, out DataSet ds)
        {
            // Returns two tables, all device tags and the component resources narrowed to
            // deviceID, and begins no transaction.
            ds = new DataSet();

            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;
            DevicesHelper devicesHelper = new DevicesHelper(projectDataMgr);
            DeviceTagsHelper tagsHelper = new DeviceTagsHelper(projectDataMgr);

            //ラベル取得
            DataTable tagDataTable = new DataTable();
            tagsHelper.GetDeviceTagData(out tagDataTable);            
            // A copy is added, so the DataSet does not hold the helper's own table.
            ds.Tables.Add(tagDataTable.Copy());

            //ラベルリソース取得
            DataTable resourceDataTable = new DataTable();
            tagsHelper.GetCompornetData(out resourceDataTable);
            // Filtering works on this copy, and because the copy is the table added to ds, the
            // removals below appear in the returned DataSet while resourceDataTable keeps every
            // row.
            DataTable workTable = resourceDataTable.Copy();
            ds.Tables.Add(workTable);

            //コピーした使用装置以外リソースを削除
            DataRow[] deleteRecords = workTable.Select(string.Format("DEV_ID <> {0}", deviceID));
            foreach (DataRow record in deleteRecords)
            {
                workTable.Rows.Remove(record);
            }

            // Returns true on every path.
            return true;
        }
        #endregion
        #endregion
    }
}
