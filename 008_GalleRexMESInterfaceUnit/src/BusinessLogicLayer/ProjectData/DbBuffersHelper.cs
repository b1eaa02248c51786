/*
 * Maintains three related tables (DB-buffer management, buffer request and buffer notice) through
 * accessors obtained from ProjectDataManager. It builds their initial contents and offers get and
 * set methods per table. Category-wide operations such as reference-ID collection, ID changes,
 * optimisation and existence, duplicate and validity checks load rows from all three tables as
 * column-data objects and pass them to CategoryHelper routines. Check methods first reset the
 * shared m_errorInfo and then append the errors of each failing row. Row-editing methods write the
 * modified rows back through the same accessor they were read from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    #region : DbBuffersHelper
    internal class DbBuffersHelper : CategoryHelper
    {
        /// <summary>
        /// DB-バッファデータアクセサ
        /// </summary>
        private DbBuffersAccessor m_dbBuffersAccessor;

        /// <summary>
        /// DB-バッファ要求データアクセサ
        /// </summary>
        private DbBuffersRequiestAccessor m_dbBuffersRequiestAccessor;

        /// <summary>
        /// DB-バッファ通知データアクセサ
        /// </summary>
        private DbBuffersNoticeAccessor m_dbBuffersNoticeAccessor;

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理</param>
        public DbBuffersHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // Caches the three accessors from the manager. Every method below reads and writes
            // through these references.
            this.m_dbBuffersAccessor = projectDataManager.DbBuffersAccessor;
            this.m_dbBuffersRequiestAccessor = projectDataManager.DbBuffersRequiestAccessor;
            this.m_dbBuffersNoticeAccessor = projectDataManager.DbBuffersNoticeAccessor;
        }
        #endregion

        #region Methods

        /// <summary>
        /// DB-バッファ系データ初期生成
        /// </summary>
        public override void InitializeData()
        {
            //DataSet 
            DataSet ds = new DataSet();

            //DB-バッファ
            System.Data.DataTable dt = CreateInitializedDbBuffersData();
            // The tables are added in the order buffer, request, notice, and all three go into one
            // DataSet that the overload hands to each accessor.
            ds.Tables.Add(dt);

            //DB-バッファ要求
            dt = CreateInitializedDbBuffersRequestData();
            ds.Tables.Add(dt);

            //DB-バッファ通知
            dt = CreateInitializedDbBuffersNoticeData();
            ds.Tables.Add(dt);

            // Uses the overload, so a caller-supplied DataSet and the generated one follow the
            // same replacement path.
            this.InitializeData(ds);
        }

        /// <summary>
        /// DB-バッファ系すべてのデータ初期生成
        /// </summary>
        /// <param name="ds">作成するDataSet</param>
        public override void InitializeData(DataSet ds)
        {
            //初期化
            this.m_dbBuffersAccessor.ReplaceAllData(ds, true);
            // Each accessor receives the same DataSet holding all three tables, so the DataSet
            // must contain the request and notice tables as well as the buffer table.
            this.m_dbBuffersRequiestAccessor.ReplaceAllData(ds, true);
            this.m_dbBuffersNoticeAccessor.ReplaceAllData(ds, true);
        }

        #region DB-バッファ管理情報系

        /// <summary>
        /// DB-バッファ管理情報データ取得
        /// </summary>
        /// <param name="dt">DB-バッファ管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferData(out DataTable dt)
        {
            //DB-バッファ管理情報データ取得
            dt = this.m_dbBuffersAccessor.GetDataByKey(0);
            // Passes key 0, the same key that the category-wide methods below use. The method
            // always returns true; anything the accessor throws propagates.
            return true;
        }

        /// <summary>
        /// DB-バッファ管理情報データ取得
        /// </summary>
        /// <param name="dbBufferID">DB-バッファ管理情報ID</param> 
        /// <param name="dt">DB-バッファ管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferData(ushort dbBufferID, out System.Data.DataTable dt)
        {
            //DB-バッファ管理情報データ取得
            dt = this.m_dbBuffersAccessor.GetDataByKey(dbBufferID);
            return true;
        }

        /// <summary>
        /// DB-バッファ管理情報データ設定
        /// </summary>
        /// <param name="dt">DB-バッファ管理情報データ</param>      
        /// <returns>処理成否</returns>
        public bool SetDbBufferData(System.Data.DataTable dt)
        {
            //DB-バッファ管理情報データ設定
            this.m_dbBuffersAccessor.SetData(dt);
            // Always reports success, because no result from the accessor is checked.
            return true;
        }

        /// <summary>
        /// DB-バッファ要求管理情報データ取得
        /// </summary>
        /// <param name="dt">DB-バッファ要求管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferRequiestData(out DataTable dt)
        {
            //DB-バッファ要求管理情報データ取得
            dt = this.m_dbBuffersRequiestAccessor.GetDataByKey(0);
            // The request table is read with key 0, just as the parameterless buffer overload
            // above reads its table.
            return true;
        }

        /// <summary>
        /// DB-バッファ要求管理情報データ取得
        /// </summary>
        /// <param name="dbBufferID">DB-バッファ管理情報ID</param>
        /// <param name="dt">DB-バッファ要求管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferRequiestData(ushort dbBufferID, out System.Data.DataTable dt)
        {
            //DB-バッファ要求管理情報データ取得
            dt = this.m_dbBuffersRequiestAccessor.GetDataByKey(dbBufferID);
            return true;
        }

        /// <summary>
        /// DB-バッファ要求管理情報データ設定
        /// </summary>
        /// <param name="dt">DB-バッファ要求管理情報データ</param>      
        /// <returns>処理成否</returns>
        public bool SetDbBufferRequiestData(System.Data.DataTable dt)
        {
            //DB-バッファ要求管理情報データ設定
            this.m_dbBuffersRequiestAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// DB-バッファ通知管理情報データ取得
        /// </summary>
        /// <param name="dt">DB-バッファ通知管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferNoticeData(out DataTable dt)
        {
            //DB-バッファ通知管理情報データ取得
            dt = this.m_dbBuffersNoticeAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// DB-バッファ通知管理情報データ取得
        /// </summary>
        /// <param name="dbBufferID">DB-バッファ管理情報ID</param>
        /// <param name="dt">DB-バッファ通知管理情報データ</param>
        /// <returns>処理成否</returns>
        public bool GetDbBufferNoticeData(ushort dbBufferID, out System.Data.DataTable dt)
        {
            //DB-バッファ通知管理情報データ取得
            dt = this.m_dbBuffersNoticeAccessor.GetDataByKey(dbBufferID);
            return true;
        }

        /// <summary>
        /// DB-バッファ通知管理情報データ設定
        /// </summary>
        /// <param name="dt">DB-バッファ通知管理情報データ</param>      
        /// <returns>処理成否</returns>
        public bool SetDbBufferNoticeData(System.Data.DataTable dt)
        {
            //DB-バッファ通知管理情報データ設定
            this.m_dbBuffersNoticeAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// DB-バッファ系全てのエントリ参照データを取得
        /// </summary>
        /// <param name="dbBufferID">DB-バッファID</param>
        /// <param name="referenceIDInfos">エントリ参照情報</param>
        /// <returns>処理成否</returns>
        public bool GetReferenceID(ushort dbBufferID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            //初期化
            referenceIDInfos = new List<ReferenceIDInfo>();

            //各テーブルのデータ取得
            List<ColumnsData> bufferDatas;
            // Reads only the valid rows for the given buffer ID from each table. The results are
            // appended in the order buffer, request, notice, and this method does no
            // de-duplication of its own.
            bufferDatas = GetDbBuffersValidData(dbBufferID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(bufferDatas));
            List<ColumnsData> bufferRequestDatas;
            bufferRequestDatas = GetDbBuffersRequestValidData(dbBufferID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(bufferRequestDatas));
            List<ColumnsData> bufferNoticeDatas;
            bufferNoticeDatas = GetDbBuffersNoticeValidData(dbBufferID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(bufferNoticeDatas));

            return true;
        }

        #endregion

        #region 使用D/B数算出系

        /// <summary>
        /// DB数演算用情報取得
        /// </summary>
        /// <param name="dataCountCalcInfo">DB数演算用情報</param>
        /// <returns>処理成否</returns>
        public override bool GetDataCountCalcInfo(DataCountCalcInfo dataCountCalcInfo)
        {
            //各テーブルのデータ取得
            List<ColumnsData> datas = new List<ColumnsData>();
            // Merges valid rows from all three tables with key 0 so that one calculation covers
            // the whole category. The caller-supplied dataCountCalcInfo is filled in place.
            datas.AddRange(GetDbBuffersValidData(0));
            datas.AddRange(GetDbBuffersNoticeValidData(0));
            datas.AddRange(GetDbBuffersRequestValidData(0));

            //DB数演算用情報の取得
            GetDataCountCalcInfoOfColumnsData(datas, dataCountCalcInfo);

            return true;
        }

        #endregion

        #region エントリ参照純正化系


        /// <summary>
        /// 参照情報ID更新
        /// </summary>
        /// <param name="infos">参照ID情報</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            //純正化しない参照IDがない場合は抜ける
            if (infos.Count == 0)
            {
                // With an empty list, no table is read or written.
                return;
            }

            //DB-バッファ管理情報
            DataTable dt = this.m_dbBuffersAccessor.GetDataByKey(0);
            // The column-data objects are built over the rows of dt. Changes made through them
            // reach dt, which is why dt itself is written back afterwards.
            List<ColumnsData> bufferDatas = DbBuffersColumnsData.GetLists(dt).ToList<ColumnsData>();
            this.InitializeReferenceData(bufferDatas, infos);
            // Writes back the same DataTable that was read, now carrying the edits made through
            // bufferDatas.
            this.m_dbBuffersAccessor.SetData(dt);

            //DB-バッファ要求管理情報
            DataTable RequestDt = this.m_dbBuffersRequiestAccessor.GetDataByKey(0);
            // Request and notice rows are wrapped together with m_dataLinkHelper, while buffer
            // rows are wrapped without it.
            List<ColumnsData> bufferRequestDatas = DbBuffersRequiestColumnsData.GetLists(RequestDt, this.m_dataLinkHelper).ToList<ColumnsData>();
            this.InitializeReferenceData(bufferRequestDatas, infos);
            this.m_dbBuffersRequiestAccessor.SetData(RequestDt);

            //DB-バッファ通知管理情報
            DataTable noticeDt = this.m_dbBuffersNoticeAccessor.GetDataByKey(0);
            List<ColumnsData> bufferNoticeDatas = DbBuffersNoticeColumnsData.GetLists(noticeDt, this.m_dataLinkHelper).ToList<ColumnsData>();
            this.InitializeReferenceData(bufferNoticeDatas, infos);
            this.m_dbBuffersNoticeAccessor.SetData(noticeDt);
        }

        /// <summary>
        /// ID変更
        /// </summary>
        /// <param name="changedIDInfos">ID変更情報</param>
        /// <returns>処理成否</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            //全てのDB-バッファデータ
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersData(0);
            // Loads all rows, not only valid ones, so that an ID change reaches every stored row.
            List<DbBuffersNoticeColumnsData> bufferNoticeDatas = GetDbBuffersNoticeData(0);
            List<DbBuffersRequiestColumnsData> bufferRequestDatas = GetDbBuffersRequestData(0);
            // The merged list holds the same objects as the three typed lists, so changes made
            // through it are visible when each typed list is written back below.
            List<ColumnsData> bufferAllDatas = new List<ColumnsData>();
            bufferAllDatas.AddRange(bufferDatas);
            bufferAllDatas.AddRange(bufferNoticeDatas);
            bufferAllDatas.AddRange(bufferRequestDatas);

            //ID変更
            this.ChangeIDOfColumnsData(changedIDInfos, bufferAllDatas);

            //データベースに反映
            ReplaceAllDataFromColumnsData(this.m_dbBuffersAccessor, bufferDatas.ToList<ColumnsData>());
            // Each table is replaced from its own typed list, in the order buffer, notice,
            // request.
            ReplaceAllDataFromColumnsData(this.m_dbBuffersNoticeAccessor, bufferNoticeDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(this.m_dbBuffersRequiestAccessor, bufferRequestDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// データの最適化
        /// </summary>
        /// <returns>処理成否</returns>
        public override bool OptimaizeData()
        {
            //全てのDB-バッファデータ
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersData(0);
            List<DbBuffersNoticeColumnsData> bufferNoticeDatas = GetDbBuffersNoticeData(0);
            List<DbBuffersRequiestColumnsData> bufferRequestDatas = GetDbBuffersRequestData(0);
            // Same pattern as ChangeID: optimisation sees every row of all three tables at once,
            // and each table is then replaced from its own list.
            List<ColumnsData> bufferAllDatas = new List<ColumnsData>();
            bufferAllDatas.AddRange(bufferDatas);
            bufferAllDatas.AddRange(bufferNoticeDatas);
            bufferAllDatas.AddRange(bufferRequestDatas);

            //全てのDB-バッファのデータを最適化
            this.OptimizeOfColumnsData(bufferAllDatas);

            //データベースに反映
            ReplaceAllDataFromColumnsData(this.m_dbBuffersAccessor, bufferDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(this.m_dbBuffersNoticeAccessor, bufferNoticeDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(this.m_dbBuffersRequiestAccessor, bufferRequestDatas.ToList<ColumnsData>());

            return true;
        }

        #endregion

        #region 純正化時整合性チェック系

        /// <summary>
        /// 純正化時整合性チェック
        /// </summary>
        /// <returns>処理成否</returns>
        public override bool CheckCompatibilityAndCorrectData()
        {
            //初期化
            this.m_errorInfo.Initialize();

            //通知要求のテーブルクラス取得
            List<DbBuffersRequiestColumnsData> bufferRequestDatas = GetDbBuffersRequestData(0);

            //DB値の整合性チェック&修正
            List<ColumnsData> collectionCheckBufferRequests = new List<ColumnsData>();
            // Only the request table takes part in this check. A row's own
            // CheckCompatibilityAndCorrectData may also correct the row.
            foreach (DbBuffersRequiestColumnsData inBufferRequest in bufferRequestDatas)
            {
                //整合性チェック
                if (!inBufferRequest.CheckCompatibilityAndCorrectData())
                {
                    collectionCheckBufferRequests.Add(inBufferRequest);
                    this.m_errorInfo.Add(inBufferRequest.GetErrorInfo());
                }
            }
            // All request rows are written back whatever the outcome, so corrections persist even
            // when false is returned. The result is true only when no row failed.
            SetDataFromColumnsData(this.m_dbBuffersRequiestAccessor, bufferRequestDatas.ToList<ColumnsData>());

            //不整合が存在した場合Falseを返す
            return (0 == collectionCheckBufferRequests.Count());
        }

        #endregion

        #region 存在チェック系

        /// <summary>
        /// 存在チェック(純正化時チェック用)
        /// </summary>
        /// <param name="referenceIDInfos">参照情報</param>
        /// <returns>処理成否</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            //チェック結果
            bool isValid = true;

            //初期化
            this.m_errorInfo.Initialize();

            //DB-バッファ系テーブルの取得
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersValidData(0);
            List<DbBuffersRequiestColumnsData> requestBufferDatas = GetDbBuffersRequestValidData(0);
            List<DbBuffersNoticeColumnsData> noticeBufferDatas = GetDbBuffersNoticeValidData(0);

            //DB-バッファ系の存在チェック
            isValid &= CheckNotExistDataOfColumnsData(referenceIDInfos, bufferDatas.ToList<ColumnsData>());
            // `&=` on bool does not short-circuit, so all three tables are checked and their
            // errors collected even after a failure.
            isValid &= CheckNotExistDataOfColumnsData(referenceIDInfos, requestBufferDatas.ToList<ColumnsData>());
            isValid &= CheckNotExistDataOfColumnsData(referenceIDInfos, noticeBufferDatas.ToList<ColumnsData>());

            return isValid;
        }

        /// <summary>
        /// 書込み形デバイスの存在チェック(純正化時チェック用)
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>処理成否</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            //チェック結果
            bool isValid = true;

            //初期化
            this.m_errorInfo.Initialize();

            //DB-バッファ系テーブルの取得
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersValidData(0);
            List<DbBuffersRequiestColumnsData> requestBufferDatas = GetDbBuffersRequestValidData(0);
            List<DbBuffersNoticeColumnsData> noticeBufferDatas = GetDbBuffersNoticeValidData(0);

            //DB-バッファ系の存在チェック
            isValid &= CheckNotExistUseWriteComponent(deviceTagID, bufferDatas.ToList<ColumnsData>());
            // Each table goes through the CategoryHelper overload that takes a device tag ID and a
            // row list. Every table is checked even after a failure.
            isValid &= CheckNotExistUseWriteComponent(deviceTagID, requestBufferDatas.ToList<ColumnsData>());
            isValid &= CheckNotExistUseWriteComponent(deviceTagID, noticeBufferDatas.ToList<ColumnsData>());

            return isValid;
        }

        /// <summary>
        /// 書込み形デバイスの重複チェック(取り込み時チェック用)
        /// </summary>
        /// <param name="targetDatas">書込み形デバイスの参照情報リスト</param>
        /// <returns>処理成否</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            //チェック結果
            bool isValid = true;

            //初期化
            this.m_errorInfo.Initialize();

            //DB-バッファ系テーブルの取得
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersValidData(0);
            List<DbBuffersRequiestColumnsData> requestBufferDatas = GetDbBuffersRequestValidData(0);
            List<DbBuffersNoticeColumnsData> noticeBufferDatas = GetDbBuffersNoticeValidData(0);

            //DB-バッファ系の重複チェック
            isValid &= CheckDuplicateWriteComponent(targetDatas, bufferDatas.ToList<ColumnsData>());
            // The incoming targetDatas are compared against the valid rows of each of the three
            // tables in turn.
            isValid &= CheckDuplicateWriteComponent(targetDatas, requestBufferDatas.ToList<ColumnsData>());
            isValid &= CheckDuplicateWriteComponent(targetDatas, noticeBufferDatas.ToList<ColumnsData>());

            return isValid;
        }

        #endregion

        #region データ正当性チェック系

        /// <summary>
        /// データの正当性チェック
        /// </summary>
        /// <param name="targetInfos">チェック対象の参照情報</param>
        /// <returns>処理成否</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            //初期化
            this.m_errorInfo.Initialize();

            //DB-バッファ管理情報データをひとつにまとめる
            List<ColumnsData> bufferDatas = new List<ColumnsData>();
            // All valid rows are merged into one list so that the base check sees the whole
            // category in a single pass.
            bufferDatas.AddRange(GetDbBuffersValidData(0).ToList<ColumnsData>());
            bufferDatas.AddRange(GetDbBuffersRequestValidData(0).ToList<ColumnsData>());
            bufferDatas.AddRange(GetDbBuffersNoticeValidData(0).ToList<ColumnsData>());

            //正当性チェック
            return CheckValidity(targetInfos, bufferDatas);
        }

        /// <summary>
        /// データ正当性チェック
        /// </summary>
        /// <returns>処理成否</returns>
        public override bool CheckData()
        {
            //チェック結果
            bool isValid = true;

            //初期化
            this.m_errorInfo.Initialize();

            //DB-バッファ系の正当性チェック
            isValid &= CheckDbBuffer(
                delegate(DbBuffersColumnsData bufferData)
                {
                    return bufferData.CheckValidity();
                }, 0);

            // Each table gets its own typed delegate that calls that row class's CheckValidity.
            // Key 0 is passed to each table.
            isValid &= CheckDbBufferNotice(
               delegate(DbBuffersNoticeColumnsData noticeData)
               {
                   return noticeData.CheckValidity();
               }, 0);

            isValid &= CheckDbBuffersRequest(
              delegate(DbBuffersRequiestColumnsData requestData)
              {
                  return requestData.CheckValidity();
              }, 0);

            //重複チェック
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersValidData(0);
            // The duplicate-name check covers only the buffer management table, not the request or
            // notice tables.
            isValid &= CheckDuplicateNameData(bufferDatas.ToList<ColumnsData>());

            return isValid;
        }

        /// <summary>
        /// 重複チェック
        /// </summary>
        /// <returns>処理成否</returns>
        public bool CheckDuplicateName()
        {
            //初期化
            this.m_errorInfo.Initialize();

            // Like the last step of CheckData, this checks only the buffer management table, but
            // it resets the error info first.
            List<ColumnsData> bufferDatas = GetDbBuffersValidData(0).ToList<ColumnsData>();
            return CheckDuplicateNameData(bufferDatas);
        }

        /// <summary>
        /// 要求バッファのチェック
        /// </summary>
        /// <returns>処理成否</returns>
        public bool CheckBuffersRequest(ushort dbBufferID)
        {
            //初期化
            this.m_errorInfo.Initialize();

            // Checks only the request rows for the given buffer ID. Errors from an earlier check
            // are cleared first.
            return CheckDbBuffersRequest(
              delegate(DbBuffersRequiestColumnsData requestData)
              {
                  return requestData.CheckValidity();
              }, dbBufferID);
        }

        /// <summary>
        /// 通知バッファのチェック
        /// </summary>
        /// <returns>処理成否</returns>
        public bool CheckBuffersNotice(ushort dbBufferID)
        {
            //初期化
            this.m_errorInfo.Initialize();

            // Checks only the notice rows for the given buffer ID.
            return CheckDbBufferNotice(
               delegate(DbBuffersNoticeColumnsData noticeData)
               {
                   return noticeData.CheckValidity();
               }, dbBufferID);
        }

        #endregion

        #region プライベートメソッド系

        #region 初期データ作成系

        /// <summary>
        /// DB-バッファデータ初期化
        /// </summary>
        private DataTable CreateInitializedDbBuffersData()
        {
            DataTable dt;
            // Gets an empty table with the accessor's schema, which the loops below then fill.
            this.m_dbBuffersAccessor.GetTableStructure(out dt);

            //DB-バッファデータのレコードを作成
            for (ushort i = 1; i < 3; i++)
            {
                // i runs 1 and 2, so two buffer rows are created, with 1 and 2 passed to
                // InitializeData.
                DataRow dr = dt.NewRow();
                // テーブルクラスの取得し初期化
                DbBuffersColumnsData bufferData = new DbBuffersColumnsData(dr);
                // The wrapper writes its initial values into the detached row before the row is
                // added to the table.
                bufferData.InitializeData(i);

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// DB-バッファ要求管理データ初期化
        /// </summary>
        private DataTable CreateInitializedDbBuffersRequestData()
        {
            DataTable dt;
            this.m_dbBuffersRequiestAccessor.GetTableStructure(out dt);

            //作成するコンポーネントを定義する
            ushort[] components = new ushort[] { 1, 2 };

            //DB-バッファ要求管理データのレコードを作成
            for (ushort i = 1; i < 3; i++)
            {
                // Two buffers times the components {1, 2} give four rows: (1,1), (1,2), (2,1) and
                // (2,2).
                for (int k = 0; k < components.Length; k++)
                {
                    DataRow dr = dt.NewRow();
                    // テーブルクラスの取得し初期化
                    DbBuffersRequiestColumnsData bufferRequestData = new DbBuffersRequiestColumnsData(dr, this.m_dataLinkHelper);
                    // Each row is initialised with its buffer number and the component number, and
                    // the row is added to the table only after that.
                    bufferRequestData.InitializeData(i, components[k]);

                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        /// <summary>
        /// DB-バッファ通知管理データ初期化
        /// </summary>
        private DataTable CreateInitializedDbBuffersNoticeData()
        {
            DataTable dt;
            this.m_dbBuffersNoticeAccessor.GetTableStructure(out dt);

            //作成するコンポーネントを定義する
            ushort[] components = new ushort[] { 1, 2, 3, 4 };

            //DB-バッファ通知管理データのレコードを作成
            for (ushort i = 1; i < 3; i++)
            {
                // Two buffers times the four components give eight notice rows, from (1,1) to
                // (2,4).
                for (int k = 0; k < components.Length; k++)
                {
                    DataRow dr = dt.NewRow();
                    // テーブルクラスの取得し初期化
                    DbBuffersNoticeColumnsData bufferNoticeData = new DbBuffersNoticeColumnsData(dr, this.m_dataLinkHelper);
                    // Initialises the notice row through its wrapper before it is added to the
                    // table.
                    bufferNoticeData.InitializeData(i, components[k]);
                    dt.Rows.Add(dr);
                }
            }


            return dt;
        }

        #endregion

        #region データチェック系

        /// <summary>
        /// DB-バッファ系の正当性チェック
        /// </summary>
        /// <param name="method">DB-バッファ系の正当性チェック用メソッド</param>
        /// <returns>処理成否</returns>
        private bool CheckDbBuffer(CheckDbBufferMethod method, ushort dbBufferID = 0)
        {
            //DB-バッファ管理情報データ取得
            List<DbBuffersColumnsData> bufferDatas = GetDbBuffersValidData(dbBufferID);

            //チェック結果
            bool isValid = true;

            //DB-バッファ管理情報データチェック
            foreach (DbBuffersColumnsData bufferData in bufferDatas)
            {
                // Rows are tested with IsValidData again before the check delegate is called, and
                // rows that fail that test are skipped silently.
                if (bufferData.IsValidData())
                {
                    // A failing row does not stop the loop. Every failing row adds its error info,
                    // and the overall result becomes false.
                    if (!method(bufferData))
                    {
                        isValid = false;
                        this.m_errorInfo.Add(bufferData.GetErrorInfo());
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// DB-バッファ通知管理情報系の正当性チェック
        /// </summary>
        /// <param name="method">DB-バッファ系の正当性チェック用メソッド</param>
        /// <returns>処理成否</returns>
        private bool CheckDbBufferNotice(CheckDbBufferNoticeMethod method, ushort dbBufferID = 0)
        {
            //DB-バッファ通知管理情報データ取得
            List<DbBuffersNoticeColumnsData> noticeDatas = GetDbBuffersNoticeValidData(dbBufferID);

            //チェック結果
            bool isValid = true;

            //DB-バッファ通知管理情報データチェック
            foreach (DbBuffersNoticeColumnsData noticeData in noticeDatas)
            {
                // Same flow as CheckDbBuffer, but over the notice rows for the given ID.
                if (noticeData.IsValidData())
                {
                    if (!method(noticeData))
                    {
                        isValid = false;
                        this.m_errorInfo.Add(noticeData.GetErrorInfo());
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// DB-バッファ要求管理情報系の正当性チェック
        /// </summary>
        /// <param name="method">DB-バッファ系の正当性チェック用メソッド</param>
        /// <returns>処理成否</returns>
        private bool CheckDbBuffersRequest(CheckDbBufferRequestMethod method, ushort dbBufferID = 0)
        {
            //DB-バッファ要求管理情報データ取得
            List<DbBuffersRequiestColumnsData> requestDatas = GetDbBuffersRequestValidData(dbBufferID);

            //チェック結果
            bool isValid = true;

            //DB-バッファ要求管理情報データチェック
            foreach (DbBuffersRequiestColumnsData requestData in requestDatas)
            {
                // Same flow over the request rows. With the default ID of 0, this sees the same
                // row set as the category-wide checks.
                if (requestData.IsValidData())
                {
                    if (!method(requestData))
                    {
                        isValid = false;
                        this.m_errorInfo.Add(requestData.GetErrorInfo());
                    }
                }
            }

            return isValid;
        }

        #endregion

        #endregion

        #endregion
    }
    #endregion
}
