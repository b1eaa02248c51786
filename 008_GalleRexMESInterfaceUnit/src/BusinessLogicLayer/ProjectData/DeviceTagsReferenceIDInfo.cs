/*
 * Wraps a single device tag definition ID in the base class's reference ID array, where it sits at
 * slot 0. It also picks these entries out of mixed reference ID lists, either keeping duplicates
 * or dropping them through ReferenceIDInfoComparer.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// データタグ定義IDを扱うReferenceIDInfoクラス
    /// </summary>
    class DeviceTagsReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// 参照ID配列の添字
        /// </summary>
        private enum Index
        {
            /// <summary>
            /// Both constructors build a one-element array, so the device tag ID is always at index
            /// 0.
            /// </summary>
            DeviceTagsID = 0,
        }

        #region プロパティ

        /// <summary>
        /// データタグ定義ID
        /// </summary>
        public UInt16 DeviceTagID
        {
            get
            {
                // Reads the ID back from the array that the constructor passed to the base class.
                return m_referenceIDInfo[(int)Index.DeviceTagsID];
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceTagID"> データタグ定義ID </param>
        public DeviceTagsReferenceIDInfo(UInt16 deviceTagID) :
            base(new UInt16[] { deviceTagID })
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceTagID"> データタグ定義ID </param>
        /// <param name="columnName"> カラム名 </param>
        public DeviceTagsReferenceIDInfo(UInt16 deviceTagID, string columnName) :
            base(new UInt16[] { deviceTagID }, columnName)
        {
        }

        /// <summary>
        /// リストからDeviceTagsIDInfoのリストを取得する（重複あり）
        /// </summary>
        /// <param name="infos"> リスト </param>
        /// <returns> DeviceTagsIDInfoのリスト </returns>
        public static List<DeviceTagsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // Filters by runtime type. Order and duplicates are kept, and an empty input gives an
            // empty list.
            List<DeviceTagsReferenceIDInfo> list = new List<DeviceTagsReferenceIDInfo>();
            foreach (ReferenceIDInfo info in infos)
            {
                // Entries of other ReferenceIDInfo subclasses are skipped without error.
                if (info is DeviceTagsReferenceIDInfo)
                {
                    list.Add((DeviceTagsReferenceIDInfo)info);
                }
            }
            return list;
        }

        /// <summary>
        /// リストからDeviceTagsIDInfoのリストを取得する（重複なし）
        /// </summary>
        /// <param name="infos"> リスト </param>
        /// <returns> DeviceTagsIDInfoのリスト </returns>
        public static List<DeviceTagsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The filtered list is widened to the base element type so that Distinct can take
            // ReferenceIDInfoComparer, which works on ReferenceIDInfo.
            List<ReferenceIDInfo> list = GetList(infos).ToList<ReferenceIDInfo>();
            // Equality is decided by the comparer, not by reference, so two separate objects that
            // the comparer treats as equal collapse into one.
            IEnumerable<ReferenceIDInfo> distinctInfo = list.Distinct(
                new ReferenceIDInfoComparer());

            List<DeviceTagsReferenceIDInfo> distinctList = new List<DeviceTagsReferenceIDInfo>();
            // The foreach casts each item back to DeviceTagsReferenceIDInfo. This holds because
            // every element came from GetList.
            foreach (DeviceTagsReferenceIDInfo info in distinctInfo)
            {
                distinctList.Add(info);
            }
            return distinctList;
        }
        #endregion
    }
}
