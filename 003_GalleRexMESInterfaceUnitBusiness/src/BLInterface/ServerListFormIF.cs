/*
 * Static entry points that a server list screen calls to read and save server definitions. GetData
 * reads the stored rows through ServersHelper, converts them into a newly defined SERVERS_LIST
 * table and returns a copy of it in a fresh DataSet. SetData writes the caller's SERVERS_LIST
 * table inside a project data transaction, then updates the project's last-updated date.
 * CheckServerDelete passes its work straight to CommonCheckIF.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    using System;
    using System.Data;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

    /// <summary>
    /// 1. 機能概要
    /// 　ＢＬインタフェース
    /// 　サーバ一覧の格納及び取得を行うIF
    /// </summary>
    public static class ServerListFormIF
    {
        #region メンバ関数宣言

        /// <summary>
        /// サーバ一覧上の情報を、画面に返す
        /// </summary>
        /// <param name="ds">サーバ一覧上の情報が格納されます<br/>
        /// Table(0)　ADD 'SERVERS_LIST'テーブル<br/>
        /// </param>
        /// <returns>結果</returns>
        /// <remarks>サーバ一覧上の情報を、画面に返す</remarks>
        public static bool GetData(out DataSet ds)
        {
            //// ＤＳ初期化
            ds = new DataSet();

            //// プロジェクトデータメネージャ取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //// サーバー情報テーブルオブジェクト生成
            ServersHelper servesHelper = new ServersHelper(projectDataManager);

            //// 読み出した値を格納するDataTable
            DataTable dtGetServers = new DataTable();

            //// 画面に返す値を格納するDataTable
            DataTable dtResServers = new DataTable();

            // The out argument replaces the empty table created above, so that earlier instance is
            // never filled.
            servesHelper.GetServerData(out dtGetServers);

            // The SERVERS_LIST layout sent to the screen comes from this definition, not from the
            // stored table; CommonConvert then fills it from the stored rows.
            TableDefinition.CreateDataTable(2, "SERVERS_LIST", out dtResServers);

            BLInterfaceHelper.CommonConvert(dtGetServers, ref dtResServers);

            //// 画面に返すDataSetに値を格納する
            ds.Tables.Add(dtResServers.Copy());

            // Always true, because no step here reports failure through the return value.
            return true;
        }

        /// <summary>
        /// サーバ一覧上の情報を受け取りDB更新を行う
        /// </summary>
        /// <param name="ds">サーバ一覧上の情報が格納されたDataSet<br/>
        /// Table(0)　SERVERS_LIST　テーブル<br/>
        /// </param>
        /// <returns>処理結果</returns>
        /// <remarks>サーバ一覧上の情報を受け取りDB更新を行う</remarks>
        public static bool SetData(DataSet ds)
        {
            //// プロジェクトデータメネージャ取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //// サーバー情報テーブルオブジェクト生成
            ServersHelper servesHelper = new ServersHelper(projectDataManager);

            //// プロジェクト更新日テーブルオブジェクト生成
            ProjectDataHelper projectDateCommonHelper = new ProjectDataHelper(projectDataManager);

            //// DB更新のために値を格納するDataTable
            DataTable dtSetServers = new DataTable();

            //// トランザクション開始
            projectDataManager.BeginProjectDataTransaction();

            //// 引数で受け取った値を格納する
            dtSetServers = ds.Tables["SERVERS_LIST"];

            //// 更新、新規作成の処理
            servesHelper.SetServerData(dtSetServers);
            //// トランザクション終了
            Boolean ret;
            // The commit result comes back in ret. The date update below runs after the
            // transaction has ended, so it is not part of that transaction.
            projectDataManager.CommitProjectDataTransaction(out ret);

            //// DB更新が成功時、プロジェクト更新日の更新を行う
            if (ret)
            {
                projectDateCommonHelper.SetLastUpdatedDate();
            }

            // This is true even when the commit reported failure, so callers cannot read it as the
            // commit result.
            return true;
        }

        /// <summary>
        /// JOB情報チェックを行い、サーバーが削除可能かどうかを判断する
        /// </summary>
        /// <param name="serverIDArray">サーバーIDの配列</param>
        /// <param name="ds">エラー情報が格納されたDataSet</param>
        /// <returns>実行結果</returns>
        /// <remarks>JOB情報チェックを行い、サーバーが削除可能かどうかを判断する</remarks>
        public static bool CheckServerDelete(ushort[] serverIDArray, out DataSet ds)
        {
            // The IDs, the result and the error DataSet pass through unchanged from CommonCheckIF.
            bool ret = CommonCheckIF.CheckServerDelete(serverIDArray, out ds);
            return ret;
        }

        #endregion
    }
}
