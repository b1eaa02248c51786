/*
 * Gives keyed read access to the channel definition table through the inherited
 * ProjectDataAccessor members. GetDataByKey turns an optional channel ID into a filter string with
 * CreateFilterString and passes it to SelectData. The GetOrderString override supplies CH_ID as
 * the sort column for the base class.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 通信チャネル定義(M) のデータアクセスを提供します。
    /// </summary>
    internal class NetworkChannelsAccessor : ProjectDataAccessor
    {
        #region [パブリックメソッド]
        /// <summary>
        /// キーを指定して通信チャネル定義(M)にアクセスします。
        /// </summary>
        /// <param name="channelID">チャネルID</param>
        /// <returns>データテーブル</returns>
        public DataTable GetDataByKey(ushort channelID = 0)
        {


            // The default channelID of 0 means no key, so the filter passed on is null instead of
            // a CH_ID condition.
            string filter = CreateFilterString(channelID);

            return SelectData(filter, null);
        }
        #endregion
 
        #region [コンストラクタ]
        /// <summary>
        /// プロジェクトデータベースとテーブル名を指定して、
        /// <see cref="NetworkChannelsAccessor"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public NetworkChannelsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {

        }
        #endregion

        #region [プライベートメソッド]

        /// <summary>
        /// ソート順を返します。
        /// </summary>
        /// <returns>ソート順</returns>
        protected override string GetOrderString()
        {
            // Sorting uses the single column CH_ID.
            string order = string.Format("{0}", "CH_ID");
            return order;
        }
        #endregion

        #region [機能改善ツール生成のメソッド]
        /// <summary>
        /// キーを指定して条件式を作成します。
        /// </summary>
        /// <param name="channelID">チャネルID</param>
        /// <returns>条件式</returns>
        private string CreateFilterString(ushort channelID = 0)
        {
            string filter = null;

            // Since ushort cannot be negative, only 0 leaves the filter null; any other ID, for
            // example 12, becomes "CH_ID=12".
            if (0 != channelID)
            {
                filter = string.Format("{0}={1}",
                    "CH_ID", channelID);
            }

            return filter;
        }
        #endregion
    }
}
