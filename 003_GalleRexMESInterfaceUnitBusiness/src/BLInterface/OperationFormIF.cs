/*
 * Static entry points for the operation registration screen that load, stage, commit or discard
 * one action together with its operations. Init begins a project-data transaction and a TAUse.Work
 * edit through AMDataAddressIF, and creates a new regular action when actionID is 0. GetData reads
 * through the same shared ProjectDataManager. SetData and Commit write the ACT and OP tables back;
 * Commit then commits and finishes the edit, while Cancel rolls back and cancels it. The returned
 * DataSets hold ACT, OP and ACTIONS_KEY tables, each in TableDefinition's layout and filled by
 * BLInterfaceHelper.CommonConvert. The check methods only forward to CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 動作登録画面のインタフェースを提供します。
    /// </summary>
    static public class OperationFormIF
    {
        #region メソッド
        /// <summary>
        /// 画面初期化データを返します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションIDフォーム間受け渡し変数</param>
        /// <param name="ds">画面初期表示のデータセット</param>
        /// <param name="order">アクションに指定順序番号</param>
        /// <returns>画面初期化データ取得を行った場合はTrue、そうでない場合はFalse</returns>
        /// <remarks>アクションの新規追加はaction == 0で渡ってくる。アクションのオペレーションを追加した場合は新規</remarks>
        static public bool Init(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds, UInt16 order)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // Opens the transaction and the TAUse.Work edit that Commit later finishes or Cancel
            // discards; both stay open after Init returns.
            projectDataManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(TAUse.Work);
			
            ActionsHelper actionHelper = new ActionsHelper(projectDataManager);
            OperationsHelper operationHelper = new OperationsHelper(projectDataManager);

            DataTable receiveDt = new DataTable();
            DataTable changedDt = new DataTable();

            // actionID is a by-value parameter, so a new ID from the case 0 branch changes only
            // the local copy that every read below uses.
            switch (actionID)
            {
                case 0: // 新規データ登録時 ※TriggerID == 0はWOTG以外のアクション作成で発生
                    {
                        // AddNewData creates a Regular action under jobID and routineTypeCode and
                        // replaces actionID with the created ID. For example, when Init is called
                        // with actionID 0, all later reads in Init use the new ID instead of 0.
                        actionHelper.AddNewData(jobID, routineTypeCode, (UInt16)ActionType.Regular, out actionID);
                        actionHelper.GetActionData(jobID, routineTypeCode, actionID, out receiveDt);
                        // Indexes the first item that GetLists builds from the freshly read table,
                        // so this relies on GetActionData returning the action just added.
                        ActionsColumnsData data = ActionsColumnsData.GetLists(receiveDt)[0];
                        // The order is set on that item, and receiveDt is then passed to
                        // SetActionData. This stores the caller's order inside the open
                        // transaction.
                        data.Order = order;
                        actionHelper.SetActionData(receiveDt);
                    }
                    break;
                default:
                    // An existing action is only read; its stored order is left as it is.
                    actionHelper.GetActionData(jobID, routineTypeCode, actionID, out receiveDt);
                    break;
            }

            // For a new action, ACT is built from the data just stored, so it includes the order
            // set above.
            TableDefinition.CreateDataTable(2, "ACT", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());
            //動作取得
            operationHelper.GetOperationData(jobID, routineTypeCode, actionID, out receiveDt);
            // OP is filled from the operations stored under the same jobID, routineTypeCode and
            // actionID.
            TableDefinition.CreateDataTable(2, "OP", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());
            //ACTIONS_KEY
            actionHelper.GetActionData(jobID, routineTypeCode, actionID, out receiveDt);
            // ACTIONS_KEY is converted from a fresh read of this one actionID, the same query that
            // fed ACT.
            TableDefinition.CreateDataTable(2, "ACTIONS_KEY", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());
			
			projectDataManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(TAUse.Work);

            // Returns true on every path; no helper result is inspected.
            return true;
        }
        /// <summary>
        /// 画面に表示されているデータを返します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">DataSetTable：ACT(変更アクションデータ),OP（変更動作データ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool GetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper actionHelper = new ActionsHelper(projectDataManager);
            OperationsHelper operationHelper = new OperationsHelper(projectDataManager);

            // receiveDt needs no initial value, because each use receives it as an out argument
            // first.
            DataTable receiveDt;
            DataTable changedDt = new DataTable();

            actionHelper.GetActionData(jobID, routineTypeCode, actionID, out receiveDt);
            TableDefinition.CreateDataTable(2, "ACT", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());

            operationHelper.GetOperationData(jobID, routineTypeCode, actionID, out receiveDt);
            TableDefinition.CreateDataTable(2, "OP", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());
			
            // Unlike Init, ACTIONS_KEY is read here with the overload that takes no actionID, so
            // its content depends only on jobID and routineTypeCode.
            actionHelper.GetActionData(jobID, routineTypeCode, out receiveDt);
            TableDefinition.CreateDataTable(2, "ACTIONS_KEY", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());
			
            return true;
        }
        /// <summary>
        /// 編集したデータを登録します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">DataSetTable：ACT(変更アクションデータ),OP（変更動作データ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool SetData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper actionHelper = new ActionsHelper(projectDataManager);
            OperationsHelper operationHelper = new OperationsHelper(projectDataManager);

            DataTable changedDt = new DataTable();

            // ACT is written before OP. If a table is missing from ds, the indexer yields null,
            // which is passed on as is.
            changedDt = ds.Tables["ACT"];
            actionHelper.SetActionData(changedDt);

            changedDt = ds.Tables["OP"];
            // SetOperationID receives jobID, routineTypeCode and actionID with the OP table and
            // runs before SetOperationData, so SetOperationData stores the table after that step
            // has processed it.
            operationHelper.SetOperationID(jobID, routineTypeCode, actionID, changedDt);
            operationHelper.SetOperationData(changedDt);

            return true;
        }
        /// <summary>
        /// 登録したデータの編集を確定いたします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">DataSetTable：ACT(変更アクションデータ),OP（変更動作データ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool Commit(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper actionHelper = new ActionsHelper(projectDataManager);
            OperationsHelper operationHelper = new OperationsHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            DataTable changedDt = new DataTable();

            changedDt = ds.Tables["ACT"];
            // Commit repeats SetData's writes, so the screen's latest tables are saved even if
            // SetData was not called first.
            actionHelper.SetActionData(changedDt);

            changedDt = ds.Tables["OP"];
            operationHelper.SetOperationID(jobID, routineTypeCode, actionID, changedDt);
            operationHelper.SetOperationData(changedDt);

            bool result;
            projectDataManager.CommitProjectDataTransaction(out result);

            projectDataManager.CommitProjectDataTransaction(out result);
            // The last updated date is stamped only when the commit reports changed data.
            if (result)
            {
                projectDataHelper.SetLastUpdatedDate();
            }


            AMDataAddressIF.FinishEdit(TAUse.Work);
            AMDataAddressIF.FinishEdit(TAUse.Work);
            return true;
        }
        /// <summary>
        /// 編集データ、チェックデータの編集を取り消します。
        /// </summary>
        /// <returns>編集を取り消し場合はTrue、そうでない場合はFalse</returns>
        static public bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            projectDataManager.RollbackProjectDataTransaction();

            projectDataManager.RollbackProjectDataTransaction();
            AMDataAddressIF.CancelEdit(TAUse.Work);
            AMDataAddressIF.CancelEdit(TAUse.Work);
            
            return true;
        }
        /// <summary>
        /// 動作登録変更時のチェック自体はエラー状態も含めて、常にTrueで戻る
        /// 本メソッドは画面上以外で使用される
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="operationID">動作ID</param>
        /// <param name="ds">DataSetTable：WKETG（変更ウォッチトリガデータ）,WKATG（変更アクセストリガデータ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool CheckOperation(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, UInt16 operationID, out DataSet ds)
        {
            // Checks the single operation given by operationID within the action; the returned
            // DataSet comes straight from CommonCheckIF.
            return CommonCheckIF.CheckOperation(jobID, routineTypeCode, actionID, operationID, out ds);
        }
        /// <summary>
        /// 動作登録変更時のチェック自体はエラー状態も含めて、常にTrueで戻る
        /// 全動作に対してチェックを行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="ds">DataSetTable：WKETG（変更ウォッチトリガデータ）,WKATG（変更アクセストリガデータ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool CheckOperation(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, out DataSet ds)
        {
            // This overload takes no operationID and, per its summary, checks every operation of
            // the action.
            return CommonCheckIF.CheckOperation(jobID, routineTypeCode, actionID, out ds);
        }
        /// <summary>
        /// トリガバッファリングのチェックを行います。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">DataSetTable：WKATG（アクセストリガ保持エリア使用数チェックに変更をしたアクセストリガデータ）</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool CheckValidTriggerBuffering(UInt16 jobID, out DataSet ds)
        {
            // Like the other check methods here, this only forwards jobID and returns
            // CommonCheckIF's flag and DataSet.
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }
        /// <summary>
        /// アクセストリガのアクセス種別チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">DataSetTable：TRGHD(キャンセルしたトリガーヘッドデータ)</param>
        /// <returns>処理正常時はTrue、異常時はFalse <see cref="BLInterface.ErrorKey"/></returns>
        static public bool CheckTriggerAccessTypeCode(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }
        /// <summary>
        /// ジョブのステータス情報をチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">DataSetTable：JOBST(チェックを行った後のジョブ状態データ)</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool CheckJobStatusInfo(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
        /// <summary>
        /// 編集確認を行います。
        /// </summary>
        /// <returns>編集確認を行った場合はTrue、そうでない場合はFalse</returns> 
        static public bool IsUpdatedTransactionData()
        {
            // Delegates to the same CommonCheckIF call that
            // SecurityFormIF.IsUpdatedTransactionData uses.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
        #endregion
    }
}
