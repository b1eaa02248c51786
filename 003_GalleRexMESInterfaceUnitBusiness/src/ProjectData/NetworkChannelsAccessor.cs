/*
 * Reads the network channels table by channel ID through the ProjectDataAccessor base, using a
 * filter string and sorting by channel ID.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Globals;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class NetworkChannelsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="projectDatabase"></param>
        /// <param name="tableName"></param>
        public NetworkChannelsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 指定したキーのデータを取得
        /// </summary>
        /// <param name="channelID">チャンネルID[0は指定なしとして扱う]</param>
        /// <returns>取得したデータ</returns>
        public DataTable GetDataByKey(ushort channelID = 0)
        {
            // Every lookup goes through a filter, even for a single channel, so the result is a
            // table that may hold no rows.
            string filterString = CreateFilterString(channelID);
            return SelectData(filterString, null);
        }

        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}", Def.COLUMN_CH_ID);
            return orderString;
        }

        /// <summary>
        /// フィルター文字列生成
        /// </summary>
        /// <param name="channelID">チャンネルID[0は指定なしとして扱う]</param>
        /// <returns>フィルター文字列</returns>
        private string CreateFilterString(ushort channelID = 0)
        {
            // When the channel ID equals NOT_ASSIGN.NUM, the filter stays null; otherwise it is
            // "COLUMN_CH_ID=<id>", for example "COLUMN_CH_ID=3".
            string filterString = null;
            if (channelID != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1}", Def.COLUMN_CH_ID, channelID);
            }
            return filterString;
        }
    }
}
