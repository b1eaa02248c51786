/*
 * Backs the overflow action screen with one action's database-communication data. Init opens a
 * project data transaction and returns the DB_OVERFLOW and DB_NTC_DAT tables in w_DT05 form.
 * GetData rebuilds them without touching the transaction, SetData writes both back, Commit writes
 * them and commits, and Cancel rolls back. Unlike the other two screens shown, no AMDataAddressIF
 * edit session is started, finished or cancelled here. The check methods forward to CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// アクション： オーバーフロー画面操作クラス
    /// </summary>
    public static class OverflowFormIF
    {
        /// <summary>
        /// 画面操作用の下地データ作成
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool Init(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            // The transaction begun here stays open across later GetData and SetData calls until
            // Commit commits it or Cancel rolls it back.
            projectDataObject.BeginProjectDataTransaction();

            // One DbCommunicationsHelper over the shared projectDataObject serves both the
            // communication table and the notice table.
            DbCommunicationsHelper c = new DbCommunicationsHelper(projectDataObject);

            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();

            // ----ここから DB連携情報・通知----
            c.GetDbComunicationData(jobID, routineTypeCode, actionID, out tableSrc);
            // CommonConvert copies only the columns whose names appear in the DB_OVERFLOW layout.
            // The copy added to ds keeps that name, which is how SetData and Commit find it again.
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "DB_OVERFLOW", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // Notices are requested with the Trigger occurrence source code, which selects which
            // source's notice rows GetDbNoticeData returns.
            c.GetDbNoticeData(jobID, routineTypeCode, actionID, (UInt16)TableDefinition.OccurrenceSourceCode.Trigger, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "DB_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで DB連携情報・通知----

            return true;
        }

        /// <summary>
        /// 画面操作用のデータを取得します。
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool GetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // Builds the same two tables as Init, but no transaction is begun.
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            DbCommunicationsHelper c = new DbCommunicationsHelper(projectDataObject);

            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();

            // ----ここから DB連携情報・通知----
            c.GetDbComunicationData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "DB_OVERFLOW", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            c.GetDbNoticeData(jobID, routineTypeCode, actionID, (UInt16)TableDefinition.OccurrenceSourceCode.Trigger, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "DB_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで DB連携情報・通知----

            return true;
        }

        /// <summary>
        /// 画面操作用のデータを設定します。
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool SetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            // Both tables are looked up by name. A table absent from ds yields null, which is
            // handed to the helper unchanged.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            DbCommunicationsHelper c = new DbCommunicationsHelper(projectDataObject);

            DataTable tableDst = new DataTable();

            // ----ここから DB連携情報・通知----
            tableDst = ds.Tables["DB_OVERFLOW"];
            c.SetDbComunicationData(tableDst);

            
            tableDst = ds.Tables["DB_NTC_DAT"];
            c.SetDbNoticeData(tableDst);
            // ----ここまで DB連携情報・通知----

            return true;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool Commit(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            // Performs the SetData writes again before committing, so edits in ds are stored even
            // without an earlier SetData call.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            DbCommunicationsHelper c = new DbCommunicationsHelper(projectDataObject);
            ProjectDataHelper ph = new ProjectDataHelper(projectDataObject);

            DataTable tableDst = new DataTable();

            // ----ここから DB連携情報・通知----
            tableDst = ds.Tables["DB_OVERFLOW"];
            c.SetDbComunicationData(tableDst);


            tableDst = ds.Tables["DB_NTC_DAT"];
            c.SetDbNoticeData(tableDst);
            // ----ここまで DB連携情報・通知----

            bool isCommitted;
            // The last-updated date is stamped only when the commit reports success. The method
            // returns true either way.
            projectDataObject.CommitProjectDataTransaction(out isCommitted);
            if (isCommitted)
            {
                // 最終更新日時を設定
                ph.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// 取消処理
        /// </summary>
        /// <returns>操作結果</returns>
        public static bool Cancel()
        {
            // Only the project data transaction from Init is rolled back; this screen has no edit
            // session to cancel.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトデータのロールバック処理
            projectDataObject.RollbackProjectDataTransaction();

            return true;
        }

        /// <summary>
        /// オーバフローチェック
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">エラーメッセージの置換文字列</param>
        /// <returns>操作結果</returns>
        public static bool CheckOverFlow(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // Passes straight through to CommonCheckIF, where the overflow rules are applied.
            return CommonCheckIF.CheckOverFlow(jobID, routineTypeCode, actionID, out ds);
        }

        /// <summary>
        /// トリガアクセス区分チェック処理
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="ds">置換文字列</param>
        /// <returns>操作結果</returns>
        public static bool CheckTriggerAccessTypeCode(UInt16 jobID, out DataSet ds)
        {
            // Only the job ID is passed; routine type and action are not part of this check.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// ジョブ状態情報チェック
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="ds">置換文字列</param>
        /// <returns>操作結果</returns>
        public static bool CheckJobStatusInfo(UInt16 jobID, out DataSet ds)
        {
            // Passes straight through to CommonCheckIF with only the job ID.
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        /// <summary>
        /// トランザクションデータの更新確認
        /// </summary>
        /// <returns>遷移禁止(有り:True、無し:False)</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Passes straight through to the shared transaction-update check.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

    }
}
