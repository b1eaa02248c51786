/*
 * Reads, writes, copies, checks and re-keys a project's communication-setting table and
 * external-notice table through two accessors taken from the ProjectDataManager. Queries and
 * checks mostly work on row wrappers returned by GetExternalCommunicationsValidData and
 * GetExternalNoticeValidData, filtered by job, routine type, action and notice code. Each public
 * check first resets the shared m_errorInfo, then runs one of the static delegates over the
 * filtered rows and adds the error info of every row that fails. Rewrites edit the wrappers and
 * then store them through SetData or ReplaceAllDataFromColumnsData. A second class records
 * old-to-new system variable ID pairs; GetNewID must succeed before NewSystemVariableID holds the
 * matching new ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 通信設定・外部通報データテーブルを操作する機能を提供するクラス。
    /// </summary>
    internal class ExternalCommunicationsHelper : CategoryHelper, IActionsHelper, IJobsHelper
    {
        /// <summary>
        /// 通信設定データテーブルを操作する為のクラスのインスタンス。
        /// </summary>
        private ExternalCommunicationsAccessor m_externalCommunicationsAccessor;

        /// <summary>
        /// 外部通報データテーブルを操作する為のクラスのインスタンス。
        /// </summary>
        private ExternalNoticeDataAccessor m_externalNoticeDataAccessor;

        /// <summary>
        /// <see cref="CheckExternalCommunication"/>メソッドに設定するメソッドデリゲート。
        /// 通信設定データの適正チェック用。
        /// </summary>
        private static CheckExternalCommunicationMethod CheckExternalCommMethodOfValidity = (commData) =>
        {
            // Static, so every helper instance shares it. CheckDataError passes it, which means
            // CheckData runs each filtered communication row's own validity check.
            return commData.CheckValidity();
        };

        /// <summary>
        /// <see cref="CheckExternalNotice"/>メソッドに設定するメソッドデリゲート。
        /// 外部通報データの適正チェック用。
        /// </summary>
        private static CheckExternalNoticeMethod CheckExternalNoticeMethodOfValidity = (noticeData) =>
        {
            // Notice counterpart of the validity delegate, passed by CheckDataError.
            // CheckExternalNotice calls it only for rows whose IsValidData returns true.
            return noticeData.CheckValidity();
        };

        /// <summary>
        /// <see cref="CheckExternalCommunication"/>メソッドに設定するメソッドデリゲート。
        /// トリガバッファ機能の設定が可能かどうかのチェック用。
        /// </summary>
        private static CheckExternalCommunicationMethod CheckExternalCommMethodOfTriggerBuffering = (commData) =>
        {
            // Passed by CheckTriggerBuffering(jobID). A false result marks the row as failed and
            // adds that row's error info to m_errorInfo.
            return commData.CheckTriggerBuffering();
        };

        /// <summary>
        /// <see cref="CheckExternalNotice"/>メソッドに設定するメソッドデリゲート。
        /// トリガバッファ機能の設定が可能かどうかのチェック用。
        /// </summary>
        private static CheckExternalNoticeMethod CheckExternalNoticeMethodOfTriggerBuffering = (notioceData) =>
        {
            // Notice counterpart passed by CheckTriggerBuffering(jobID). It runs only on notice
            // rows that pass IsValidData.
            return notioceData.CheckTriggerBuffering();
        };

        /// <summary>
        /// <see cref="CheckExternalCommunication"/>メソッドに設定するメソッドデリゲート。
        /// 高速参照形式でアクセス可能かどうかのチェック用。
        /// </summary>
        private static CheckExternalCommunicationMethod CheckExternalCommMethodOfHighSpeedAccess = (commData) =>
        {
            // Passed by CheckHighSpeedAccess(jobID) for every communication row of the job.
            return commData.CheckHighSpeedAccess();
        };

        /// <summary>
        /// <see cref="CheckExternalNotice"/>メソッドに設定するメソッドデリゲート。
        /// 高速参照形式でアクセス可能かどうかのチェック用。
        /// </summary>
        private static CheckExternalNoticeMethod CheckExternalNoticeMethodOfHighSpeedAccess = (noticeData) =>
        {
            // Notice counterpart passed by CheckHighSpeedAccess(jobID).
            return noticeData.CheckHighSpeedAccess();
        };

        /// <summary>
        /// <see cref="CheckExternalCommunication"/>メソッドに設定するメソッドデリゲート。
        /// |サーバー/クライアント|のチェック用。
        /// </summary>
        private static CheckExternalCommunicationMethod CheckExternalCommMethodOfServer = (commData) =>
        {
            // Used only by CheckServer. The rows are filtered down to one job, routine type and
            // action before this runs.
            return commData.CheckServer();
        };

        /// <summary>
        /// <see cref="CheckExternalCommunication"/>メソッドに設定するメソッドデリゲート。
        /// |通信ジャッジ手段（使用設定）|のチェック用。
        /// </summary>
        private static CheckExternalCommunicationMethod CheckExternalCommMethodOfJudgment = (commData) =>
        {
            // Used by CheckJudgement and by CheckExternalData, so both run the same judgement rule
            // on the rows of one action.
            return commData.CheckJudgement();
        };

        /// <summary>
        /// <see cref="CheckExternalNotice"/>メソッドに設定するメソッドデリゲート。
        /// 外部通報コードが干渉しあっていないかのチェック用。
        /// </summary>
        private static CheckExternalNoticeMethod CheckExternalNoticeMethodOfUnmatch = (noticeData) =>
        {
            // Used by CheckUnmatch and CheckExternalData. Those methods run the same row check as
            // CheckData, but only over the notice rows of one action.
            return noticeData.CheckValidity(); // チェック項目に変わりがないので、CheckValididityを利用している
        };

        /// <summary>
        /// 外部通報データの特定の外部通報コードにセットする、
        /// 割込み優先順設定の初期値。
        /// </summary>
        private const ushort DefExternalNoticeValueDefaultCode = 1;

        /// <summary>
        /// 外部通報データのデフォルトのオン時間設定値。
        /// </summary>
        private const ushort DefExternalNoticeOnTimeCode = 1;

        /// <summary>
        /// <see cref="GetDataVersion"/>メソッドに指定するデリゲート。
        /// 外部通報一覧の代表バージョンを取得する為に使用される。
        /// </summary>
        Func<ExternalNoticeDataColumnsData, DataVersion> functionExternalNoticeData = notice => notice.GetDataVersion();

        #region コンストラクタ
        /// <summary>
        /// <see cref="ExternalCommunicationsHelper"/>の新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータの取得や通知に使用する管理処理</param>
        public ExternalCommunicationsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // Both accessors come from the manager once, in the constructor. Every read and write
            // in this class goes through these two instances.
            m_externalCommunicationsAccessor = projectDataManager.ExternalCommunicationsAccessor;
            m_externalNoticeDataAccessor = projectDataManager.ExternalNoticeDataAccessor;
        }
        #endregion

        #region IActionsHelperメンバ
        /// <summary>
        /// プロジェクトに設定されているデータを初期化する。
        /// 用途（プロジェクトを新規作成する時、プロジェクトを開いた時、インポートする時）に合わせて呼び出すメソッドを変える。
        /// </summary>
        /// <param name="ds">初期化する項目のデータが格納されているデータセット</param>
        public override void InitializeData(DataSet ds)
        {
            // 通信設定・外部通報データテーブルを置き換え
            m_externalCommunicationsAccessor.ReplaceAllData(ds, true);
            // Both tables are reloaded from the same data set, communication first and notice
            // second. The second argument is passed as true to each accessor.
            m_externalNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// 指定した動作種別、作業単位IDの通信設定データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="dt">通信設定データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalCommunicationData(ushort jobID, out DataTable dt)
        {
            // 通信設定データテーブルを取得
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, 0, 0);

            // Zero is passed for the routine type and action keys. InitializeReferenceData uses
            // the same all-zero key pattern when it loads a whole table. The method has no failure
            // path and always returns true, so callers depend on dt alone.
            return true;
        }

        /// <summary>
        /// 指定した動作種別、作業単位IDの通信設定データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="dt">通信設定データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalCommunicationData(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            // 通信設定データテーブルを取得
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, 0);

            // Only the action key is zero here. The result is always true.
            return true;
        }

        /// <summary>
        /// 指定した動作種別、作業単位ID、アクションブロックIDの通信設定データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        /// <param name="dt">通信設定データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalCommunicationData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            // 通信設定データテーブルを取得
            dt = m_externalCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);

            // All three keys come from the caller. The result is always true.
            return true;
        }

        /// <summary>
        /// 指定した動作種別、作業単位IDの外部通報データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="dt">外部通報データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalNoticeData(ushort jobID, out DataTable dt)
        {
            // 外部通報データテーブルを取得
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, 0, 0, 0, 0);

            // Notice lookups take five keys. Here every key after jobID is zero, matching the key
            // pattern InitializeReferenceData uses.
            return true;
        }

        /// <summary>
        /// 指定した動作種別、作業単位ID、アクションブロックIDの外部通報データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="dt">外部通報データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            // 外部通報データテーブルを取得
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);

            // The notice code and the fifth key are passed as zero. CopyData uses this same key
            // shape when it reads a source action's notices.
            return true;
        }

        /// <summary>
        /// 指定した動作種別、作業単位ID、アクションブロックID、外部通報コードの外部通報データテーブルを参照する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        /// <param name="externalNoticeCode">外部通報コード</param>
        /// <param name="dt">外部通報データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetExternalNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort externalNoticeCode, out DataTable dt)
        {
            // 外部通報データテーブルを取得
            dt = m_externalNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, externalNoticeCode, 0);

            // Only the fifth key stays zero; no method in this class passes a value for it.
            return true;
        }

        /// <summary>
        /// 引数で指定したデータで、設定されている通信設定データテーブルを上書きする。
        /// </summary>
        /// <param name="dt">通信設定データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool SetExternalCommunicationData(DataTable dt)
        {
            // The table goes straight to the accessor with no row check. The Check methods are
            // separate calls.
            m_externalCommunicationsAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// 引数で指定したデータで、設定されている外部通報データテーブルを上書きする。
        /// </summary>
        /// <param name="dt">外部通報データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool SetExternalNoticeDataData(DataTable dt)
        {
            // The notice table is stored unchecked, in the same way as
            // SetExternalCommunicationData.
            m_externalNoticeDataAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// 指定した作業単位IDに関連付けられている通信設定データテーブルのデータを削除し、引数で指定したデータテーブルに入れ替える。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="dt">通信設定データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool ReplaceExternalCommunicationData(ushort jobID, DataTable dt)
        {
            // The job's rows are replaced by dt. InitializeAccessTypeData calls the same accessor
            // method with an empty DataTable.
            m_externalCommunicationsAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// 指定した作業単位IDに関連付けられる外部通報データテーブルのデータを削除し、引数で指定したデータテーブルに入れ替える。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="dt">外部通報データテーブル</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool ReplaceExternalNoticeData(ushort jobID, DataTable dt)
        {
            // Notice counterpart of ReplaceExternalCommunicationData, keyed by jobID alone.
            m_externalNoticeDataAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// 指定した作業単位IDに該当するデータを全て削除する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        public void RemoveData(ushort jobID)
        {
            // A one-key array is built so the private array overload sends the same key to both
            // accessors. Both tables therefore lose the job's rows together.
            ushort[] targetKeys = new ushort[] { jobID };
            RemoveData(targetKeys);
        }

        /// <summary>
        /// 指定したキーに該当するデータを全て削除する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        public void RemoveData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Keys are ordered jobID, routine type, action ID, and that same array reaches both
            // accessors.
            ushort[] targetKeys = new ushort[] { jobID, routineTypeCode, actionID };
            RemoveData(targetKeys);
        }

        /// <summary>
        /// 指定したキーに該当するデータを、別のキーにコピーする。
        /// </summary>
        /// <param name="srcJobID">作業単位IDのコピー元</param>
        /// <param name="srcRoutineTypeCode">ルーチン種別コードのコピー元</param>
        /// <param name="srcActionID">アクションブロックIDのコピー元</param>
        /// <param name="dstJobID">作業単位IDのコピー先</param>
        /// <param name="dstRoutineTypeCode">ルーチン種別コードのコピー先</param>
        /// <param name="dstActionID">アクションブロックIDのコピー先</param>
        /// <param name="actionTypeCode">アクション種別コード</param>
        /// <returns>処理の成否</returns>
        public bool CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, ushort dstJobID, ushort dstRoutineTypeCode, ushort dstActionID, ushort actionTypeCode)
        {
            // 対象データでない場合は処理を行わない。
            if (!IsExternalCommunications(actionTypeCode))
            {
                // Action types other than ActionCommunication succeed without copying anything.
                // Callers can therefore call this for every action without testing the type first.
                return true;
            }

            // 通信設定データ
            DataTable srcTable = m_externalCommunicationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            // The loop changes only the wrapper keys, and srcTable itself is then stored, so the
            // rows reach SetData under the destination keys. For example, rows read for job 1,
            // routine 2, action 5 with destination job 3, routine 2, action 9 are stored as job 3,
            // routine 2, action 9.
            List<ExternalCommunicationsColumnsData> datas = ExternalCommunicationsColumnsData.GetLists(srcTable, m_dataLinkHelper);
            foreach (ExternalCommunicationsColumnsData columns in datas)
            {
                columns.JobId = dstJobID;
                columns.RoutineTypeCode = dstRoutineTypeCode;
                columns.ActionId = dstActionID;
            }
            // The table passed here holds no rows under the source keys, because every row was
            // re-keyed above.
            m_externalCommunicationsAccessor.SetData(srcTable);

            // 外部通報データ
            DataTable srcNoticeTable = m_externalNoticeDataAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0, 0);
            // Source notices are read with the notice code and fifth key as zero, matching
            // GetExternalNoticeData(jobID, routineTypeCode, actionID).
            List<ExternalNoticeDataColumnsData> datasNotice = ExternalNoticeDataColumnsData.GetLists(srcNoticeTable, m_dataLinkHelper);
            foreach (ExternalNoticeDataColumnsData columns in datasNotice)
            {
                columns.JobId = dstJobID;
                columns.RoutineTypeCode = dstRoutineTypeCode;
                columns.ActionId = dstActionID;
            }
            m_externalNoticeDataAccessor.SetData(srcNoticeTable);

            // The result is true even when the source action had no rows in either table.
            return true;
        }

        /// <summary>
        /// 空のデータを追加する
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionTypeCode">アクション種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, ushort actionID)
        {
            // 対象データでない場合は処理を行わない。
            if (!IsExternalCommunications(actionTypeCode))
            {
                // For non-communication action types no rows are created and the result is still
                // true.
                return true;
            }

            // 通信設定データ
            AddNewExternalCommunicationData(jobID, routineTypeCode, actionID);

            // 外部通報データ
            AddNewExternalNotice(jobID, routineTypeCode, actionID);

            // One communication row and one notice row have been stored for the action by this
            // point.
            return true;
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの参照中のIDを取得する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="referenceIDInfos">参照中のIDを格納したリスト</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Delegates to the list-returning GetReferenceID overload with the same jobID.
            referenceIDInfos = GetReferenceID(jobID);

            return true;
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの高速参照形式データで参照中のIDを取得する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="referenceIDInfos">参照中のIDを格納したリスト</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // A fresh list is built, with communication references first and notice references
            // after them.
            referenceIDInfos = new List<ReferenceIDInfo>();

            // 通信設定データ
            List<ColumnsData> commDatas = new List<ColumnsData>(GetExternalCommunicationsValidData(jobID));
            // The typed list is copied into a List<ColumnsData> because the base-level collector
            // takes the general wrapper type.
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(commDatas));

            // 外部通報データ
            List<ColumnsData> noticeDatas = new List<ColumnsData>(GetExternalNoticeValidData(jobID));
            // Notice references are appended after the communication ones, so both tables appear
            // in the one result.
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(noticeDatas));

            return true;
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの定数文字列の合計バイト数を返す。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>定数文字列の合計バイト数</returns>
        public decimal GetConstStringNum(ushort jobID)
        {
            // The total starts at zero and adds each table's constant-string byte count. For
            // example, 12 bytes from communication rows and 8 from notice rows give 20.
            decimal byteSize = 0;

            // 通信設定データ
            List<ColumnsData> commDatas = new List<ColumnsData>(GetExternalCommunicationsValidData(jobID));
            // Communication rows of the job are counted first.
            byteSize += GetConstStringNumOfColumnsData(commDatas);

            // 外部通報データ
            List<ColumnsData> noticeDatas = new List<ColumnsData>(GetExternalNoticeValidData(jobID));
            // Notice rows of the same job are added to the running total.
            byteSize += GetConstStringNumOfColumnsData(noticeDatas);

            // A job with no rows in either table returns 0.
            return byteSize;
        }

        /// <summary>
        /// 指定されたＩＤを参照している作業単位名を返す。
        /// </summary>
        /// <param name="referenceIDInfo">ＩＤの参照情報</param>
        /// <param name="jobNames">作業単位名のリスト</param>
        /// <returns>処理の成否</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            // A new list is returned even when no data references the ID.
            jobNames = new List<string>();

            // 参照情報に合わせたデータを取得
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            infos.Add(referenceIDInfo);
            // The single info is wrapped in a list for GetExistDataOfColumnsData. The
            // parameterless getter supplies communication rows from every job.
            List<ColumnsData> commDatas = GetExistDataOfColumnsData(infos, GetExternalCommunicationsValidData().ToList<ColumnsData>());
            // The foreach casts each returned ColumnsData to ExternalCommunicationsColumnsData.
            foreach(ExternalCommunicationsColumnsData data  in commDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // jobDatas[0] takes the first job row for that ID. A name is added once per
                // matching row, so a job with two matching rows appears twice.
                jobNames.Add(jobDatas[0].JobName);
            }

            // Notice rows from every job are searched for the same reference.
            List<ColumnsData> noticeDatas = GetExistDataOfColumnsData(infos, GetExternalNoticeValidData().ToList<ColumnsData>());
            foreach (ExternalNoticeDataColumnsData data in noticeDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // Notice matches append after the communication matches, so the same job name can
                // appear from both tables.
                jobNames.Add(jobDatas[0].JobName);
            }

            return true;
        }
        #endregion

        #region IJobsHelperメンバ
        /// <summary>
        /// 初期化のための参照データを受け取る。
        /// </summary>
        /// <param name="infos">参照データのリスト</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // An empty list returns before either table is read or written.
            if (infos.Count == 0)
            {
                return;
            }

            // 通信設定データ
            DataTable commDatas = m_externalCommunicationsAccessor.GetDataByKey(0, 0, 0);
            // Wrappers are built over every row of the table read with all-zero keys. The
            // InitializeReferenceData overload with the column list then works on them.
            List<ColumnsData> commColumns = new List<ColumnsData>(ExternalCommunicationsColumnsData.GetLists(commDatas, m_dataLinkHelper));
            InitializeReferenceData(commColumns, infos);
            // The same DataTable the wrappers were built on is written back.
            m_externalCommunicationsAccessor.SetData(commDatas);

            // 外部通報データ
            DataTable noticeDatas = m_externalNoticeDataAccessor.GetDataByKey(0, 0, 0, 0, 0);
            // Notice rows are loaded with all five keys zero and wrapped the same way.
            List<ColumnsData> noticeColumns = new List<ColumnsData>(ExternalNoticeDataColumnsData.GetLists(noticeDatas, m_dataLinkHelper));
            InitializeReferenceData(noticeColumns, infos);
            // Writes the notice table back after its references were initialized.
            m_externalNoticeDataAccessor.SetData(noticeDatas);
        }

        /// <summary>
        /// 参照データのＩＤ番号を変更する。
        /// </summary>
        /// <param name="changedIDInfos">参照データの変更情報</param>
        /// <returns>処理の成否</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Both tables' valid rows are read before any ID is changed.
            List<ExternalCommunicationsColumnsData> commDatas = GetExternalCommunicationsValidData();
            List<ExternalNoticeDataColumnsData> noticeDatas = GetExternalNoticeValidData();

            // The combined list holds the same wrapper objects as commDatas and noticeDatas,
            // because ColumnsData subclasses are reference types. Changes made through it show in
            // both typed lists.
            List<ColumnsData> columns = new List<ColumnsData>();
            columns.AddRange(commDatas);
            columns.AddRange(noticeDatas);

            // One pass changes IDs in rows of both tables.
            ChangeIDOfColumnsData(changedIDInfos, columns);

            // 型を合わせて、既存のメソッドに合わせてデータテーブルを作る
            ReplaceAllDataFromColumnsData(m_externalCommunicationsAccessor, (new List<ColumnsData>(commDatas)));
            // The typed lists split the changed rows back so each accessor receives only its own
            // table's rows.
            ReplaceAllDataFromColumnsData(m_externalNoticeDataAccessor, (new List<ColumnsData>(noticeDatas)));
            
            return true;
        }

        /// <summary>
        /// プロジェクトデータを最適化する。
        /// </summary>
        /// <returns>処理の成否</returns>
        public override bool OptimaizeData()
        {
            // Same gather, process and write-back pattern as ChangeID, using the optimize step
            // instead.
            List<ExternalCommunicationsColumnsData> commDatas = GetExternalCommunicationsValidData();
            List<ExternalNoticeDataColumnsData> noticeDatas = GetExternalNoticeValidData();

            List<ColumnsData> columns = new List<ColumnsData>();
            columns.AddRange(commDatas);
            columns.AddRange(noticeDatas);

            // Optimization runs once over the rows of both tables.
            OptimizeOfColumnsData(columns);

            // 型を合わせて、既存のメソッドに合わせてデータテーブルを作る
            ReplaceAllDataFromColumnsData(m_externalCommunicationsAccessor, (new List<ColumnsData>(commDatas)));
            // Writes the optimized notice rows back through their own accessor.
            ReplaceAllDataFromColumnsData(m_externalNoticeDataAccessor, (new List<ColumnsData>(noticeDatas)));

            return true;
        }

        /// <summary>
        /// 指定されたＩＤ情報を参照しているデータが存在するかどうかを調べる。
        /// </summary>
        /// <param name="referenceIDInfos">ＩＤ情報</param>
        /// <returns>処理の成否</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // The result starts true. `&=` always evaluates its right side, so both tables are
            // checked and all errors are collected even after the first failure.
            bool ret = true;

            // Clears errors left by an earlier check, so m_errorInfo reflects only this call.
            m_errorInfo.Initialize();

            // Rows from every job are searched, because the parameterless getter is used.
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetExternalCommunicationsValidData().ToList<ColumnsData>());
            // Notice rows are checked second, and their result is combined with the first.
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetExternalNoticeValidData().ToList<ColumnsData>());

            return ret;
        }

        /// <summary>
        /// 指定したデバイスタグIDの書込み部品として使用されているデータが無いかどうかを調べる。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // Same accumulate-all pattern as CheckNotExistData.
            bool ret = true;

            // Resets the shared error list before the two checks add to it.
            m_errorInfo.Initialize();

            // Checks communication rows for a write component using the device tag.
            ret &= CheckNotExistUseWriteComponent(deviceTagID, GetExternalCommunicationsValidData().ToList<ColumnsData>());
            // Checks notice rows for the same device tag.
            ret &= CheckNotExistUseWriteComponent(deviceTagID, GetExternalNoticeValidData().ToList<ColumnsData>());

            return ret;
        }

        /// <summary>
        /// 指定したアクション内でのデバイスタグIDの重複をチェックする。
        /// </summary>
        /// <param name="targetDatas">チェック対象となる項目</param>
        /// <returns>重複が存在する場合はＦａｌｓｅ</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // Same accumulate-all pattern, used for duplicates within targetDatas.
            bool ret = true;

            // Errors from earlier checks are cleared first.
            m_errorInfo.Initialize();

            // Compares targetDatas against all communication rows.
            ret &= CheckDuplicateWriteComponent(targetDatas, GetExternalCommunicationsValidData().ToList<ColumnsData>());
            // Compares targetDatas against all notice rows.
            ret &= CheckDuplicateWriteComponent(targetDatas, GetExternalNoticeValidData().ToList<ColumnsData>());

            return ret;
        }

        /// <summary>
        /// 指定されたＩＤ情報が適正かどうかを調べる。
        /// </summary>
        /// <param name="targetInfos">チェックを行ったＩＤ情報</param>
        /// <returns>処理の成否</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            // The error list is reset before the combined check.
            m_errorInfo.Initialize();

            // Rows of both tables go into one list, so a single validity call covers both.
            List<ColumnsData> columns = new List<ColumnsData>();

            // Communication rows from every job are added first.
            columns.AddRange(GetExternalCommunicationsValidData());
            // Notice rows from every job are added after them.
            columns.AddRange(GetExternalNoticeValidData());

            // The base CheckValidity overload receives the mixed list.
            return CheckValidity(targetInfos, columns);
        }

        /// <summary>
        /// 指定したＩＤ情報に該当するラベルＩＤが存在せず、かつ常時使用する区分が設定されていないときにはＦａｌｓｅを返す。
        /// </summary>
        /// <param name="targetInfos">ＩＤ情報</param>
        /// <returns>処理の成否</returns>
        public override bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
        {
            // The error list is reset before the relevance check.
            m_errorInfo.Initialize();

            // 通信設定データのみ存在チェックを行う
            List<ColumnsData> columns = new List<ColumnsData>();
            // Notice rows are left out, so only communication rows are checked for relevance.
            columns.AddRange(GetExternalCommunicationsValidData());

            // Passes the communication-only list to the base CheckRelevance overload.
            return CheckRelevance(targetInfos, columns);
        }

        /// <summary>
        /// 取込対象データのうち、データ収集トリガバッファを使用するチェックを行う。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            // Both tables are checked and every failing row is recorded.
            bool ret = true;
            // Initialize runs before either check adds errors.
            m_errorInfo.Initialize();

            // Checks trigger buffering on communication rows of the job.
            ret &= CheckExternalCommunication(CheckExternalCommMethodOfTriggerBuffering, jobID);
            // Checks trigger buffering on notice rows that pass IsValidData.
            ret &= CheckExternalNotice(CheckExternalNoticeMethodOfTriggerBuffering, jobID);

            // False if any row in either table failed.
            return ret;
        }

        /// <summary>
        /// 取込対象データのうち、高速参照形式でアクセスを行うチェックを行う。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>処理が成功したらＴｒｕｅ</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            // Same accumulate-all pattern as CheckTriggerBuffering.
            bool ret = true;
            // The error list is reset first.
            m_errorInfo.Initialize();

            // Checks high-speed access on communication rows of the job.
            ret &= CheckExternalCommunication(CheckExternalCommMethodOfHighSpeedAccess, jobID);
            // Checks high-speed access on notice rows of the job.
            ret &= CheckExternalNotice(CheckExternalNoticeMethodOfHighSpeedAccess, jobID);

            // False if any row in either table failed.
            return ret;
        }

        /// <summary>
        /// 通信設定・外部通報の適正チェックを行う。
        /// </summary>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public override bool CheckData()
        {
            // jobID defaults to 0 in CheckDataError.
            return CheckDataError();
        }

        /// <summary>
        /// 通信設定・外部通報の適正チェックを行う。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public bool CheckData(ushort jobID)
        {
            // Passes the given job to CheckDataError, which resets the errors and runs both
            // validity delegates.
            return CheckDataError(jobID);
        }

        /// <summary>
        /// |サーバー/クライアント|のチェック。
        /// </summary>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public bool CheckServer(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The error list is reset, then only communication rows of one action are checked.
            m_errorInfo.Initialize();

            // Runs the server check on the filtered communication rows.
            return CheckExternalCommunication(CheckExternalCommMethodOfServer, jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// |通信ジャッジ手段（使用設定）|が正しく設定されているかどうかのチェック。
        /// </summary>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public bool CheckJudgement(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The error list is reset first.
            m_errorInfo.Initialize();

            // Only communication rows of the given action are judged.
            return CheckExternalCommunication(CheckExternalCommMethodOfJudgment, jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// 外部通報コードが同アクション内で干渉しあっていないかチェックを行う。
        /// </summary>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public bool CheckUnmatch(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The error list is reset first.
            m_errorInfo.Initialize();

            // The notice code filter is left at its default of 0.
            return CheckExternalNotice(CheckExternalNoticeMethodOfUnmatch, jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// 指定したアクションの通信設定（|通信ジャッジ手段（使用設定）|）と外部通報をエラーチェックする。
        /// </summary>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        public bool CheckExternalData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Combines the judgement and unmatch checks under one error reset, so errors from both
            // remain.
            bool ret = true;
            // Initialize must come before both checks, so neither clears the other's errors.
            m_errorInfo.Initialize();

            // Runs the judgement check on communication rows of the action.
            ret &= CheckExternalCommunication(CheckExternalCommMethodOfJudgment, jobID, routineTypeCode, actionID);
            // Runs the unmatch check on notice rows of the same action.
            ret &= CheckExternalNotice(CheckExternalNoticeMethodOfUnmatch, jobID, routineTypeCode, actionID);

            // False if either check failed.
            return ret;
        }

        /// <summary>
        /// 通信設定データのジャッジフラグが有効かどうかをチェックする。
        /// </summary>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>ジャッジフラグがチェック通過しているならＴｒｕｅ</returns>
        public bool IsValidJudgementFlg(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // This is also a check: a row whose IsValidJudgment returns false adds its error info
            // to m_errorInfo.
            m_errorInfo.Initialize();

            // The delegate is built inline, because no static delegate field is shared for this
            // rule.
            return CheckExternalCommunication((commData) => { return commData.IsValidJudgment(); }, jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// データアクセスの通知を元にデータを再構築する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // The job's rows in both tables are replaced with an empty DataTable.
            m_externalCommunicationsAccessor.ReplaceDataByKey(jobID, new DataTable());
            // Clears the notice rows of the same job.
            m_externalNoticeDataAccessor.ReplaceDataByKey(jobID, new DataTable());
        }
        #endregion IJobsHelperメンバ

        #region ヘルパーメソッド
        /// <summary>
        /// 通信設定データテーブルに、空のデータを作って入れる
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        private void AddNewExternalCommunicationData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // GetTableStructure supplies the table's schema, so NewRow creates a row with its
            // columns.
            DataTable dt;
            m_externalCommunicationsAccessor.GetTableStructure(out dt);

            // NewRow creates the row without adding it to dt.
            DataRow addData = dt.NewRow();
            // The wrapper is built over the detached row.
            ExternalCommunicationsColumnsData columnsData = new ExternalCommunicationsColumnsData(addData, m_dataLinkHelper);
            // The wrapper fills in the row's keys and values before the row is added.
            columnsData.InitializeData(jobID, routineTypeCode, actionID);
            // The row is added only after it has been initialized.
            dt.Rows.Add(addData);

            // A one-row table is stored through SetData.
            m_externalCommunicationsAccessor.SetData(dt);
        }

        /// <summary>
        /// 外部通報データテーブルに、空のデータを作って入れる（1行）
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックID</param>
        private void AddNewExternalNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            DataTable dt;
            // The notice row is built with the same schema-first steps as
            // AddNewExternalCommunicationData.
            m_externalNoticeDataAccessor.GetTableStructure(out dt);

            DataRow addData = dt.NewRow();
            ExternalNoticeDataColumnsData columnsData = new ExternalNoticeDataColumnsData(addData, m_dataLinkHelper);
            // Both constants are 1; the new row's notice value and on-time are set from them.
            columnsData.InitializeData(jobID, routineTypeCode, actionID, DefExternalNoticeValueDefaultCode, DefExternalNoticeOnTimeCode);
            dt.Rows.Add(addData);

            // A one-row notice table is stored through SetData.
            m_externalNoticeDataAccessor.SetData(dt);
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの参照中のＩＤを取得する。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>参照中のＩＤを格納したリスト</returns>
        public List<ReferenceIDInfo> GetReferenceID(ushort jobID = 0)
        {
            // jobID defaults to 0. The private CheckDataError takes the same default.
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();

            // 通信設定データ
            List<ColumnsData> commDatas = new List<ColumnsData>(GetExternalCommunicationsValidData(jobID));
            // Communication references come first in the result.
            infos.AddRange(GetReferenceIDOfColumnsData(commDatas));

            // 外部通報データ
            List<ColumnsData> noticeDatas = new List<ColumnsData>(GetExternalNoticeValidData(jobID));
            // Notice references are appended after them.
            infos.AddRange(GetReferenceIDOfColumnsData(noticeDatas));
            // The result is returned directly; the bool overload wraps it.
            return infos;
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの総数カウントに必要な項目を取得する
        /// </summary>
        /// <param name="jobID">作業単位ＩＤ</param>
        /// <param name="dataCountCalcInfo">総数カウントに必要な情報が入っているオブジェクト</param>
        /// <returns>処理結果</returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Rows of both tables of the job go into one list for the counter.
            List<ColumnsData> columns = new List<ColumnsData>();
            columns.AddRange(GetExternalCommunicationsValidData(jobID));
            columns.AddRange(GetExternalNoticeValidData(jobID));

            // The results are written into dataCountCalcInfo, and the return value is always true.
            GetDataCountCalcInfoOfColumnsData(columns, dataCountCalcInfo);

            return true;
        }

        /// <summary>
        /// プロジェクトデータに設定されている各データの総数カウントに必要な項目を取得する
        /// </summary>
        /// <param name="jobID">作業単位ＩＤ</param>
        /// <param name="routinTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションブロックＩＤ</param>
        /// <param name="dataCountCalcInfo">総数カウントに必要な情報が入っているオブジェクト</param>
        /// <returns>処理結果</returns>
        public bool GetDataCountCalcInfo(ushort jobID, ushort routinTypeCode, ushort actionID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Same as the job-level overload, but both tables are filtered down to one action.
            List<ColumnsData> columns = new List<ColumnsData>();
            columns.AddRange(GetExternalCommunicationsValidData(jobID, routinTypeCode, actionID));
            columns.AddRange(GetExternalNoticeValidData(jobID, routinTypeCode, actionID));

            // Fills dataCountCalcInfo from the rows of that one action.
            GetDataCountCalcInfoOfColumnsData(columns, dataCountCalcInfo);

            return true;
        }

        #region チェック処理
        /// <summary>
        /// プロジェクトデータに設定されている通信設定・外部通報のエラーをチェックする。
        /// </summary>
        /// <param name="jobID">作業単位ID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            // Shared by both CheckData overloads. Errors are reset here, so the caller does not
            // reset them.
            bool ret = true;

            // Clears errors from any earlier check.
            m_errorInfo.Initialize();

            // Checks validity of communication rows for the given job.
            ret &= CheckExternalCommunication(CheckExternalCommMethodOfValidity, jobID);
            // Checks validity of notice rows that pass IsValidData.
            ret &= CheckExternalNotice(CheckExternalNoticeMethodOfValidity, jobID);

            // False if any row in either table failed.
            return ret;
        }

        /// <summary>
        /// 通信設定テーブルに指定のフィルタリングをかけたリストで、指定した判定をかけて、結果を返す。
        /// </summary>
        /// <param name="method">各判定メソッドデリゲート</param>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        private bool CheckExternalCommunication(CheckExternalCommunicationMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Every filter defaults to 0, and the getter receives those values as given.
            List<ExternalCommunicationsColumnsData> datas = GetExternalCommunicationsValidData(jobID, routineTypeCode, actionID);

            // Every filtered row is tested. Failures do not stop the loop, so m_errorInfo collects
            // one entry per failing row.
            bool ret = true;
            foreach (ExternalCommunicationsColumnsData commData in datas)
            {
                if (!method(commData))
                {
                    ret = false;
                    // Errors are appended without clearing, so the caller's earlier Initialize
                    // decides which errors are kept.
                    m_errorInfo.Add(commData.GetErrorInfo());
                }
            }
            // True also when the filter matched no rows.
            return ret;
        }

        /// <summary>
        /// 外部通報テーブルに指定のフィルタリングをかけたリストで、指定した判定をかけて、結果を返す。
        /// </summary>
        /// <param name="method">各判定メソッドデリゲート</param>
        /// <param name="jobID">フィルタリングするデータの作業単位ID</param>
        /// <param name="routineTypeCode">フィルタリングするルーチン種別コード</param>
        /// <param name="actionID">フィルタリングするアクションブロックID</param>
        /// <param name="externalNoticeCode">フィルタリングする外部通報番号</param>
        /// <returns>エラーが存在する場合はＦａｌｓｅ</returns>
        private bool CheckExternalNotice(CheckExternalNoticeMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort externalNoticeCode = 0)
        {
            // Adds the notice code as a fourth filter, defaulting to 0.
            List<ExternalNoticeDataColumnsData> datas = GetExternalNoticeValidData(jobID, routineTypeCode, actionID, externalNoticeCode);

            // The result stays true unless a checked row fails.
            bool ret = true;

            // Each filtered notice row is visited.
            foreach (ExternalNoticeDataColumnsData noticeData in datas)
            {
                // 有効データかチェック
                if (noticeData.IsValidData() && !method(noticeData))
                {
                    // The result is set to false. Because `&&` short-circuits, rows failing
                    // IsValidData are never passed to method and never make the result false.
                    ret = false;
                    // Adds the failing row's error info to the shared list.
                    m_errorInfo.Add(noticeData.GetErrorInfo());
                }
            }
            // True when every checked row passed.
            return ret;
        }
        #endregion チェック処理

        /// <summary>
        /// 通信設定・外部通報の対象となるアクション種別かどうか
        /// </summary>
        /// <param name="actionTypeCode">アクション種別コード</param>
        private bool IsExternalCommunications(ushort actionTypeCode)
        {
            // Only ActionCommunication qualifies. CopyData and AddNewData test this before
            // touching either table.
            return (actionTypeCode == (ushort)ActionType.ActionCommunication);
        }

        /// <summary>
        /// 指定したキーに該当するデータを全て削除する。
        /// </summary>
        /// <param name="keys">キー</param>
        private void RemoveData(ushort[] keys)
        {
            // The same key array goes to both accessors, so one call clears matching rows in both
            // tables.
            m_externalCommunicationsAccessor.RemoveData(keys);
            // Removes the matching notice rows.
            m_externalNoticeDataAccessor.RemoveData(keys);
        }

        /// <summary>
        /// 外部通報データの代表バージョンを返す。
        /// </summary>
        /// <returns>バージョン</returns>
        public override DataVersion GetDataVersion()
        {
            // 外部通報を呼び出し、バージョンを取得
            List<DataVersion> datas = new List<DataVersion>();
            // Only notice rows supply versions; communication rows are not included. Select is
            // lazy and runs during AddRange.
            var noticeVersions = GetExternalNoticeValidData().Select(functionExternalNoticeData);

            // Copies every notice row's version into datas.
            datas.AddRange(noticeVersions);

            // All notice row versions are merged into one through DataVersion.Integrate.
            return DataVersion.Integrate(datas.ToList());
        }

        #endregion ヘルパーメソッド
    }

    /// <summary>
    /// システム変数のＩＤの変更情報を提供するクラス。
    /// </summary>
    internal class SystemVariablesChangedIDInfo : ChangedIDInfo
    {
        #region フィールド・プロパティ
        /// <summary>
        /// 新規のシステム変数のＩＤ。
        /// </summary>
        private ushort m_newSystemVariableID;
        /// <summary>
        /// Holds the value stored by the last successful GetNewID, and 0 before any hit. A miss
        /// leaves the previous value unchanged.
        /// </summary>
        public ushort NewSystemVariableID { get { return m_newSystemVariableID; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// システム変数のＩＤの変更状態を提供する。
        /// </summary>
        public SystemVariablesChangedIDInfo()
            : base()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ＩＤの変更情報を追加する。
        /// </summary>
        /// <param name="nowSystemVariableID">変更前システム変数のＩＤ</param>
        /// <param name="newSystemVariableID">新規システム変数のＩＤ</param>
        public void Add(ushort nowSystemVariableID, ushort newSystemVariableID)
        {
            // Both IDs are wrapped in SystemVariablesReferenceIDInfo and recorded as an old/new
            // pair by the base Add.
            this.Add(new SystemVariablesReferenceIDInfo(nowSystemVariableID),
                     new SystemVariablesReferenceIDInfo(newSystemVariableID));
        }

        /// <summary>
        /// 指定された既存のシステム変数のＩＤに対して新規ＩＤがあるかどうかを調べる。
        /// </summary>
        /// <param name="systemVariableID">既存のシステム変数のＩＤ</param>
        /// <returns>新規ＩＤが存在する場合はＴｒｕｅ</returns>
        public bool GetNewID(ushort systemVariableID)
        {
            // システム変数のIDで検索を行う
            SystemVariablesReferenceIDInfo sysID = new SystemVariablesReferenceIDInfo(systemVariableID);
            // A new info is built from the ID and passed to the base Search.
            bool isHit = this.Search(sysID);

            // 検索結果が存在する場合は、新規IDを取得
            if (isHit)
            {
                // NewID is cast to SystemVariablesReferenceIDInfo, and its ID is stored for
                // NewSystemVariableID.
                this.m_newSystemVariableID = ((SystemVariablesReferenceIDInfo)NewID).SystemVariableID;
            }

            // Callers should read NewSystemVariableID only when this returns true.
            return isHit;
        }
        #endregion

        #region クラスメソッド
        /// <summary>
        /// 引数のリストからシステム変数のＩＤの変更情報オブジェクトを返す。
        /// </summary>
        /// <param name="infos">ＩＤの変更情報を格納したリスト</param>
        /// <returns>システム変数のＩＤの変更情報オブジェクト</returns>
        public static SystemVariablesChangedIDInfo GetSystemVariablesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns null when the list holds no SystemVariablesChangedIDInfo.
            SystemVariablesChangedIDInfo ret = null;
            // The list is scanned in order.
            foreach (ChangedIDInfo changedInfo in infos)
            {
                // The first instance of this type found is the one returned.
                if (changedInfo is SystemVariablesChangedIDInfo)
                {
                    ret = (SystemVariablesChangedIDInfo)changedInfo;
                    // The loop stops at the first match, so later instances are ignored.
                    break;
                }
            }
            // Returns the first match, or null when none was found.
            return ret;
        }
        #endregion
    }
}
