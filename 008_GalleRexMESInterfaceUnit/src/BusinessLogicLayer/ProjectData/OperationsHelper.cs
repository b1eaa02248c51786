/*
 * Keeps the operations table of the project data: rows keyed by job number, routine type code,
 * action ID and operation number, read and written through the OperationsAccessor taken from
 * ProjectDataManager. Callers exchange whole DataTables, while numbering, copying, reference-ID
 * and check work wraps the rows as OperationsColumnsData and hands them to the shared
 * CategoryHelper routines. Whole-table passes (ChangeID, OptimaizeData) read the valid rows,
 * change them in place and then replace the entire table in one call. Each check method first
 * resets the inherited m_errorInfo and then adds one entry per failing row, so the error list
 * describes only the latest check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Operations category helper; it also serves the action and job helper interfaces so that
    /// action copying and job-level queries reach the operation rows.
    /// </summary>
    internal class OperationsHelper : CategoryHelper, IActionsHelper, IJobsHelper
    {
        /// <summary>
        /// Set once in the constructor from ProjectDataManager.OperationsAccessor; every read and
        /// write of the operations table in this class goes through it.
        /// </summary>
        private OperationsAccessor m_operationsAccessor = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">区分ヘルパーを利用する上位クラス</param>
        public OperationsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // Taken from the owning manager, so this helper and any other holder of that accessor
            // work on the same table.
            m_operationsAccessor = projectDataManager.OperationsAccessor;
        }

        /// <summary>
        /// データの初期化
        /// </summary>
        public override void InitializeData(DataSet ds)
        {
            // Hands the whole DataSet to the accessor with the flag set to true; nothing else in
            // this class is reset here.
            m_operationsAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// オペレーションデータを取得処理
        /// </summary>
        /// <param name="jobID">実行ジョブ番号</param>
        /// <param name="dt">取得するデータテーブル</param>
        /// <returns>処理結果</returns>
        public bool GetOperationData(ushort jobID, out DataTable dt)
        {
            // Only the job part of the key is given; routine type, action and operation are passed
            // as 0, the same filler the other overloads use for parts they leave out.
            dt = m_operationsAccessor.GetDataByKey(jobID, 0, 0, 0); // オペレーションテーブルを取得
            return true;
        }

        /// <summary>
        /// オペレーションデータを取得処理
        /// </summary>
        /// <param name="jobID">実行ジョブ番号</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="dt">取得するデータテーブル</param>
        /// <returns>処理結果</returns>
        public bool GetOperationData(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            // Job and routine type are given; action and operation are passed as 0.
            dt = m_operationsAccessor.GetDataByKey(jobID, routineTypeCode, 0, 0); // オペレーションテーブルを取得
            return true;
        }
 
        /// <summary>
        /// オペレーションデータを取得処理
        /// </summary>
        /// <param name="jobID">実行ジョブ番号</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクション番号</param>
        /// <param name="dt">取得するデータテーブル</param>
        /// <returns>処理結果</returns>
        public bool GetOperationData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            // Operation is the only key part left as 0, so the result covers the operations of one
            // action.
            dt = m_operationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0); // オペレーションテーブルを取得
            return true;
        }
        

        /// <summary>
        /// オペレーションデータを設定処理
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>処理結果</returns>
        public bool SetOperationData(DataTable dt)
        {
            // Writes the table back through the accessor; the method reports true whatever the
            // accessor does.
            m_operationsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// オペレーションデータを置き換える処理
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>処理結果</returns>
        public bool ReplaceOperationData(ushort jobID, DataTable dt)
        {
            // Replacement is keyed on the job number alone, so it covers that job's rows as a
            // whole.
            m_operationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// オペレーションデータを置き換える処理
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクション番号</param>
        /// <param name="dt">引数オペレーションテーブル</param>
        /// <returns>処理結果</returns>
        public bool ReplaceOperationData(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            // Narrower replacement limited to one job, routine type and action.
            m_operationsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, dt);
            return true;
        }

        /// <summary>
        /// F22：オペレーション更新処理
        /// 編集画面から取得したオペレーションデータに対し、
        /// オペレーションNoが空いているデータにオペレーションNoを振る
        /// </summary>
        /// <param name="jobID">作業ID</param>
        /// <param name="dt">編集画面から取得したオペレーションデータ</param>
        public void SetOperationID(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            //オペレーションNoが未設定のデータ
            var editData = from ope in OperationsColumnsData.GetLists(dt, m_dataLinkHelper)
                           where ope.OperationId == 0
                           select ope;

            //力技だけど気にしない
            if (editData.Count() > 0)
            {
                //新規オペレーションNoの取得
                ushort[] newIds = m_operationsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, editData.Count());

                //データに払い出した番号を割り当てる
                int countNo = 0;
                // editData is a deferred query, so Count() above and this loop each run GetLists
                // and the OperationId == 0 filter again. One new number is requested per
                // unnumbered row and handed out in enumeration order: with three rows at 0, they
                // receive newIds[0], newIds[1] and newIds[2]. No numbers are requested when every
                // row already has one.
                foreach (var data in editData)
                {
                    // Post-increment reads the current slot and then moves countNo to the next.
                    data.OperationId = newIds[countNo++];
                }
            }
        }

        /// <summary>
        /// オペレーションデータテーブルからデータを削除する
        /// </summary>
        /// <param name="jobID">作業NO</param>
        public void RemoveData(ushort jobID)
        {
            // A one-element key array removes by job number alone.
            ushort[] keys = { jobID };
            RemoveData(keys);
        }

        /// <summary>
        /// オペレーションデータテーブルからデータを削除する
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクションID</param>
        public void RemoveData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // A three-element key array narrows the removal to a single action of the job.
            ushort[] keys = { jobID, routineTypeCode, actionID };
            RemoveData(keys);
        }


        /// <summary>
        /// 指定S3アクションコピー時の処理
        /// </summary>
        /// <param name="srcJobID">コピー元の作業NO</param>
        /// <param name="srcRoutineTypeCode">コピー元のルーチン種類コード</param>
        /// <param name="srcActionID">コピー元のアクションID</param>
        /// <param name="dstJobID">コピー先の作業NO</param>
        /// <param name="dstRoutineTypeCode">コピー先のルーチン種類コード</param>
        /// <param name="dstActionID">コピー先のアクションID</param>
        /// <param name="actionTypeCode">アクション種類コード</param>
        /// <returns>成功したらtrue</returns>
        public bool CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, ushort dstJobID, ushort dstRoutineTypeCode, ushort dstActionID, ushort actionTypeCode)
        {
            // オペレーションアクションと比較
            if (!IsOperations(actionTypeCode))
            {
                // Any action type other than the one IsOperations accepts has no operation rows to
                // copy, so the copy counts as successful without touching the table.
                return true;
            }
            
            // オペレーションデータテーブルを取得
            DataTable srcDt = m_operationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0);

            // The wrappers are built over srcDt so their key fields can be rewritten before the
            // table is stored again.
            System.Collections.Generic.List<OperationsColumnsData> OperationsColumnsDatas = OperationsColumnsData.GetLists(srcDt, m_dataLinkHelper);

            // それぞれの行内情報を入れ替える
            foreach (OperationsColumnsData data in OperationsColumnsDatas)
            {
                // Only the job, routine type and action keys are moved to the destination;
                // OperationId and the other columns are kept, so the copied operations keep their
                // numbers.
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                // After this loop srcDt is handed to SetData, which stores the rows under the
                // destination keys.
                data.ActionId = dstActionID;
            }
            // テーブルに反映
            m_operationsAccessor.SetData(srcDt);

            return true;
        }

        /// <summary>
        /// 追加アクション時の処理
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionTypeCode">アクション種類コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>成功したらtrue</returns>
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, ushort actionID)
        {
            return true;
        }


        /// <summary>
        /// 指定ジョブで使用している参照IDを取得する
        /// </summary>
        /// <param name="jobID">取得対象の作業NO</param>
        /// <param name="referenceIDInfos">参照ID情報</param>
        /// <returns>成功したらtrue</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // The list is created before any lookup, so the out parameter is never null on return.
            referenceIDInfos = new List<ReferenceIDInfo>();

            // The select only widens each valid operation row to ColumnsData so the base helper
            // can read it.
            List<ColumnsData> datas = (from x in GetOperationsValidData(jobID)
                                       select x).ToList<ColumnsData>(); // 引数条件一致の有効ジョブ区分
            // Reference-ID extraction itself happens in the base helper; this class only supplies
            // the job's valid rows.
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));

            return true;
        }


        /// <summary>
        /// 指定区分で使用しているディレイ比較撮像回数と移動回数を取得する
        /// </summary>
        /// <param name="jobID">取得対象の作業NO</param>
        /// <param name="dataCountCalcInfo">カメラ枚数算出対象</param>
        /// <returns></returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Results are not returned: the base routine writes them into the dataCountCalcInfo
            // object the caller passed in.
            List<ColumnsData> datas = new List<ColumnsData>();
            datas.AddRange(GetOperationsValidData(jobID));
            GetDataCountCalcInfoOfColumnsData(datas, dataCountCalcInfo);
            return true;
        }


        /// <summary>
        /// 指定ジョブが使用している高速アクセス用参照IDを取得する
        /// </summary>
        /// <param name="jobID">取得対象の作業NO</param>
        /// <param name="referenceIDInfos">参照ID情報リスト</param>
        /// <returns>成功したらtrue</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Starts empty so callers always get a list, even for a job without valid operations.
            referenceIDInfos = new List<ReferenceIDInfo>();

            //有効区分全て
            List<ColumnsData> datas = (from x in GetOperationsValidData(jobID)
                                       select x).ToList<ColumnsData>();
	            // Same row selection as GetReferenceID; only the base routine differs, picking out
	            // the IDs used for high-speed access.
	            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));

            return true;
        }


        /// <summary>
        /// 指定ジョブが使用している文字列変数数を取得する
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <returns>総文字数</returns>
        public decimal GetConstStringNum(ushort jobID)
        {
            // Starts at 0, so a job with no valid operation rows yields 0.
            decimal constStringNum = 0;

            //有効区分全て
            List<ColumnsData> datas = (from x in GetOperationsValidData(jobID)
                                       select x).ToList<ColumnsData>();

            // The count comes from the base routine over the job's valid rows.
            constStringNum += GetConstStringNumOfColumnsData(datas);

            return constStringNum;
        }

        /// <summary>
        /// ジョブ名称取得
        /// </summary>
        /// <param name="referenceIDInfo">参照ID情報</param>
        /// <param name="jobNames">ジョブ名称</param>
        /// <returns>成功したらtrue</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            // Created before the search so the out list is empty rather than null when nothing
            // matches.
            jobNames = new List<string>();

            //指定参照ID情報
            List<ReferenceIDInfo> targetInfos = new List<ReferenceIDInfo>() { referenceIDInfo };

            // GetOperationsValidData() without arguments covers every job; the base routine keeps
            // only rows that use the given reference ID.
            List<ColumnsData> datas = GetExistDataOfColumnsData(targetInfos, (from x in GetOperationsValidData()
                                                                               select x).ToList<ColumnsData>());

            // Each matching row adds one name, so a job whose operations use the ID in several
            // rows appears once per row.
            foreach (OperationsColumnsData data in datas)
            {
                // The job number comes from the operation row, and the name is taken from the
                // first valid job entry for it.
                List<JobsColumnsData> jobs = GetJobsValidData(data.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            return true;
        }

        /// <summary>
        /// 参照ＩＤレコード作成処理
        /// </summary>
        /// <param name="infos">参照ＩＤリスト</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // An empty ID list returns before the table is loaded, so no write-back happens.
            if (infos.Count == 0)
            {
                return;
            }

            // With every key part at 0 the whole operations table is requested, not a single job.
            DataTable dt = m_operationsAccessor.GetDataByKey(0, 0, 0, 0);
            List<ColumnsData> datas = (from x in OperationsColumnsData.GetLists(dt, m_dataLinkHelper) select x).ToList<ColumnsData>();

            // The base routine creates the reference records through the row wrappers, and SetData
            // then writes the changed table back.
            InitializeReferenceData(datas, infos);
            m_operationsAccessor.SetData(dt);
        }

        /// <summary>
        /// ＩＤ振り替え処理
        /// </summary>
        /// <param name="changedIDInfos">参照ID情報変更リスト</param>
        /// <returns>処理結果</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Valid rows of every job are loaded, because an ID change can affect any of them.
            List<OperationsColumnsData> operateDatas = GetOperationsValidData();
            // The cast keeps the same objects, so changes made through datas are visible through
            // operateDatas too.
            List<ColumnsData> datas = (from x in operateDatas select x as ColumnsData).ToList<ColumnsData>();

            ChangeIDOfColumnsData(changedIDInfos, datas);

            // The rewritten rows replace the whole operations table in one step.
            ReplaceAllDataFromColumnsData(m_operationsAccessor, datas);
            return true;
        }

        /// <summary>
        /// 最適化処理
        /// </summary>
        /// <returns>処理結果</returns>
        public override bool OptimaizeData()
        {
            // Same load as ChangeID: all valid rows, one list typed for this class and one for the
            // base routines, both over the same objects.
            List<OperationsColumnsData> operateDatas = GetOperationsValidData();
            List<ColumnsData> datas = (from x in operateDatas select x as ColumnsData).ToList<ColumnsData>();

            // Optimisation runs first and renumbering second, so the new OperationId values follow
            // the final Order values.
            OptimizeOfColumnsData(datas);
            // Renumbering acts on operateDatas, and since those are the objects in datas, the
            // table written next holds the new numbers.
            ChangeOperationID(operateDatas);

            // The whole table is replaced from the optimised, renumbered rows.
            ReplaceAllDataFromColumnsData(m_operationsAccessor, datas);
            return true;
        }

        /// <summary>
        /// 存在しない参照IDを使っていないか確認
        /// </summary>
        /// <param name="referenceIDInfos">削除対象の参照ID情報</param>
        /// <returns>成功したらtrue</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            //エラー情報リストの初期化
            m_errorInfo.Initialize();

            //参照可能なデバイスが格納されているか確認
            return CheckNotExistDataOfColumnsData(referenceIDInfos, (from x in GetOperationsValidData() select x).ToList<ColumnsData>());

        }

	    /// <summary>
        /// 存在しないコンポーネント＆ユニット＆変数に対して使用コンポーネントの書き込みをしているかどうか確認
        /// </summary>
        /// <param name="deviceTagID">削除対象のタグID</param>
        /// <returns>成功したらtrue</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            //エラー情報リストの初期化
            m_errorInfo.Initialize();

            //参照可能なデバイスが格納されているか確認
	        return CheckNotExistUseWriteComponent(deviceTagID, (from x in GetOperationsValidData() select x).ToList<ColumnsData>());
        }

        /// <summary>
        /// 使用コンポーネント確認
        /// </summary>
        /// <param name="targetDatas">対象データ</param>
        /// <returns>成功したらtrue</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            //エラー情報リストの初期化
            m_errorInfo.Initialize();

            //参照可能なデバイスが格納されているか確認
            return CheckDuplicateWriteComponent(targetDatas, (from x in GetOperationsValidData() select x).ToList<ColumnsData>());
        }

        /// <summary>
        /// 不正データ確認
        /// </summary>
        /// <param name="targetInfos">削除対象の参照ID情報</param>
        /// <returns>成功したらtrue</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            //エラー情報リストの初期化
            m_errorInfo.Initialize();

            //参照可能なデバイスが格納されているか確認
            List<ColumnsData> datas = new List<ColumnsData>();
            // All jobs' valid rows are checked together against the given reference IDs by the
            // base routine.
            datas.AddRange((from x in GetOperationsValidData() select x as ColumnsData).ToList<ColumnsData>());
            return CheckValidity(targetInfos, datas);
        }

        /// <summary>
        /// トリガ指定時バッファリング判定
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <returns>成功したらtrue</returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            // Starts true and is ANDed with the result of the single check below.
            bool ret = true;

            //エラー情報リストの初期化
            m_errorInfo.Initialize();
            
            //バッファリング判定
            ret &= CheckOperation(delegate(OperationsColumnsData operateData) { return operateData.CheckTriggerBuffering(); }, jobID);

            // True only if every valid operation of the job passes its own trigger-buffering
            // check; failures are in m_errorInfo.
            return ret;
        }

        /// <summary>
        /// 高速アクセス判定
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <returns>成功したらtrue</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            //エラー情報リストの初期化
            m_errorInfo.Initialize();

            //高速アクセス判定
            bool ret = CheckOperation(delegate(OperationsColumnsData operateData) { return operateData.CheckHighSpeedAccess(); }, jobID);

            // Like CheckTriggerBuffering, the result is false if any row fails, with one error
            // entry per failing row.
            return ret;

        }

        /// <summary>
        /// データの整合性を確認
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public override bool CheckData()
        {
            // Uses jobID 0, the default that CheckDataError and CheckOperation use when no job is
            // given.
            return CheckDataError();
        }

        /// <summary>
        /// データの整合性を確認
        /// </summary>
        /// <param name="jobID">確認対象の作業NO</param>
        /// <returns>成功したらtrue</returns>
        public bool CheckData(ushort jobID)
        {
            // Same check as CheckData(), narrowed to one job.
            return CheckDataError(jobID);
        }

        /// <summary>
        /// 明細整合性判定
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>成功したらtrue</returns>
        public bool CheckOperation(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            //エラー情報リストの初期化

            m_errorInfo.Initialize();

            // The operation number is left at 0, so every operation of the action is checked.
            return CheckOperation(delegate(OperationsColumnsData operateData) { return operateData.CheckValidity(); }, jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// 高速アクセス学習データ数算出のための明細整合性判定
        /// </summary>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>成功したらtrue</returns>
        public bool CheckOperation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort operationID)
        {
            //エラー情報リストの初期化

            m_errorInfo.Initialize();

            // This overload also gives an operation number, narrowing the check to that single
            // operation.
            return CheckOperation(delegate(OperationsColumnsData operateData) { return operateData.CheckValidity(); }, jobID, routineTypeCode, actionID, operationID);
        }

        /// <summary>
        /// 指定ジョブの高速アクセス設定の初期化
        /// </summary>
        /// <param name="jobID">作業NO</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // A new DataTable has no columns or rows; it is passed as the replacement for the
            // job's rows.
            DataTable dt = new DataTable();
            m_operationsAccessor.ReplaceDataByKey(jobID, dt);
        }

        /// <summary>
        /// オペレーションNo設定
        /// </summary>
        /// <param name="operateDatas">処理対象のオペレーションNo</param>
        private void ChangeOperationID(List<OperationsColumnsData> operateDatas)
        {
            // Rows are grouped by a text key made from job, routine type and action, for example
            // "1_2_3", so numbering restarts for each action.
            var groups = from x in operateDatas
                    group x by string.Format("{0}_{1}_{2}", x.JobId, x.RoutineTypeCode, x.ActionId) into gr
                    select new
                    {
                        // Only Datas is read below; Key is kept for the grouping alone.
                        Key = gr.Key,
                        Datas = gr
                    };

            // Each group is numbered independently of the others.
            foreach (var group in groups)
            {
                // Rows are sorted by Order before numbering.
                var orderDatas = from x in @group.Datas orderby x.Order ascending select x;
                // Reset for each group, so every action's operations start again at 1.
                ushort operationCounter = 0;
                foreach (OperationsColumnsData data in orderDatas)
                {
                    // Pre-increment makes numbers start at 1: a group with Order values 5, 2 and 9
                    // gets OperationId 2, 1 and 3 respectively.
                    data.OperationId = ++operationCounter;
                }
            }
        }

        /// <summary>
        /// データの整合性を確認
        /// </summary>
        /// <param name="jobID">確認対象の作業NO</param>
        /// <returns>成功したらtrue</returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            // Starts true and is ANDed with the validity check below.
            bool ret = true;

            // Clearing here as well means CheckData and CheckData(jobID) report only their own
            // errors.
            m_errorInfo.Initialize();

            //整合性判定
            ret &= CheckOperation(delegate(OperationsColumnsData operateData) { return operateData.CheckValidity(); }, jobID);

            return ret;
        }

        /// <summary>
        /// 明細整合性判定
        /// </summary>
        /// <param name="method">整合性判定メソッド</param>
        /// <param name="jobID">作業NO</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>成功したらtrue</returns>
        private bool CheckOperation(CheckOperationMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort operationID = 0)
        {
            // Zero key parts are the defaults the callers rely on to mean the wider selection,
            // such as jobID 0 from CheckData().
            List<OperationsColumnsData> operateDatas = GetOperationsValidData(jobID, routineTypeCode, actionID, operationID);

            // The loop does not stop at the first failure: every row is checked so that all errors
            // are gathered.
            bool ret = true;
            // With no matching rows the loop does not run and the result stays true.
            foreach (OperationsColumnsData operateData in operateDatas)
            {
                // The delegate picks which row-level check runs: validity, trigger buffering or
                // high-speed access.
                if (!method(operateData))
                {
                    ret = false;
                    // The error comes from the failing row itself, so m_errorInfo holds one entry
                    // per failed row.
                    m_errorInfo.Add(operateData.GetErrorInfo());
                }
            }
            return ret;
        }

        /// <summary>
        /// オペレーションのアクション種類コードに対するチェック
        /// </summary>
        /// <param name="actionTypeCode">アクション種類コード</param>
        /// <returns>オペレーションならtrue</returns>
        private bool IsOperations(ushort actionTypeCode)
        {
            // Only action type code 3 is handled as an operation action here; CopyData skips every
            // other code.
            return (actionTypeCode == 3);
        }


        /// <summary>
        /// オペレーションテーブルからデータを削除する
        /// </summary>
        /// <param name="keys">主キー</param>
        private void RemoveData(ushort[] keys)
        {
            // The key array holds one element (job) or three (job, routine type, action),
            // depending on the public overload.
            m_operationsAccessor.RemoveData(keys);
        }
    }
}
