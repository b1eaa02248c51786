/*
 * Gives the network settings screen its data as two tables, NET for general network settings and
 * NET_CH for per-channel settings, and writes them back into the project data. Init begins a
 * project data transaction before reading. SetData passes edited tables to NetworkHelper without
 * ending that transaction, Commit writes them again and commits, and Cancel rolls the transaction
 * back, so Init is expected to run before either of them. GetData rereads both tables and leaves
 * the transaction alone, and the input checks forward to CommonCheckIF. Each method shown returns
 * true on every path it reaches.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// ネットワーク設定INIファイル設定フォームから呼び出される
    /// 画面から呼び出されるメソッドはTron以外で呼ぶことはないため、Businessで矯正でチェックしても良い.
    /// </summary>
    public static class NetworkFormIF
    {
        /// <summary>
        /// 初期化処理.
        /// </summary>
        /// <param name="ds">画面初期表示時の表示データ.</param>
        /// <returns>true=>正常、false=>異常</returns>
        public static bool Init(out DataSet ds)
        {
            // The DataSet is created first so the out parameter is set; NET is added first and
            // NET_CH second.
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // This is the transaction that Commit and Cancel end later; GetData does not begin
            // one, so only Init pairs with them.
            projectDataManager.BeginProjectDataTransaction();

            NetworkHelper networkHelper = new NetworkHelper(projectDataManager);

            //ネットワーク設定テーブル.
            DataTable dt = new DataTable();
            DataTable dtbl = new DataTable();
            networkHelper.GetNetWorkData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "NET", out dtbl);

            // The helper's rows are copied into the column layout that TableDefinition builds for
            // NET, so the screen receives that layout rather than the helper's own table.
            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            // A copy is added, so the DataSet holds its own table. SetData and Commit later look
            // the table up by the name NET, so it must come back under that name.
            ds.Tables.Add(dtbl.Copy());
            
            // ネットワーク個別設定テーブル
            networkHelper.GetNetworkChannelData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "NET_CH", out dtbl);
            // データ登録
            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            // テーブルを格納
            ds.Tables.Add(dtbl.Copy());

            return true;
        }

        /// <summary>
        /// データを取得する.
        /// </summary>
        /// <param name="ds">画面表示データ.</param>
        /// <returns>true＝成功、false＝失敗</returns>
        public static bool GetData(out DataSet ds)
        {
            // Performs the same reads as Init but begins no transaction, so it can refresh the
            // screen while an edit is already under way.
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            NetworkHelper networkHelper = new NetworkHelper(projectDataManager);

            //ネットワーク設定テーブル
            DataTable dt = new DataTable();
            DataTable dtbl = new DataTable();
            networkHelper.GetNetWorkData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "NET", out dtbl);

            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            ds.Tables.Add(dtbl.Copy());

            // ネットワーク個別設定テーブル
            networkHelper.GetNetworkChannelData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "NET_CH", out dtbl);
            // データ登録
            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            //テーブルを格納
            ds.Tables.Add(dtbl.Copy());

            return true;
        }

        /// <summary>
        /// データを設定する.
        /// </summary>
        /// <param name="ds">データセット.</param>
        /// <returns>true＝成功、false＝失敗</returns>
        public static bool SetData(DataSet ds)
        {
            // Nothing is begun or committed here; the writes stay pending in the transaction Init
            // opened until Commit or Cancel.
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            NetworkHelper networkHelper = new NetworkHelper(projectDataManager);

            DataTable dt = new DataTable();
            //ネットワーク設定テーブル
            dt = ds.Tables["NET"];
            // ds.Tables looks tables up by name and yields null when there is no NET table; that
            // null is passed to the helper as is.
            networkHelper.SetNetWorkData(dt);

            // ネットワーク個別設定テーブル
            dt = ds.Tables["NET_CH"];
            networkHelper.SetNetworkChannelData(dt);

            return true;
        }

        /// <summary>
        /// コミットされたときの処理.
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>
        ///   true:成功
        ///   false:失敗
        /// </returns>
        public static bool Commit(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            NetworkHelper networkHelper = new NetworkHelper(projectDataManager);
            ProjectData.ProjectDataHelper projectDataHelper = new ProjectData.ProjectDataHelper(projectDataManager);

            DataTable dt = new DataTable();
            // ネットワーク設定テーブル
            dt = ds.Tables["NET"];
            // Commit repeats SetData's writes, so the current screen contents are stored even if
            // SetData was not called after the last edit.
            networkHelper.SetNetWorkData(dt);

            // ネットワーク個別設定テーブル
            dt = ds.Tables["NET_CH"];
            networkHelper.SetNetworkChannelData(dt);

            //トランザクションコミット
            bool isFirstCommit;
            // The commit fills isFirstCommit. Only when it comes back true is the project's
            // last-updated date written; otherwise that date stays unchanged.
            projectDataManager.CommitProjectDataTransaction(out isFirstCommit);
            if (isFirstCommit)
            {
                //プロジェクトに最終更新日時を記録する
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// キャンセルだったときは元に戻す.
        /// </summary>
        /// <returns>
        ///   true:成功
        ///   false:失敗
        /// </returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Discards everything written since Init began the transaction, including any SetData
            // calls.
            projectDataManager.RollbackProjectDataTransaction();

            return true;
        }

        /// <summary>
        /// IPアドレスの入力チェック.
        /// </summary>
        /// <param name="channelID">チャネルID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckIpAddress(ushort channelID, out DataSet ds)
        {
            // The result DataSet built by CommonCheckIF reaches the screen unchanged.
            return CommonCheckIF.CheckIpAddress(channelID, out ds);
        }

        /// <summary>
        /// サブネットマスクの入力チェック.
        /// </summary>
        /// <param name="channelID">チャネルID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckSubnetMask(ushort channelID, out DataSet ds)
        {
            return CommonCheckIF.CheckSubnetMask(channelID, out ds);
        }

        /// <summary>
        /// 同一ネットワークアドレスチェック.
        /// </summary>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckSameNetworkAddress(out DataSet ds)
        {
            return CommonCheckIF.CheckSameNetworkAddress(out ds);
        }
    }
}
