/*
 * Wraps one row of the ALLOC table as an allocation entry, exposing each column as a typed
 * property and pairing it with the DB communication settings it belongs to. The row-based
 * constructor builds a DataSelectControl over the class, tag, data ID, constant and data type
 * columns, and that control drives the validity checks, reference collection, ID replacement and
 * data version calculation. Setting DbCommunicationsData also refreshes the cached job data, so it
 * must be assigned before any method that reads the communication type, table ID or job flags.
 * CheckValidity runs the field ID, class code and operation checks in turn, recording failures in
 * m_errorInfo.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class AllocationsColumnsData : ColumnsData
    {
        #region フィールド
        /// <summary>
        /// 作業情報カラムデータクラスのインスタンス
        /// </summary>
        private JobsColumnsData m_jobsData;
        /// <summary>
        /// DB送受信情報テーブルカラムクラスのインスタンス
        /// </summary>
        private DbCommunicationsColumnsData m_dbCommunicationsData;
        /// <summary>
        /// アロケート対象データ選択種別管理用インスタンス
        /// </summary>
        private DataSelectControl m_allocateDataSelect;
        #endregion

        #region プロパティ
        /// <summary>
        /// DB送受信情報テーブルカラムデータプロパティ
        /// </summary>
        public DbCommunicationsColumnsData DbCommunicationsData
        {
            get
            {
                return this.m_dbCommunicationsData;
            }

            set
            {
                this.m_dbCommunicationsData = value;
                // The job data is taken from the communication object at once, so both stay in
                // step; assigning null here throws, because JobsData is read immediately.
                this.m_jobsData = this.m_dbCommunicationsData.JobsData;
            }
        }
        /// <summary>
        /// 作業ID
        /// </summary>
        public ushort JobId
        {
            get
            {
                // Each property reads or writes its column by name on the wrapped row, so the row
                // must have every column named here or the DataRow indexer throws; getters convert
                // through the base class helpers.
                return ToUInt16(this.m_row["JB_ID"]);
            }

            set
            {
                this.m_row["JB_ID"] = value;
            }
        }
        /// <summary>
        /// ルーチン種別コード
        /// </summary>
        public ushort RoutineTypeCode
        {
            get
            {
                return ToUInt16(this.m_row["RTN_TYP_CD"]);
            }

            set
            {
                this.m_row["RTN_TYP_CD"] = value;
            }
        }
        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionId
        {
            get
            {
                return ToUInt16(this.m_row["ACT_ID"]);
            }

            set
            {
                this.m_row["ACT_ID"] = value;
            }
        }
        /// <summary>
        /// アロケートID
        /// </summary>
        public ushort AllocateId
        {
            get
            {
                return ToUInt16(this.m_row["ALLOC_ID"]);
            }

            set
            {
                this.m_row["ALLOC_ID"] = value;
            }
        }
        /// <summary>
        /// DB送受信フィールドID
        /// </summary>
        public ushort FieldId
        {
            get
            {
                return ToUInt16(this.m_row["FLD_ID"]);
            }

            set
            {
                this.m_row["FLD_ID"] = value;
            }
        }
        /// <summary>
        /// アロケートクラスコード
        /// </summary>
        public ushort AllocateClassCode
        {
            get
            {
                return ToUInt16(this.m_row["ALLOC_CLS_CD"]);
            }

            set
            {
                this.m_row["ALLOC_CLS_CD"] = value;
            }
        }
        /// <summary>
        /// アロケート対象データタグID
        /// </summary>
        public ushort AllocateDataTagId
        {
            get
            {
                return ToUInt16(this.m_row["ALLOC_DT_TG_ID"]);
            }

            set
            {
                this.m_row["ALLOC_DT_TG_ID"] = value;
            }
        }
        /// <summary>
        /// アロケート対象データID
        /// </summary>
        public ushort AllocateDataId
        {
            get
            {
                return ToUInt16(this.m_row["ALLOC_DT_ID"]);
            }

            set
            {
                this.m_row["ALLOC_DT_ID"] = value;
            }
        }
        /// <summary>
        /// アロケート定数
        /// </summary>
        public string AllocateConst
        {
            get
            {
                return ToString(this.m_row["ALLOC_CNST"]);
            }

            set
            {
                this.m_row["ALLOC_CNST"] = value;
            }
        }
        /// <summary>
        /// アロケート対象データ型コード
        /// </summary>
        public ushort AllocateDataTypeCode
        {
            get
            {
                return ToUInt16(this.m_row["ALLOC_DT_TYP_CD"]);
            }

            set
            {
                this.m_row["ALLOC_DT_TYP_CD"] = value;
            }
        }
        /// <summary>
        /// 順番号
        /// </summary>
        public ushort Order
        {
            get
            {
                return ToUInt16(this.m_row["ODR"]);
            }

            set
            {
                this.m_row["ODR"] = value;
            }
        }
        /// <summary>
        /// 削除フラグ
        /// ※データベースにDLT_FGなし
        /// </summary>
        public ushort DeleteFlg
        {
            get
            {
                return ToUInt16(this.m_row["DLT_FG"]);
            }

            set
            {
                this.m_row["DLT_FG"] = value;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AllocationsColumnsData()
        {
            DataTable dataTarble = new DataTable();
            // The table is built through TableDefinition so the new row carries the ALLOC columns;
            // NewRow leaves the row detached from that table.
            TableDefinition.CreateDataTable(1, "ALLOC", out dataTarble);

            this.Row = dataTarble.NewRow();
            // The default constructor creates blank job and communication objects, which a later
            // DbCommunicationsData assignment replaces; it builds no data select control.
            this.m_jobsData = new JobsColumnsData();
            this.m_dbCommunicationsData = new DbCommunicationsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">アロケートテーブル行データ</param>
        /// <param name="dataLinkHelper">テーブル連携管理用インスタンス</param>
        public AllocationsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            this.Row = row;
            this.m_dataLinkHelper = dataLinkHelper;
            // The control reads the allocation selection from these columns of the same row;
            // ALLOC_CLS_CD is passed as both the first and the last column name.
            this.m_allocateDataSelect = new DataSelectControl(this.m_row,
                "ALLOC_CLS_CD",
                "ALLOC_DT_TG_ID",
                "ALLOC_DT_ID",
                "ALLOC_CNST",
                "ALLOC_DT_TYP_CD",
                "ALLOC_CLS_CD");
        }

        #region 静的メソッド
        /// <summary>
        /// アロケートテーブル行データクラスリスト取得
        /// </summary>
        /// <param name="dt">アロケートテーブルのDataTable</param>
        /// <param name="dataLinkHelper">テーブル連携管理用インスタンス</param>
        /// <returns>アロケートテーブル行データクラスのリスト</returns>
        public static List<AllocationsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<AllocationsColumnsData> list = new List<AllocationsColumnsData>();

            // One wrapper per row in table order, each wrapping the DataRow itself and sharing
            // dataLinkHelper; DbCommunicationsData is not set here, so callers assign it before
            // using methods that read it.
            foreach (DataRow row in dt.Rows)
            {
                list.Add(new AllocationsColumnsData(row, dataLinkHelper));
            }

            return list;
        }
        #endregion

        #region インスタンスメソッド
        /// <summary>
        /// 参照系ID情報取得
        /// </summary>
        /// <returns>参照系ID情報</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            List<ReferenceIDInfo> list = new List<ReferenceIDInfo>();

            list.AddRange(base.GetReferenceIDInfo());
            // The field reference is added unconditionally, keyed by the communication table ID
            // and this row's field ID, named by column FLD_ID and tagged with the access table's
            // type code.
            list.Add(new FieldsReferenceIDInfo(this.m_dbCommunicationsData.TableId, this.FieldId, "FLD_ID", this.m_dbCommunicationsData.AccessTableData.TableTypeCode));
            return list;
        }

        /// <summary>
        /// 参照系ID情報取得(存在データのみ)
        /// </summary>
        /// <returns>参照系ID情報</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfoForExistData()
        {
            List<ReferenceIDInfo> list = new List<ReferenceIDInfo>();

            list.AddRange(base.GetReferenceIDInfo());
            // Unlike GetReferenceIDInfo, the field reference is added only when the allocation
            // selection is not in its none state.
            if (this.IsAllocateData())
            {
                list.Add(new FieldsReferenceIDInfo(this.m_dbCommunicationsData.TableId, this.FieldId, "FLD_ID", this.m_dbCommunicationsData.AccessTableData.TableTypeCode));
            }

            return list;
        }

        /// <summary>
        /// DB送受信フィールドDB参照系ID情報取得
        /// </summary>
        /// <returns>DB送受信フィールドの参照系ID情報</returns>
        public override List<FieldsReferenceIDInfo> GetReferenceIDInfoForDateDbFieldCount()
        {
            List<FieldsReferenceIDInfo> list = new List<FieldsReferenceIDInfo>();

            // No field can be counted when nothing is allocated, the communication uses a
            // procedure table, or the table or field ID is 0, so an empty list is returned.
            if (this.m_allocateDataSelect.IsNon() ||
                this.m_dbCommunicationsData.IsProcedureTable() ||
                0 == this.m_dbCommunicationsData.TableId ||
                0 == this.FieldId)
            {
                return list;
            }

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            // The field is counted when either side is a date: the data type the analyzer derives
            // from the allocation selection, or the DB data type the link helper holds for this
            // table and field.
            if (DataType.IsDate(analyzer.GetDataTypeCode(this.m_allocateDataSelect)) ||
                DataType.IsDBDate(this.m_dataLinkHelper.GetFieldDbDataTypeCode(this.m_dbCommunicationsData.TableId, this.FieldId)))
            {
                list.Add(new FieldsReferenceIDInfo(this.m_dbCommunicationsData.TableId, this.FieldId));
            }

            return list;
        }

        /// <summary>
        /// 参照データ初期化
        /// </summary>
        /// <param name="infos">参照系ID情報</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            base.InitializeReferenceData(infos);

            // Matching uses Equals against each info; when the referenced field is in infos,
            // FieldId is cleared to 0, which CheckFieldID later reports as an error if the row
            // still allocates data.
            FieldsReferenceIDInfo targetInfo = new FieldsReferenceIDInfo(this.m_dbCommunicationsData.TableId, this.FieldId, "FLD_ID");
            if (infos.Exists(info => { return info.Equals(targetInfo); }))
            {
                this.FieldId = 0;
            }
        }

        /// <summary>
        /// データバージョン取得
        /// </summary>
        /// <returns>データバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            DataVersion version = new DataVersion();

            // Functions used by the data select control from the base are set first, then the two
            // rules below add more.
            foreach (DataVersion.FunctionNo funcNo in this.GetDataVersionDataSelectControl().GetUsedFunction())
            {
                version.SetUsedFuncion(funcNo);
            }

            // Example: class code 3 with data ID 120 lies in the inclusive range 100 to 147 and
            // marks Type13_1; data ID 148, or class code 2, does not.
            if ((3 == this.AllocateClassCode)
                && (100 <= this.AllocateDataId)
                && (this.AllocateDataId <= 147))
            {
                version.SetUsedFuncion(DataVersion.FunctionNo.Type13_1);
            }

            // Communication type 7 marks Type20 whatever the allocation class is.
            if ((7 == this.m_dbCommunicationsData.CommunicationTypeCode))
            {
                version.SetUsedFuncion(DataVersion.FunctionNo.Type20);
            }

            return version;
        }
        #endregion

        #region インスタンスメソッド（ID置換関連）
        /// <summary>
        /// ID置換
        /// </summary>
        /// <param name="changeIDinfo">ID変更リスト</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // アクションIDの置換
            ActionsChangedIDInfo info = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);
            // Action IDs are keyed by job, routine type and action, so this lookup must run before
            // the job ID is replaced below; in the other order it would search under the new job
            // ID.
            if (info != null && info.GetNewID(this.JobId, this.RoutineTypeCode, this.ActionId))
            {
                this.ActionId = info.NewActionID;
            }

            // 作業IDの置換
            JobsChangedIDInfo jInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (jInfo != null && jInfo.GetNewID(this.JobId))
            {
                this.JobId = jInfo.NewJobID;
            }

            // フィールドIDの置換
            FieldsChangedIDInfo fInfo = FieldsChangedIDInfo.GetFieldsChangedIDInfo(changeIDinfo);
            // Field IDs are looked up by the communication table ID together with the field ID.
            if (fInfo != null && fInfo.GetNewID(this.m_dbCommunicationsData.TableId, this.FieldId))
            {
                this.FieldId = fInfo.NewFieldID;
            }

            // Last, the control replaces any IDs held inside the allocation selection columns.
            this.m_allocateDataSelect.ChangeID(changeIDinfo);
        }
        #endregion

        #region インスタンスメソッド（カラムデータチェック関連）
        /// <summary>
        /// アロケートクラスが「コンポーネント」か「変数」であるかを判定する
        /// </summary>
        /// <returns>アロケートクラスがコンポーネントか変数ならば真</returns>
        public bool IsAllocateClassComponetOrVariables()
        {
            return this.m_allocateDataSelect.IsComponentOrVariable();
        }

        /// <summary>
        /// DB送受信フィールドIDチェック
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        public bool CheckFieldID()
        {
            // Rows that allocate nothing pass without a check.
            if (!this.IsAllocateData())
            {
                return true;
            }

            bool result = true;
            if (this.FieldId == 0)
            {
                result = false;
                // A field ID of 0 on an allocated row is recorded against column FLD_ID.
                m_errorInfo.Add(9474, this, "FLD_ID");
            }

            return result;
        }

        /// <summary>
        /// アロケートクラスコードチェック
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        public bool CheckAllocateClassCode()
        {
            if (!this.IsAllocateData())
            {
                return true;
            }

            bool ret = true;
            // Direction 1 or 3 takes the output checks and 2 the input checks; communication type
            // 5 on output and 7 on input use the multi variants. Example: type 5 gives direction
            // 1, so the output multi check runs.
            ushort directionCode = this.GetFieldDirectionCode();
            if ((1 == directionCode) ||
                (3 == directionCode))
            {
                ushort commTypeCode = this.m_dbCommunicationsData.CommunicationTypeCode;
                if (5 == commTypeCode)
                {
                    ret = this.CheckAllocateClassCodeOfOutputMulti();
                }
                else
                {
                    ret = this.CheckAllocateClassCodeOfOutput();
                }
            }
            else if (2 == directionCode)
            {
                ushort commTypeCode = this.m_dbCommunicationsData.CommunicationTypeCode;
                if (7 == commTypeCode)
                {
                    ret = this.CheckAllocateClassCodeOfInputMulti();
                }
                else
                {
                    ret = this.CheckAllocateClassCodeOfInput();
                }
            }
            else
            {
                // Only communication type 6 can reach here, when the link helper returns a
                // direction other than 1, 2 or 3; the error is recorded with no column name.
                ret = false;
                m_errorInfo.Add(9474, this, string.Empty);
            }

            // The high speed access check runs even when the class check failed, and its result is
            // combined with AND.
            ret &= CheckHighSpeedAccess(this.m_allocateDataSelect);

            return ret;
        }

        /// <summary>
        /// アロケートデータチェック
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        public bool CheckAllocateOperation()
        {
            if (!this.IsAllocateData())
            {
                return true;
            }

            // Success is judged by whether the error count grew, so any error the analyzer adds is
            // reflected in the result.
            int errCount = m_errorInfo.Count();

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            // The analyzer compares the allocation selection with the table field, using the
            // direction computed from the communication type.
            if (!analyzer.CheckDataCompare(this.m_allocateDataSelect, this.m_dbCommunicationsData.TableId, this.FieldId, GetFieldDirectionCode()))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (m_errorInfo.Count() == errCount);
        }

        /// <summary>
        /// アロケート対象外データ判定
        /// </summary>
        /// <returns>チェック結果(対象データ:true 対象外データ:false)</returns>
        public bool IsAllocateData()
        {
            return !this.m_allocateDataSelect.IsNon();
        }

        /// <summary>
        /// カラムデータ正当性検査
        /// <see cref="ColumnsData.CheckValidity"/>
        /// </summary>
        /// <returns>正当性</returns>
        public override bool CheckValidity()
        {
            // The && chain stops at the first failing check, so errors from later checks are not
            // recorded for that row.
            return this.CheckFieldID() && this.CheckAllocateClassCode() && this.CheckAllocateOperation();
        }

        /// <summary>
        /// トリガバッファ(バッファリング)の接続チェック
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        public bool CheckTriggerBufferring()
        {
            bool result = true;

            // Only jobs with trigger buffering are checked; every other job passes.
            if (this.m_jobsData.IsTriggerBuffering())
            {
                result = this.CheckDataSelectAndTriggerBuffering(JobId);
            }

            return result;
        }

        #endregion

        #region インスタンスメソッド（チェック関連のサブルーチン）
        /// <summary>
        /// データ選択制御クラスのリスト取得
        /// </summary>
        /// <param name="mode">データ取得モード</param>
        /// <returns>データ選択制御クラスのリスト</returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> list = new List<DataSelectControl>();

            // Every mode but Invalid returns the single allocation control; Invalid returns an
            // empty list.
            if (DataSelectMode.Invalid != mode)
            {
                list.Add(this.m_allocateDataSelect);
            }

            return list;
        }

        /// <summary>
        /// データ選択制御クラスのリスト(書き込みアクセス判定用)取得
        /// </summary>
        /// <returns>データ選択制御クラスのリスト</returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> list = new List<DataSelectControl>();

            // Write access needs a set field and direction 1 or 3; the direction is the same for
            // each control, so the result is either every valid control or empty.
            if (this.FieldId != 0)
            {
                ushort dirCode = this.GetFieldDirectionCode();
                List<DataSelectControl> dataControlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
                foreach (DataSelectControl control in dataControlList)
                {
                    if ((1 == dirCode) ||
                        (3 == dirCode))
                    {
                        list.Add(control);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 高速アクセス対象データ判定
        /// </summary>
        /// <param name="control">データ選択制御クラス</param>
        /// <returns>判定結果</returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool result = false;

            // High speed access needs a set field, a monitoring target job, a device tag control
            // and direction 2 or 3; if any is missing the result is false.
            if (this.FieldId != 0)
            {
                ushort dir = this.GetFieldDirectionCode();
                if (this.m_jobsData.IsMonitoringTargetDataJob() && control.IsDeviceTag())
                {
                    if ((2 == dir) ||
                        (3 == dir))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// アロケートクラスコードチェック(出力の場合)
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        private bool CheckAllocateClassCodeOfOutput()
        {
            int errCount = m_errorInfo.Count();

            // Output allows class codes 0, 1, 2, 4 and 3, and passes 148 and 149 as the mask list
            // to the analyzer.
            List<ushort> classList = new List<ushort>() { 0, 1, 2, 4, 3 };
            List<ushort> maskList = new List<ushort>() { 148, 149 };

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(this.m_allocateDataSelect, classList, null, maskList, DataSelectAnalyzer.DataAttr.Output))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            if (this.m_jobsData.IsTriggerBuffering())
            {
                // Errors recorded by this call count toward the result, because success compares
                // the error count before and after.
                this.CheckDataSelectAndTriggerBuffering(this.m_allocateDataSelect);
            }

            return (m_errorInfo.Count() == errCount);
        }

        /// <summary>
        /// アロケートクラスコードチェック(出力マルチの場合)
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        private bool CheckAllocateClassCodeOfOutputMulti()
        {
            int errCount = m_errorInfo.Count();

            // Output multi allows only class codes 0 and 1, with no mask list.
            List<ushort> classList = new List<ushort>() { 0, 1 };

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(this.m_allocateDataSelect, classList, null, null, DataSelectAnalyzer.DataAttr.OutputMulti))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (m_errorInfo.Count() == errCount);
        }

        /// <summary>
        /// アロケートクラスコードチェック(入力の場合)
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        private bool CheckAllocateClassCodeOfInput()
        {
            int errCount = m_errorInfo.Count();

            // Input allows a wider set than output, adding 101 and 203 to 207 to the output codes.
            List<ushort> classList = new List<ushort>() { 0, 1, 2, 4, 3, 101, 207, 203, 204, 205, 206 };

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(this.m_allocateDataSelect, classList, null, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (m_errorInfo.Count() == errCount);
        }

        /// <summary>
        /// アロケートクラスコードチェック(入力マルチの場合)
        /// </summary>
        /// <returns>チェック結果(エラー無し:true エラー有り:false)</returns>
        private bool CheckAllocateClassCodeOfInputMulti()
        {
            int errCount = m_errorInfo.Count();

            // Input multi allows only class codes 0 and 1, matching output multi.
            List<ushort> classList = new List<ushort>() { 0, 1 };

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(this.m_allocateDataSelect, classList, null, null, DataSelectAnalyzer.DataAttr.InputMulti))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (m_errorInfo.Count() == errCount);
        }

        /// <summary>
        /// DB送受信フィールド方向取得
        /// </summary>
        /// <returns>DB送受信フィールド方向</returns>
        private ushort GetFieldDirectionCode()
        {
            // Defaults to 2; communication types 1 and 5 give 1, and type 6 asks the link helper
            // for this table and field. Example: type 7 returns 2, so CheckAllocateClassCode uses
            // the input multi check.
            ushort fieldDirectionCode = 2;
            if (1 == this.m_dbCommunicationsData.CommunicationTypeCode ||
                5 == this.m_dbCommunicationsData.CommunicationTypeCode)
            {
                fieldDirectionCode = 1;
            }
            else if (6 == this.m_dbCommunicationsData.CommunicationTypeCode)
            {
                fieldDirectionCode = this.m_dataLinkHelper.GetFieldDirectionCode(this.m_dbCommunicationsData.TableId, this.FieldId);
            }

            return fieldDirectionCode;
        }
        #endregion
    }
}
