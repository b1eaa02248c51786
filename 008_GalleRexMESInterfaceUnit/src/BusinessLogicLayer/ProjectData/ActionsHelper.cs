/*
 * Serves action records, keyed by job ID, routine type and action ID, to the rest of the business
 * layer by passing reads and writes to the ActionsAccessor taken from ProjectDataManager. Writes
 * that add, copy or delete actions cascade to dependent data through the DbCommunications,
 * ExternalCommunications and Operations helpers, which GetActionHelpers builds anew on every call.
 * Renumbering is a two-step job: GetChangeIDInfoOrderToID derives a map that makes action IDs
 * follow action order, and ChangeID applies a map to all valid actions and replaces the accessor's
 * data with the result. Checks collect problems in the inherited m_errorInfo, which the public
 * check entry points reset first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// アクションデータを利用するプロセスに提供するクラス
    /// </summary>
    internal class ActionsHelper : CategoryHelper, IJobsHelper
    {
        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションデータのアクセスクラスです
        /// </summary>
        private ActionsAccessor m_actionsAccessor;

        //--------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータを扱うクラス</param>
        public ActionsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The accessor is captured once, and every method below reads and writes through this
            // instance.
            m_actionsAccessor = projectDataManager.ActionsAccessor;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// プロジェクトを新規作成したときにデータの初期化を行います
        /// </summary>
        /// <param name="ds">初期化データ</param>
        public override void InitializeData(System.Data.DataSet ds)
        {
            // アクションデータ初期化
            m_actionsAccessor.ReplaceAllData(ds, true);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// すべてのアクションデータを取得する。
        /// </summary>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>検索結果</returns>
        public bool GetActionData(out System.Data.DataTable dt)
        {
            // All three key parts are zero here; the overloads below fill the key from the left
            // and pass zero for the parts they omit, and each returns true whatever the accessor
            // found.
            dt = m_actionsAccessor.GetDataByKey(0, 0, 0);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定されたジョブIDのすべてのアクションデータを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>検索結果</returns>
        public bool GetActionData(ushort jobID, out System.Data.DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定されたジョブIDとルーチン区分のすべてのアクションデータを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>検索結果</returns>
        public bool GetActionData(ushort jobID, ushort routineTypeCode, out System.Data.DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, routineTypeCode, 0);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定された条件のアクションデータを取得する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>検索結果</returns>
        public bool GetActionData(ushort jobID, ushort routineTypeCode, ushort actionID, out System.Data.DataTable dt)
        {
            dt = m_actionsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 任意のジョブに含まれるアクション順序の最大値を求める
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="maxOrderNo">アクション順序の最大値</param>
        /// <returns>取得結果</returns>
        public bool GetMaxOrderNo(ushort jobID, ushort routineTypeCode, ref ushort maxOrderNo)
        {
            // Because the accessor takes maxOrderNo as an out argument, the caller's incoming
            // value is always overwritten; the result is true in every case.
            m_actionsAccessor.GetMaxOrderNo(jobID, routineTypeCode, out maxOrderNo);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションデータを設定する
        /// </summary>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>設定結果</returns>
        public bool SetActionData(System.Data.DataTable dt)
        {
            // The table must be written first, because the validity test below reads the
            // accessor's state after this write; only keys it no longer treats as valid lead to
            // removal in the dependent helpers.
            m_actionsAccessor.SetData(dt);
            List<ActionsColumnsData> actsData = ActionsColumnsData.GetLists(dt);
            List<IActionsHelper> helpers = GetActionHelpers();
            foreach (ActionsColumnsData actD in actsData)
            {
                // The three-part key identifies one action, and for each invalid one every
                // dependent helper is asked to remove its data for that action.
                ushort[] key = {actD.JobId, actD.RoutineTypeCode, actD.ActionId};
                if (!m_actionsAccessor.IsValidData(key))
                {
                    foreach (IActionsHelper helper in helpers)
                    {
                        helper.RemoveData(actD.JobId, actD.RoutineTypeCode, actD.ActionId);
                    }
                }
            }
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションデータを置換する（指定したジョブに含まれるアクションすべてを入れ替える）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">アクションデータ情報</param>
        /// <returns>設定結果</returns>
        public bool ReplaceActionData(ushort jobID, System.Data.DataTable dt)
        {
            // Unlike SetActionData and RemoveData, this replacement does not notify the dependent
            // helpers.
            m_actionsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定されたジョブIDのアクションデータを削除する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>削除結果</returns>
        public bool RemoveData(ushort jobID)
        {
            // A one-element key selects the whole job, and the dependent helpers are then told to
            // drop their data for the same job.
            ushort[] key = { jobID };
            m_actionsAccessor.RemoveData(key);
            List<IActionsHelper> helpers = GetActionHelpers();
            foreach (IActionsHelper helper in helpers)
            {
                helper.RemoveData(jobID);
            }
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションID、アクション順序を指定してアクションをデータベースからコピーする
        /// </summary>
        /// <param name="srcJobID">コピー元のジョブID</param>
        /// <param name="srcRoutineTypeCode">コピー元のルーチン区分</param>
        /// <param name="srcActionID">コピー元のアクションID</param>
        /// <param name="dstJobID">コピー先のジョブID</param>
        /// <param name="dstRoutineTypeCode">コピー先のルーチン区分</param>
        /// <param name="orderNo">コピー先のアクション順序</param>
        /// <returns>取得結果</returns>
        public bool CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, ushort dstJobID, ushort dstRoutineTypeCode, ushort orderNo)
        {
            // The source action must exist, since taking Rows[0] of an empty result throws
            // IndexOutOfRangeException; only the first row is used even if more matched.
            DataTable actTbl = m_actionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            ActionsColumnsData actColD = new ActionsColumnsData(actTbl.Rows[0]);

            // コピー後のジョブIDにIDを再設定する
            ushort newActionID = m_actionsAccessor.GetNewID(new ushort[] { dstJobID, dstRoutineTypeCode }, 1)[0];
            // The new action ID is the single ID drawn for the destination job and routine; the
            // fetched row is rekeyed to it and given the requested order before the fetched table
            // is written back.
            actColD.JobId = dstJobID;
            actColD.RoutineTypeCode = dstRoutineTypeCode;
            actColD.ActionId = newActionID;
            actColD.Order = orderNo;
            m_actionsAccessor.SetData(actTbl);

            List<IActionsHelper> helpers = GetActionHelpers();
            foreach (IActionsHelper helper in helpers)
            {
                // Each dependent helper copies from the source key to the new key and is passed
                // the copied row's action type.
                helper.CopyData(srcJobID, srcRoutineTypeCode, srcActionID, dstJobID, dstRoutineTypeCode, newActionID, actColD.ActionTypeCode);
            }

            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションを追加する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="actionTypeCode">アクション区分</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>追加結果</returns>
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, out ushort actionID)
        {
            // アクションIDを取得する
            actionID = m_actionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode }, 1)[0];

            // アクションデータを追加する
            AddNewActionData(jobID, routineTypeCode, actionID, actionTypeCode);

            // アクションデータに依存するテーブルにデータを追加する
            List<IActionsHelper> helpers = GetActionHelpers();
            // Dependent rows are added only after the action row exists, and each helper receives
            // the same new ID and action type.
            foreach (IActionsHelper helper in helpers)
            {
                helper.AddNewData(jobID, routineTypeCode, actionTypeCode, actionID);
            }
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ジョブIDとルーチン区分と順序を指定して個別データを削除する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="orderNo">アクション順序</param>
        /// <returns>削除結果</returns>
        public bool RemoveDataByOrderNo(ushort jobID, ushort routineTypeCode, ushort orderNo)
        {
            DataTable dt;
            // Every action at that order in the job and routine is flagged with DeleteFlg 1 rather
            // than removed outright; an empty result changes nothing.
            m_actionsAccessor.GetDataByOrder(jobID, routineTypeCode, orderNo, out dt);

            List<ActionsColumnsData> actData = ActionsColumnsData.GetLists(dt);

            foreach (ActionsColumnsData act in actData)
            {
                act.DeleteFlg = 1;
            }
            // Routing the flagged rows through SetActionData lets its validity test decide which
            // actions' dependent data the helpers remove.
            SetActionData(dt);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// オーダNo→IDの変更情報を取得する
        /// </summary>
        /// <param name="changedIDInfos">IDの変更情報</param>
        /// <returns>取得結果</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();
            // The list holds a single entry, the map from action order to action ID.
            changedIDInfos.Add(GetChangedIDInfoOrderToActionID());
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// IDを変更する
        /// </summary>
        /// <param name="changedIDInfos">IDの変更情報</param>
        /// <returns>変更結果</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Only the valid actions are taken, remapped by the change list, and handed to
            // ReplaceAllDataFromColumnsData as the accessor's full data set.
            List<ColumnsData> actions = GetActionsValidData().ToList<ColumnsData>();
            ChangeIDOfColumnsData(changedIDInfos, actions);
            ReplaceAllDataFromColumnsData(m_actionsAccessor, actions);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 最適化を行う
        /// </summary>
        /// <returns>最適化結果</returns>
        public override bool OptimaizeData()
        {
            // Follows the same pattern as ChangeID, with OptimizeOfColumnsData applied to the
            // valid actions instead of an ID map.
            List<ColumnsData> actions = GetActionsValidData().ToList<ColumnsData>();
            OptimizeOfColumnsData(actions);
            ReplaceAllDataFromColumnsData(m_actionsAccessor, actions);
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 参照ID情報を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="infos">参照ID情報</param>
        /// <returns>取得結果</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> infos)
        {
            infos = new List<ReferenceIDInfo>();
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// データ数算出情報取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dataCountCalcInfo">データ数算出情報クラス</param>
        /// <returns>取得結果</returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 高速選択データ参照ID情報取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="referenceIDInfos">参照ID情報</param>
        /// <returns>取得結果</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            referenceIDInfos = new List<ReferenceIDInfo>();
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 定数文字列合計長取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public decimal GetConstStringNum(ushort jobID)
        {
            return 0;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定した参照IDの情報を取得する
        /// </summary>
        /// <param name="referenceIDInfo">参照ID情報</param>
        /// <param name="jobNames">ジョブ名</param>
        /// <returns>取得結果</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            jobNames = new List<string>();
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>データチェック結果</returns>
        public override bool CheckData()
        {
            // No job is passed, so CheckDataError runs with its default job ID of 0.
            return CheckDataError();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 指定したジョブのデータチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>データチェック結果</returns>
        public bool CheckData(ushort jobID)
        {
            return CheckDataError(jobID);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// トリガーバッファリングチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>関連チェック結果</returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 高速アクセスチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>関連チェック結果</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクセス区分データを初期化
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // An empty DataTable is passed as the job's replacement set, and no dependent helper
            // is notified.
            m_actionsAccessor.ReplaceDataByKey(jobID, new DataTable());
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 各データのチェック（アクション削除時）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>チェック結果</returns>
        public bool CheckDeletingAction(ushort jobID, ushort routineTypeCode, ushort[] actionID)
        {
            bool ret = true;
            // Clearing first means m_errorInfo afterwards holds only errors from this check; only
            // the DB buffering check runs.
            m_errorInfo.Initialize();
            ret &= CheckDeletingDbCommunication(jobID, routineTypeCode, actionID);
            return ret;
        }

        #region Private Functions

        //--------------------------------------------------------------------------
        /// <summary>
        /// データチェック
        /// </summary>
        /// <param name="jobID">ジョブID(optional)</param>
        /// <returns>データチェック結果</returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            bool ret = true;
            // m_errorInfo is reset, then each matching action's CheckValidity result is collected
            // through CheckAction.
            m_errorInfo.Initialize();
            ret &= CheckAction((ActionsColumnsData actionData) => { return actionData.CheckValidity(); }, jobID);
            return ret;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 削除時のデータチェック（DBバッファリング）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="actionID">削除するアクションID</param>
        /// <returns>関連チェック結果</returns>
        private bool CheckDeletingDbCommunication(ushort jobID, ushort routineTypeCode, ushort[] actionID)
        {
            int errorCountPre = m_errorInfo.Count();

            // The job must exist among the valid jobs, since the first result is taken unchecked;
            // the check applies only when that job's DbBufferingCode is nonzero.
            var resultJob = GetJobsValidData(jobID)[0];
            if (resultJob.DbBufferingCode != 0)
            {
                var actionsData = GetActionsValidData(jobID, routineTypeCode);
                // Type-1 actions are counted only within the given job and routine type.
                var actionsDataTyps1 = from act in actionsData
                        where (1 == act.ActionTypeCode)
                        select act;
                // With type-1 actions 3 and 5, deleting {3, 5} gives counts 2 and 2 and adds error
                // 9508 against the job's DB_BUF_CD; deleting {3} gives 2 and 1 and passes;
                // deleting only a non-type-1 action makes the second count 0 and also passes.
                var actionsDataTyps2 =
                    from act in actionsData
                    join id in actionID on new { ID = act.ActionId } equals new { ID = id }
                    where (1 == act.ActionTypeCode)
                    select act;
                // When the two counts match and the list deletes a type-1 action, no type-1
                // action is left once the listed ones are deleted.
                if(0 < actionsDataTyps2.Count() && actionsDataTyps1.Count() == actionsDataTyps2.Count())
                {
                    m_errorInfo.Add(9508, resultJob, "DB_BUF_CD");
                }
            }

            return (m_errorInfo.Count() == errorCountPre);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションに対して指定されたチェック処理を行う
        /// </summary>
        /// <param name="method">アクションデータに対するチェック処理</param>
        /// <returns>チェック結果</returns>
        protected bool CheckAction(CheckActionMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Every matching action is checked with no stop at the first failure; each failing
            // action contributes its own error info, and m_errorInfo is not reset here.
            List<ActionsColumnsData> actDatas = GetActionsValidData(jobID, routineTypeCode, actionID);
            bool ret = true;
            foreach (ActionsColumnsData actData in actDatas)
            {
                if (!method(actData))
                {
                    ret = false;
                    m_errorInfo.Add(actData.GetErrorInfo());
                }
            }
            return ret;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// アクションにレコードを追加する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン区分</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionTypeCode">アクション区分</param>
        private void AddNewActionData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort actionTypeCode)
        {
            // アクションのデータテーブルの構造だけを取る
            DataTable dataTable;
            m_actionsAccessor.GetTableStructure(out dataTable);

            // アクション情報にデータを設定する
            DataRow newRow = dataTable.NewRow();
            // The row is filled by InitializeData before Rows.Add, and the table is then handed to
            // SetData.
            ActionsColumnsData actColD = new ActionsColumnsData(newRow);
            actColD.InitializeData(jobID, routineTypeCode, actionID, actionTypeCode);
            dataTable.Rows.Add(newRow);

            //DataTable への変更をテーブルアクセス用 DLLへ反映する
            m_actionsAccessor.SetData(dataTable);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// オーダNo順のアクションIDの変更情報切替クラスを取得する
        /// </summary>
        /// <returns>アクションIDの変更情報切替クラス</returns>
        private ActionsChangedIDInfo GetChangedIDInfoOrderToActionID()
        {
            // Sorting by job, routine type and order lets a single pass number each job and
            // routine group 1, 2, 3 and so on in order.
            var actDatas = from act in GetActionsValidData()
                           orderby act.JobId, act.RoutineTypeCode, act.Order ascending
                           select act;
            ushort jobIDTmp = 0;
            ushort routineTypeTmp = 0;
            ushort actionIDTmp = 0;
            ActionsChangedIDInfo actChangedIDInfo = new ActionsChangedIDInfo();
            foreach (ActionsColumnsData actData in actDatas)
            {
                // Reaching a new job or routine type restarts the target ID at 1.
                if ((jobIDTmp != actData.JobId) || (routineTypeTmp != actData.RoutineTypeCode))
                {
                    jobIDTmp = actData.JobId;
                    routineTypeTmp = actData.RoutineTypeCode;
                    actionIDTmp = 1;
                }
                // Only actions whose ID differs from the target are recorded; for a group whose
                // IDs in order are 4, 1 and 7, the targets are 1, 2 and 3, giving the entries 4 to
                // 1, 1 to 2 and 7 to 3.
                if (actData.ActionId != actionIDTmp)
                {
                    actChangedIDInfo.Add(actData.JobId, actData.RoutineTypeCode, actData.ActionId, actionIDTmp);
                }
                actionIDTmp++;
            }

            return actChangedIDInfo;
        }

        /// <summary>
        /// アクションデータに依存するテーブルの取得クラスのリストを取得
        /// </summary>
        /// <returns>アクションデータに依存するテーブルの取得クラスのリスト</returns>
        private List<IActionsHelper> GetActionHelpers()
        {
            // New helper instances are built on every call, and all of them share the same
            // ProjectDataManager.
            return new List<IActionsHelper>() {
            new DbCommunicationsHelper(ProjectDataManager),
            new ExternalCommunicationsHelper(ProjectDataManager),
            new OperationsHelper(ProjectDataManager),
            };
        }
        
        public override DataVersion GetDataVersion()
        {
            // Versions come from the operations, DB communications and external communications
            // data and are merged by DataVersion.Integrate; the action rows themselves add no
            // version.
            List<DataVersion> retVersions = new List<DataVersion>();
            IEnumerable<DataVersion> dataVersions = from opt in GetOperationsValidData()
                                                       select opt.GetDataVersion();
            retVersions.AddRange(dataVersions);
            IEnumerable<DataVersion> dataTmpVersions = from dba in GetDbCommunicationsValidData()
                                                    select dba.GetDataVersion();
            retVersions.AddRange(dataTmpVersions);
            IEnumerable<DataVersion> dataTmpVersions1 = from ext in GetExternalCommunicationsValidData()
                                                    select ext.GetDataVersion();
            retVersions.AddRange(dataTmpVersions1);
            return DataVersion.Integrate(retVersions.ToList());
        }

        /// <summary>
        /// リクエスト生成時のSQL総文字数を求める
        /// </summary>
        /// <param name="jobID">SQLを求めるジョブのID</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>SQL文字数</returns>
        public int GetSqlTotalLength(ushort jobID, ushort actionID)
        {
            DataSet dsData;
            // The whole project data set is loaded through a new ProjectDataHelper on every call
            // before SQLCreator computes the length.
            ProjectDataHelper prjHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            prjHelper.GetData(out dsData);

            decimal ignore = 0;
            Process.SQLCreator cres = Process.SQLCreator.Instance();
            // On failure the out value is discarded and 0 is returned; the decimal cast to int
            // drops any fraction and throws OverflowException outside the int range.
            if (!cres.GetSqlTotalLength(dsData, jobID, actionID, out ignore))
            {
                ignore = 0;
            }

            return (int)ignore;
        }

        /// <summary>
        /// リクエスト生成時のSQLリクエストデータフィールドのレコードサイズを求める
        /// </summary>
        /// <param name="jobID">SQLを求めるジョブのID</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>SQLレコードサイズ</returns>
        public int GetDataFieldRecordSize(ushort jobID, ushort actionID)
        {
            DataSet dsData;
            ProjectDataHelper prjHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            prjHelper.GetData(out dsData);

            decimal ignore = 0;
            Process.SQLCreator cres = Process.SQLCreator.Instance();
            // Follows the same steps as GetSqlTotalLength for the data field record size, and a
            // failure also yields 0.
            if (!cres.GetSqlDataFieldRecordSize(dsData, jobID, actionID, out ignore))
            {
                ignore = 0;
            }

            return (int)ignore;
        }

        /// <summary>
        /// エラー情報作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="routinTypeCode">ルーチン区分</param>
        /// <returns>エラー情報</returns>
        public ErrorInfo CreateErrorInfo(ushort jobID, ushort actionID, int errorCode, ushort routinTypeCode = 2)
        {
            // Routine type defaults to 2; a matching valid action must exist because the first
            // result is used unchecked, and the error goes into a new ErrorInfo rather than
            // m_errorInfo.
            var actDatas = this.GetActionsValidData(jobID, routinTypeCode, actionID);
            ErrorInfo errInfo = new ErrorInfo();
            errInfo.Add(errorCode, actDatas[0], string.Empty);
            return errInfo;
        }

        #endregion // Private Functions
    }
}
