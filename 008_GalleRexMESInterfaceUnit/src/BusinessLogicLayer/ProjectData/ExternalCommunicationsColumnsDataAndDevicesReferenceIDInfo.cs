/*
 * Wraps one EXT_COM row, keyed by job, routine type and action, as an object. Typed properties
 * read and write its columns. Two DataSelectControl instances cover the result and baseline
 * selections, and the validation methods record numbered errors. The flags form a chain: the
 * result selection counts only when RSLT_FG and PRG_RTN_FG are both 1; the judgement needs
 * JDGMNT_FG and PRG_RTN_FG; the unmatch notice needs UNMTCH_NTC_FG plus a valid judgement.
 * OptimaizeData resets whichever flags break these rules. DevicesReferenceIDInfo is a one-ID
 * reference record with helpers that filter a mixed reference list down to device references,
 * optionally without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ExternalCommunicationsColumnsData : ColumnsData
    {
        /// <summary>
        /// Related job, action and server objects. The new-row constructor creates empty ones; the
        /// existing-row constructor leaves them to be set through the properties before
        /// CheckServer, CheckTriggerBuffering, the data-class checks or IsHighSpeedAccessControl
        /// run.
        /// </summary>
        private JobsColumnsData m_jobsData;
        private ActionsColumnsData m_actionsData;
        private ServersColumnsData m_serverData;
        /// <summary>
        /// Built only by the existing-row constructor, so ChangeID, the data-class checks and the
        /// selection lookups expect an object created from an existing row.
        /// </summary>
        private DataSelectControl m_resultDataSelect;
        private DataSelectControl m_baselineDataSelect;

        /// <summary>
        /// ジョブデータ
        /// </summary>
        public JobsColumnsData JobsData
        {
            get { return m_jobsData; }
            set { m_jobsData = value; }
        }

        /// <summary>
        /// アクションデータ
        /// </summary>
        public ActionsColumnsData ActionsData
        {
            get { return m_actionsData; }
            set { m_actionsData = value; }
        }

        /// <summary>
        /// サーバデータ
        /// </summary>
        public ServersColumnsData ServerData
        {
            get { return m_serverData; }
            set { m_serverData = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            // Every column property reads and writes m_row directly, so each set changes the
            // underlying DataRow at once; the getters convert through the base class's ToUInt16 or
            // ToString.
            get { return ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <summary>
        /// 定周期ルーチン種別
        /// </summary>
        public ushort RoutineTypeCode
        {
            get { return ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionId
        {
            get { return ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        /// <summary>
        /// サーバーID
        /// </summary>
        public ushort ServerId
        {
            get { return ToUInt16(m_row["SRV_ID"]); }
            set { m_row["SRV_ID"] = value; }
        }

        /// <summary>
        /// 送信命令
        /// </summary>
        public string SendCommand
        {
            get { return ToString(m_row["SND_CMD"]); }
            set { m_row["SND_CMD"] = value; }
        }

        /// <summary>
        /// プログラム戻り値フラグ
        /// </summary>
        public ushort ProgramRetuenFlg
        {
            get { return ToUInt16(m_row["PRG_RTN_FG"]); }
            set { m_row["PRG_RTN_FG"] = value; }
        }

        /// <summary>
        /// 実行結果フラグ
        /// </summary>
        public ushort ResultFlg
        {
            get { return ToUInt16(m_row["RSLT_FG"]); }
            set { m_row["RSLT_FG"] = value; }
        }

        /// <summary>
        /// 実行結果データ区分
        /// </summary>
        public ushort ResultClassCode
        {
            get { return ToUInt16(m_row["RSLT_CLS_CD"]); }
            set { m_row["RSLT_CLS_CD"] = value; }
        }

        /// <summary>
        /// 実行結果デバイス/タグ
        /// </summary>
        public ushort ResultDataTagId
        {
            get { return ToUInt16(m_row["RSLT_DT_TG_ID"]); }
            set { m_row["RSLT_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 実行結果
        /// </summary>
        public ushort ResultDataId
        {
            get { return ToUInt16(m_row["RSLT_DT_ID"]); }
            set { m_row["RSLT_DT_ID"] = value; }
        }

        /// <summary>
        /// 判定フラグ
        /// </summary>
        public ushort JudgementFlg
        {
            get { return ToUInt16(m_row["JDGMNT_FG"]); }
            set { m_row["JDGMNT_FG"] = value; }
        }

        /// <summary>
        /// 判定基準信号区分
        /// </summary>
        public ushort BaselineClassCode
        {
            get { return ToUInt16(m_row["BSLN_CLS_CD"]); }
            set { m_row["BSLN_CLS_CD"] = value; }
        }

        /// <summary>
        /// 判定基準デバイス/タグ
        /// </summary>
        public ushort BaselineDataTagId
        {
            get { return ToUInt16(m_row["BSLN_DT_TG_ID"]); }
            set { m_row["BSLN_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 判定基準
        /// </summary>
        public ushort BaselineDataId
        {
            get { return ToUInt16(m_row["BSLN_DT_ID"]); }
            set { m_row["BSLN_DT_ID"] = value; }
        }

        /// <summary>
        /// 判定基準文字列
        /// </summary>
        public string BaselineConst
        {
            get { return ToString(m_row["BSLN_CNST"]); }
            set { m_row["BSLN_CNST"] = value; }
        }

        /// <summary>
        /// 判定基準データ種類
        /// </summary>
        public ushort BaselineDataTypeCode
        {
            get { return ToUInt16(m_row["BSLN_DT_TYP_CD"]); }
            set { m_row["BSLN_DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 不一致動作条件
        /// </summary>
        public ushort UnmatchBehavoirCode
        {
            get { return ToUInt16(m_row["UNMTCH_BHVR_CD"]); }
            set { m_row["UNMTCH_BHVR_CD"] = value; }
        }

        /// <summary>
        /// 不一致時通知フラグ
        /// </summary>
        public ushort UnmatchNoticeFlg
        {
            get { return ToUInt16(m_row["UNMTCH_NTC_FG"]); }
            set { m_row["UNMTCH_NTC_FG"] = value; }
        }

        /// <summary>
        /// 順序
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 定周期ルーチンデータ削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        #region 初期化

        /// <summary>
        /// 新規作成用コンストラクタ
        /// </summary>
        public ExternalCommunicationsColumnsData()
        {
            DataTable newTable;
            // Table type 1 named EXT_COM supplies the schema. NewRow returns a detached row, so
            // nothing joins the table until a caller adds it.
            TableDefinition.CreateDataTable(1,
                                            "EXT_COM",
                                            out newTable);
            Row = newTable.NewRow();

            m_jobsData = new JobsColumnsData();
            m_actionsData = new ActionsColumnsData();
            m_serverData = new ServersColumnsData();
        }

        /// <summary>
        /// 既存データ用コンストラクタ
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dataLinkHelper"></param>
        public ExternalCommunicationsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // The result selection has no constant or data-type column, so empty names are passed,
            // while the baseline selection also covers BSLN_CNST and BSLN_DT_TYP_CD.
            m_resultDataSelect = new DataSelectControl(m_row, "RSLT_CLS_CD", "RSLT_DT_TG_ID", "RSLT_DT_ID", string.Empty, string.Empty, "RSLT_CLS_CD");
            m_baselineDataSelect = new DataSelectControl(m_row, "BSLN_CLS_CD", "BSLN_DT_TG_ID", "BSLN_DT_ID", "BSLN_CNST", "BSLN_DT_TYP_CD", "BSLN_CLS_CD");
        }

        /// <summary>
        /// 各項目情報クラスのリストを取得します。
        /// </summary>
        public static List<ExternalCommunicationsColumnsData> GetLists(DataTable dt,DataLinkHelper dataLinkHelper)
        {
            // Produces one wrapper per row in table order, all sharing the same helper; an empty
            // table gives an empty list.
            List<ExternalCommunicationsColumnsData> lists = new List<ExternalCommunicationsColumnsData>();
            foreach (DataRow dr in dt.Rows)
            {
                lists.Add(new ExternalCommunicationsColumnsData(dr,dataLinkHelper));

            }

            return lists;
        }

        /// <summary>
        /// 参照しているIDの情報を取得します。
        /// </summary>
        /// <returns></returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            infos.AddRange(base.GetReferenceIDInfo());
            // Adds the server reference with its column name, so an error can point at SRV_ID.
            infos.Add(new ServersReferenceIDInfo(ServerId, "SRV_ID"));
            return infos;
        }

        /// <summary>
        /// 指定された参照先に該当するデータを初期化します。
        /// </summary>
        /// <param name="infos"></param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            base.InitializeReferenceData(infos);

            // Built without a column name for comparison; if any entry in infos equals it, the
            // server reference is cleared to 0.
            ServersReferenceIDInfo serverReferenceIDInfo = new ServersReferenceIDInfo(ServerId);
            if (infos.Exists(info => info.Equals(serverReferenceIDInfo)))
            {
                ServerId = 0;
            }
        }

        /// <summary>
        /// 無効な設定のフラグ類を初期値に戻します。
        /// </summary>
        public override void OptimaizeData()
        {
            base.OptimaizeData();

            // Order matters. After JudgementFlg is reset, IsValidUnmatchNotice also fails, so an
            // invalid judgement clears UNMTCH_NTC_FG as well.
            if (!IsValidResult())
            {
                ResultFlg = 0;
            }
            if (!IsValidJudgment())
            {
                JudgementFlg = 0;
                // Restores the same default of 1 that InitializeData uses.
                UnmatchBehavoirCode = 1;
            }
            if (!IsValidUnmatchNotice())
            {
                UnmatchNoticeFlg = 0;
            }
        }

        /// <summary>
        /// ジョブID、定周期ルーチン種別、アクションを除くデータを初期化します。
        /// </summary>
        public void InitializeData(ushort jobID,ushort routineTypeCode,ushort actionID)
        {
            // The three key columns take the given values. Every other column returns to 0 or an
            // empty string, except UNMTCH_BHVR_CD, which becomes 1.
            JobId = jobID;
            RoutineTypeCode = routineTypeCode;
            ActionId = actionID;
            ServerId = 0;
            SendCommand = string.Empty;
            ProgramRetuenFlg = 0;
            ResultFlg = 0;
            ResultClassCode = 0;
            ResultDataTagId = 0;
            ResultDataId = 0;
            JudgementFlg = 0;
            BaselineClassCode = 0;
            BaselineDataTagId = 0;
            BaselineDataId = 0;
            BaselineConst = string.Empty;
            BaselineDataTypeCode = 0;
            UnmatchBehavoirCode = 1;
            UnmatchNoticeFlg = 0;
            Order = 0;
            DeleteFlg = 0;
        }
        #endregion

        #region ID変更

        /// <summary>
        /// 指定されたIDのIDを変更します。
        /// </summary>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Actions are matched while JobId still holds its old value, since that lookup is
            // given the current job, routine type and action; the job ID is replaced only
            // afterwards.
            ActionsChangedIDInfo actionInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);
            {
                if (actionInfo != null)
                {
                    if (actionInfo.GetNewID(this.JobId, this.RoutineTypeCode, this.ActionId))
                    {
                        ActionId = actionInfo.NewActionID;
                    }
                }
            }
            JobsChangedIDInfo jobInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            {
                if (jobInfo != null)
                {
                    if (jobInfo.GetNewID(this.JobId))
                    {
                        JobId = jobInfo.NewJobID;
                    }
                }
            }

            ServersChangedIDInfo serverInfo = ServersChangedIDInfo.GetServersChangedIDInfo(changeIDinfo);
            {
                if (serverInfo != null)
                {
                    if (serverInfo.GetNewID(this.ServerId))
                    {
                        ServerId = serverInfo.NewServerID;
                    }
                }
            }

            // Both selections apply the same change list to their own referenced IDs.
            m_resultDataSelect.ChangeID(changeIDinfo);
            m_baselineDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// 各種別の通知が設定されているかを判定します。
        /// （設定されていない場合は参照エラーにしない必要があるため）
        /// </summary>
        /// <param name="noticeCode"></param>
        /// <returns></returns>
        /// <remarks>通知の種類が増えたら、ここに追加してください。</remarks>
        public bool IsValidNotice(ushort noticeCode)
        {
            // Only notice code 1 is recognised; any other code yields false.
            bool result = false;

            switch (noticeCode)
            {
                // 判定結果不一致通知
                case 1:
                    result = IsValidUnmatchNotice();
                    break;
            }
            return result;
        }

        public bool IsValidUnmatchNotice()
        {
            bool result = false;

            // 不一致時通知フラグONで判定フラグが有効であること
            if (1 == UnmatchNoticeFlg)
            {
                result = this.IsValidJudgment();
            }

            return result;
        }

        public bool IsValidJudgment()
        {
            bool result = false;

            // 判定フラグがONでプログラム戻り値フラグがONであること
            if (1 == JudgementFlg)
            {
                result = (1 == ProgramRetuenFlg);
            }

            return result;
        }

        public bool IsValidResult()
        {
            bool result = false;

            // 結果取得フラグがONでプログラム戻り値フラグがONであること
            if (1 == ResultFlg)
            {
                result = (1 == ProgramRetuenFlg);
            }

            return result;
        }

        /// <summary>
        /// Returns true unless the job uses trigger buffering, in which case the answer comes from
        /// the check made for this job ID.
        /// </summary>
        public bool CheckTriggerBuffering()
        {
            bool result = true;

            if (m_jobsData.IsTriggerBuffering())
            {
                result = this.CheckDataSelectAndTriggerBuffering(this.JobId);
            }

            return result;
        }

        /// <summary>
        /// サーバーの妥当の確認を行います。
        /// </summary>
        public bool CheckServer()
        {
            // 開始エラー数
            int baseCount = m_errorInfo.Count();

            // Records error 9541 against SRV_ID when IsAppServer is false; the result is true only
            // if this call added no error.
            if (!m_serverData.IsAppServer())
            {
                m_errorInfo.Add(9541, this, "SRV_ID");
            }

            return (m_errorInfo.Count() == baseCount);
        }

        /// <summary>
        /// 実行結果データに対して妥当性を確認します。
        /// </summary>
        /// <returns>true:OK,false:NG</returns>
        public bool CheckResultDataClassCode()
        {
            //===========================================
            // 構成と指定可能範囲
            //===========================================

            // 読込と書き込みどちらも出来るもの。
            List<ushort> ioDataClassCodes = new List<ushort> { 1, 2, 4 };

            // DeviceAccessが必要なもの
            List<ushort> deviceAccessDataClassCodes = new List<ushort> { 101, 102, 104, 103, 105, 106, 107 };

            // 結果
            int baseCount = m_errorInfo.Count();

            // An unused result selection passes without further checks.
            if (!this.IsValidResult())
            {
                return true;
            }
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // The result selection is checked as an output against the allowed class codes 1, 2
            // and 4, with 101 to 107 requiring device access.
            if (!analyzer.CheckDataSelect(m_resultDataSelect, ioDataClassCodes, deviceAccessDataClassCodes, null, DataSelectAnalyzer.DataAttr.Output))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // The return value of this check is ignored, but success is judged by whether the
            // error count grew, so any error it or CheckHighSpeedAccess adds still makes the
            // result false.
            if (m_jobsData.IsTriggerBuffering())
            {
                this.CheckDataSelectAndTriggerBuffering(m_resultDataSelect);
            }
            CheckHighSpeedAccess(m_resultDataSelect);

            return (m_errorInfo.Count() == baseCount);
        }

        /// <summary>
        /// 判定基準デバイス/タグに対して妥当性を確認します。
        /// </summary>
        /// <returns>true:OK,false:NG</returns>
        public bool CheckBaselineDataClassCode()
        {
            //===========================================
            // 構成と指定可能範囲
            //===========================================

            // 指定可能なもの
            List<ushort> ioDataClassCodes = new List<ushort> { 1, 2, 4, 101 };

            // DeviceAccessが必要なもの
            List<ushort> deviceAccessDataClassCodes = new List<ushort> { 101, 102, 104, 103, 105, 106, 107 };

            // 判定基準デバイス/タグ

            int baseCount = m_errorInfo.Count();

            // An unused judgement passes at once. Unlike the result check, the baseline also
            // allows code 101, is checked as input and has no trigger-buffering step.
            if (!this.IsValidJudgment())
            {
                return true;
            }
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(m_baselineDataSelect, ioDataClassCodes, deviceAccessDataClassCodes, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }
            CheckHighSpeedAccess(m_baselineDataSelect);

            return (m_errorInfo.Count() == baseCount);
        }

        /// <summary>
        /// 指定されたモードに応じたデータセレクトコントロールを取得します。
        /// </summary>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();

            // 指定なしの場合は無条件

            bool resultUse = true;
            bool judgeUse = true;

            // Nothing keeps both controls. Valid keeps each control whose usage check passes, and
            // any other mode keeps each control whose check fails. Example: a valid result with an
            // invalid judgement gives [result] for Valid and [baseline] for the other mode.
            if (mode != DataSelectMode.Nothing)
            {
                resultUse = (IsValidResult() == (mode == DataSelectMode.Valid));
                judgeUse = (IsValidJudgment() == (mode == DataSelectMode.Valid));
            }

            if (resultUse)
            {
                controls.Add(m_resultDataSelect);
            }
            if (judgeUse)
            {
                controls.Add(m_baselineDataSelect);
            }

            return controls;
        }

        /// <summary>
        /// Validで書き込みを行なうデータセレクトコントロールを取得します。
        /// </summary>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();

            List<DataSelectControl> validcontrols = GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in validcontrols)
            {
                // Controls are matched by column name, so only the result selection can be a write
                // target.
                if (control.ColumnName == m_resultDataSelect.ColumnName)
                {
                    controls.Add(control);
                }
            }

            return controls;
        }

        /// <summary>
        /// 高速アクセスのみで使用するDataSelectControlかどうかを返します。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool result = false;
            // True only for the baseline selection when it refers to a device tag in a job that is
            // a monitoring target.
            if (m_jobsData.IsMonitoringTargetDataJob() && control.IsDeviceTag() && (control.ColumnName == m_baselineDataSelect.ColumnName))
            {
                result = true;
            }
            return result;
        }

        #endregion

        #region 入力データ整合

        /// <summary>
        /// 入力されたデータの妥当性を検証します。
        /// </summary>
        /// <returns>true : 正常、false : 異常</returns>
        public override bool CheckValidity()
        {
            // The single & makes both CheckServer and CheckResultDataClassCode run and record
            // their errors; && then skips CheckBaselineDataClassCode when either of them failed.
            return CheckServer() & CheckResultDataClassCode() && CheckBaselineDataClassCode();
        }
        #endregion

        #region 関連データ整合

        /// <summary>
        /// 関連したデータの妥当性を検証します。
        /// ※入力データ整合後に実施して下さい。
        /// </summary>
        /// <returns>true : 正常、false : 異常</returns>
        public override bool CheckRelevance()
        {
            // Only the server is rechecked here; the data-class checks run through CheckValidity
            // or CheckJudgement.
            return CheckServer();
        }

        public bool CheckJudgement()
        {
            // Short-circuits, so the baseline is not checked when the result check fails.
            return this.CheckResultDataClassCode() && this.CheckBaselineDataClassCode();
        }
        #endregion
    }

    /// <summary>
    /// Reference record holding a single ID, used to report or match references to one device.
    /// </summary>
    internal class DevicesReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// デバイスID
        /// </summary>
        public ushort DeviceID
        {
            // The device ID is the only element of the ID array passed to the base constructor.
            get { return m_referenceIDInfo[0]; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceID"></param>
        public DevicesReferenceIDInfo(ushort deviceID)
            : base(new ushort[] { deviceID })
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="columnName"></param>
        public DevicesReferenceIDInfo(ushort deviceID, string columnName)
            : base(new ushort[] { deviceID }, columnName)
        {
        }

        /// <summary>
        /// リストから値を抽出し、リストを返します。
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<DevicesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<DevicesReferenceIDInfo> result = new List<DevicesReferenceIDInfo>();
            foreach (ReferenceIDInfo info in infos)
            {
                // The type test drops every other kind of reference and any null entry.
                if (info is DevicesReferenceIDInfo)
                {
                    result.Add((DevicesReferenceIDInfo)info);
                }
            }
            return result;
        }

        /// <summary>
        /// リストから重複を除いた値を抽出し、リストを返します。
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<DevicesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // Upcasting lets ReferenceIDInfoComparer decide what counts as a duplicate; Distinct
            // keeps the first of each group in list order.
            List<ReferenceIDInfo> refers = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> distincts = refers.Distinct(new ReferenceIDInfoComparer());

            List<DevicesReferenceIDInfo> result = new List<DevicesReferenceIDInfo>();
            // The cast back in this loop cannot fail, because every element came from GetList.
            foreach (DevicesReferenceIDInfo devicesReferenceIDInfo in distincts)
            {
                result.Add(devicesReferenceIDInfo);
            }

            return result;
        }
    }
}
