/*
 * Holds old-to-new server ID pairs in the ChangedIDInfo base, wrapped as ServersReferenceIDInfo
 * keys. Callers register pairs with Add, then call GetNewID with an old ID and, only when it
 * returns true, read NewServerID. GetServersChangedIDInfo picks this kind of entry out of a mixed
 * list of change records.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// サーバーIDの変更IDで参照される情報を保持するためのクラス
    /// </summary>
    internal class ServersChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 変更後サーバーID
        /// </summary>
        private ushort m_newServerID;
        
        /// <summary>
        /// 変更後サーバーID
        /// </summary>
        public ushort NewServerID
        {
            get
            {
                return m_newServerID;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServersChangedIDInfo()
        {
        }


        /// <summary>
        /// サーバーIDの情報を追加する
        /// </summary>
        /// <param name="nowServerID">変更前サーバーID</param>
        /// <param name="newServerID">変更後サーバーID</param>
        public void Add(ushort nowServerID, ushort newServerID)
        {
            base.Add(new ServersReferenceIDInfo(nowServerID), new ServersReferenceIDInfo(newServerID));
        }

        /// <summary>
        /// 変更後サーバーIDを取得する
        /// </summary>
        /// <param name="serverID">変更前サーバーID</param>
        /// <returns>見つかったか判別</returns>
        public bool GetNewID(ushort serverID)
        {
            ServersReferenceIDInfo servesrReferenceIDInfo = new ServersReferenceIDInfo(serverID);

            bool result = Search(servesrReferenceIDInfo);
            if (result == true)
            {
                // After a hit, the ServerID of the base NewID entry is copied into the field.
                m_newServerID = ((ServersReferenceIDInfo)NewID).ServerID;
            }
            return result;
        }
        
        /// <summary>
        /// サーバーIDの変更IDで参照される情報リストから、サーバーIDの変更IDの情報を取得する
        /// </summary>
        /// <param name="infos">情報リスト</param>
        /// <returns>サーバーIDの変更ID</returns>
        public static ServersChangedIDInfo GetServersChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first ServersChangedIDInfo in the list, or null when the list is empty
            // or holds none.
            ServersChangedIDInfo result = null;
            foreach (ChangedIDInfo info in infos)
            {
                if (info is ServersChangedIDInfo)
                {
                    result = (ServersChangedIDInfo)info;
                    break;
                }
            }
            return result;
        }

    }
}
