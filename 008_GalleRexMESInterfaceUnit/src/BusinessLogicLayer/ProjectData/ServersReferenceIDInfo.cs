/*
 * Wraps one server ID, optionally with a column name, as the single-element ID array of
 * ReferenceIDInfo; ServerID reads it back from index 0. GetList picks the server entries out of a
 * mixed list, keeping their order and duplicates. GetDistinctList then removes entries that
 * ReferenceIDInfoComparer reports as equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// サーバの参照ID情報
    /// </summary>
    internal class ServersReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// サーバIDを取得する。
        /// </summary>
        public ushort ServerID { get { return m_referenceIDInfo[0]; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serverID">サーバID</param>
        public ServersReferenceIDInfo(ushort serverID)
            : base(new ushort[] { serverID })
        {

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <param name="columnName">ユーザ用カラム名</param>
        public ServersReferenceIDInfo(ushort serverID, string columnName)
            : base(new ushort[] { serverID }, columnName)
        {

        }

        /// <summary>
        /// サーバ情報のリストを取得する
        /// </summary>
        /// <param name="infos">参照ID情報リスト</param>
        /// <returns>参照ID</returns>
        public static List<ServersReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // An empty input list gives an empty result.
            List<ServersReferenceIDInfo> result = new List<ServersReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                if (info is ServersReferenceIDInfo)
                {
                    result.Add((ServersReferenceIDInfo)info);
                }
            }

            return result;
        }

        public static List<ServersReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            List<ServersReferenceIDInfo> result = new List<ServersReferenceIDInfo>();
            // The list is upcast because the comparer compares ReferenceIDInfo, so Distinct runs
            // on the base type.
            List<ReferenceIDInfo> baseList = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> resultList = baseList.Distinct<ReferenceIDInfo>(new ReferenceIDInfoComparer());
            // Each element came from GetList, so the cast back to ServersReferenceIDInfo in the
            // foreach matches.
            foreach (ServersReferenceIDInfo info in resultList)
            {
                result.Add(info);
            }
            return result;
        }
    }
}
