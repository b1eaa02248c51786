/*
 * Holds a group kind and a list of UInt16 keys, and gives every instance its own copy of that
 * list. The constructor copies the caller's list, and Clone copies it again, so changes to one
 * list never reach another instance or the caller.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 状態表示グループ情報クラスです。
    /// </summary>
    public class StatusGroupInfo : ICloneable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        /// <param name="indexList">機器状態、桁位置、ビット位置のキー情報</param>
        public StatusGroupInfo(UInt16 groupKind, IList<UInt16> indexList)
        {
            this.GroupKind = groupKind;
            // The list is copied here, so later changes to the caller's list do not reach this
            // instance.
            this.IndexList = CopyIndexList(indexList);
        }

        /// <summary>
        /// 機器状態、桁位置、ビット位置のキー情報を複製する
        /// </summary>
        /// <param name="indexList">機器状態、桁位置、ビット位置のキー情報</param>
        /// <returns>機器状態、桁位置、ビット位置のキー情報</returns>
        private List<UInt16> CopyIndexList(IList<UInt16> indexList)
        {
            // The List constructor copies the elements into a new list, so the result shares no
            // storage with the argument.
            List<UInt16> newIndexList = new List<UInt16>(indexList);
            return newIndexList;
        }

        /// <summary>
        /// 複製を行います
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public object Clone()
        {
            StatusGroupInfo clonedGroupInfo = (StatusGroupInfo)MemberwiseClone();
            // MemberwiseClone would leave the clone pointing at the same IndexList, so a fresh
            // copy replaces it. GroupKind is a value type and is already copied by
            // MemberwiseClone.
            clonedGroupInfo.IndexList = CopyIndexList(this.IndexList);
            return clonedGroupInfo;
        }

        /// <summary>
        /// グループ種別
        /// </summary>
        public UInt16 GroupKind { get; private set; }

        /// <summary>
        /// 機器状態、桁位置、ビット位置のキー情報
        /// </summary>
        public List<UInt16> IndexList { get; private set; }
    }
}
