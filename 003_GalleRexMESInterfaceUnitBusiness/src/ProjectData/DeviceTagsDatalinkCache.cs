/*
 * Caches the device-tag table's rows in a dictionary keyed by tag ID and answers per-tag questions
 * from that cache. CreateCache reads the whole table through DeviceTagsAccessor, turns it into
 * DeviceTagsColumnsData objects and adds each one under a DeviceTagsReferenceIDInfo key. The query
 * methods build the same kind of key from the given tag ID, fetch the entry through the base
 * GetCacheData and read the read-only flag, the array flag or the array size from it.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 機器管理テーブルから参照するデータを管理する
    /// </summary>
    class DeviceTagsDatalinkCache : DataLinkCache
    {
        /// <summary>
        /// 機器管理テーブルから参照するデータを管理するクラスのコンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータベースにアクセスするインスタンス</param>
        public DeviceTagsDatalinkCache(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {

        }

        /// <summary>
        /// 機器管理テーブルから読み取り専用属性を取得する
        /// </summary>
        /// <param name="deviceTagID">機器管理タグID</param>
        /// <returns>取得データ</returns>
        public bool IsDevicesTagsReadOnlyFlg(ushort deviceTagID)
        {
            // The result is cast directly, so an entry of any other ColumnsData type would throw
            // InvalidCastException.
            DeviceTagsColumnsData temp = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            return temp.IsReadOnlyDeviceTag();
        }

        /// <summary>
        /// 機器管理テーブルから配列属性を取得する
        /// </summary>
        /// <param name="deviceTagID">機器管理タグID</param>
        /// <returns>取得データ</returns>
        public bool IsArrayDeviceTag(ushort deviceTagID)
        {
            DeviceTagsColumnsData temp = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            return temp.IsArrayDeviceTag();
        }

        /// <summary>
        /// 機器管理テーブルから配置の要素数を取得する
        /// </summary>
        /// <param name="deviceTagID">機器管理タグID</param>
        /// <returns>取得データ</returns>
        public ushort GetArrayDeviceTagSize(ushort deviceTagID)
        {
            DeviceTagsColumnsData temp = (DeviceTagsColumnsData)GetCacheData(new DeviceTagsReferenceIDInfo(deviceTagID));
            // Size stays 0 for a tag that is not an array, so its ArraySize is never returned; a
            // caller sees 0 for such a tag.
            ushort size = 0;
            if (temp.IsArrayDeviceTag())
            {
                size = temp.ArraySize;
            }
            return size;
        }

        /// <summary>
        /// キャッシュを作成する
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            DataTable temporaryTable = m_projectDatamanager.DeviceTagsAccessor.GetTable();

            // Every row of the table is read here, with no filter on it.
            List<DeviceTagsColumnsData> deviceTags = DeviceTagsColumnsData.GetLists(temporaryTable);
            foreach (DeviceTagsColumnsData deviceTag in deviceTags)
            {
                // Dictionary.Add throws on a key already present, so two rows whose keys compare
                // equal would stop the cache build.
                cache.Add(new DeviceTagsReferenceIDInfo(deviceTag.TagId), deviceTag);
            }
        }
    }
}
