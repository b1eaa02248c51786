/*
 * Caches device tag rows keyed by tag ID and answers read-only, array and array-size questions
 * about a tag. CreateCache loads the device tag table through the project data manager and fills
 * the dictionary that the base DataLinkCache supplies. Each public query rebuilds the same kind of
 * key from a tag ID, fetches the entry with GetCacheData and casts it back to
 * DeviceTagsColumnsData.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// デバイスタグデータリンクキャッシュ
    /// デバイスタグのデータリンク情報をキャッシュするためのクラスです。
    /// </summary>
    internal class DeviceTagsDatalinkCache : DataLinkCache
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理のインスタンス</param>
        public DeviceTagsDatalinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// デバイスタグの参照先が読み取り専用かを取得します。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>true:読み取り専用、false:書き込み可</returns>
        public bool IsDevicesTagsReadOnlyFlg(ushort deviceTagID)
        {
            // The key is a DeviceTagsReferenceIDInfo built from the ID, matching how CreateCache
            // stores entries. The flag itself comes from the cached row's IsReadOnlyDeviceTag.
            DeviceTagsColumnsData deviceTagData = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            return deviceTagData.IsReadOnlyDeviceTag();
        }

        /// <summary>
        /// デバイスタグの参照先の配列フラグを取得します。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>true:配列デバイスタグ、false:デバイスタグ配列非対象</returns>
        public bool IsArrayDeviceTag(ushort deviceTagID)
        {
            DeviceTagsColumnsData deviceTagData = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            return deviceTagData.IsArrayDeviceTag();
        }

        /// <summary>
        /// デバイスタグ配列化サイズを取得
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>
        /// 配列デバイスタグ：配列サイズ
        /// 配列化されていない場合：0
        /// </returns>
        public ushort GetArrayDeviceTagSize(ushort deviceTagID)
        {
            DeviceTagsColumnsData deviceTagData = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            ushort size = 0;
            // A size is reported only for array tags. A non-array tag returns 0 even if its
            // ArraySize column holds a value, while an array tag with ArraySize 8 returns 8.
            if( true == deviceTagData.IsArrayDeviceTag() )
            {
                size = deviceTagData.ArraySize;
            }
            return size;
        }
        #endregion

        #region protectedメソッド

        /// <summary>
        /// デバイスタグテーブルのデータリンク情報をキャッシュする
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable file = m_projectDatamanager.DeviceTagsAccessor.GetTable();
            List<DeviceTagsColumnsData> deviceTagList = DeviceTagsColumnsData.GetLists(file);
            foreach (DeviceTagsColumnsData deviceTags in deviceTagList)
            {
                // Dictionary.Add throws if two tags produce keys that compare equal, so tag IDs in
                // the table must be unique for the cache build to finish.
                cache.Add(new DeviceTagsReferenceIDInfo(deviceTags.TagId), deviceTags);
            }
        }

        #endregion
    }

}
