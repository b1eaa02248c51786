/*
 * Manages the action table through the ActionsAccessor taken from the ProjectDataManager. Rows are
 * keyed by job ID, routine type code and action ID. Edits that create, copy or delete actions are
 * stored first and then passed on to three dependent helpers (DB communications, external
 * communications, operations) under the same key. Renumbering takes two steps:
 * GetChangeIDInfoOrderToID builds an old-to-new action ID map from the display order, and ChangeID
 * hands a list of such maps to ChangeIDOfColumnsData and rewrites the whole table. Validation
 * methods collect failures in the inherited m_errorInfo and return false when any check fails.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

    /// <summary>
    /// アクション
    /// </summary>
    internal class ActionsHelper : CategoryHelper, IJobsHelper
    {
        /// <summary>
        /// アクションアクセスクラス
        /// </summary>
        private ActionsAccessor m_actionsAccessor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
        public ActionsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The accessor is cached from the manager at construction, and every method below
            // reads and writes the action table only through this reference.
            m_actionsAccessor = projectDataManager.ActionsAccessor;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ds">初期化データ</param>
        public override void InitializeData(DataSet ds)
        {
            m_actionsAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// アクションテーブルデータの取得
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>取得成功</returns>
        public bool GetActionData(out DataTable dt)
        {
            // The four GetActionData overloads differ only in how many leading key parts they
            // supply; any part not given goes to GetDataByKey as 0. Each overload returns true
            // whatever the lookup finds.
            dt = m_actionsAccessor.GetDataByKey(0, 0, 0);
            return true;
        }

        /// <summary>
        /// アクションテーブルデータの取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">テーブル</param>
        /// <returns>取得成功</returns>
        public bool GetActionData(ushort jobID, out DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }

        /// <summary>
        /// アクションテーブルデータの取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="dt">テーブル</param>
        /// <returns>取得成功</returns>
        public bool GetActionData(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, routineTypeCode, 0);
            return true;
        }

        /// <summary>
        /// アクションテーブルデータの取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="actionID">処理ID</param>
        /// <param name="dt">テーブル</param>
        /// <returns>取得成功</returns>
        public bool GetActionData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        /// <summary>
        /// 指定したジョブ、ルーチン種別に対しての展開順の最大値取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="maxOrderNo">最大値の展開順</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetMaxOrderNo(ushort jobID, ushort routineTypeCode, ref ushort maxOrderNo)
        {
            // 該当の取得を行う
            m_actionsAccessor.GetMaxOrderNo(jobID, routineTypeCode, out maxOrderNo);

            // The result is always true. maxOrderNo is passed to the accessor as an out argument,
            // so whatever value the caller put in is overwritten.
            return true;
        }

        /// <summary>
        /// アクションテーブルデータの設定
        /// </summary>
        /// <param name="dt">データ</param>
        /// <returns>常にtrue（設定に不具合時は例外を送出）</returns>
        public bool SetActionData(DataTable dt)
        {
            // The table is stored before the loop so that IsValidData below checks each key
            // against the updated data; a key that no longer passes is treated as deleted.
            m_actionsAccessor.SetData(dt);

            //対応するのは削除なので削除flgが1の場合のみ
            List<ActionsColumnsData> actionDatas = ActionsColumnsData.GetLists(dt);
            // The dependent helpers are created once for the whole loop rather than once per row.
            List<IActionsHelper> actionHelpers = GetActionHelpers();

            //削除フラグが1の場合の削除処理を行う。
            foreach (ActionsColumnsData actionData in actionDatas)
            {
                //有効なデータで無い場合のみ削除用メソッドを呼ぶ。
                if(false == m_actionsAccessor.IsValidData(
                    new ushort[]{
                        actionData.JobId, actionData.RoutineTypeCode, actionData.ActionId
                    }))
                {
                    // Each dependent helper is asked to remove its rows under the same job,
                    // routine type and action ID as the action that is no longer valid.
                    foreach (IActionsHelper actionHelper in actionHelpers)
                    {
                        actionHelper.RemoveData(
                            actionData.JobId, actionData.RoutineTypeCode, actionData.ActionId);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 指定したジョブに対してのアクションテーブルを置き換える
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">アクションテーブルのデータ</param>
        /// <returns>true :　成功、 false : 失敗</returns>
        public bool ReplaceActionData(ushort jobID, DataTable dt)
        {
            // Replaces only the rows of jobID. Unlike SetActionData and RemoveData, this does not
            // pass anything on to the dependent helpers.
            m_actionsAccessor.ReplaceDataByKey(
                jobID, dt);

            return true;
        }

        /// <summary>
        /// 指定したジョブに対して全ての処理を削除する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true :　成功、 false : 失敗</returns>
        public bool RemoveData(ushort jobID)
        {
            // Removes by job ID alone, as a one-element key, and then clears the same job in each
            // dependent helper.
            m_actionsAccessor.RemoveData(
                new ushort[] { jobID });

            List<IActionsHelper> actionHelpers = GetActionHelpers();

            foreach (IActionsHelper actionHelper in actionHelpers)
            {
                actionHelper.RemoveData(jobID);
            }

            return true;
        }

        /// <summary>
        /// アクションデータのコピー
        /// </summary>
        /// <param name="srcJobID">コピー元ジョブID</param>
        /// <param name="srcRoutineTypeCode">コピー元ルーチン種別</param>
        /// <param name="srcActionID">コピー元アクションID</param>
        /// <param name="dstJobID">コピー先ジョブID</param>
        /// <param name="dstRoutineTypeCode">コピー先ルーチン種別</param>
        /// <param name="orderNo">展開順</param>
        /// <returns>常にtrue</returns>
        public bool CopyData(
            ushort srcJobID,
            ushort srcRoutineTypeCode,
            ushort srcActionID,
            ushort dstJobID,
            ushort dstRoutineTypeCode,
            ushort orderNo)
        {
            // 選択したアクションデータを取得する
            DataTable dt = m_actionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);

            // Only the first matching row is copied. If the source key matches nothing, Rows[0]
            // throws IndexOutOfRangeException.
            ActionsColumnsData actionData = new ActionsColumnsData(dt.Rows[0]);

            //新規IDの取得
            ushort newActionID =
                m_actionsAccessor.GetNewID(new ushort[] { dstJobID, dstRoutineTypeCode }, 1)[0];

            //入力値をセットする
            actionData.JobId = dstJobID;
            // The key fields and order are set through the wrapper of dt's first row before dt
            // goes to SetData. The stored row therefore carries the destination job and routine
            // type, the order number passed in, and a new ID from GetNewID, which is scoped to the
            // destination job and routine type and asked for one ID. Other columns keep the source
            // row's values.
            actionData.RoutineTypeCode = dstRoutineTypeCode;
            actionData.ActionId = newActionID;
            actionData.Order = orderNo;

            // アクションデータの作成、追加
            m_actionsAccessor.SetData(dt);

            //コピー元のアクションIDで検索する
            List<IActionsHelper> actionHelpers = GetActionHelpers();

            // Each dependent helper copies its rows from the source key to the destination key
            // under the new ID; the copied row's action type code is passed along with it.
            foreach (IActionsHelper actionHelper in actionHelpers)
            {
                actionHelper.CopyData(
                    srcJobID,
                    srcRoutineTypeCode,
                    srcActionID,
                    dstJobID,
                    dstRoutineTypeCode,
                    newActionID,
                    actionData.ActionTypeCode);
            }

            return true;
        }

        /// <summary>
        /// データの追加
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="actionTypeCode">処理種別</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>true：追加成功、false：追加失敗</returns>
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, out ushort actionID)
        {
            // アクションIDを取得
            actionID = m_actionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode }, 1)[0];

            // アクションデータ追加
            this.AddNewActionData(jobID, routineTypeCode, actionID, actionTypeCode);

            //処理
            List<IActionsHelper> actionHelpers = GetActionHelpers();

            // The new action ID comes from GetNewID, scoped to job and routine type.
            // AddNewActionData has already written the action row, so each dependent helper adds
            // its initial data under an action ID that is present in the action table.
            foreach (IActionsHelper actionHelper in actionHelpers)
            {
                actionHelper.AddNewData(jobID, routineTypeCode, actionTypeCode, actionID);
            }

            return true;
        }

        /// <summary>
        /// データ削除メソッド（テーブル構造の変更が発生したときに呼ぶ）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="orderNo">展開順</param>
        /// <returns>true：削除成功、false：削除失敗</returns>
        public bool RemoveDataByOrderNo(ushort jobID, ushort routineTypeCode, ushort orderNo)
        {
            DataTable dt;
            // Fetches every row with this job, routine type and order number; if none match, the
            // loop below marks nothing.
            m_actionsAccessor.GetDataByOrder(jobID, routineTypeCode, orderNo, out dt);

            List<ActionsColumnsData> actionDatas = ActionsColumnsData.GetLists(dt);
            foreach (ActionsColumnsData actionData in actionDatas)
            {
                // Rows are only flagged here, not removed. The flag travels in dt, so
                // SetActionData both stores the deletion and asks the dependent helpers to remove
                // data for every key that then fails IsValidData.
                actionData.DeleteFlg = 1;
            }

            SetActionData(dt);

            return true;
        }

        /// <summary>
        /// 変更されたIDの情報取得処理
        /// </summary>
        /// <param name="changedIDInfos">変更されたIDの情報</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            // Actions contribute a single map, built from display order.
            changedIDInfos = new List<ChangedIDInfo>();
            changedIDInfos.Add(GetChangedIDInfoOrderToActionID());
            return true;
        }

        /// <summary>
        /// ID編集
        /// </summary>
        /// <param name="changedIDInfos">変更参照ID</param>
        /// <returns>true：編集成功、false：編集失敗</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Only valid rows are loaded, changed in memory by ChangeIDOfColumnsData and written
            // back as the complete table. Rows that GetActionsValidData does not return take no
            // part in the replacement.
            List<ColumnsData> columnsDatas =
                GetActionsValidData().ToList<ColumnsData>();

            ChangeIDOfColumnsData(changedIDInfos, columnsDatas);

            ReplaceAllDataFromColumnsData(m_actionsAccessor, columnsDatas);

            return true;
        }

        /// <summary>
        /// データ最適化
        /// </summary>
        /// <returns>true：最適化成功、false：最適化失敗</returns>
        public override bool OptimaizeData()
        {
            // Same load, transform and replace-all sequence as ChangeID, with
            // OptimizeOfColumnsData as the in-memory step.
            List<ColumnsData> columnsDatas =
                GetActionsValidData().ToList<ColumnsData>();

            OptimizeOfColumnsData(columnsDatas);

            ReplaceAllDataFromColumnsData(m_actionsAccessor, columnsDatas);

            return true;
        }

        /// <summary>
        /// 参照情報を取得する
        /// </summary>
        /// <param name="jobID">参照情報を取得するジョブ</param>
        /// <param name="infos">参照情報</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> infos)
        {
            // Returns a new empty list, so callers get no reference IDs from the action table.
            // GetReferenceIDOfHighSpeedSelectData and GetJobNamesUsedReferenceIDInfo below return
            // empty lists in the same way.
            infos = new List<ReferenceIDInfo>();

            return true;
        }

        /// <summary>
        /// データ件数計算情報を取得する。
        /// </summary>
        /// <param name="jobID">参照情報を取得するジョブ</param>
        /// <param name="dataCountCalcInfo">データ件数計算情報</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // dataCountCalcInfo is left untouched.
            return true;         
        }

        /// <summary>
        /// 高速選択データの参照情報取得
        /// </summary>
        /// <param name="jobID">参照情報を取得するジョブ</param>
        /// <param name="referenceIDInfos">参照情報</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            referenceIDInfos = new List<ReferenceIDInfo>();
          
            return true;
        }
        /// <summary>
        /// 用定文字列・用定日時情報をKb単位で取得する
        /// </summary>
        /// <param name="jobID">参照情報を取得するジョブ</param>
        /// <returns>用定文字列・用定日時情報の情報容量[単位：Kb]</returns>
        public decimal GetConstStringNum(ushort jobID)
        {
           return 0;
        }

        /// <summary>
        /// 指定した参照情報が使われているジョブの名称を取得する
        /// </summary>
        /// <param name="referenceIDInfo">IDだけが使われた参照情報</param>
        /// <param name="jobNames">参照情報が使われるジョブの名称の一覧</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            jobNames = new List<string>();

            return true;
        }

        /// <summary>
        /// データ設定チェック
        /// </summary>
        /// <returns>true：設定正常、false：設定異常</returns>
        public override bool CheckData()
        {
            // CheckDataError resets m_errorInfo before checking. With jobID left at its default of
            // 0, that 0 is the job filter handed to CheckAction.
            return CheckDataError();
        }

        /// <summary>
        /// データ設定チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：設定正常、false：設定異常</returns>
        public bool CheckData(ushort jobID)
        {
            // Passes jobID through CheckDataError to CheckAction as the job filter for
            // GetActionsValidData.
            return CheckDataError(jobID);
        }

        /// <summary>
        /// データ設定チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：設定正常、false：設定異常</returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            return true;
        }
        /// <summary>
        /// データ設定チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：設定正常、false：設定異常</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            return true;
        }

        /// <summary>
        /// 指定したジョブの排他アクセス種別情報を初期状態に戻す
        /// </summary>
        /// <param name="jobID">初期状態にするジョブのジョブID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // Replaces the job's action rows with a new DataTable that has no columns or rows. The
            // dependent helpers are not called.
            m_actionsAccessor.ReplaceDataByKey(jobID, new DataTable());
        }

        /// <summary>
        /// 削除するアクションがトリガバッファリング中チェック
        /// バッファリング中ならエラー
        /// </summary>
        /// <param name="jobID">実行中止するジョブのジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="actionID">削除するアクションのアクションID</param>
        /// <returns>true;チェックOK false;チェックNG</returns>
        public bool CheckDeletingAction(ushort jobID, ushort routineTypeCode, ushort[] actionID)
        {
            bool result = true;

            // Earlier errors are cleared first, so after a false result m_errorInfo holds only
            // this check's entries.
            m_errorInfo.Initialize();
            //アクションで読み取ったデータがトリガバッファリング中ならNG
            result &= CheckDeletingDbCommunication(jobID, routineTypeCode, actionID);

            return result;
        }

        #region チェックメソッド

        /// <summary>
        /// アクションのチェックを行う。
        /// </summary>
        /// <param name="method">アクションのチェックメソッド</param>
        /// <returns>正常(true)、異常(false)</returns>
        protected bool CheckAction(CheckActionMethod method, ushort jobID = 0, ushort routineTypeCode = 0,  ushort actionID = 0)
        {
            // The zero defaults for jobID, routineTypeCode and actionID are passed straight to
            // GetActionsValidData as the filter.
            List<ActionsColumnsData> actionDatas =
                GetActionsValidData(jobID, routineTypeCode, actionID);

            bool result = true;

            // Every row is checked even after a failure, so m_errorInfo gets one entry for each
            // failing action, not just the first.
            foreach (ActionsColumnsData actionData in actionDatas)
            {
                //チェックを行う
                if (!method(actionData))
                {
                    result = false;
                    //エラー情報を登録
                    m_errorInfo.Add(actionData.GetErrorInfo());
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// アクションテーブルにデータを追加する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionTypeCode">処理種別</param>
        private void AddNewActionData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort actionTypeCode)
        {
            DataTable dt;
            // The fetched table only supplies the column layout for the new row. The wrapper's
            // InitializeData fills in the key and action type code before the row is added and the
            // table is stored.
            m_actionsAccessor.GetTableStructure(out dt);
            DataRow dataRow = dt.NewRow();
            ActionsColumnsData actionsColumnData = new ActionsColumnsData(dataRow);

            actionsColumnData.InitializeData(
                jobID, routineTypeCode, actionID, actionTypeCode);

            dt.Rows.Add(dataRow);
            m_actionsAccessor.SetData(dt);
        }

        /// <summary>
        /// 表示順 -> 処理IDの変更IDの取得
        /// </summary>
        /// <returns>変更IDの対応表</returns>
        private ActionsChangedIDInfo GetChangedIDInfoOrderToActionID()
        {
            // Only valid rows are renumbered, sorted by job, routine type and display order; each
            // row's position within its group becomes its new action ID.
            var actionDatas =
                from act in this.GetActionsValidData()
                orderby
                    act.JobId,
                    act.RoutineTypeCode,
                    act.Order
                select act;

            // The trackers start at 0 so the first row read opens a new group.
            ushort jobTemp = 0;
            ushort routineTypeTemp = 0;
            ushort actionIDTemp = 0;

            ActionsChangedIDInfo changedIDInfo = new ActionsChangedIDInfo();

            foreach (ActionsColumnsData data in actionDatas)
            {
                // ジョブが変わった場合は、ルーチン種別、処理IDを初期化する
                if ((jobTemp != data.JobId)
                    || (routineTypeTemp != data.RoutineTypeCode))
                {
                    // A change of job or routine type restarts numbering at 1, so IDs are
                    // consecutive within each (job, routine type) pair.
                    jobTemp = data.JobId;
                    routineTypeTemp = data.RoutineTypeCode;
                    actionIDTemp = 1;
                }

                // Only IDs that actually move are recorded. Example: a group with display orders
                // 1, 2, 3 holding IDs 1, 4, 5 yields the mappings 4 to 2 and 5 to 3, and ID 1
                // stays.
                if (data.ActionId != actionIDTemp)
                {
                    changedIDInfo.Add(data.JobId, data.RoutineTypeCode, data.ActionId, actionIDTemp);
                }

                actionIDTemp++;
            }

            return changedIDInfo;
        }

        /// <summary>
        /// アクション側で使用するヘルパを取得する。
        /// </summary>
        /// <returns>ヘルパ</returns>
        private List<IActionsHelper> GetActionHelpers()
        {
            // New helper instances are built on each call, all on this helper's
            // ProjectDataManager. Their list order is the order in which the dependent helpers are
            // called.
            List<IActionsHelper> resultList = new List<IActionsHelper>
            {
                new DbCommunicationsHelper(this.ProjectDataManager),
                new ExternalCommunicationsHelper(this.ProjectDataManager),
                new OperationsHelper(this.ProjectDataManager)
            };
            return resultList;
        }

        /// <summary>
        /// データ設定チェック
        /// </summary>
        /// <returns>true:設定正常、false:設定異常</returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            bool result = true;

            m_errorInfo.Initialize();

            // 各アクションのチェックを行う。
            result &= CheckAction(
                delegate(ActionsColumnsData actionData)
                {
                    return actionData.CheckValidity();
                }, jobID);

            return result;
        }

        /// <summary>
        ///削除するアクションがトリガバッファリング中チェック
        /// バッファリング中ならエラー
        /// </summary>
        /// <param name="jobID">実行中止するジョブのジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別</param>
        /// <param name="actionID">削除するアクションのアクションID</param>
        /// <returns>true;チェックOK false;チェックNG</returns>
        private bool CheckDeletingDbCommunication(ushort jobID, ushort routineTypeCode, ushort[] actionID)
        {
            // Comparing the error count before and after makes the return value reflect only
            // errors added by this check, even if m_errorInfo already held entries.
            int errorCntBeforeCheck = m_errorInfo.Count();

            // Index 0 throws if the job has no valid row.
            JobsColumnsData jobData = GetJobsValidData(jobID)[0];

            //バッファリングがオンの場合
            if (0 != jobData.DbBufferingCode)
            {

                // When the job's DB buffering code is non-zero, the routine's DB communication
                // actions (type code 1) are compared with the ones named for deletion.
                List<ActionsColumnsData> actionData = GetActionsValidData(jobID, routineTypeCode);
                var dbData = from act in actionData
                             where act.ActionTypeCode == 1  //1はDB通信
                             select act;
                var deleteData = from act in actionData
                                 join id in actionID on act.ActionId equals id
                                 where act.ActionTypeCode == 1
                                 select act;

                // The error is raised only when the deletion would remove every DB communication
                // action of the routine. Example: the routine holds DB actions 3 and 5; deleting
                // {3, 5} gives counts 2 and 2 and adds error 9508, while deleting {3} gives 1
                // against 2 and passes.
                if (0 < deleteData.Count() && dbData.Count() == deleteData.Count())
                {
                    //「トリガバッファリング中は操作できません」
                    m_errorInfo.Add(9508, jobData, "DB_BUF_CD");
                }
            }
            return errorCntBeforeCheck == m_errorInfo.Count();
        }

        #region 互換性チェック

        /// <summary>
        /// データバージョンを取得する。
        /// </summary>
        /// <returns>データバージョン</returns>
        public override CommonLayer.CommonClass.DataVersion GetDataVersion()
        {
            // Collects a version from every valid operation, DB communication and external
            // communication record, then lets DataVersion.Integrate combine them. The action rows
            // themselves contribute no version.
            List<CommonLayer.CommonClass.DataVersion> dataVersions =
                new List<CommonLayer.CommonClass.DataVersion>();

            IEnumerable<CommonLayer.CommonClass.DataVersion> optDataVersions =
                GetOperationsValidData().Select(opt => opt.GetDataVersion());
            dataVersions.AddRange(optDataVersions);

            IEnumerable<CommonLayer.CommonClass.DataVersion> dbDataVersions =
                GetDbCommunicationsValidData().Select(dba => dba.GetDataVersion());
            dataVersions.AddRange(dbDataVersions);

            IEnumerable<CommonLayer.CommonClass.DataVersion> extDataVersions =
                GetExternalCommunicationsValidData().Select(ext => ext.GetDataVersion());
            dataVersions.AddRange(extDataVersions);

            return CommonLayer.CommonClass.DataVersion.Integrate(dataVersions.ToList());
        }

        #endregion

        /// <summary>
        /// SQLテキストのサイズを取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>該当のアクションで構成されるSQL文の長さ</returns>
        public int GetSqlTotalLength(ushort jobID, ushort actionID)
        {
            //ロード中になるので、GetDataFromDbMethodではなくProjectDataHelperを使用する。
            DataSet data;
            // The whole project data set is read again on each call and handed to SQLCreator
            // together with the job and action IDs.
            ProjectDataHelper helper =
                new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            helper.GetData(out data);

            System.Decimal sqlLength = 0;
            Process.SQLCreator sqlCreator = Process.SQLCreator.Instance();
            if (false == sqlCreator.GetSqlTotalLength(
                data, jobID, actionID, out sqlLength))
            {
                // A failed calculation is reported as length 0, not as an error.
                sqlLength = 0;
            }

            // The explicit decimal-to-int cast drops any fractional part and throws
            // OverflowException if the value exceeds int range.
            return (int)sqlLength;
        }

        /// <summary>
        /// データフィールドレコードサイズを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>データフィールド情報</returns>
        public int GetDataFieldRecordSize(ushort jobID, ushort actionID)
        {
            DataSet data;
            ProjectDataHelper helper =
                new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            helper.GetData(out data);

            System.Decimal bufferLength = 0;
            Process.SQLCreator sqlCreator = Process.SQLCreator.Instance();
            // Same pattern as GetSqlTotalLength: the full data set goes to SQLCreator, a failed
            // calculation gives 0, and the decimal result is truncated to int.
            if (false == sqlCreator.GetSqlDataFieldRecordSize(
                data, jobID, actionID, out bufferLength))
            {
                bufferLength = 0;
            }

            return (int)bufferLength;

        }
        /// <summary>
        /// エラー情報の生成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="routinTypeCode">ルーチン種別</param>
        /// <returns>エラー情報</returns>
        public ErrorInfo CreateErrorInfo(ushort jobID, ushort actionID, int errorCode, ushort routinTypeCode = 2)
        {
            // routinTypeCode defaults to 2. If no valid action matches the key, actionData[0]
            // throws.
            List<ActionsColumnsData> actionData = GetActionsValidData(jobID, routinTypeCode, actionID);

            ErrorInfo errorInfo = new ErrorInfo();
            // The error is attached to the matched action row, with an empty extra string.
            errorInfo.Add(errorCode, actionData[0], string.Empty);
            return errorInfo;
        }

        /// <summary>
        /// 有効なDB通信データアクションIDの取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>アクションIDの一覧</returns>
        public List<ActionDataIds> GetValidDBCommunicationsActionID(ushort jobID)
        {
            List<ActionsColumnsData> actionData = GetActionsValidData(jobID);

            List<ActionDataIds> valideActionID = new List<ActionDataIds>();
            ActionDataIds datacommunicationActionId;
            foreach (ActionsColumnsData data in actionData)
            {
                // Type code 1 is the same DB communication filter used in
                // CheckDeletingDbCommunication.
                if (data.ActionTypeCode == 1)
                {
                    datacommunicationActionId = new ActionDataIds(data.JobId, data.RoutineTypeCode, data.ActionId);
                    valideActionID.Add(datacommunicationActionId);
                }
            }
            return valideActionID;
        }
    }
}
