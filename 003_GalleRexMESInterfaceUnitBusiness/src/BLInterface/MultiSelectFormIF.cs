/*
 * Serves the multi-select and notification area form by loading two related tables for one job,
 * routine type and action into a DataSet, writing them back, and ending the project data
 * transaction. Each method takes the shared ProjectDataManager from the BusinessManager singleton
 * and wraps it in a new DbCommunicationsHelper. Init begins the transaction and GetData repeats
 * its reads. SetData writes both tables, Commit writes them again and commits, and Cancel rolls
 * back. The DataSet carries DB_MULTI_SELECT followed by DB_NTC_DAT, and SetData and Commit find
 * the tables by those names. The check and detection methods at the end forward straight to
 * CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// Static and field-free: every call fetches the manager again, and the only shared state is
    /// the project data transaction behind it.
    /// </summary>
    public static class MultiSelectFormIF
    {
        /// <summary>
        /// マルチセレクトと通知エリア設定の初期表示処理を行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプ</param>
        /// <param name="actionID">動作種別</param>
        /// <param name="ds">検索結果用データセット</param>
        /// <returns>処理成否</returns>
        public static bool Init(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            // ds receives two tables in a fixed order, DB_MULTI_SELECT first and DB_NTC_DAT
            // second.
            ds = new DataSet();

            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            //プロジェクトDBをトランザクション開始モードに変更
            projectDataManager.BeginProjectDataTransaction();

            // DBコミュニケーション管理ヘルパインスタンスを生成
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);
            DataTable tableResult = new DataTable();
            // Both working tables are reused for the second read, each reassigned through out
            // parameters; because tableResult2 is rebuilt for DB_NTC_DAT, each finished table goes
            // into ds as a Copy, a detached duplicate with its own schema and rows.
            DataTable tableResult2 = new DataTable();

            // DBコミュニケーション管理情報処理名称条件検査
            dbCommunicationsHelper.GetDbComunicationData(jobID, routineTypeCode, actionID, out tableResult);

            // DB多重監視先構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DB_MULTI_SELECT", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);
            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());


            // DBコミュニケーション管理情報処理名称条件検査
            dbCommunicationsHelper.GetDbNoticeData(jobID, routineTypeCode, actionID, 3, out tableResult);

            // DB多重監視先構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DB_NTC_DAT", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);
            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());

            // Returns a fixed true once both reads and conversions finish; helper failures reach
            // the caller only as exceptions.
            return true;
        }

        /// <summary>
        /// IFテーブルからマルチセレクトと通知エリア設定情報を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプ</param>
        /// <param name="actionID">動作種別</param>
        /// <param name="ds">検索結果用データセット</param>
        /// <returns>処理成否</returns>
        public static bool GetData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            // Same two reads and conversions as Init, in the same order, but without calling
            // BeginProjectDataTransaction.
            ds = new DataSet();

            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // DBコミュニケーション管理ヘルパインスタンスを生成
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);
            DataTable tableResult = new DataTable();
            DataTable tableResult2 = new DataTable();

            // DBコミュニケーション管理情報処理名称条件検査
            dbCommunicationsHelper.GetDbComunicationData(jobID, routineTypeCode, actionID, out tableResult);

            // DB多重監視先構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DB_MULTI_SELECT", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);
            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());


            // DBコミュニケーション管理情報処理名称条件検査
            dbCommunicationsHelper.GetDbNoticeData(jobID, routineTypeCode, actionID, 3, out tableResult);

            // DB多重監視先構造体定義DataTable作成
            TableDefinition.CreateDataTable(2, "DB_NTC_DAT", out tableResult2);
            // クライアントIFへの提供型に変換
            BLInterfaceHelper.CommonConvert(tableResult, ref tableResult2);
            // DataSetに設定する
            ds.Tables.Add(tableResult2.Copy());

            return true;
        }

        /// <summary>
        /// マルチセレクトと通知エリア設定情報を設定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプ</param>
        /// <param name="actionID">動作種別</param>
        /// <param name="ds">検索結果用データセット</param>
        /// <returns>処理成否</returns>
        public static bool SetData(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // DBコミュニケーション管理ヘルパインスタンスを生成
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);
            // tableResult is pointed at tables taken from ds by name, and the indexer yields null
            // when a name is absent; DB_MULTI_SELECT goes to SetDbComunicationData and DB_NTC_DAT
            // to SetDbNoticeData, in that order.
            DataTable tableResult = new DataTable();

            // DB多重監視先DataTable取得
            tableResult = ds.Tables["DB_MULTI_SELECT"];
            // DBコミュニケーション管理情報処理名称を更新
            dbCommunicationsHelper.SetDbComunicationData(tableResult);

            // DB多重監視先DataTable取得
            tableResult = ds.Tables["DB_NTC_DAT"];
            // DBコミュニケーション管理情報処理名称を更新
            dbCommunicationsHelper.SetDbNoticeData(tableResult);

            // SetData itself neither commits nor rolls back; the writes stay inside the project
            // data transaction.
            return true;
        }

        /// <summary>
        /// マルチセレクトと通知エリア設定情報反映
        /// </summary>
        /// <returns>処理成否</returns>
        public static bool Commit(ushort jobID, ushort routineTypeCode, ushort actionID, DataSet ds)
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // DBコミュニケーション管理ヘルパインスタンスを生成
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);
            // データ更新ヘルパー生成
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);


            // Commit writes both tables in the same order as SetData before committing, so the
            // contents of the ds passed here are written even if SetData was never called.
            DataTable tableResult = new DataTable();

            // DB多重監視先DataTable取得
            tableResult = ds.Tables["DB_MULTI_SELECT"];
            // DBコミュニケーション管理情報処理名称を更新
            dbCommunicationsHelper.SetDbComunicationData(tableResult);

            // DB多重監視先DataTable取得
            tableResult = ds.Tables["DB_NTC_DAT"];
            // DBコミュニケーション管理情報処理名称を更新
            dbCommunicationsHelper.SetDbNoticeData(tableResult);

            // プロジェクトDBをトランザクション終了モード(成功終了)に変更 &　最終更新日付を変更
            bool isUpdated;
            // The commit reports through isUpdated, and SetLastUpdatedDate runs only when it is
            // true, so a commit that reports no update leaves the last-updated date as it was.
            projectDataManager.CommitProjectDataTransaction(out isUpdated);

            if (isUpdated)
            {
                projectDataHelper.SetLastUpdatedDate();
            }
            return true;
        }

        /// <summary>
        /// マルチセレクトと通知エリア設定情報キャンセル
        /// </summary>
        /// <returns>処理成否</returns>
        public static bool Cancel()
        {
            //ビジネス層マネージャインスタンス取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトDBをトランザクション終了モード(失敗終了)に変更
            projectDataManager.RollbackProjectDataTransaction();

            // Cancel takes no arguments because the rollback acts on the shared project data
            // transaction rather than on one job.
            return true;
        }

        //----------------------------------
        // コモンチェック機能 
        //----------------------------------

        /// <summary>
        /// フォーム表示時のマルチセレクトチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">動作種別</param>
        /// <param name="ds">各種データセット</param>
        /// <returns>処理成否</returns>
        public static bool CheckMultiSelect(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            // Each check below passes its arguments unchanged to the CommonCheckIF method of the
            // same name and returns that method's flag and DataSet as they are.
            return CommonCheckIF.CheckMultiSelect(jobID, routineTypeCode, actionID, out ds);
        }
         /// <summary>
        /// フォーム表示時のトリガアクセス種別コードチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">各種データセット</param>
        /// <returns>処理成否</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            // Needs only the job ID; routine type and action are not part of this check.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// フォーム表示時のマルチ動作整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">動作種別</param>
        /// <param name="ds">各種データセット</param>
        /// <returns>処理成否</returns>
        public static bool CheckMultiBehavior(ushort jobID, ushort routineTypeCode, ushort actionID, out DataSet ds)
        {
            // Same forwarding pattern as CheckMultiSelect, with the same three keys.
            return CommonCheckIF.CheckMultiBehavior(jobID, routineTypeCode, actionID, out ds);
        }

        /// <summary>
        /// マルチセレクト、通知エリア設定画面に関連する各画面よりリードアップしたジョブの存在チェックを行う
        /// </summary>
        /// <param name="jobID">チェック対象ジョブID</param>
        /// <param name="ds">データセット</param>
        /// <returns>成否</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            // Forwards only jobID; the DataSet it returns comes entirely from CommonCheckIF.
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        //---------------------------------
        // コモン検出機能 
        //---------------------------------
        
        /// <summary>
        /// 維持データ更新判定
        /// </summary>
        public static bool IsUpdatedTransactionData()
        {
            // Takes no job keys, unlike the checks above, and returns CommonCheckIF's answer
            // unchanged.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
    }
}
