/*
 * Serves the table list screen. GetData reads the access-table definitions and the server names
 * into two tables, TABLES_LIST and SERVER_NAME_LIST. SetData writes the edited TABLES_LIST back
 * inside a transaction that it begins and commits within the same call. Only TABLES_LIST is
 * written back; the server list goes to the screen only. CheckTableDelete forwards to
 * CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Collections.Generic;  //List

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// テーブル一覧フォームから呼び出される
    /// 画面から呼び出されるメソッドはTron以外で呼ぶことはないため、Businessで矯正でチェックしても良い.
    /// </summary>
    public static class TableListFormIF
    {
        /// <summary>
        /// テーブル一覧を取得する.
        /// </summary>
        /// <param name="ds">テーブル一覧(出力).</param>
        /// <returns>true:初期化成功, false:初期化失敗.</returns>
        public static bool GetData(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectDataManager);
            ServersHelper serversHelper = new ServersHelper(projectDataManager);

            //テーブル一覧テーブル
            DataTable dt = new DataTable();
            DataTable dtbl = new DataTable();
            // The out call replaces the empty table made above with the helper's access-table
            // rows.
            accessTablesHelper.GetAccessTableData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "TABLES_LIST", out dtbl);

            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            // テーブルを格納
            ds.Tables.Add(dtbl.Copy());

            // サーバ名リストのテーブル
            serversHelper.GetServerData(out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "SERVER_NAME_LIST", out dtbl);

            // dtbl is reused as a variable, but CreateDataTable hands back a new table through its
            // out parameter, so the copy already added is untouched.
            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            //テーブルを格納
            ds.Tables.Add(dtbl.Copy());

            return true;
        }

        /// <summary>
        /// テーブル一覧を設定する.
        /// </summary>
        /// <param name="ds">テーブル一覧.</param>
        /// <returns>true:設定成功, false:設定失敗.</returns>
        public static bool SetData(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectDataManager);

            ProjectData.ProjectDataHelper projectDataHelper = new ProjectData.ProjectDataHelper(projectDataManager);

            DataTable dt = new DataTable();
            // Unlike the network form interface, this method begins and commits its own
            // transaction, so the class needs no separate Commit or Cancel.
            projectDataManager.BeginProjectDataTransaction();

            //接続定義テーブル一時編集領域テーブル
            dt = ds.Tables["TABLES_LIST"];
            // If the DataSet has no TABLES_LIST table, the lookup yields null, which is passed to
            // the helper unchanged.
            accessTablesHelper.SetAccessTableData(dt);

            //トランザクションコミット
            bool isFirstCommit;
            // The last-updated date is written only when the commit reports isFirstCommit as true.
            projectDataManager.CommitProjectDataTransaction(out isFirstCommit);
            if (isFirstCommit)
            {
                //プロジェクトに最終更新日時を記録する
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// 削除するテーブルを使用している他情報設定をチェックする.
        /// </summary>
        /// <param name="tableIDArray">テーブルIDの配列</param>
        /// <param name="ds">解析結果テーブル(出力).</param>
        /// <returns>true:チェック結果正常.false:チェック結果異常.</returns>
        public static bool CheckTableDelete(ushort[] tableIDArray, out DataSet ds)
        {
            // tableIDArray is passed on as given, and the result tables come straight from
            // CommonCheckIF.
            return CommonCheckIF.CheckTableDelete(tableIDArray, out ds);
        }

    }
}
