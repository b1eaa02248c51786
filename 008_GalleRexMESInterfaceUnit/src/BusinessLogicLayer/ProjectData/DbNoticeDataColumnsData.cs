/*
 * Wraps one DB notice row and exposes each column as a typed property, converting on read and
 * writing the raw value into the row. The parameterless constructor builds an empty row for a new
 * record. The row constructor wraps loaded data and creates the source and destination data-select
 * controls. Only that constructor creates them, so ChangeID, the checks and the control getters
 * need an object built that way. The checks run only when the linked DB communications data
 * accepts DbNoticeCode, add failures to the inherited error list, and report success by comparing
 * that list's count before and after.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <description>
    /// <para>プロジェクトデータ：ＤＢ通知情報カテゴリの各カラム情報クラス</para>
    /// </description>
    class DbNoticeDataColumnsData : ColumnsData
    {
        /// <description>
        /// <para>【メンバ】ジョブ情報カテゴリの各カラム情報オブジェクト</para>
        /// </description>
        private JobsColumnsData m_jobsData;
        /// <description>
        /// <para>【メンバ】DB間情報カテゴリの各カラム情報オブジェクト</para>
        /// </description>
        private DbCommunicationsColumnsData m_dbCommunicationsData;
        /// <description>
        /// <para>データの変換元データ選択コントローラのオブジェクト</para>
        /// </description>
        private DataSelectControl m_srcDataSelect;
        /// <description>
        /// <para>データの変換先データ選択コントローラのオブジェクト</para>
        /// </description>
        private DataSelectControl m_dstDataSelect;

        /// <description>
        /// <para>[機 能]：DB間情報関係のプロパティの設定、取得を行う</para>
        /// <para>[備 考]：DB間情報が設定された時にジョブ情報も設定する</para>
        /// </description>
        /// <value>DB間情報</value>
        public DbCommunicationsColumnsData DbCommunicationsData
        {
            get { return m_dbCommunicationsData; }
            // Assigning DB communications data also replaces the job data with the one it holds,
            // so IsHighSpeedAccessControl judges against the owning job; a null value fails here
            // because JobsData is read from it.
            set { m_dbCommunicationsData = value; m_jobsData = m_dbCommunicationsData.JobsData; }
        }


        /// <description>
        /// <para>[機 能]：ジョブIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["JB_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>ジョブID</value>
        public UInt16 JobId
        {
            // Each column property reads through ColumnsData's converter and writes the value
            // straight into the row, so the row must contain the named column for both get and
            // set.
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：ルーチン種別コードの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["RTN_TYP_CD"]のデータを返す
        /// </para>
        /// </description>
        /// <value>ルーチン種別コード</value>
        public UInt16 RoutineTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        /// <description>
        /// <para>[機 能]：アクションIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["ACT_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>アクションID</value>
        public UInt16 ActionId
        {
            get { return ColumnsData.ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：DＢ通知コードの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["DB_NTC_CD"]のデータを返す
        /// </para>
        /// </description>
        /// <value>ＤＢ通知コード</value>
        public UInt16 DbNoticeCode
        {
            get { return ColumnsData.ToUInt16(m_row["DB_NTC_CD"]); }
            set { m_row["DB_NTC_CD"] = value; }
        }

        /// <description>
        /// <para>[機 能]：DＢ通知IDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["NTC_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>ＤＢ通知ID</value>
        public UInt16 NoticeId
        {
            get { return ColumnsData.ToUInt16(m_row["NTC_ID"]); }
            set { m_row["NTC_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換元データ選択クラスコードの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["SRC_CLS_CD"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換元データ選択クラスコード</value>
        public UInt16 SrcClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_CLS_CD"]); }
            set { m_row["SRC_CLS_CD"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換元データ選択・データタグIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["SRC_DT_TG_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換元データ選択・データタグＩＤ</value>
        public UInt16 SrcDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TG_ID"]); }
            set { m_row["SRC_DT_TG_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換元データ選択・データIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["SRC_DT_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換元データ選択・データＩＤ</value>
        public UInt16 SrcDataId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_ID"]); }
            set { m_row["SRC_DT_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換元データ選択・定数の設定、取得を行う</para>
        /// <para>[備 考]：文字列を返す
        ///               内部はDataCol["SRC_CNST"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換元データ選択・定数</value>
        public string SrcConst
        {
            // Unlike the other columns, the source constant is text and is converted with
            // ColumnsData.ToString rather than to a 16-bit number.
            get { return ColumnsData.ToString(m_row["SRC_CNST"]); }
            set { m_row["SRC_CNST"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換元データ・データ種別の設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["SRC_DT_TYP_CD"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換元データ・データ種別</value>
        public UInt16 SrcDataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TYP_CD"]); }
            set { m_row["SRC_DT_TYP_CD"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換先データ選択クラスコードの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["DST_CLS_CD"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換先データ選択クラスコード</value>
        public UInt16 DstClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["DST_CLS_CD"]); }
            set { m_row["DST_CLS_CD"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換先データ選択・データタグIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["DST_DT_TG_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換先データ選択・データタグＩＤ</value>
        public UInt16 DstDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_TG_ID"]); }
            set { m_row["DST_DT_TG_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：変換先データ選択・データIDの設定、取得を行う</para>
        /// <para>[備 考]：UShort値を返す
        ///               内部はDataCol["DST_DT_ID"]のデータを返す
        /// </para>
        /// </description>
        /// <value>変換先データ選択・データＩＤ</value>
        public UInt16 DstDataId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_ID"]); }
            set { m_row["DST_DT_ID"] = value; }
        }

        /// <description>
        /// <para>[機 能]：DBデータ通知情報カテゴリの新規作成時コンストラクタ</para>
        /// <para>[引 数]：なし</para>
        /// </description>
        public DbNoticeDataColumnsData()
        {
            // Creates an empty table from the DB_NTC_DAT definition so the new row has every
            // column the properties expect; NewRow does not add the row to the table.
            DataTable dt = new DataTable();
            Common.TableDefinition.CreateDataTable(1, "DB_NTC_DAT", out dt);
            Row = dt.NewRow();
            // Default job and communications objects are set here so that IsValidData and
            // IsHighSpeedAccessControl have targets before DbCommunicationsData is assigned.
            m_jobsData = new JobsColumnsData();
            m_dbCommunicationsData = new DbCommunicationsColumnsData();
        }

        /// <description>
        /// <para>[機 能]：DBデータ通知情報カテゴリのデータを取得する際のコンストラクタ</para>
        /// <para>[引 数]：row（DB通知情報のデータ行）</para>
        /// <para>[引 数]：dataLinkHelper（DataLinkHelperのオブジェクト）</para>
        /// </description>
        public DbNoticeDataColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            // Wraps the caller's row directly, so property writes change that row, and keeps the
            // helper the checks pass to DataSelectAnalyzer.
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // The source control gets the class, tag, id, constant and data-type columns, and its
            // last argument repeats the class column.
            m_srcDataSelect = new DataSelectControl(
                m_row, "SRC_CLS_CD", "SRC_DT_TG_ID", "SRC_DT_ID", "SRC_CNST", "SRC_DT_TYP_CD", "SRC_CLS_CD");
            // The destination control has no constant or data-type column, so those two names are
            // passed as empty strings.
            m_dstDataSelect = new DataSelectControl(
                m_row, "DST_CLS_CD", "DST_DT_TG_ID", "DST_DT_ID", string.Empty, string.Empty, "DST_CLS_CD");
        }

        /// <description>
        /// <para>[機 能]：DBデータ通知情報リストを取得</para>
        /// <para>[引 数]：dt（DB通知情報のデータ）</para>
        /// <para>[引 数]：dataLinkHelper（DataLinkHelperのオブジェクト）</para>
        /// </description>
        public static List<DbNoticeDataColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            // Builds one wrapper per row in table order, and every wrapper shares the same helper;
            // an empty table yields an empty list.
            List<DbNoticeDataColumnsData> lists = new List<DbNoticeDataColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new DbNoticeDataColumnsData(row, dataLinkHelper));
            }

            return lists;
        }

        /// <description>
        /// <para>[機 能]：DBデータ通知情報カテゴリを初期化する</para>
        /// <para>[引 数]：jobID（ジョブID）</para>
        /// <para>[引 数]：routineTypeCode（ルーチン種別コード）</para>
        /// <para>[引 数]：actionID（アクションID）</para>
        /// <para>[引 数]：dbNoticeCode（ＤＢ通知コード）</para>
        /// <para>[引 数]：noticeID（ＤＢ通知ID）</para>
        /// </description>
        public void InitializeData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, UInt16 dbNoticeCode, UInt16 noticeID)
        {
            // Sets the five key columns from the arguments and resets every source and destination
            // selection column to 0 or an empty string, so a new notice starts with nothing
            // selected.
            JobId = jobID;
            RoutineTypeCode = routineTypeCode;
            ActionId = actionID;
            DbNoticeCode = dbNoticeCode;
            NoticeId = noticeID;
            SrcClassCode = 0;
            SrcDataTagId = 0;
            SrcDataId = 0;
            SrcConst = string.Empty;
            SrcDataTypeCode = 0;
            DstClassCode = 0;
            DstDataTagId = 0;
            DstDataId = 0;
        }

        /// <description>
        /// <para>[機 能]：変更後のIDに変換する</para>
        /// <para>[引 数]：chengeIDinfo（IDの変更情報）</para>
        /// </description>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // アクション情報チェック用のデリゲート
            ActionsChangedIDInfo changeActionInfo;
            // The action mapping is looked up with the current job id, so it has to run before the
            // job id is renumbered below; otherwise the lookup would use the new job id and could
            // miss the action.
            changeActionInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);
            if (changeActionInfo != null && changeActionInfo.GetNewID(JobId, RoutineTypeCode, ActionId))
            {
                ActionId = changeActionInfo.NewActionID;
            }

            // ジョブ情報チェック用のデリゲート
            JobsChangedIDInfo changeJobInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            // The job mapping is applied after the action, and the id is only rewritten when
            // GetNewID reports a change for this job.
            if (changeJobInfo != null && changeJobInfo.GetNewID(JobId))
            {
                JobId = changeJobInfo.NewJobID;
            }

            // Each data-select control renumbers the ids in its own columns from the same change
            // list.
            m_srcDataSelect.ChangeID(changeIDinfo);
            m_dstDataSelect.ChangeID(changeIDinfo);
        }

        /// <description>
        /// <para>[機 能]：有効なデータか判定する</para>
        /// </description>
        public bool IsValidData()
        {
            // Whether a notice counts as valid is decided by the DB communications data for this
            // notice code, not by this row.
            return m_dbCommunicationsData.IsValidNotice(DbNoticeCode);
        }

        /// <description>
        /// <para>[機 能]：トリガバッファ番号チェック</para>
        /// <para>[備 考]：トリガバッファ番号の有効範囲は装置確定仕様書に詳細があるが、
        ///               現時点では未確定のためチェックは行わない
        /// </para>
        /// </description>
        public bool CheckTriggerBuffering()
        {
            // There is no range check yet, so this always reports success.
            return true;
        }

        /// <description>
        /// <para>[機 能]：変換元データ選択クラスのチェック（このオブジェクト用の実装）</para>
        /// </description>
        public bool CheckSrcClassCode()
        {
            // The source may be any of these eight data classes; the checks pass no extra filters
            // for it.
            List<UInt16> enableClass = new List<UInt16>{
                (UInt16)EnumCommunicationData.EnumDataType.Byte240,
                (UInt16)EnumCommunicationData.EnumDataType.Byte240M,
                (UInt16)EnumCommunicationData.EnumDataType.String,
                (UInt16)EnumCommunicationData.EnumDataType.Flag,
                (UInt16)EnumCommunicationData.EnumDataType.Reply,
                (UInt16)EnumCommunicationData.EnumDataType.ErrorInfo,
                (UInt16)EnumCommunicationData.EnumDataType.ReadLotInfo,
                (UInt16)EnumCommunicationData.EnumDataType.ReadNgInfo};

            // The count is taken first because the method returns true only when neither the
            // analyzer nor CheckHighSpeedAccess added an error.
            int previousErrorCount = m_errorInfo.Count();
            // A notice that its DB communications data does not accept is treated as passing and
            // is not checked at all.
            if (!IsValidData())
            {
                return true;
            }
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(m_srcDataSelect,
                enableClass, null, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // Any error recorded by the high-speed access check also makes the count comparison
            // below fail.
            CheckHighSpeedAccess(m_srcDataSelect);
            return previousErrorCount == m_errorInfo.Count();
        }

        /// <description>
        /// <para>[機 能]：変換先データ選択クラスのチェック（このオブジェクト用の実装）</para>
        /// </description>
        public bool CheckDstClassCode()
        {
            // The destination is limited to three classes, and enableCode further limits it to the
            // two string data-type codes; it is checked with the Output attribute instead of
            // Input.
            List<UInt16> enableClass = new List<UInt16>{
                (UInt16)EnumCommunicationData.EnumDataType.Byte240,
                (UInt16)EnumCommunicationData.EnumDataType.Byte240M,
                (UInt16)EnumCommunicationData.EnumDataType.String};

            List<UInt16> enableCode = new List<UInt16>{
                (UInt16)EnumCommunicationData.DataTypeCode.UdoStr,
                (UInt16)EnumCommunicationData.DataTypeCode.TdoStr
            };

            int previousErrorCount = m_errorInfo.Count();
            if (!IsValidData())
            {
                return true;
            }
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(m_dstDataSelect,
                enableClass, null, enableCode, DataSelectAnalyzer.DataAttr.Output))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            CheckHighSpeedAccess(m_dstDataSelect);
            return previousErrorCount == m_errorInfo.Count();
        }
        /// <description>
        /// <para>[機 能]：通知オペレーションのチェック</para>
        /// </description>
        public bool CheckNoticeOperation()
        {
            // Same count-before-and-after pattern as the class checks: only errors added during
            // this call make it return false.
            int previousErrorCount = m_errorInfo.Count();
            if (!IsValidData())
            {
                return true;
            }
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // Compares the source selection against the destination selection as a pair, rather
            // than each side on its own.
            if (!analyzer.CheckDataCompare(m_srcDataSelect, m_dstDataSelect))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return previousErrorCount == m_errorInfo.Count();
        }

        /// <description>
        /// <para>[機 能]：妥当性チェック</para>
        /// </description>
        public override bool CheckValidity()
        {
            // The && operator short-circuits: if the destination check fails, the source and
            // operation checks are skipped and add no errors.
            return CheckDstClassCode() && CheckSrcClassCode() && CheckNoticeOperation();
        }

        /// <description>
        /// <para>[機 能]：DataSelectControlクラスのオブジェクトをリストで取得</para>
        /// </description>
        protected override List<DataSelectControl> GetValidDataSelectControl(ColumnsData.DataSelectMode mode = ColumnsData.DataSelectMode.Valid)
        {
            List<DataSelectControl> result = new List<DataSelectControl>();
            bool enable = true;
            // Both always returns the two controls. Otherwise the controls are returned when
            // validity matches the requested mode; for example, Valid with an invalid notice gives
            // false == true, so the list stays empty.
            if (mode != ColumnsData.DataSelectMode.Both)
            {
                enable = (IsValidData() == (mode == ColumnsData.DataSelectMode.Valid));
            }
            if (enable)
            {
                result.Add(m_srcDataSelect);
                result.Add(m_dstDataSelect);
            }

            return result;
        }

        /// <description>
        /// <para>[機 能]：DataSelectControlクラスのオブジェクトをリストで取得</para>
        /// <para>[備 考]：上記メソッドを元に、書込データ選択のみを更にフィルターする</para>
        /// </description>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> result = new List<DataSelectControl>();
            // Keeps only controls whose ColumnName equals the destination control's, so a valid
            // notice yields the destination control and an invalid one yields an empty list.
            List<DataSelectControl> controlList = GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                if (control.ColumnName == m_dstDataSelect.ColumnName)
                {
                    result.Add(control);
                }
            }

            return result;
        }

        /// <description>
        /// <para>[機 能]：高速アクセス判定</para>
        /// <para>[引 数]：control：今回対象のDataSelectControlのオブジェクト</para>
        /// <para>[備 考]：このメソッドから呼ばれた場合、必ず内部にカラム名を持つと推定できる</para>
        /// <para>[備 考]：ジョブ情報が「データ監視処理を行うジョブ」の場合のみ、「変換元データ選択」に対し
        ///                デバイスタグかどうかの判定をしないと、DataSelectControlクラス内で生成される
        ///                デバイスタグの存在しない「圧入機（8号機以降）」や「張力変動データ出力機」
        ///                に設定されているジョブの場合は落ちてしまう為、この様なチェックが無し
        /// </para>
        /// </description>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            // A control counts as high-speed only if all three hold: the job monitors target data,
            // the control is a device tag, and it is the source control. The destination is never
            // high-speed.
            bool result = false;
            if (m_jobsData.IsMonitoringTargetDataJob() &&
                control.IsDeviceTag() &&
                control.ColumnName == m_srcDataSelect.ColumnName)
            {
                result = true;
            }

            return result;
        }

        /// <description>
        /// <para>[機 能]：このクラスの持つデータの、ファイル間互換性のバージョン情報を返す。</para>
        /// </description>
        public override DataVersion GetDataVersion()
        {
            // Starts from a default version and marks the global-variable check function only when
            // the source reads system variables with a DataId in the inclusive range SlitNo1Field1
            // to SlitNo8Field2.
            DataVersion ver = new DataVersion();

            if (m_srcDataSelect.IsSystemVariables() &&
                (int)EnumCommunicationData.EnumItem.SlitNo1Field1 <= m_srcDataSelect.DataId &&
                m_srcDataSelect.DataId <= (int)EnumCommunicationData.EnumItem.SlitNo8Field2)
            {
                ver.SetUsedFuncion(DataVersion.FunctionNo.GlobalVariablesValidityCheck_GlobalB10);
            }

            return ver;
        }
    }
}
