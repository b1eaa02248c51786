/*
 * Manages three related project tables through CategoryHelper: the DB buffer settings, each
 * buffer's requests and each buffer's notices. The constructor takes the three accessors from the
 * ProjectDataManager. The get and set methods pass DataTables straight through to those accessors
 * and return true. The project-wide operations, such as reference lookup, ID change, optimization,
 * compatibility and validity checks, wrap rows as ColumnsData objects and run a shared
 * CategoryHelper routine over them; the operations that change data then write the rows back
 * through the accessors. InitializeData builds default rows for buffer IDs 1 to the DB_BUFFERS
 * limit. Each check resets m_errorInfo first and then appends one entry for each failing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Globals;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// DBバッファ設定にアクセスするヘルパー
    /// </summary>
    internal partial class DbBuffersHelper : CategoryHelper
    {
        /// <summary>
        /// DBバッファデータ用のアクセサ
        /// </summary>
        private DbBuffersAccessor m_dbBuffersAccessor;
        /// <summary>
        /// DBバッファリクエストデータ用のアクセサ
        /// </summary>
        private DbBuffersRequiestAccessor m_dbBuffersRequiestAccessor;
        /// <summary>
        /// DBバッファ通知データ用のアクセサ
        /// </summary>
        private DbBuffersNoticeAccessor m_dbBuffersNoticeAccessor;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
        public DbBuffersHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The helper keeps the accessors that the manager exposes, so reads and writes here go
            // through the same objects the manager hands to other code.
            m_dbBuffersAccessor = projectDataManager.DbBuffersAccessor;
            m_dbBuffersRequiestAccessor = projectDataManager.DbBuffersRequiestAccessor;
            m_dbBuffersNoticeAccessor = projectDataManager.DbBuffersNoticeAccessor;
        }
        #region 初期化
        /// <summary>
        /// データを初期化
        /// </summary>
        public override void InitializeData()
        {
            // All three default tables go into one DataSet so that the overload can hand the same
            // set to each accessor, and each accessor replaces its own table from it.
            DataSet ds = new DataSet();
            ds.Tables.Add(CreateInitializedDbBuffersData());
            ds.Tables.Add(CreateInitializedDbBuffersRequestData());
            ds.Tables.Add(CreateInitializedDbBuffersNoticeData());
            InitializeData(ds);
        }
        /// <summary>
        /// データを初期化（内部実装）
        /// </summary>
        /// <param name="ds">データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // Each call replaces an entire table, and all three receive the same DataSet with the
            // flag set to true.
            m_dbBuffersAccessor.ReplaceAllData(ds, true);
            m_dbBuffersRequiestAccessor.ReplaceAllData(ds, true);
            m_dbBuffersNoticeAccessor.ReplaceAllData(ds, true);
        }
        #endregion
        #region データアクセス
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferData(out DataTable dt)
        {
            // Like every get and set in this region, this returns true whatever the accessor does;
            // a failure can only surface as an exception.
            dt = m_dbBuffersAccessor.GetDataByKey();
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dbBufferID">取得したいDBバッファ設定のID</param>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferData(ushort dbBufferID, out DataTable dt)
        {
            dt = m_dbBuffersAccessor.GetDataByKey(dbBufferID);
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの登録
        /// </summary>
        /// <param name="dt">登録するデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool SetDbBufferData(DataTable dt)
        {
            m_dbBuffersAccessor.SetData(dt);
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferRequiestData(out DataTable dt)
        {
            dt = m_dbBuffersRequiestAccessor.GetDataByKey();
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dbBufferID">取得したいDBバッファ設定のID</param>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferRequiestData(ushort dbBufferID, out DataTable dt)
        {
            dt = m_dbBuffersRequiestAccessor.GetDataByKey(dbBufferID);
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの登録
        /// </summary>
        /// <param name="dt">登録するデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool SetDbBufferRequiestData(DataTable dt)
        {
            m_dbBuffersRequiestAccessor.SetData(dt);
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferNoticeData(out DataTable dt)
        {
            dt = m_dbBuffersNoticeAccessor.GetDataByKey();
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの取得
        /// </summary>
        /// <param name="dbBufferID">取得したいDBバッファ設定のID</param>
        /// <param name="dt">取得したデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetDbBufferNoticeData(ushort dbBufferID, out DataTable dt)
        {
            dt = m_dbBuffersNoticeAccessor.GetDataByKey(dbBufferID);
            return true;
        }
        /// <summary>
        /// DBバッファ設定のデータの登録
        /// </summary>
        /// <param name="dt">登録するデータ</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool SetDbBufferNoticeData(DataTable dt)
        {
            m_dbBuffersNoticeAccessor.SetData(dt);
            return true;
        }
        #endregion

        /// <summary>
        /// 参照しているIDを取得する
        /// </summary>
        /// <param name="dbBufferID">DBバッファ設定のID</param>
        /// <param name="referenceIDInfos">参照しているIDのリスト</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool GetReferenceID(ushort dbBufferID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            referenceIDInfos = new List<ReferenceIDInfo>();

            // 有効なDBバッファ設定データのリストを取得
            List<ColumnsData> dbBuffersValidDatas = GetDbBuffersValidData(dbBufferID).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(dbBuffersValidDatas));

            // 有効なDBバッファ設定リクエストデータのリストを取得
            List<ColumnsData> dbBuffersRequestValidDatas = GetDbBuffersRequestValidData(dbBufferID).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(dbBuffersRequestValidDatas));

            // 有効なDBバッファ設定通知データのリストを取得
            List<ColumnsData> dbBuffersNoticeValidDatas = GetDbBuffersNoticeValidData(dbBufferID).ToList<ColumnsData>();

            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(dbBuffersNoticeValidDatas));

            return true;
        }

        /// <summary>
        /// 要素数の計算に必要な情報を取得する
        /// </summary>
        /// <param name="dataCountCalcInfo">要素数の計算に必要な情報</param>
        /// <returns>正常に終了したかどうか</returns>
        public override bool GetDataCountCalcInfo(DataCountCalcInfo dataCountCalcInfo)
        {
            // Def.ALL_ID selects the rows of every buffer. The combined list goes to
            // GetDataCountCalcInfoOfColumnsData, which fills the dataCountCalcInfo object the
            // caller supplied.
            List<ColumnsData> columnsDatas = new List<ColumnsData>();

            // 有効なDBバッファ設定データのリストを取得
            columnsDatas.AddRange(GetDbBuffersValidData(Def.ALL_ID));

            // 有効なDBバッファ設定通知データのリストを取得
            columnsDatas.AddRange(GetDbBuffersNoticeValidData(Def.ALL_ID));

            // 有効なDBバッファ設定リクエストデータのリストを取得
            columnsDatas.AddRange(GetDbBuffersRequestValidData(Def.ALL_ID));

            GetDataCountCalcInfoOfColumnsData(columnsDatas, dataCountCalcInfo);

            return true;
        }

        /// <summary>
        /// 参照アイテムを初期化
        /// </summary>
        /// <param name="infos">参照アイテム情報のリスト</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // IDの指定がなければ実行しない
            if (infos.Count == 0)
            {
                return;
            }

            // DBバッファ設定
            DataTable dbBuffersData = m_dbBuffersAccessor.GetDataByKey(Def.ALL_ID);
            // 存在しない参照をUNDEFINEDに変更
            List<ColumnsData> dbBuffersColumnsDatas = DbBuffersColumnsData.GetLists(dbBuffersData).ToList<ColumnsData>();
            InitializeReferenceData(dbBuffersColumnsDatas, infos);
            m_dbBuffersAccessor.SetData(dbBuffersData);

            // DBバッファ設定リクエスト
            DataTable dbBuffersRequiestData = m_dbBuffersRequiestAccessor.GetDataByKey(Def.ALL_ID);
            // 存在しない参照をUNDEFINEDに変更
            List<ColumnsData> dbBuffersRequiestColumnsDatas = DbBuffersRequiestColumnsData.GetLists(dbBuffersRequiestData, m_dataLinkHelper).ToList<ColumnsData>();
            InitializeReferenceData(dbBuffersRequiestColumnsDatas, infos);
            m_dbBuffersRequiestAccessor.SetData(dbBuffersRequiestData);

            // DBバッファ設定通知
            DataTable dbBuffersNoticeData = m_dbBuffersNoticeAccessor.GetDataByKey(Def.ALL_ID);
            // 存在しない参照をUNDEFINEDに変更
            List<ColumnsData> dbBuffersNoticeColumnsDatas = DbBuffersNoticeColumnsData.GetLists(dbBuffersNoticeData, m_dataLinkHelper).ToList<ColumnsData>();
            InitializeReferenceData(dbBuffersNoticeColumnsDatas, infos);
            m_dbBuffersNoticeAccessor.SetData(dbBuffersNoticeData);
        }

        /// <summary>
        /// IDの変更
        /// </summary>
        /// <param name="changedIDInfos">変更するIDの一覧</param>
        /// <returns>正常に終了したかどうか</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // The rows of all three tables are loaded before the change so that
            // ChangeIDOfColumnsData sees every reference across the tables in one pass. The typed
            // lists are kept so that each one can be written back to its own accessor afterwards.
            List<DbBuffersColumnsData> dbBuffersColumnsDatas = GetDbBuffersData(Def.ALL_ID);
            List<DbBuffersNoticeColumnsData> dbBuffersNoticeColumnsDatas = GetDbBuffersNoticeData(Def.ALL_ID);
            List<DbBuffersRequiestColumnsData> dbBuffersRequiestColumnsDatas = GetDbBuffersRequestData(Def.ALL_ID);

            // すべてのColumnsDataを取得
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(dbBuffersColumnsDatas);
            columnsDatas.AddRange(dbBuffersNoticeColumnsDatas);
            columnsDatas.AddRange(dbBuffersRequiestColumnsDatas);

            // IDの付替
            ChangeIDOfColumnsData(changedIDInfos, columnsDatas);

            // すべてのDateTableにデータを譲渡
            ReplaceAllDataFromColumnsData(m_dbBuffersAccessor, dbBuffersColumnsDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbBuffersNoticeAccessor, dbBuffersNoticeColumnsDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbBuffersRequiestAccessor, dbBuffersRequiestColumnsDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// 最適化
        /// </summary>
        /// <returns>正常に終了したかどうか</returns>
        public override bool OptimaizeData()
        {
            // Optimization works on the three tables together in the same way as ChangeID, and
            // each table is then replaced whole from its own list.
            List<DbBuffersColumnsData> dbBuffersColumnsDatas = GetDbBuffersData(Def.ALL_ID);
            List<DbBuffersNoticeColumnsData> dbBuffersNoticeColumnsDatas = GetDbBuffersNoticeData(Def.ALL_ID);
            List<DbBuffersRequiestColumnsData> dbBuffersRequiestColumnsDatas = GetDbBuffersRequestData(Def.ALL_ID);

            // すべてのColumnsDataを取得
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(dbBuffersColumnsDatas);
            columnsDatas.AddRange(dbBuffersNoticeColumnsDatas);
            columnsDatas.AddRange(dbBuffersRequiestColumnsDatas);

            // 最適化
            OptimizeOfColumnsData(columnsDatas);

            // すべてのDateTableにデータを譲渡
            ReplaceAllDataFromColumnsData(m_dbBuffersAccessor, dbBuffersColumnsDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbBuffersNoticeAccessor, dbBuffersNoticeColumnsDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbBuffersRequiestAccessor, dbBuffersRequiestColumnsDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// 互換性を確認・修正
        /// </summary>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckCompatibilityAndCorrectData()
        {
            // Only request rows are checked here. Every row, including the ones that passed, is
            // written back through SetDataFromColumnsData so that any corrections reach the table,
            // and the method returns true only when no row failed.
            m_errorInfo.Initialize();

            var dbBuffersRequiestColumnsDatas = GetDbBuffersRequestData(Def.ALL_ID);

            List<ColumnsData> errorColumns = new List<ColumnsData>();
            foreach (var dataItr in dbBuffersRequiestColumnsDatas)
            {
                if (!dataItr.CheckCompatibilityAndCorrectData())
                {
                    errorColumns.Add(dataItr);
                    m_errorInfo.Add(dataItr.GetErrorInfo());
                }
            }

            SetDataFromColumnsData(m_dbBuffersRequiestAccessor, dbBuffersRequiestColumnsDatas.ToList<ColumnsData>());
            return (errorColumns.Count() == 0);
        }

        /// <summary>
        /// 対象IDが存在しているかチェック
        /// </summary>
        /// <param name="referenceIDInfos">存在しているかチェックする対象ID</param>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // The &= does not short-circuit, so all three tables are checked even after a failure
            // and m_errorInfo collects the errors from each one.
            bool isExistAll = true;
            m_errorInfo.Initialize();

            // 有効なDBバッファ設定データのリストを取得
            isExistAll &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbBuffersValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定リクエストデータのリストを取得
            isExistAll &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbBuffersRequestValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定通知データのリストを取得
            isExistAll &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbBuffersNoticeValidData(Def.ALL_ID).ToList<ColumnsData>());

            return isExistAll;
        }

        /// <summary>
        /// 書き込みコンポーネントが使用されていないことを確認
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // As in CheckNotExistData, all three tables are checked regardless of earlier
            // failures, so every use of the tag's write component is reported.
            bool isExistAll = true;
            m_errorInfo.Initialize();

            // 有効なDBバッファ設定データのリストを取得
            isExistAll &= CheckNotExistUseWriteComponent(deviceTagID, GetDbBuffersValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定リクエストデータのリストを取得
            isExistAll &= CheckNotExistUseWriteComponent(deviceTagID, GetDbBuffersRequestValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定通知データのリストを取得
            isExistAll &= CheckNotExistUseWriteComponent(deviceTagID, GetDbBuffersNoticeValidData(Def.ALL_ID).ToList<ColumnsData>());

            return isExistAll;
        }

        /// <summary>
        /// 書き込みコンポーネントが重複していないこと
        /// </summary>
        /// <param name="targetDatas">重複をチェックする対象データ一覧</param>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // The caller's targetDatas are compared against each of the three tables in turn, and
            // the results are ANDed without stopping early.
            bool isExistAll = true;
            m_errorInfo.Initialize();

            // 有効なDBバッファ設定データのリストを取得
            isExistAll &= CheckDuplicateWriteComponent(targetDatas, GetDbBuffersValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定リクエストデータのリストを取得
            isExistAll &= CheckDuplicateWriteComponent(targetDatas, GetDbBuffersRequestValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定通知データのリストを取得
            isExistAll &= CheckDuplicateWriteComponent(targetDatas, GetDbBuffersNoticeValidData(Def.ALL_ID).ToList<ColumnsData>());

            return isExistAll;
        }

        /// <summary>
        /// プロジェクト全体の矛盾チェック
        /// </summary>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();
            // One combined list lets CheckValidity examine the settings, requests and notices
            // together in a single call.
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            // 有効なDBバッファ設定データのリストを取得
            columnsDatas.AddRange(GetDbBuffersValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定リクエストデータのリストを取得
            columnsDatas.AddRange(GetDbBuffersRequestValidData(Def.ALL_ID).ToList<ColumnsData>());

            // 有効なDBバッファ設定通知データのリストを取得
            columnsDatas.AddRange(GetDbBuffersNoticeValidData(Def.ALL_ID).ToList<ColumnsData>());

            return CheckValidity(targetInfos, columnsDatas);
        }

        /// <summary>
        /// DBバッファ設定のデータに矛盾がないか確認
        /// </summary>
        /// <returns>正常に終了したかどうか</returns>
        public override bool CheckData()
        {
            // Each step runs even after an earlier failure so that all errors are collected. The
            // final name check covers only the buffer settings table, not requests or notices.
            bool isPass = true;
            m_errorInfo.Initialize();

            // DBバッファ設定の矛盾チェック
            isPass &= CheckDbBuffer(bufferData => bufferData.CheckValidity(), Def.ALL_ID);

            // DBバッファ設定通知の矛盾チェック
            isPass &= CheckDbBufferNotice(noticeData => noticeData.CheckValidity(), Def.ALL_ID);

            // DBバッファ設定リクエストの矛盾チェック
            isPass &= CheckDbBuffersRequest(requestData => requestData.CheckValidity(), Def.ALL_ID);

            // 重複検査
            var dbBuffers = GetDbBuffersValidData(Def.ALL_ID);
            isPass &= CheckDuplicateNameData(dbBuffers.ToList<ColumnsData>());

            return isPass;
        }

        /// <summary>
        /// 名前が重複していないことをチェックする
        /// </summary>
        /// <returns>正常に終了したかどうか</returns>
        public bool CheckDuplicateName()
        {
            // This runs the same name check as the last step of CheckData, but on its own and with
            // freshly cleared errors.
            bool isPass = true;
            m_errorInfo.Initialize();

            // 有効なデータを取得
            var dbBuffers = GetDbBuffersValidData(Def.ALL_ID);
            isPass &= CheckDuplicateNameData(dbBuffers.ToList<ColumnsData>());
            return isPass;
        }

        /// <summary>
        /// DBバッファ設定リクエストの矛盾チェックを行う
        /// </summary>
        /// <param name="dbBufferID">対象DBバッファ設定のID</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool CheckBuffersRequest(ushort dbBufferID)
        {
            // The check is limited to the request rows of one buffer, and m_errorInfo is cleared
            // first, so it reports only that buffer's errors.
            bool isPass = true;
            m_errorInfo.Initialize();

            // DBバッファ設定リクエストの矛盾チェック
            isPass &= CheckDbBuffersRequest(requestData => requestData.CheckValidity(), dbBufferID);

            return isPass;
        }

        /// <summary>
        /// DBバッファ設定通知の矛盾チェックを行う
        /// </summary>
        /// <param name="dbBufferID">対象DBバッファ設定のID</param>
        /// <returns>正常に終了したかどうか</returns>
        public bool CheckBuffersNotice(ushort dbBufferID)
        {
            // The check is limited to the notice rows of one buffer, starting from cleared errors.
            bool isPass = true;
            m_errorInfo.Initialize();

            // DBバッファ設定通知データの矛盾チェック
            isPass &= CheckDbBufferNotice(noticeData => noticeData.CheckValidity(), dbBufferID);

            return isPass;
        }


        /// <summary>
        /// DBBufferデータを初期化したデータを作成する
        /// </summary>
        /// <returns>初期化したDataTable</returns>
        private DataTable CreateInitializedDbBuffersData()
        {
            DataTable dbBuffersData;
            // GetTableStructure supplies an empty table with the accessor's schema, and one row is
            // added for each ID from 1 to DB_BUFFERS.
            m_dbBuffersAccessor.GetTableStructure(out dbBuffersData);

            // DBバッファ設定データを登録（Kinds名でIDを指定することは出来ない）
            for (ushort id = 1; id <= (ushort)Def.MAX_DATA_NUM.DB_BUFFERS; ++id)
            {
                // 登録用のデータを作成
                DataRow newRow = dbBuffersData.NewRow();
                DbBuffersColumnsData dbBufferColumnsData = new DbBuffersColumnsData(newRow);
                // The wrapper writes the default values into newRow before the row joins the
                // table.
                dbBufferColumnsData.InitializeData(id);
                dbBuffersData.Rows.Add(newRow);
            }
            return dbBuffersData;
        }
        /// <summary>
        /// DBBufferRequestデータを初期化したデータを作成する
        /// </summary>
        /// <returns>初期化したDataTable</returns>
        private DataTable CreateInitializedDbBuffersRequestData()
        {
            DataTable dbBuffersRequestData;
            m_dbBuffersRequiestAccessor.GetTableStructure(out dbBuffersRequestData);

            // Two request kinds give two rows per buffer, in the sequence buffer 1 GET, buffer 1
            // SET, buffer 2 GET, and so on, for 2 × DB_BUFFERS rows in all.
            ushort[] requestIDs = {(ushort)Def.DB_BUFFER_REQUEST.GET,
                (ushort)Def.DB_BUFFER_REQUEST.SET};

            // 中DBBufferRequestデータを登録（Kinds名でIDを指定することは出来ない）
            for (ushort dbBufferID = 1; dbBufferID <= (ushort)Def.MAX_DATA_NUM.DB_BUFFERS; ++dbBufferID)
            {
                for (int i = 0; i < requestIDs.Length; ++i)
                {
                    // 登録用のデータを作成
                    DataRow newRow = dbBuffersRequestData.NewRow();
                    DbBuffersRequiestColumnsData dbBufferRequestColumnsData = new DbBuffersRequiestColumnsData(newRow, m_dataLinkHelper);
                    dbBufferRequestColumnsData.InitializeData(dbBufferID, requestIDs[i]);
                    dbBuffersRequestData.Rows.Add(newRow);
                }
            }
            return dbBuffersRequestData;
        }

        /// <summary>
        /// DBBufferNoticeデータを初期化したデータを作成する
        /// </summary>
        /// <returns>初期化したDataTable</returns>
        private DataTable CreateInitializedDbBuffersNoticeData()
        {
            DataTable dbBuffersNoticeData;
            m_dbBuffersNoticeAccessor.GetTableStructure(out dbBuffersNoticeData);

            // Four completion notices per buffer give 4 × DB_BUFFERS rows, ordered by buffer and
            // then by notice.
            ushort[] noticeIDs = {((ushort)Def.DB_BUFFER_NOTICE.BUFFER_1_COMPLETE),
                ((ushort)Def.DB_BUFFER_NOTICE.BUFFER_2_COMPLETE),
                ((ushort)Def.DB_BUFFER_NOTICE.BUFFER_3_COMPLETE),
                ((ushort)Def.DB_BUFFER_NOTICE.BUFFER_4_COMPLETE)

            };

            // 中DBBufferNoticeデータを登録（Kinds名でIDを指定することは出来ない）
            for (ushort dbBufferID = 1; dbBufferID <= (ushort)Def.MAX_DATA_NUM.DB_BUFFERS; ++dbBufferID)
            {
                for (int i = 0; i < noticeIDs.Length; ++i)
                {
                    // 登録用のデータを作成
                    DataRow newRow = dbBuffersNoticeData.NewRow();
                    DbBuffersNoticeColumnsData dbBufferNoticeColumnsData = new DbBuffersNoticeColumnsData(newRow, m_dataLinkHelper);
                    dbBufferNoticeColumnsData.InitializeData(dbBufferID, noticeIDs[i]);
                    dbBuffersNoticeData.Rows.Add(newRow);
                }
            }
            return dbBuffersNoticeData;
        }

        /// <summary>
        /// DBバッファ設定チェック
        /// </summary>
        /// <param name="method">チェック用メソッド</param>
        /// <param name="dbBufferID">対象DBバッファ設定のID</param>
        /// <returns>正常に終了したかどうか</returns>
        private bool CheckDbBuffer(CheckDbBufferMethod method, ushort dbBufferID = Def.ALL_ID)
        {
            // A row fails only when IsValidData is true and the delegate returns false; rows for
            // which IsValidData is false are skipped. The loop never stops early, so each failing
            // row adds its own error entry.
            var validDatas = GetDbBuffersValidData(dbBufferID);

            bool isResult = true;
            foreach (var dataItr in validDatas)
            {
                if (dataItr.IsValidData() && !method(dataItr))
                {
                    isResult = false;
                    m_errorInfo.Add(dataItr.GetErrorInfo());
                }
            }

            return isResult;
        }

        /// <summary>
        /// DBバッファ設定通知のチェック
        /// </summary>
        /// <param name="method">チェック用メソッド</param>
        /// <param name="dbBufferID">対象DBバッファ設定のID</param>
        /// <returns>正常に終了したかどうか</returns>
        private bool CheckDbBufferNotice(CheckDbBufferNoticeMethod method, ushort dbBufferID = Def.ALL_ID)
        {
            // This applies the same rule to notice rows: only rows for which IsValidData is true
            // are tested, and each failure is logged.
            var validDatas = GetDbBuffersNoticeValidData(dbBufferID);

            bool isResult = true;
            foreach (var dataItr in validDatas)
            {
                if (dataItr.IsValidData() && !method(dataItr))
                {
                    isResult = false;
                    m_errorInfo.Add(dataItr.GetErrorInfo());
                }
            }

            return isResult;
        }

        /// <summary>
        /// DBバッファ設定リクエストのチェック
        /// </summary>
        /// <param name="method">チェック用メソッド</param>
        /// <param name="dbBufferID">対象DBバッファ設定のID</param>
        /// <returns>正常に終了したかどうか</returns>
        private bool CheckDbBuffersRequest(CheckDbBufferRequestMethod method, ushort dbBufferID = Def.ALL_ID)
        {
            // This applies the same rule to request rows; the dbBufferID default of Def.ALL_ID
            // checks every buffer.
            var validDatas = GetDbBuffersRequestValidData(dbBufferID);

            bool isResult = true;
            foreach (var dataItr in validDatas)
            {
                if (dataItr.IsValidData() && !method(dataItr))
                {
                    isResult = false;
                    m_errorInfo.Add(dataItr.GetErrorInfo());
                }
            }

            return isResult;
        }
    }
}
