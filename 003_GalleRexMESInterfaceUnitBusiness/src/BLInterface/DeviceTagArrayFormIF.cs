/*
 * Serves a device tag array form by moving one device tag's management data between the project
 * database and DataSet objects for the client side. Every method takes the shared
 * ProjectDataManager from the BusinessManager singleton and wraps it in a new DeviceTagsHelper.
 * Init begins the project data transaction. GetData repeats the read, and SetData writes rows
 * without ending the transaction. Commit writes and then commits, and Cancel rolls back, so Commit
 * or Cancel is what ends the transaction Init opened. Each method returns true whenever it
 * finishes without an exception.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// All members are static and the class keeps no fields, so any state between calls lives in
    /// the shared ProjectDataManager and its transaction.
    /// </summary>
    public static class DeviceTagArrayFormIF
    {
        /// <summary>
        /// 指定デバイスタグIDのデータを検索する
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        /// <param name="ds">検索結果用データセット</param>
        /// <returns>処理成否</returns>
        public static bool Init(ushort tagID, out DataSet ds)
        {
            // An out parameter must be set before the method returns, so ds is created first; the
            // converted table is added to it at the end.
            ds = new DataSet();

            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //プロジェクトDBをトランザクション開始モードに変更
            projectDataManager.BeginProjectDataTransaction();

            DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager);
            DataTable tableResult = new DataTable();
            // tableResult receives the raw device tag rows and tableResult2 the client-facing
            // DEVICE_TAGS_ARRAY table, both reassigned through out parameters; ds gets a Copy of
            // tableResult2, a detached duplicate with schema and rows, because a DataTable can
            // belong to only one DataSet.
            DataTable tableResult2 = new DataTable();

            // デバイスタグ管理情報検索
            deviceTagHelper.GetDeviceTagData(tagID, out tableResult);

            // 配列要素デバイスタグ管理情報構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DEVICE_TAGS_ARRAY", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);

            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());

            // The result is a fixed true; a failure inside the helpers reaches the caller only as
            // an exception.
            return true;
        }

        /// <summary>
        /// デバイスタグ管理情報復帰
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        /// <param name="ds">検索結果用データセット</param>
        /// <returns>処理成否</returns>
        public static bool GetData(ushort tagID, out DataSet ds)
        {
            // Repeats Init's read and conversion step for step, but without calling
            // BeginProjectDataTransaction.
            ds = new DataSet();

            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager);
            DataTable tableResult = new DataTable();
            DataTable tableResult2 = new DataTable();

            // デバイスタグ管理情報検索
            deviceTagHelper.GetDeviceTagData(tagID, out tableResult);

            // 配列要素デバイスタグ管理情報構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DEVICE_TAGS_ARRAY", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);

            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());

            return true;
        }

        /// <summary>
        /// デバイスタグ管理情報設定
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool SetData(ushort tagID, DataSet ds)
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager);
            DataTable tableTarget = new DataTable();

            // The table name must match the one Init and GetData put into the DataSet; the
            // DataTableCollection indexer yields null when ds has no table of that name.
            tableTarget = ds.Tables["DEVICE_TAGS_ARRAY"];

            // デバイスタグ管理情報更新
            deviceTagHelper.SetDeviceTagData(tableTarget);

            // SetData neither commits nor rolls back, so the written rows stay inside the open
            // project data transaction.
            return true;
        }

        /// <summary>
        /// デバイスタグ管理情報反映
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool Commit(ushort tagID, DataSet ds)
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager);
            // ProjectDataHelper is used only to stamp the last-updated date after a commit that
            // reports changes.
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            DataTable tableTarget = new DataTable();
            // The rows are written before CommitProjectDataTransaction so that they are part of
            // the transaction it ends.
            tableTarget = ds.Tables["DEVICE_TAGS_ARRAY"];

            // デバイスタグ管理情報を登録
            deviceTagHelper.SetDeviceTagData(tableTarget);

            // プロジェクトDBをトランザクション終了モード(成功終了)に変更 &　最終更新日付を変更
            bool isUpdated;
            projectDataManager.CommitProjectDataTransaction(out isUpdated);
            // isUpdated is filled by the commit; SetLastUpdatedDate runs only when it is true, so
            // a commit that reports no update leaves that date unchanged.
            if (isUpdated)
            {
                projectDataHelper.SetLastUpdatedDate();
            }
            return true;
        }

        /// <summary>
        /// デバイスタグ管理情報キャンセル
        /// </summary>
        /// <returns>処理成否</returns>
        public static bool Cancel()
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトDBをトランザクション終了モード(失敗終了)に変更
            projectDataManager.RollbackProjectDataTransaction();

            // Cancel needs no tag or DataSet because the rollback acts on the shared project data
            // transaction rather than on one tag.
            return true;
        }

        /// <summary>
        /// 指定した配列の最小配列格納ブロック数を取得
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        public static decimal GetMinArrayBlockSize(ushort tagID)
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DeviceTagsHelper deviceTagHelper = new DeviceTagsHelper(projectDataManager);

            // Returns whatever DeviceTagsHelper reports for tagID; this path makes no transaction
            // calls.
            return deviceTagHelper.GetMinArrayBlockSize(tagID);
        }

    }
}
