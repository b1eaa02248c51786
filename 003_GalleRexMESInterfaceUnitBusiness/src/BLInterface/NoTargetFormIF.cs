/*
 * Backs an edit screen for the DB communication settings and level-trigger notice data of one job,
 * routine type and action. Init opens a project-data transaction and an AM data-address edit for
 * both read and write, then loads the "DB_NO_TARGET" and "DB_NTC_DAT" tables. GetData reloads the
 * same two tables without opening anything, and SetData writes them back without committing.
 * Commit writes them once more, commits, stamps the last-updated date when something changed and
 * finishes the edit. Cancel rolls back and cancels the edit instead, so one of these two closes
 * what Init opened. The check methods pass straight through to CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// -インターフェース クラス: 外部IF（ビジネスロジック層とのインターフェースI/F）
    /// -責務 : 参照ターゲット以降作成時に必要な情報を提供
    /// </summary>
    public static class NoTargetFormIF
    {
        /// <summary>
        /// 初期化
        /// </summary>
        ///	<param name="jobID">ジョブID</param>
        ///	<param name="routineTypeCode">ルーチン種別</param>
        ///	<param name="actionID">アクションID</param>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool Init(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            ds = new DataSet();

            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

            // 通信の開始
            projectDataManager.BeginProjectDataTransaction();
            // The Read and Write flags are combined into one value. FinishEdit and CancelEdit
            // receive the same combination, so the edit is closed with the mode it was opened in.
            AMDataAddressIF.StartEdit((TAUse)(TAUse.Read | TAUse.Write));

            // ビジネスロジック処理
            DbCommunicationsHelper helper = new DbCommunicationsHelper(projectDataManager);
            DataTable dt = new DataTable();
            DataTable tableConvert = new DataTable();

            // DB通信設定
            helper.GetDbComunicationData(jobID, routineTypeCode, actionID, out dt);

            // CreateDataTable builds an empty table in the target layout, and CommonConvert then
            // copies the settings from dt into it. A copy goes into ds because tableConvert is
            // replaced by the next CreateDataTable call.
            TableDefinition.CreateDataTable((UInt16)OutType.Target, "DB_NO_TARGET", out tableConvert);

            BLInterfaceHelper.CommonConvert(dt, ref tableConvert);

            ds.Tables.Add(tableConvert.Copy());

            // レベルトリガ通知データ
            helper.GetDbNoticeData(jobID, routineTypeCode, actionID, (UInt16)OutType.Target, out dt);
            TableDefinition.CreateDataTable((UInt16)OutType.Target, "DB_NTC_DAT", out tableConvert);

            BLInterfaceHelper.CommonConvert(dt, ref tableConvert);

            ds.Tables.Add(tableConvert.Copy());

            return true;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        ///	<param name="jobID">ジョブID</param>
        ///	<param name="routineTypeCode">ルーチン種別</param>
        ///	<param name="actionID">アクションID</param>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool GetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // This loads the same two tables as Init but neither begins a transaction nor starts
            // an edit. It can therefore be repeated while an edit opened by Init is still active.
            ds = new DataSet();

            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

            // ビジネスロジック処理
            DbCommunicationsHelper helper = new DbCommunicationsHelper(projectDataManager);
            DataTable dt = new DataTable();
            DataTable tableConvert = new DataTable();

            // DB通信設定
            helper.GetDbComunicationData(jobID, routineTypeCode, actionID, out dt);

            TableDefinition.CreateDataTable((UInt16)OutType.Target, "DB_NO_TARGET", out tableConvert);

            BLInterfaceHelper.CommonConvert(dt, ref tableConvert);

            ds.Tables.Add(tableConvert.Copy());

            // レベルトリガ通知データ
            helper.GetDbNoticeData(jobID, routineTypeCode, actionID, (UInt16)OutType.Target, out dt);

            TableDefinition.CreateDataTable((UInt16)OutType.Target, "DB_NTC_DAT", out tableConvert);

            BLInterfaceHelper.CommonConvert(dt, ref tableConvert);

            ds.Tables.Add(tableConvert.Copy());

            return true;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        ///	<param name="jobID">ジョブID</param>
        ///	<param name="routineTypeCode">ルーチン種別</param>
        ///	<param name="actionID">アクションID</param>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool SetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

            //テーブルにデータを格納
            DbCommunicationsHelper helper = new DbCommunicationsHelper(projectDataManager);
            DataTable dt = new DataTable();

            // The tables are looked up by name in ds. DataTableCollection yields null for a name
            // that is not present.
            dt = ds.Tables["DB_NO_TARGET"];
            // Writing happens inside the transaction opened by Init and nothing is committed here.
            // Cancel's rollback would discard these writes.
            helper.SetDbComunicationData(dt);

            dt = ds.Tables["DB_NTC_DAT"];
            helper.SetDbNoticeData(dt);

            return true;
        }

        /// <summary>
        /// Commitやる
        /// </summary>
        ///	<param name="jobID">ジョブID</param>
        ///	<param name="routineTypeCode">ルーチン種別</param>
        ///	<param name="actionID">アクションID</param>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool Commit(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

            //テーブルにデータを格納
            DbCommunicationsHelper helper = new DbCommunicationsHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            DataTable dt = new DataTable();
            // Both tables are written again before the commit, so the latest screen data is saved
            // even if SetData was never called.
            dt = ds.Tables["DB_NO_TARGET"];
            helper.SetDbComunicationData(dt);

            dt = ds.Tables["DB_NTC_DAT"];
            helper.SetDbNoticeData(dt);

            bool isUpdated;
            // Only a commit that changed data triggers the last-updated stamp.
            projectDataManager.CommitProjectDataTransaction(out isUpdated);
            if (isUpdated)
            {
                projectDataHelper.SetLastUpdatedDate();
            }

            // The edit is finished only after the commit, mirroring the StartEdit call in Init.
            AMDataAddressIF.FinishEdit((TAUse)(TAUse.Read | TAUse.Write));

            return true;
        }

        /// <summary>
        /// Cancelやる
        /// </summary>
        ///	<returns>処理結果</returns>
        public static bool Cancel()
        {
            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

            // 通信の終了
            projectDataManager.RollbackProjectDataTransaction();
            // Rolls back the transaction and cancels the AM edit, undoing both openings made by
            // Init.
            AMDataAddressIF.CancelEdit((TAUse)(TAUse.Read | TAUse.Write));

            return true;
        }

        /// <summary>
        /// 妥当性チェック処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">DataSet</param>
        /// <returns>処理結果</returns>
        public static bool CheckNoTargetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // The result and the message DataSet come unchanged from CommonCheckIF. The same holds
            // for the other check methods below.
            return CommonCheckIF.CheckNoTargetData(jobID, routineTypeCode, actionID, out ds);
        }

        /// <summary>
        /// トリガ条件で設定されている通信処理指定コードの妥当性チェック処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">DataSet</param>
        /// <returns>処理結果</returns>
        public static bool CheckTriggerAccessTypeCode(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// ジョブステータス情報に記載されているレスポンス切り替え条件以外のデータの妥当性チェック処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">DataSet</param>
        /// <returns>処理結果</returns>
        public static bool CheckJobStatusInfo(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        /// <summary>
        /// ジョブID、導通確認ユニットID、接続機器タグIDに割り当たっているプロジェクトデータが、
        /// 編集用プロジェクトデータベースと制御対象ユニット用プロジェクトデータベースで異なるかの判定
        /// </summary>
        /// <returns>判定結果</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Compares the editing project database with the database of the controlled unit, as
            // reported by CommonCheckIF.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
    }
}
