/*
 * Holds before/after pairs of device IDs on top of the ChangedIDInfo base, wrapping each ID in a
 * DevicesReferenceIDInfo so the base class can store and search them. GetNewID looks up one old ID
 * and caches the matching new one for NewDeviceID, and the static GetDevicesChangedIDInfo picks
 * the device entry out of a mixed list of changed-ID objects.
 */
using System.Collections.Generic;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class DevicesChangedIDInfo : ChangedIDInfo
    {
        #region メンバー変数
        /// <summary>
        /// Set only by a successful GetNewID; a failed lookup leaves the previous value in place,
        /// so NewDeviceID should be read only after GetNewID returned true.
        /// </summary>
        private ushort m_newDeviceID;

        #endregion

        #region プロパティ
        /// <summary>
        /// 新しい参照先デバイスIDを取得する
        /// </summary>
        public ushort NewDeviceID
        {
            get { return m_newDeviceID; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DevicesChangedIDInfo()
            : base()
        {
        }
        #endregion
        #region メソッド
        /// <summary>
        /// 変更前後のデバイスIDを登録する
        /// </summary>
        /// <param name="nowDeviceID">変更前デバイスID</param>
        /// <param name="newDeviceID">変更後デバイスID</param>
        public void Add(ushort nowDeviceID, ushort newDeviceID)
        {
            Add(new DevicesReferenceIDInfo(nowDeviceID), new DevicesReferenceIDInfo(newDeviceID));
        }

        /// <summary>
        /// 与えられたIDを参照しているデバイスの新しいIDを取得する
        /// </summary>
        /// <param name="deviceID">変更前デバイスID</param>
        /// <returns>変更後のIDが見つかった場合はTrue</returns>
        public bool GetNewID(ushort deviceID)
        {
            DevicesReferenceIDInfo nowID = new DevicesReferenceIDInfo(deviceID);

            bool rt = Search(nowID);
            if (rt)
            {
                // The base NewID is cast back to the device reference type to extract the device
                // ID.
                m_newDeviceID = ((DevicesReferenceIDInfo)NewID).DeviceID;
            }
            return rt;
        }

        /// <summary>
        /// 変更前後のIDのリストから、型がデバイス（Devices）である要素を返す
        /// </summary>
        /// <param name="infos">変更前後のIDのリスト</param>
        /// <returns>デバイス型の変更前後のIDのリスト</returns>
        public static DevicesChangedIDInfo GetDevicesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            DevicesChangedIDInfo rt = null;

            // Returns the first device entry in list order, or null when the list has none or is
            // empty.
            foreach (ChangedIDInfo info in infos)
            {
                if (info is DevicesChangedIDInfo)
                {
                    rt = (DevicesChangedIDInfo)info;
                    break;
                }
            }

            return rt;
        }
        #endregion
    }
}
