/*
 * Backs the external-factor error return screen. Init opens a project data transaction and an AM
 * edit session, then returns two w_DT05 tables: EXTERNAL_UNMATCH, built from the action's external
 * communication data, and EXT_NTC_DAT, built from its external notice data. GetData rebuilds the
 * same pair without touching the transaction, and SetData writes both back. Commit writes them,
 * commits and finishes the edit session, whereas Cancel rolls back and cancels it. All helpers
 * share the ProjectDataManager from BusinessManager.Instance(), and the checks forward to
 * CommonCheckIF.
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
    /// アクション： 外部要因エラー画面 操作クラス(戻り用)
    /// </summary>
    public static class ReturnUnmatchFormIF
    {
        /// <summary>
        /// 画面操作用の下地データ作成
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool Init(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            // Init has to come before SetData and Commit, because it opens both the project data
            // transaction and the AM edit session. Commit finishes that edit session and Cancel
            // cancels it.
            projectDataObject.BeginProjectDataTransaction();

            // データ編集開始処理呼び出し
            AMDataAddressIF.StartEdit(TAUse.TransactionData);

            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);

            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();

            // ----ここから 外部要因エラー、納入確認の連携情報----
            h.GetExternalCommunicationData(jobID, routineTypeCode, actionID, out tableSrc);
            // Only the columns named in the EXTERNAL_UNMATCH layout are taken from the external
            // communication rows; any other source columns are dropped. The table name is how
            // SetData and Commit find it again.
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_UNMATCH", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // Read with the caller's IDs as given. An actionID of 0 is not turned into a new
            // action here, unlike the other-communications screen.
            h.GetExternalNoticeData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで 外部要因エラー、納入確認の連携情報----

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
            // Rebuilds the same pair of tables as Init, without opening a transaction or an edit
            // session.
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);

            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();


            // ----ここから 外部要因エラー、納入確認の連携情報----
            h.GetExternalCommunicationData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_UNMATCH", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            h.GetExternalNoticeData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで 外部要因エラー、納入確認の連携情報----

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
            // The data to write comes only from the two named tables in ds. A table absent from ds
            // is passed on as null.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);

            DataTable dt = new DataTable();

            // ----ここから 外部要因エラー、納入確認の連携情報----
            dt = ds.Tables["EXTERNAL_UNMATCH"];
            h.SetExternalCommunicationData(dt);

            dt = ds.Tables["EXT_NTC_DAT"];
            // Notice rows are written through their own helper call, separately from the
            // communication table, matching the two separate reads in Init.
            h.SetExternalNoticeDataData(dt);
            // ----ここまで 外部要因エラー、納入確認の連携情報----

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
            // Performs the SetData writes again before committing, so changes in ds are stored
            // even without an earlier SetData call.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);
            ProjectDataHelper ph = new ProjectDataHelper(projectDataObject);

            DataTable dt = new DataTable();

            // ----ここから 外部要因エラー、納入確認の連携情報----
            // 外部要因エラー、納入確認の連携情報を設定
            dt = ds.Tables["EXTERNAL_UNMATCH"];
            h.SetExternalCommunicationData(dt);
            // 納入確認の連携情報を設定
            dt = ds.Tables["EXT_NTC_DAT"];
            h.SetExternalNoticeDataData(dt);
            // ----ここまで 外部要因エラー、納入確認の連携情報----

            bool isCommitted;
            // Only a successful commit stamps the last-updated date. FinishEdit runs and true is
            // returned either way.
            projectDataObject.CommitProjectDataTransaction(out isCommitted);
            if (isCommitted)
            {
                // 最終更新日時を設定
                ph.SetLastUpdatedDate();
            }

            // データ編集終了処理呼び出し（終了処理）
            AMDataAddressIF.FinishEdit(TAUse.TransactionData);

            return true;
        }

        /// <summary>
        /// 取消処理
        /// </summary>
        /// <returns>操作結果</returns>
        public static bool Cancel()
        {
            // Mirrors the ending of Commit: the rollback takes the place of the commit and
            // CancelEdit takes the place of FinishEdit, so the edit session opened in Init is
            // still closed.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトデータのロールバック処理
            projectDataObject.RollbackProjectDataTransaction();

            // データ編集取消し処理呼び出し（取消処理）
            AMDataAddressIF.CancelEdit(TAUse.TransactionData);

            return true;
        }

        /// <summary>
        /// 外部要因エラー処理チェック
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">エラーメッセージの置換文字列</param>
        /// <returns>操作結果</returns>
        public static bool CheckUnmatch(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // Passes straight through to CommonCheckIF, where the unmatch rules are applied.
            return CommonCheckIF.CheckUnmatch(jobID, routineTypeCode, actionID, out ds);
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
