/*
 * Keeps the project's external-communication and external-notice definition tables in step through
 * two accessors taken from the ProjectDataManager, pairing its operations so that the same job,
 * routine and action keys act on both tables. Plain reads hand back DataTables straight from the
 * accessors. Edits, ID changes, optimisation and copies wrap rows in ColumnsData objects, pass
 * them to base-class routines, and write them back. Checks share the inherited m_errorInfo: each
 * public check clears it first and then appends to it, with the private CheckExternalCommunication
 * and CheckExternalNotice loops adding one entry per failing row. New and copied rows are produced
 * only when the action type code is 2.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /** 外部通信データヘルパークラス */
    internal class ExternalCommunicationsHelper : CategoryHelper, IActionsHelper, IJobsHelper
    {
        /** 外部通信データオブジェクト変数 */
        private ExternalCommunicationsAccessor m_externalCommunicationsAccessor;
        /** 外部通知データオブジェクト変数 */
        private ExternalNoticeDataAccessor m_externalNoticeDataAccessor;


        /**
         * コンストラクタ
         * @param projectDataManager プロジェクトデータ管理クラス
         */
        public ExternalCommunicationsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            //初期化
            m_externalCommunicationsAccessor = projectDataManager.ExternalCommunicationsAccessor;
            // Both accessors are fetched once from the manager here, and every table access in
            // this class goes through these two fields, so the helper stays bound to that
            // manager's tables for its whole life.
            m_externalNoticeDataAccessor = projectDataManager.ExternalNoticeDataAccessor;
        }

        /* ------------------------------------------ */
        /* 基本処理群のOverrideメソッド               */
        /* ------------------------------------------ */
        /**
         * データ初期化メソッド
         * @param ds 格納元データ
         */
        public override void InitializeData(DataSet ds)
        {
            // Communications are loaded before notices; each accessor reads its own table out of
            // the same DataSet and gets the same true flag.
            m_externalCommunicationsAccessor.ReplaceAllData(ds, true);
            m_externalNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        /* ------------------------------------------ */
        /* アクセスタイプ画面のメソッド               */
        /* ------------------------------------------ */

        /**
         * 外部通信定義データ取得メソッド
         * @param jobID ジョブID
         * @param dt 外部通信定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalCommunicationData(ushort jobID, out DataTable dt)
        {
            // Only the job key is given, and zeros fill the routine and action keys, the same
            // shape this class uses elsewhere when it reads a whole table with (0, 0, 0).
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }

        /**
         * 外部通信定義データ取得メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param dt 外部通信定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalCommunicationData(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, 0);
            return true;
        }

        /**
         * 外部通信定義データ取得メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @param dt 外部通信定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalCommunicationData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            // All three keys are given, so this is the narrowest communications lookup; like the
            // other getters, its bool result is always true and tells the caller nothing.
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        /**
         * 外部通知定義データ取得メソッド
         * @param jobID ジョブID
         * @param dt 外部通知定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalNoticeData(ushort jobID, out DataTable dt)
        {
            // The notice accessor takes five keys; here only the job is set and the other four are
            // zero.
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, 0, 0, 0, 0);
            return true;
        }

        /**
         * 外部通知定義データ取得メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @param dt 外部通知定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            // The notice code and the last key stay zero here; the overload below is the one that
            // also passes a notice code.
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            return true;
        }

        /**
         * 外部通知定義データ取得メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @param externalNoticeCode 外部通知文種別コード
         * @param dt 外部通知定義データ取得先
         * @return 常にtrue
         */
        public bool GetExternalNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort externalNoticeCode, out DataTable dt)
        {
            // externalNoticeCode is forwarded as the fourth key. The last key is zero, so every
            // row of that notice code is returned.
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, externalNoticeCode, 0);
            return true;
        }

        /**
         * 外部通信定義データ設定メソッド
         * @param dt 外部通信定義データ
         * @return 常にtrue
         */
        public bool SetExternalCommunicationData(DataTable dt)
        {
            // The whole table goes to the accessor unchanged and no key argument is passed, so the
            // keys have to come from the rows themselves, as the new rows built in
            // AddNewExternalCommunicationData show.
            m_externalCommunicationsAccessor.SetData(dt);
            return true;
        }

        /**
         * 外部通知定義データ設定メソッド
         * @param dt 外部通知定義データ
         * @return 常にtrue
         */
        public bool SetExternalNoticeDataData(DataTable dt)
        {
            m_externalNoticeDataAccessor.SetData(dt);
            return true;
        }

        /**
         * 外部通信定義データ設定メソッド
         * @param jobID ジョブID
         * @param dt 外部通信定義データ
         * @return 常にtrue
         */
        public bool ReplaceExternalCommunicationData(ushort jobID, DataTable dt)
        {
            // Unlike SetData, this call passes the job key beside the table, so the accessor is
            // told which job the new rows stand for.
            m_externalCommunicationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /**
         * 外部通知定義データ設定メソッド
         * @param jobID ジョブID
         * @param dt 外部通知定義データ
         * @return 常にtrue
         */
        public bool ReplaceExternalNoticeData(ushort jobID, DataTable dt)
        {
            m_externalNoticeDataAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /**
         * データ削除メソッド
         * @param jobID ジョブID
         */
        public void RemoveData(ushort jobID)
        {
            // A one-element key array makes the private RemoveData act on the job key alone, in
            // both tables.
            ushort[] arg = { jobID };
            RemoveData(arg);
        }

        /**
         * データ削除メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         */
        public void RemoveData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The keys go in job, routine, action order, the same order the three-key lookups use,
            // so the array must keep that order.
            ushort[] args = { jobID, routineTypeCode, actionID };
            RemoveData(args);
        }

        /**
         * 外部通信定義データのコピーメソッド
         * @param srcJobID コピー元ジョブID
         * @param srcRoutineTypeCode コピー元ルーチン種別コード
         * @param srcActionID コピー元アクションID
         * @param dstJobID コピー先ジョブID
         * @param dstRoutineTypeCode コピー先のルーチン種別コード
         * @param dstActionID コピー先のアクションID
         * @param actionTypeCode アクション種別コード
         * @return 常にtrue
         */
        public bool CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, ushort dstJobID, ushort dstRoutineTypeCode, ushort dstActionID, ushort actionTypeCode)
        {
            //処理対象の場合、設定を処理
            if (IsExternalCommunications(actionTypeCode) == false)
            {
                // Any action type that IsExternalCommunications rejects leaves both tables
                // unchanged but still reports true, so a skipped copy and a finished copy return
                // the same value.
                return true;
            }

            //外部通信定義取得
            DataTable srcTable = m_externalCommunicationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);

            //設定値の変更
            List<ExternalCommunicationsColumnsData> exterCommsList =
                ExternalCommunicationsColumnsData.GetLists(srcTable, m_dataLinkHelper);

            // Each wrapper is built on a row of srcTable, and it is srcTable, not this list, that
            // goes to SetData below, so the destination keys take effect only through those rows.
            // Example: copying job 3, routine 1, action 4 to job 7, routine 1, action 9 sets every
            // row's keys to 7, 1, 9 before the write.
            foreach (ExternalCommunicationsColumnsData comms in exterCommsList)
            {
                comms.JobId = dstJobID;
                comms.RoutineTypeCode = dstRoutineTypeCode;
                comms.ActionId = dstActionID;
            }

            //データ書き戻し
            m_externalCommunicationsAccessor.SetData(srcTable);

            //外部通知定義取得
            DataTable tdFrom_ExternalNoticeData =
                m_externalNoticeDataAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0, 0);

            //設定値の変更
            List<ExternalNoticeDataColumnsData> exterNoticeDataList =
                ExternalNoticeDataColumnsData.GetLists(tdFrom_ExternalNoticeData, m_dataLinkHelper);

            // Notice rows get the same three-key rewrite; their notice code and last key are not
            // touched, so they keep their notice-level values at the destination.
            foreach (ExternalNoticeDataColumnsData notice in exterNoticeDataList)
            {
                notice.JobId = dstJobID;
                notice.RoutineTypeCode = dstRoutineTypeCode;
                notice.ActionId = dstActionID;
            }

            //データ書き戻し
            m_externalNoticeDataAccessor.SetData(tdFrom_ExternalNoticeData);

            return true;
        }

        /**
         * 外部通信定義データ作成メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionTypeCode アクション種別コード
         * @param actionID アクションID
         * @return 常にtrue
         */
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, ushort actionID)
        {
            //処理対象の場合、設定を処理
            if (IsExternalCommunications(actionTypeCode) == false)
            {
                // As in CopyData, a rejected action type returns true without creating a row in
                // either table.
                return true;
            }

            //外部通信定義作成
            AddNewExternalCommunicationData(jobID, routineTypeCode, actionID);

            //外部通知定義
            AddNewExternalNotice(jobID, routineTypeCode, actionID);

            // The communications row is created before the notice row, and each goes through its
            // own SetData call on its own accessor.
            return true;
        }

        /**
         * 整合性チェック対象であるExternalCommunicationsColumnsDataのリストを取得します。
         * @param jobID ジョブID
         * @param referenceIDInfos 参照元情報リスト
         * @return 作成成功の可否
         */
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Delegates to the public GetReferenceID below and always reports success, even when
            // the list comes back empty.
            referenceIDInfos = GetReferenceID(jobID);
            return true;
        }

        /**
         * 高速選択データページで使用する参照IDリストを取得します。
         * @param jobID ジョブID
         * @param referenceIDInfos 参照元情報リスト
         * @return 作成成功の可否
         */
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // The list starts empty and gets communication entries first, then notice entries, so
            // callers see them in that order.
            referenceIDInfos = new List<ReferenceIDInfo>();

            //外部通信
            List<ColumnsData> commsColumnsDataList =
                GetExternalCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(commsColumnsDataList));

            //外部通知
            List<ColumnsData> noticeColumnsDataList =
                GetExternalNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(noticeColumnsDataList));

            return true;
        }

        /**
         * 文字列定数のバイト数取得メソッド（JOB 単位）
         * 全角文字  -> データ格納領域サイズ = ((文字列定数のバイト数 ÷ 2 の余りを切り上げて最大の偶数にした文字数) × 2)
         * 半角文字  -> データ格納領域サイズ = 文字列定数のバイト数 の余りを切り上げて最大の偶数にした文字数
         * @param jobID ジョブID
         * @return 文字列定数のバイト数（JOB 単位）
         */
        public decimal GetConstStringNum(ushort jobID)
        {
            // The total is the sum of two base-class counts, one per table; when the job has no
            // rows in either table, the result stays 0.
            decimal allByteCount = 0;

            // 外部通信
            List<ColumnsData> commsColumnsDataList =
                GetExternalCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();

            allByteCount += GetConstStringNumOfColumnsData(commsColumnsDataList);

            // 外部通知
            List<ColumnsData> noticeColumnsDataList =
                GetExternalNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();

            allByteCount += GetConstStringNumOfColumnsData(noticeColumnsDataList);

            return allByteCount;
        }

        /**
         * 参照ID情報を利用しているJOB一覧を取得します。
         * @param referenceIDInfo 参照ID情報
         * @param jobNames JOB名称リスト（参照ID情報を利用しているJOB名称を格納します）
         * @return 作成成功の可否
         */
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            jobNames = new List<string>();

            // The single info is wrapped in a list because GetExistDataOfColumnsData takes a list
            // of infos.
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo> { referenceIDInfo };

            //外部通信取得
            List<ColumnsData> commQuotationList =
                GetExistDataOfColumnsData(
                    referenceIDInfos,
                    GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            // The search runs over the (0, 0, 0) result rather than over one job's rows. Each
            // matching row adds the name of the first job that GetJobsValidData returns for its
            // JobId, so a job used by several rows is listed once per row. The cast back to the
            // communications type holds because the searched list was built only from
            // communications rows.
            foreach (ExternalCommunicationsColumnsData commQuotation in commQuotationList)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(commQuotation.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            List<ColumnsData> noticeQuoutationList =
                GetExistDataOfColumnsData(referenceIDInfos,
                    GetExternalNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            // Notice matches are appended after communication matches under the same per-row rule,
            // so a job that uses the info in both tables appears at least twice.
            foreach (ExternalNoticeDataColumnsData noticeQuotation in noticeQuoutationList)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(noticeQuotation.JobId);
                jobNames.Add(jobs[0].JobName);
            }


            return true;
        }

        /**
         * 参照ID初期化メソッド
         * @param infos 参照ID情報リスト
         */
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // With no infos the method returns before reading either table, so neither accessor
            // gets a SetData call.
            if (infos.Count == 0)
            {
                return;
            }

            //外部通信
            DataTable extComm = m_externalCommunicationsAccessor.GetDataByKey(0, 0, 0);
            // The table is read straight from the accessor and wrapped with GetLists, not fetched
            // through GetExternalCommunicationsValidData. The base InitializeReferenceData edits
            // these wrappers before extComm is written back.
            List<ColumnsData> extCommColumnsDataList =
                ExternalCommunicationsColumnsData.GetLists(extComm, m_dataLinkHelper).ToList<ColumnsData>();

            InitializeReferenceData(extCommColumnsDataList, infos);

            //格納したデータを戻す
            m_externalCommunicationsAccessor.SetData(extComm);

            //外部通知データ取得
            DataTable extNotice = m_externalNoticeDataAccessor.GetDataByKey(0, 0, 0, 0, 0);
            // The notice table goes through the same read, wrap, edit and write-back sequence as
            // the communications table above.
            List<ColumnsData> extNoticeColumnsDataList =
                ExternalNoticeDataColumnsData.GetLists(extNotice, m_dataLinkHelper).ToList<ColumnsData>();

            InitializeReferenceData(extNoticeColumnsDataList, infos);

            //格納したデータを戻す
            m_externalNoticeDataAccessor.SetData(extNotice);
        }

        /**
         * ID変更メソッド
         * @param changedIDInfos 変更後のID情報リスト
         * @return 常にtrue
         */
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            //外部通信定義取得
            List<ExternalCommunicationsColumnsData> commsData = GetExternalCommunicationsValidData(0, 0, 0);

            //外部通知取得
            List<ExternalNoticeDataColumnsData> noticeData = GetExternalNoticeValidData(0, 0, 0, 0);

            //両方のリストをまとめる
            List<ColumnsData> columnsDataList = new List<ColumnsData>();
            // The combined list holds the same object references as commsData and noticeData, so
            // the ID changes made through it are what the two write-backs below store.
            columnsDataList.AddRange(commsData);
            columnsDataList.AddRange(noticeData);

            ChangeIDOfColumnsData(changedIDInfos, columnsDataList);

            // The data is split again by accessor for writing, communications first, with each
            // list replacing all the data of its own table.
            ReplaceAllDataFromColumnsData(m_externalCommunicationsAccessor, commsData.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_externalNoticeDataAccessor, noticeData.ToList<ColumnsData>());

            return true;
        }

        /**
         * 不要データ削除（最適化処理に関連する処理）メソッド
         * @return 常にtrue
         */
        public override bool OptimaizeData()
        {
            //外部通信定義取得
            List<ExternalCommunicationsColumnsData> commsData = GetExternalCommunicationsValidData(0, 0, 0);

            //外部通知取得
            List<ExternalNoticeDataColumnsData> noticeData = GetExternalNoticeValidData(0, 0, 0, 0);

            //両方のリストをまとめる
            List<ColumnsData> columnsDataList = new List<ColumnsData>();
            // This follows ChangeID: OptimizeOfColumnsData works on the merged references, and
            // then each per-type list is written back in full to its own accessor.
            columnsDataList.AddRange(commsData);
            columnsDataList.AddRange(noticeData);

            //不要データ削除
            OptimizeOfColumnsData(columnsDataList);

            ReplaceAllDataFromColumnsData(m_externalCommunicationsAccessor, commsData.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_externalNoticeDataAccessor, noticeData.ToList<ColumnsData>());

            return true;
        }

        /**
         * 存在チェックメソッド
         * @param referenceIDInfos 参照元情報リスト
         * @return 整合性エラー無し：true, 整合性エラー有り：false
         */
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // The flag starts true and is combined with &=, which does not short-circuit, so the
            // notice check still runs and records its errors after a communications failure.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //参照ID有効データ取得
            //外部通信定義データ
            isCheckSucceeded &= CheckNotExistDataOfColumnsData(
                referenceIDInfos,
                GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            //外部通知定義データ
            isCheckSucceeded &= CheckNotExistDataOfColumnsData(
                referenceIDInfos,
                GetExternalNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            return isCheckSucceeded;
        }

        /**
         * 指定デバイス番号が外部通信、外部通知文データで使用されているかを確認します。
         * @param deviceTagID デバイス番号
         * @return 使用無し（true），使用有り（false）
         */
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // The same non-short-circuit &= pattern gathers errors from both tables in
            // m_errorInfo; the result is true only when neither table uses the device tag.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            isCheckSucceeded &= CheckNotExistUseWriteComponent(deviceTagID, GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            //外部通知定義データ
            isCheckSucceeded &= CheckNotExistUseWriteComponent(deviceTagID, GetExternalNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            return isCheckSucceeded;
        }

        /**
         * 同一ドット位置への書き込みをしているコンポーネントが無いかチェックするメソッド
         * @param targetDatas チェック対象のデータ
         * @return チェック結果　OK:true, NG:false
         */
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // Both tables are checked against the same targetDatas, and a duplicate found in
            // either one makes the result false.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            isCheckSucceeded &= CheckDuplicateWriteComponent(targetDatas, GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            //外部通知定義データ
            isCheckSucceeded &= CheckDuplicateWriteComponent(targetDatas, GetExternalNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            return isCheckSucceeded;
        }

        /**
         * 正当性チェックメソッド
         * @param targetInfos 対象参照元情報リスト
         * @return 整合性エラー無し：true, 整合性エラー有り：false
         */
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            // Both tables are merged into one list, so the base CheckValidity runs once over
            // communications and notices together.
            List<ColumnsData> columnDataList = new List<ColumnsData>();

            //参照ID有効データ取得
            //外部通信定義データ
            columnDataList.AddRange(GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            //外部通知定義データ
            columnDataList.AddRange(GetExternalNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            return CheckValidity(targetInfos, columnDataList);
        }

        /**
         * 関連性チェックメソッド
         * @param targetInfos 対象参照元情報リスト
         * @return 整合性エラー無し：true, 整合性エラー有り：false
         */
        public override bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            // Unlike CheckValidity, only communications rows are gathered here; notice rows are
            // not passed to this relevance check.
            List<ColumnsData> columnDataList = new List<ColumnsData>();

            //参照ID有効データ取得
            //外部通信定義データ
            columnDataList.AddRange(GetExternalCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            return CheckRelevance(targetInfos, columnDataList);
        }

        /**
         * 多重バッファリング設定有無チェックメソッド
         * @param jobID ジョブID
         * @return True/False
         */
        public bool CheckTriggerBuffering(ushort jobID)
        {
            // Both checks below filter by jobID only, with routine and action left at their
            // default of zero.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalCommunication((commData) => commData.CheckTriggerBuffering(), jobID);

            //外部通知定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalNotice((notioceData) => notioceData.CheckTriggerBuffering(), jobID);

            return isCheckSucceeded;
        }

        /**
         * 高速アクセス有無チェックメソッド
         * @param jobID ジョブID
         * @return True/False
         */
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            // This uses the same two-table, non-short-circuit pattern as CheckTriggerBuffering,
            // but each row runs its high-speed-access rule instead.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalCommunication((commData) => commData.CheckHighSpeedAccess(), jobID);

            //外部通知定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalNotice((noticeData) => noticeData.CheckHighSpeedAccess(), jobID);

            return isCheckSucceeded;
        }

        /**
         * データチェックメソッド
         * @return チェック結果
         */
        public override bool CheckData()
        {
            // Calls CheckDataError with its default job of 0, the same value the whole-table reads
            // in this class use.
            return CheckDataError();
        }

        /**
         * データチェックメソッド
         * @param jobID ジョブID
         * @return チェック結果
         */
        public bool CheckData(ushort jobID)
        {
            return CheckDataError(jobID);
        }

        /**
         * サーバチェックメソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @return チェック結果
         */
        public bool CheckServer(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            //データチェック
            return CheckExternalCommunication((commData) => commData.CheckServer(),
                jobID, routineTypeCode, actionID);
        }

        /**
         * 判定結果チェックメソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @return チェック結果
         */
        public bool CheckJudgement(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            //データチェック
            return CheckExternalCommunication((commData) => commData.CheckJudgement(),
                jobID, routineTypeCode, actionID);
        }

        /**
         * 不一致時チェックメソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @return チェック結果
         */
        public bool CheckUnmatch(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            //データチェック
            return CheckExternalNotice((noticeData) => noticeData.CheckValidity(),
                jobID, routineTypeCode, actionID);
        }

        /**
         * 外部通信・外部通知データのチェックメソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @return チェック結果
         */
        public bool CheckExternalData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // This pairs the CheckJudgement and CheckUnmatch rules under a single error reset, so
            // errors from both tables stay in m_errorInfo together. Calling those two methods one
            // after the other would keep only the second one's errors, because each clears
            // m_errorInfo first.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信・外部通知データをチェック
            isCheckSucceeded &= CheckExternalCommunication((commData) => commData.CheckJudgement(),
                jobID, routineTypeCode, actionID);

            isCheckSucceeded &= CheckExternalNotice((noticeData) => noticeData.CheckValidity(),
                jobID, routineTypeCode, actionID);

            return isCheckSucceeded;
        }

        /**
         * 外部通信定義（Communication）の判定フラグの内容チェックメソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         * @return チェック結果
         */
        public bool IsValidJudgementFlg(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            return CheckExternalCommunication((commData) => commData.IsValidJudgment(),
                jobID, routineTypeCode, actionID);
        }

        /**
         * アクセスタイプ=外部通信の場合の初期化
         * @param jobID ジョブID
         */
        public void InitializeAccessTypeData(ushort jobID)
        {
            //外部通信
            m_externalCommunicationsAccessor.ReplaceDataByKey(jobID, new DataTable());

            //外部通知
            m_externalNoticeDataAccessor.ReplaceDataByKey(jobID, new DataTable());
        }

        /* ------------------------------------------ */
        /* プライベートメソッド                       */
        /* ------------------------------------------ */

        /**
         * 外部通信データ新規作成メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         */
        private void AddNewExternalCommunicationData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // dt is assigned only through GetTableStructure's out parameter, which supplies the
            // column layout that NewRow needs.
            DataTable dt;

            //外部通信テーブルのスキーマを取得
            m_externalCommunicationsAccessor.GetTableStructure(out dt);

            //カテゴリデータ追加
            DataRow row = dt.NewRow();
            // The wrapper is built on the detached row, and InitializeData writes the keys through
            // it before the row is added, so the row enters the table already keyed.
            ExternalCommunicationsColumnsData external = new ExternalCommunicationsColumnsData(row, m_dataLinkHelper);

            //データ初期化
            external.InitializeData(jobID, routineTypeCode, actionID);

            dt.Rows.Add(row);

            // The accessor receives this local table, so nothing reaches the stored data before
            // this call.
            m_externalCommunicationsAccessor.SetData(dt);
        }

        /**
         * 外部通知データ新規作成メソッド
         * @param jobID ジョブID
         * @param routineTypeCode ルーチン種別コード
         * @param actionID アクションID
         */
        private void AddNewExternalNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            DataTable dt;

            //外部通知テーブルのスキーマを取得
            m_externalNoticeDataAccessor.GetTableStructure(out dt);

            //カテゴリデータ追加
            DataRow row = dt.NewRow();
            // Notice rows take five values here: the three given keys plus two trailing arguments
            // fixed at 1. Every lookup in this class passes 0 in the last place, and 0 in the
            // fourth place as well except in the overload that takes a notice code.
            ExternalNoticeDataColumnsData external = new ExternalNoticeDataColumnsData(row, m_dataLinkHelper);

            //データ初期化
            external.InitializeData(jobID, routineTypeCode, actionID, 1, 1);

            dt.Rows.Add(row);

            // The notice row is written separately from the communications row that AddNewData
            // creates just before it.
            m_externalNoticeDataAccessor.SetData(dt);

        }

        /**
         * 整合性チェック対象であるExternalCommunicationsColumnsDataのリストを取得します。
         * @param jobID ジョブID
         * @return 整合性チェック対象であるExternalCommunicationsColumnsDataのリスト
         */
        public List<ReferenceIDInfo> GetReferenceID(ushort jobID = 0)
        {
            // With the default jobID of 0, the lists come from the (0, 0, 0) and (0, 0, 0, 0)
            // reads, the whole-table shape used elsewhere in this class.
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();

            //外部通信
            List<ColumnsData> commsColumnsDataList =
                GetExternalCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();

            // Communications entries come first, then notice entries, and nothing removes
            // duplicates between the two lists.
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(commsColumnsDataList));

            //外部通知
            List<ColumnsData> noticeColumnsDataList =
                GetExternalNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(noticeColumnsDataList));

            return referenceIDInfos;
        }

        /**
         * DataCountCalcInfo格納メソッド
         * @param jobID ジョブID
         * @param dataCountCalcInfo データ数算出クラスに格納するリスト
         * @return 成功/失敗
         */
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Rows of both tables for the job are merged so the base routine fills
            // dataCountCalcInfo in one pass; the true result does not depend on what it finds.
            List<ColumnsData> columnDataList = new List<ColumnsData>();

            // 外部通信定義
            columnDataList.AddRange(GetExternalCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>());

            // 外部通知定義
            columnDataList.AddRange(GetExternalNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>());

            // データ数算出クラスのデータ設定
            GetDataCountCalcInfoOfColumnsData(columnDataList, dataCountCalcInfo);

            return true;
        }

        /**
         * データエラーチェックメソッド
         * @param jobID ジョブID
         * @return チェック結果
         */
        private bool CheckDataError(ushort jobID = 0)
        {
            // jobID 0 is the value that CheckData() passes, while CheckData(jobID) narrows both
            // loops to that job.
            bool isCheckSucceeded = true;

            //エラー情報消去
            m_errorInfo.Initialize();

            //外部通信定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalCommunication((commData) => commData.CheckValidity(), jobID);

            //外部通知定義データ
            //データチェック
            isCheckSucceeded &= CheckExternalNotice((noticeData) => noticeData.CheckValidity(), jobID);

            return isCheckSucceeded;
        }

        /**
         * 外部通信定義データチェック処理メソッド
         * @param method 外部通信定義データチェックメソッド
         * @param jobID ジョブID
         * @return チェック結果
         */
        private bool CheckExternalCommunication(CheckExternalCommunicationMethod method,
            ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            //データ読み込み
            List<ExternalCommunicationsColumnsData> comms =
                GetExternalCommunicationsValidData(jobID, routineTypeCode, actionID);

            // Every row is checked, and a failing row does not stop the loop, so m_errorInfo gets
            // one entry per failing row; with no rows the result stays true.
            bool isCheckSucceeded = true;

            //データの数だけ設定
            foreach (ExternalCommunicationsColumnsData commData in comms)
            {
                //データチェック
                if (method(commData) == false)
                {
                    isCheckSucceeded = false;
                    m_errorInfo.Add(commData.GetErrorInfo());
                }
            }

            return isCheckSucceeded;
        }

        /**
         * 外部通知定義データチェック処理メソッド
         * @param method 外部通知定義データチェックメソッド
         * @param jobID ジョブID
         * @return チェック結果
         */
        private bool CheckExternalNotice(CheckExternalNoticeMethod method,
            ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort externalNoticeCode = 0)
        {
            //データ読み込み
            List<ExternalNoticeDataColumnsData> notices =
                GetExternalNoticeValidData(jobID, routineTypeCode, actionID, externalNoticeCode);

            // Unlike the communications loop, rows for which IsValidData() is false are skipped
            // entirely, so they neither fail nor add errors. Example: three notices, one invalid
            // and one failing, give false with a single error entry.
            bool isCheckSucceeded = true;

            //データの数だけ設定
            foreach (ExternalNoticeDataColumnsData noticeData in notices)
            {
                // 有効データである場合のみ
                if (noticeData.IsValidData())
                {
                    //データチェック
                    if (method(noticeData) == false)
                    {
                        isCheckSucceeded = false;
                        m_errorInfo.Add(noticeData.GetErrorInfo());
                    }
                }

            }

            return isCheckSucceeded;
        }

        /**
         * 処理対象の場合、設定を処理（外部通信メソッド）
         * @param actionTypeCode アクション種別コード
         * @return true:外部通信処理、false:外部通信以外
         */
        private bool IsExternalCommunications(ushort actionTypeCode)
        {
            // Only the code 2 counts; every other value, including 0, makes CopyData and
            // AddNewData return early.
            return actionTypeCode == 2;
        }

        /**
         * 必要データ削除メソッド
         * @param keys 削除対象キーリスト
         */
        private void RemoveData(ushort[] keys)
        {
            // The same key array goes to both accessors, communications first, so one call removes
            // matching rows from both tables.
            m_externalCommunicationsAccessor.RemoveData(keys);
            m_externalNoticeDataAccessor.RemoveData(keys);
        }



        /// <summary>
        /// データバージョンの取得
        /// </summary>
        public override CommonLayer.CommonClass.DataVersion GetDataVersion()
        {
            // 有効なデータのみ
            List<ExternalNoticeDataColumnsData> lstNotice = GetExternalNoticeValidData(0, 0, 0, 0);

            // Only notice rows supply versions; the communications table is not read here.
            List<CommonLayer.CommonClass.DataVersion> lst = new List<CommonLayer.CommonClass.DataVersion>();

            // 外部通知データのバージョン
            var noticeDataVersion = from notice in lstNotice
                                 select notice.GetDataVersion();

            // リストに追加
            lst.AddRange(noticeDataVersion);

            // Integrate combines the per-row versions into one result; when there are no valid
            // notices it receives an empty list.
            return CommonLayer.CommonClass.DataVersion.Integrate(lst.ToList<CommonLayer.CommonClass.DataVersion>());
        }
    }
}
