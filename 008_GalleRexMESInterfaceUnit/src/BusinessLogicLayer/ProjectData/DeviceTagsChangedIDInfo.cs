/*
 * Holds pairs of old and new device tag IDs and finds the replacement for a given ID. Add stores
 * each pair through the base ChangedIDInfo as two DeviceTagsReferenceIDInfo keys. GetNewID
 * searches the base for the old ID and, on a hit, copies the paired new ID into NewDeviceTagID.
 * The static finder picks this kind of entry out of a mixed list of ChangedIDInfo objects.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// テーブル【DTG】の変更されたIDの情報
    /// </summary>
    /// <remarks>テーブル【DTG】変更されたIDの情報管理のクラスです。</remarks>
    class DeviceTagsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>新しいデバイスタグID</summary>
        private ushort m_newDeviceTagID;

        /// <summary>
        /// 変更後のデバイスタグID
        /// </summary>
        public ushort NewDeviceTagID
        {
            get { return m_newDeviceTagID; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagsChangedIDInfo()
        {
        }

        /// <summary>
        /// 変更前後のIDを追加する
        /// </summary>
        /// <param name="nowDeviceTagID">現在のデバイスタグID</param>
        /// <param name="newDeviceTagID">変更後のデバイスタグID</param>
        public void Add(ushort nowDeviceTagID, ushort newDeviceTagID)
        {
            // Both IDs are wrapped in the same key type, so Search can match the old one and the
            // base NewID can hand back the new one.
            base.Add(
                new DeviceTagsReferenceIDInfo(nowDeviceTagID), 
                new DeviceTagsReferenceIDInfo(newDeviceTagID));
        }

        /// <summary>
        /// 新しいIDを取得する
        /// </summary>
        /// <param name="deviceTagID">検索対象のデバイスタグID</param>
        /// <returns>新しいID（存在しない場合はfalse） </returns>
        public bool GetNewID(ushort deviceTagID)
        {
            //検索用のオブジェクトを作る
            DeviceTagsReferenceIDInfo searchID = new DeviceTagsReferenceIDInfo(deviceTagID);

            //検索を行う
            bool hasNewID = Search(searchID);
            // NewDeviceTagID is updated only on a hit. After a miss it still holds the value from
            // the last successful lookup, so read it only when this method returned true.
            if (hasNewID)
            {
                m_newDeviceTagID = ((DeviceTagsReferenceIDInfo)NewID).DeviceTagID;
            }

            return hasNewID;
        }

        /// <summary>
        /// 変更前変更後の情報を取得する
        /// </summary>
        /// <param name="infos">変更前変更後の情報リスト</param>
        /// <returns>変更前変更後の変更情報を返す</returns>
        public static DeviceTagsChangedIDInfo GetDeviceTagsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first DeviceTagsChangedIDInfo in list order, or null when the list is
            // empty or holds none. A null list makes the foreach throw NullReferenceException.
            DeviceTagsChangedIDInfo targetChangeInfo = null;

            //参照先の情報を取得する
            foreach (var info in infos)
            {
                //情報がDeviceTagsChangedIDInfoのオブジェクトか調べる
                if (info is DeviceTagsChangedIDInfo)
                {
                    //対象の参照先が見つかった
                    targetChangeInfo = (DeviceTagsChangedIDInfo)info;
                    break;
                }
            }

            return targetChangeInfo;
        }
    }
}
