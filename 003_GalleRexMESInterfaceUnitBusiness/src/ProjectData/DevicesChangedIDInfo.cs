/*
 * Records which device IDs have been renumbered. Add stores an old/new pair of device reference
 * keys in the ChangedIDInfo base class. GetNewID searches with a key built from the old ID and, on
 * a hit, saves the new ID for the NewDeviceID property. The static helper finds this kind of entry
 * in a mixed list of change records.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// デバイス情報の変更前後の連番（和連番）を管理するクラス
    /// </summary>
    internal class DevicesChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// Written only by a successful GetNewID, so after a failed lookup it still holds the
        /// previous result, or 0.
        /// </summary>
        private UInt16 m_newDeviceID;
        /// <summary>
        /// 新しいデバイスＩＤを取得する
        /// </summary>
        public UInt16 NewDeviceID
        {
            get { return m_newDeviceID; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DevicesChangedIDInfo()
        {
        }

        /// <summary>
        /// 情報を追加する
        /// </summary>
        /// <param name="nowDeviceID">現在のデバイスＩＤ</param>
        /// <param name="newDeviceID">デバイスＩＤ</param>
        public void Add(UInt16 nowDeviceID, UInt16 newDeviceID)
        {
            // Example: Add(4, 9) stores old key 4 with new key 9. A later GetNewID(4) that
            // succeeds makes NewDeviceID 9.
            Add(new DevicesReferenceIDInfo(nowDeviceID), new DevicesReferenceIDInfo(newDeviceID));
        }

        /// <summary>
        /// 新しいデバイスＩＤを取得する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <returns>成否</returns>
        public bool GetNewID(UInt16 deviceID)
        {
            DevicesReferenceIDInfo info = new DevicesReferenceIDInfo(deviceID);
            bool bSuccess = Search(info);
            if (bSuccess)
            {
                // This cast expects NewID, as found by Search, to be a device key.
                m_newDeviceID = ((DevicesReferenceIDInfo)NewID).DeviceID;
            }
            return bSuccess;
        }

        /// <summary>
        /// デバイスの変更前後IDのキャッシュDictionaryを取得する
        /// </summary>
        /// <param name="infos">変更前後IDのキャッシュDictionary</param>
        /// <returns>デバイスの変更前後IDのキャッシュDictionary</returns>
        public static DevicesChangedIDInfo GetDevicesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Stops at the first device entry. The result is null if no entry in the list is of
            // this type, including for an empty list.
            DevicesChangedIDInfo devicesInfo = null;
            foreach (ChangedIDInfo info in infos)
            {
                if (info is DevicesChangedIDInfo)
                {
                    devicesInfo = (DevicesChangedIDInfo)info;
                    break;
                }
            }
            return devicesInfo;
        }
    }
}
