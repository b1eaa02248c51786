/*
 * Keeps pairs of old and new device tag IDs in the base ChangedIDInfo, each wrapped in
 * DeviceTagsReferenceIDInfo. GetNewID searches for an old ID and caches the mapped value in
 * NewDeviceTagID. Read that property only after GetNewID returns true. The static helper picks
 * this type out of a mixed list of ChangedIDInfo objects.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///-----------------------------
    /// <summary>
    /// DeviceTagsテーブルの変数ID変換情報クラス
    /// </summary>
    internal class DeviceTagsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 変換されたデバイスタグID
        /// </summary>
        private ushort m_newDeviceTagID = 0;

        /// <summary>
        /// 変換されたデバイスタグIDを公開
        /// </summary>
        public ushort NewDeviceTagID { get { return m_newDeviceTagID; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagsChangedIDInfo() :base() { }

        /// <summary>
        /// 変換前ID/変換後IDから変換情報を格納
        /// </summary>
        /// <param name="nowDeviceTagID">変換前ID</param>
        /// <param name="newDeviceTagID">変換後ID</param>
        public void Add(
            ushort nowDeviceTagID,
            ushort newDeviceTagID
            )
        {
            // Both IDs are wrapped as reference infos so that the base Add receives a matching
            // old/new pair.
            this.Add(new DeviceTagsReferenceIDInfo(nowDeviceTagID), new DeviceTagsReferenceIDInfo(newDeviceTagID));
        }

        /// <summary>
        /// デバイスタグIDから新デバイスタグIDを取得
        /// </summary>
        /// <param name="deviceTagID">変換前デバイスタグID</param>
        /// <returns>存在有無</returns>
        public bool GetNewID(ushort deviceTagID)
        {
            DeviceTagsReferenceIDInfo info = new DeviceTagsReferenceIDInfo(deviceTagID);
            // When Search reports a match, the base NewID is cast back to
            // DeviceTagsReferenceIDInfo. On a miss, m_newDeviceTagID keeps whatever an earlier
            // successful call stored.
            bool isExists = this.Search(info);
            if (isExists)
            {
                m_newDeviceTagID = ((DeviceTagsReferenceIDInfo)this.NewID).DeviceTagID;
            }
            return isExists;
        }

        /// <summary>
        /// デバイスタグ変換情報を取得(Insert用)
        /// </summary>
        /// <param name="infos">変換情報リスト</param>
        /// <returns>デバイスタグ変換情報</returns>
        static public DeviceTagsChangedIDInfo GetDeviceTagsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            DeviceTagsChangedIDInfo result = null;
            // Returns the first DeviceTagsChangedIDInfo in the list and ignores any later ones.
            // Returns null when there is none, so callers must check for null.
            foreach (var info in infos)
            {
                if (info is DeviceTagsChangedIDInfo)
                {
                    result = (DeviceTagsChangedIDInfo)info;
                    break;
                }
            }
            return result;
        }
    }
}
