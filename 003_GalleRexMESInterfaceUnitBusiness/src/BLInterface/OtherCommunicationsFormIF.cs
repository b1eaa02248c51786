/*
 * Serves the other-communications action screen from the shared project data. Init opens a project
 * data transaction and an AM edit session, creates the action first when actionID is 0, and
 * returns a DataSet of w_DT05-shaped tables. GetData rebuilds the same tables without touching the
 * transaction, and SetData writes the ACT and EXT_COM tables back. Commit writes those two tables,
 * commits and finishes the edit session, while Cancel rolls back and cancels it. Every helper
 * wraps the one ProjectDataManager taken from BusinessManager.Instance(), and the check methods
 * forward to CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// アクション： その他連携
    /// </summary>
    public static class OtherCommunicationsFormIF
    {
         /// <summary>
        /// 画面操作用の下地データ作成
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">画面で必要な情報をまとめて返す</param>
        /// <returns>操作結果</returns>
        public static bool Init(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds, UInt16 order)
        {
            // The order argument is read only when a new action is created. Every path ends in
            // return true, so a false result never comes back from here.
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            // The transaction is opened before any helper touches project data. Commit and Cancel
            // further down are the calls that end it, so one of them has to follow Init.
            projectDataObject.BeginProjectDataTransaction();

            // データ編集開始処理呼び出し
            AMDataAddressIF.StartEdit(TAUse.TransactionData);

            // All three helpers wrap the same projectDataObject instance on which the transaction
            // was just begun.
            ActionsHelper ah = new ActionsHelper(projectDataObject);
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);
            ServersHelper sh = new ServersHelper(projectDataObject);
            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();
            // actID starts as the caller's ID and is replaced by the newly issued ID when actionID
            // is 0. The ACT and EXT_COM reads below use actID.
            UInt16 actID = actionID;

            if (actID == 0)
            {
                // 規定のアクションID(その他連携で0を指定すると新しいIDを発行する仕様)
                const UInt16 OTHER_COMM_ACT_ID = 2;
                // 新規アクション作成
                ah.AddNewData(jobID, routineTypeCode, OTHER_COMM_ACT_ID, out actID);
                // Reads back the freshly created action. The [0] index below requires this read to
                // return at least one row for the new ID, otherwise it throws.
                ah.GetActionData(jobID, routineTypeCode, actID, out tableSrc);
                ActionsColumnsData data = ActionsColumnsData.GetLists(tableSrc)[0];
                data.Order = order;
                ah.SetActionData(tableSrc);
            }
            else
            {
                // アクション情報取得
                ah.GetActionData(jobID, routineTypeCode, actID, out tableSrc);
            }
            // Each screen table follows the same steps: CreateDataTable builds the w_DT05 layout
            // under the given name, CommonConvert appends the source rows copying only same-named
            // columns, and a copy goes into ds. Names must differ, because DataSet.Tables.Add
            // throws DuplicateNameException on a repeated table name, and SetData and Commit later
            // find tables by these names.
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "ACT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // 外部連携情報取得
            h.GetExternalCommunicationData(jobID, routineTypeCode, actID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_COM", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // ----ここから 外部サーバ連携情報----
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_RESULT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_BASELINE", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_UNMATCH", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);

            ds.Tables.Add(tableDst.Copy());

            h.GetExternalNoticeData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで 外部サーバ連携情報----

            sh.GetServerData(out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "SERVER_NAME_LIST", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            projectDataObject.BeginProjectDataTransaction();

            // データ編集開始処理呼び出し
            AMDataAddressIF.StartEdit(TAUse.TransactionData);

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
            // Rebuilds the Init tables for an existing action. It opens no transaction, creates no
            // action and starts no edit session, and an actionID of 0 gets no special handling
            // here.
            ds = new DataSet();

            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper ah = new ActionsHelper(projectDataObject);
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);
            ServersHelper sh = new ServersHelper(projectDataObject);
            DataTable tableSrc = new DataTable();
            DataTable tableDst = new DataTable();

            // アクション情報取得
            ah.GetActionData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "ACT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // 外部連携情報取得
            h.GetExternalCommunicationData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_COM", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            // ----ここから 外部サーバ連携情報----
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_RESULT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_BASELINE", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Merge(tableDst.Copy());

            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXTERNAL_UNMATCH", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

            h.GetExternalNoticeData(jobID, routineTypeCode, actionID, out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "EXT_NTC_DAT", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());
            // ----ここまで 外部サーバ連携情報----

            sh.GetServerData(out tableSrc);
            TableDefinition.CreateDataTable((UInt16)TableDefinition.Enum_Number.w_DT05, "SERVER_NAME_LIST", out tableDst);
            BLInterfaceHelper.CommonConvert(tableSrc, ref tableDst);
            ds.Tables.Add(tableDst.Copy());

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
            // Only ACT and EXT_COM are written back to project data. The external result,
            // baseline, unmatch, notice and server tables in ds are not written here or in Commit.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper ah = new ActionsHelper(projectDataObject);
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);

            DataTable dt = new DataTable();
            // The name indexer of DataTableCollection returns null when ds has no ACT table, and
            // that null is passed to SetActionData as is.
            dt = ds.Tables["ACT"];
            ah.SetActionData(dt);

            dt = ds.Tables["EXT_COM"];
            h.SetExternalCommunicationData(dt);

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
            // Repeats the SetData writes before committing, so the edits in ds reach project data
            // even if SetData was never called.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper ah = new ActionsHelper(projectDataObject);
            ExternalCommunicationsHelper h = new ExternalCommunicationsHelper(projectDataObject);
            ProjectDataHelper ph = new ProjectDataHelper(projectDataObject);

            DataTable dt = new DataTable();
            dt = ds.Tables["ACT"];
            ah.SetActionData(dt);

            dt = ds.Tables["EXT_COM"];
            h.SetExternalCommunicationData(dt);

            bool isCommitted;
            projectDataObject.CommitProjectDataTransaction(out isCommitted);
            projectDataObject.CommitProjectDataTransaction(out isCommitted);
            // isCommitted decides only whether the last-updated date is stamped. An unsuccessful
            // commit skips the stamp, but the edit session is still finished below and true is
            // still returned.
            if (isCommitted)
            {
                // 最終更新日時を設定
                ph.SetLastUpdatedDate();
            }

            // データ編集終了処理呼び出し（終了処理）
            AMDataAddressIF.FinishEdit(TAUse.TransactionData);
            AMDataAddressIF.FinishEdit(TAUse.TransactionData);

            return true;
        }

        /// <summary>
        /// 取消処理
        /// </summary>
        /// <returns>操作結果</returns>
        public static bool Cancel()
        {
            // Ends the session Init opened without saving: the project data transaction is rolled
            // back and the AM edit session is cancelled, instead of being committed and finished.
            ProjectDataManager projectDataObject = BusinessManager.Instance().ProjectDataManager;

            // プロジェクトデータのロールバック処理
            projectDataObject.RollbackProjectDataTransaction();
            projectDataObject.RollbackProjectDataTransaction();

            // データ編集取消し処理呼び出し（取消処理）
            AMDataAddressIF.CancelEdit(TAUse.TransactionData);
            AMDataAddressIF.CancelEdit(TAUse.TransactionData);

            return true;
        }

        /// <summary>
        /// トランザクションデータの更新確認
        /// </summary>
        /// <returns>遷移禁止(有り:True、無し:False)</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Passes straight through to the shared CommonCheckIF check and touches no transaction
            // state.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// 処理区分チェック
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>操作結果</returns>
        public static bool IsValidJudgementFlg(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID)
        {
            // Passes straight through to CommonCheckIF with the same three IDs.
            return CommonCheckIF.IsValidJudgementFlg(jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// サーバ情報チェック
        /// </summary>
        /// <param name="jobID">ID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">置換文字列</param>
        /// <returns>操作結果</returns>
        public static bool CheckValidServer(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // Passes the Action occurrence source code so the shared server check knows the
            // request comes from an action rather than a trigger. ds receives whatever
            // CommonCheckIF supplies for the message.
            return CommonCheckIF.CheckValidServer(jobID, routineTypeCode, actionID, (UInt16)TableDefinition.OccurrenceSourceCode.Action, out ds);
        }

        /// <summary>
        /// 外部データベース連携情報・通知処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">定型置区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">データセット</param>
        /// <returns>操作結果</returns>
        public static bool CheckExternalData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // Passes straight through to CommonCheckIF; the external data rules live there.
            return CommonCheckIF.CheckExternalData(jobID, routineTypeCode, actionID, out ds);
        }
    }

}
