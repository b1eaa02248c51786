/*
 * Wraps one row of the JOB table so a job's settings can be read and written as typed properties,
 * normalized, reset to defaults and checked for consistency. Each getter passes its column through
 * ColumnsData.ToUInt16 or ColumnsData.ToString, and each setter writes the value back to the same
 * column, so every other method works by reading and assigning these properties. OptimaizeData and
 * the Initialize methods rewrite fields that the current composition, trigger interval and
 * buffering codes make irrelevant. The Check methods add error entries to m_errorInfo and report
 * whether they added any. Lookups that depend on other project data go through m_dataLinkHelper,
 * which the row constructor assigns from its optional argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class JobsColumnsData : ColumnsData
    {
        /// <summary>
        /// ジョブ通知の種類
        /// </summary>
        public enum CatgeoryKind : ushort
        {
            PreRoutine = ConstCode.JOB_NOTICE_CODE_FIELD_PRE,
            MainRoutine = ConstCode.JOB_NOTICE_CODE_FIELD_MAIN,
            PostRoutine = ConstCode.JOB_NOTICE_CODE_FIELD_POST,
            Buffering = ConstCode.JOB_NOTICE_CODE_FIELD_DBBUFFERING,
        }

        /// <summary>
        /// DBバッファリング
        /// </summary>
        public enum DbBufferingValue : ushort
        {
            NotUse = ConstCode.DB_BUFFERING_CODE_NON,
            Use = ConstCode.DB_BUFFERING_CODE_BUFFER1,
        }

        #region プロパティ設定

        /// <summary>ジョブID</summary>
        public ushort JobId
        {
            // JB_ID is the id that ChangeID rewrites and that the helper calls
            // IsValidTriggerAccessTypeCode and IsUseDbCommunicationAction receive.
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <summary>ジョブ名</summary>
        public string JobName
        {
            get { return ColumnsData.ToString(m_row["JB_NM"]); }
            set { m_row["JB_NM"] = value; }
        }

        /// <summary>コメント</summary>
        public string Comment
        {
            get { return ColumnsData.ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>処理構成</summary>
        public ushort CompositionCode
        {
            // Code 1 is the standard composition (IsCompositionStandard), and 2 is the only value
            // under which pre- and post-routines count as valid. For any other value OptimaizeData
            // resets the routine flags and counts to 1.
            get { return ColumnsData.ToUInt16(m_row["CMPSTN_CD"]); }
            set { m_row["CMPSTN_CD"] = value; }
        }

        /// <summary>前処理機能利用フラグ</summary>
        public ushort PreRoutineFlg
        {
            // Only 1 switches the pre-routine on in IsValidPreRoutine. CheckActionNum skips its
            // count checks when both this flag and PostRoutineFlg are 0.
            get { return ColumnsData.ToUInt16(m_row["PR_RTN_FG"]); }
            set { m_row["PR_RTN_FG"] = value; }
        }

        /// <summary>前処理動作回数</summary>
        public ushort PreRoutineNum
        {
            // Must be above 0 for IsValidPreRoutine to hold. Its upper range is checked through
            // the PRE-ROUTINE_NUMBER attribute in CheckActionNum.
            get { return ColumnsData.ToUInt16(m_row["PR_RTN_NM"]); }
            set { m_row["PR_RTN_NM"] = value; }
        }

        /// <summary>後処理機能利用フラグ</summary>
        public ushort PostRoutineFlg
        {
            get { return ColumnsData.ToUInt16(m_row["PST_RTN_FG"]); }
            set { m_row["PST_RTN_FG"] = value; }
        }

        /// <summary>後処理動作回数</summary>
        public ushort PostRoutineNum
        {
            get { return ColumnsData.ToUInt16(m_row["PST_RTN_NM"]); }
            set { m_row["PST_RTN_NM"] = value; }
        }

        /// <summary>トリガ条件組合せ</summary>
        public ushort TriggerCombinationCode
        {
            // Code 1 limits GetTriggerConditionsMaxNum to one condition group and any other value
            // allows 8. Code 6 marks the MULTI_TRIGGER function in GetDataVersion.
            get { return ColumnsData.ToUInt16(m_row["TRG_CMBNTN_CD"]); }
            set { m_row["TRG_CMBNTN_CD"] = value; }
        }

        /// <summary>トリガ条件結合</summary>
        public ushort TriggerJoinCode
        {
            get { return ColumnsData.ToUInt16(m_row["TRG_JN_CD"]); }
            set { m_row["TRG_JN_CD"] = value; }
        }

        /// <summary>トリガデータバッファリング</summary>
        public ushort TriggerBufferingFlg
        {
            // IsTriggerBuffering treats only 1 as on.
            get { return ColumnsData.ToUInt16(m_row["TRG_BUF_FG"]); }
            set { m_row["TRG_BUF_FG"] = value; }
        }

        /// <summary>トリガ検出方式</summary>
        public ushort TriggerAccessTypeCode
        {
            // The checks distinguish access types 1 and 2. Type 2 counts as high-speed access only
            // when the helper also accepts this job (IsTriggerHighSpeedAccess), but GetDataVersion
            // flags HIGHSPEED_ACCESS_TYPE for 2 on its own.
            get { return ColumnsData.ToUInt16(m_row["TRG_ACS_TYP_CD"]); }
            set { m_row["TRG_ACS_TYP_CD"] = value; }
        }
        

        /// <summary>トリガ監視数間隔</summary>
        public ushort TriggerIntervalCode
        {
            // Selects which interval fields apply: code 1 uses TriggerIntervalTime, and code 2
            // uses TriggerIntervalTimeMsec and TriggerIntervalUnitCode. OptimaizeData resets
            // whichever fields the current code does not use.
            get { return ColumnsData.ToUInt16(m_row["TRG_INTVL_CD"]); }
            set { m_row["TRG_INTVL_CD"] = value; }
        }

        /// <summary>トリガ監視数間隔の（時刻型[ms]の場合の）時間</summary>
        public ushort TriggerIntervalTime
        {
            get { return ColumnsData.ToUInt16(m_row["TRG_INTVL_TM"]); }
            set { m_row["TRG_INTVL_TM"] = value; }
        }

        /// <summary>トリガ監視数間隔の（高速アクセス型の場合の）時間[μs]</summary>
        public ushort TriggerIntervalTimeMsec
        {
            get { return ColumnsData.ToUInt16(m_row["TRG_INTVL_TM_MSC"]); }
            set { m_row["TRG_INTVL_TM_MSC"] = value; }
        }

        /// <summary>トリガ監視数間隔の（高速アクセス型の場合の）単位[s]</summary>
        public ushort TriggerIntervalUnitCode
        {
            get { return ColumnsData.ToUInt16(m_row["TRG_INTVL_UNT_CD"]); }
            set { m_row["TRG_INTVL_UNT_CD"] = value; }
        }

        /// <summary>監視対象データ</summary>
        public ushort MonitoringTargetCode
        {
            // IsMonitoringTargetDataTriggerOnly tests for 1 and IsMonitoringTargetDataJob tests
            // for 2, and both do so only under high-speed access.
            get { return ColumnsData.ToUInt16(m_row["MNTRNG_TRGT_CD"]); }
            set { m_row["MNTRNG_TRGT_CD"] = value; }
        }

        /// <summary>前処理NGの場合の動作</summary>
        public ushort FailedPreBehoviorCode
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_PR_BHVR_CD"]); }
            set { m_row["FLD_PR_BHVR_CD"] = value; }
        }

        /// <summary>前処理NGの場合の通知</summary>
        public ushort FailedPreNoticeFlg
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_PR_NTC_FG"]); }
            set { m_row["FLD_PR_NTC_FG"] = value; }
        }

        /// <summary>メイン処理NG時の動作</summary>
        public ushort FailedMainBehoviorCode
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_MN_BHVR_CD"]); }
            set { m_row["FLD_MN_BHVR_CD"] = value; }
        }

        /// <summary>メイン処理NG時の通知</summary>
        public ushort FailedMainNoticeFlg
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_MN_NTC_FG"]); }
            set { m_row["FLD_MN_NTC_FG"] = value; }
        }

        /// <summary>メイン処理キャンセルの場合の動作</summary>
        public ushort CancelMainBehoviorCode
        {
            get { return ColumnsData.ToUInt16(m_row["CNCL_MN_BHVR_CD"]); }
            set { m_row["CNCL_MN_BHVR_CD"] = value; }
        }
        /// <summary>DBバッファリング</summary>
        public ushort DbBufferingCode
        {
            // A value of 0 means no DB buffering (IsDbBuffering). A nonzero value is passed to the
            // helper's IsUseDbBufferring and compared with the id given to CheckDbBuffering.
            get { return ColumnsData.ToUInt16(m_row["DB_BUF_CD"]); }
            set { m_row["DB_BUF_CD"] = value; }
        }

        /// <summary>DBバッファリングの場合の動作</summary>
        public ushort DbBufferingBehoviorCode
        {
            get { return ColumnsData.ToUInt16(m_row["DB_BUF_BHVR_CD"]); }
            set { m_row["DB_BUF_BHVR_CD"] = value; }
        }

        /// <summary>DBバッファリングの場合の通知</summary>
        public ushort DbBufferingNoticeFlg
        {
            // Counts as an active notice in IsValidDbBufferingFlg only when it is 1 and
            // DbBufferingCode is nonzero.
            get { return ColumnsData.ToUInt16(m_row["DB_BUF_NTC_FG"]); }
            set { m_row["DB_BUF_NTC_FG"] = value; }
        }

        /// <summary>後処理NGの場合の通知</summary>
        public ushort FailedPostNoticeFlg
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_PST_NTC_FG"]); }
            set { m_row["FLD_PST_NTC_FG"] = value; }
        }

        /// <summary>ジョブ起動禁止状態になる</summary>
        public ushort InhibitJobActivationFlg
        {
            get { return ColumnsData.ToUInt16(m_row["INHBT_JB_ACTVTN_FG"]); }
            set { m_row["INHBT_JB_ACTVTN_FG"] = value; }
        }

        /// <summary>イベントロギングを行う</summary>
        public ushort PutEventLogFlg
        {
            get { return ColumnsData.ToUInt16(m_row["PT_EVNT_LG_FG"]); }
            set { m_row["PT_EVNT_LG_FG"] = value; }
        }

        /// <summary>詳細ロギングを行う</summary>
        public ushort PutDetailLogFlg
        {
            get { return ColumnsData.ToUInt16(m_row["PT_DTL_LG_FG"]); }
            set { m_row["PT_DTL_LG_FG"] = value; }
        }

        /// <summary>対象ジョブからのデバイス出力を禁止する</summary>
        public ushort InhibitDeviceOutputFlg
        {
            get { return ColumnsData.ToUInt16(m_row["INHBT_DEV_OTPT_FG"]); }
            set { m_row["INHBT_DEV_OTPT_FG"] = value; }
        }

        /// <summary>対象ジョブからのDB出力を禁止する</summary>
        public ushort InhibitDbOutputFlg
        {
            get { return ColumnsData.ToUInt16(m_row["INHBT_DB_OTPT_FG"]); }
            set { m_row["INHBT_DB_OTPT_FG"] = value; }
        }

        /// <summary>表示順序</summary>
        public ushort Order
        {
            get { return ColumnsData.ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>削除フラグ</summary>
        public ushort DeleteFlg
        {
            get { return ColumnsData.ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// Returns the job name as the identifying value. UniqueNameColumnsName names the column it
        /// comes from, so the two stay paired.
        /// </summary>
        public override string UniqueName
        {
            get { return JobName; }
        }

        public override string UniqueNameColumnsName
        {
            get { return "JB_NM"; }
        }

        #endregion

        /// <summary>
        /// 新規追加時のコンストラクタ
        /// </summary>
        public JobsColumnsData()
        {
            // Builds a JOB table through TableDefinition so the new row has the columns the
            // property accessors index. NewRow creates the row without adding it to the table.
            // This constructor does not assign m_dataLinkHelper, so methods that consult the
            // helper need an instance made with the row constructor and a helper.
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable(1, "JOB", out dt);
            
            Row = dt.NewRow();
        }

        /// <summary>
        /// 既存のコンストラクタ(必ず通り、外部からはこちらを使用してください)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dataLinkHelper"></param>
        public JobsColumnsData(DataRow row, DataLinkHelper dataLinkHelper = null)
        {
            // Wraps the given row rather than building one. The helper defaults to null, and
            // OptimaizeData, IsTriggerHighSpeedAccess and the DB buffering checks call into it.
            Row = row;

            m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// Wraps each row of the table in table order, and all items share the one helper. A table
        /// with no rows yields an empty list.
        /// </summary>
        public static List<JobsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkhelper = null)
        {
            List<JobsColumnsData> lists = new List<JobsColumnsData>();
            foreach (DataRow r in dt.Rows)
            {
                lists.Add(new JobsColumnsData(r, dataLinkhelper));
            }

            return lists;
        }

        /// <summary>
        /// データ値の最適化を行います
        /// </summary>
        public override void OptimaizeData()
        {
            // Without composition 2, the routine flags and counts are reset to 1.
            // IsValidPreRoutine and IsValidPostRoutine are then false, so the last two steps also
            // reset the pre- and post-failure settings. For example, CompositionCode 1 ends with
            // FailedPreBehoviorCode 1, FailedPreNoticeFlg 0 and FailedPostNoticeFlg 0.
            if (2 != CompositionCode)
            {
                PreRoutineFlg = 1;
                PreRoutineNum = 1;
                PostRoutineFlg = 1;
                PostRoutineNum = 1;
            }

            // Interval code 1 keeps only TriggerIntervalTime, and code 2 keeps only the msec value
            // and unit. With any other code both blocks run, and every interval field falls back
            // to its default.
            if (1 != TriggerIntervalCode)
            {
                TriggerIntervalTime = 1;
            }

            if (2 != TriggerIntervalCode)
            {
                TriggerIntervalTimeMsec = 1;
                TriggerIntervalUnitCode = 3;
            }

            // When the helper rejects this job's access type setting, the whole trigger access
            // group returns to the InitializeAccessTypeCode defaults. This overrides the interval
            // fields set by the steps above.
            if (!m_dataLinkHelper.IsValidTriggerAccessTypeCode(JobId))
            {
                InitializeAccessTypeCode();
                MonitoringTargetCode = 1;
            }

            // With DbBufferingCode 0, the buffering notice is cleared and the buffering behavior
            // is reset to 2.
            if (!IsDbBuffering())
            {
                DbBufferingNoticeFlg = 0;
                DbBufferingBehoviorCode = 2;
            }

            // Standard composition forces the main-failure, cancel and DB buffering behaviors to
            // 2, the same values InitializeData writes.
            if (IsCompositionStandard())
            {
                FailedMainBehoviorCode = 2;
                CancelMainBehoviorCode = 2;
                DbBufferingBehoviorCode = 2;
            }

            // Runs after the composition step because IsValidPreRoutine depends on CompositionCode
            // and on the flags that step may have just rewritten.
            if (!IsValidPreRoutine())
            {
                InitializePreProccess();
            }

            if (!IsValidPostRoutine())
            {
                InitializePostProccess();
            }
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        /// <param name="jobID"></param>
        public void InitializeData(ushort jobID)
        {
            // Sets every column to its default. The trigger fields match InitializeAccessTypeCode
            // and the failure, buffering, logging and inhibit fields match
            // InitializeAccessTypeData, so those methods reset parts of the row to this same
            // state. The name and comment become empty strings, and composition starts as standard
            // (1).
            JobId = jobID;

            JobName = string.Empty;
            Comment = string.Empty;
            CompositionCode = 1;
            PreRoutineFlg = 1;
            PreRoutineNum = 1;
            PostRoutineFlg = 1;
            PostRoutineNum = 1;
            TriggerCombinationCode = 1;
            TriggerJoinCode = 1;
            TriggerBufferingFlg = 0;

            //トリガアクセス系
            TriggerAccessTypeCode = 1;
            TriggerIntervalCode = 1;
            TriggerIntervalTime = 1;
            TriggerIntervalTimeMsec = 1;
            TriggerIntervalUnitCode = 3;
            MonitoringTargetCode = 1;

            FailedPreBehoviorCode = 1;
            FailedPreNoticeFlg = 0;
            FailedMainBehoviorCode = 2;
            FailedMainNoticeFlg = 0;
            CancelMainBehoviorCode = 2;
            DbBufferingCode = 0;
            DbBufferingBehoviorCode = 2;
            DbBufferingNoticeFlg = 0;
            FailedPostNoticeFlg = 0;
            InhibitJobActivationFlg = 0;
            PutEventLogFlg = 0;
            PutDetailLogFlg = 0;
            InhibitDeviceOutputFlg = 0;
            InhibitDbOutputFlg = 0;
            Order = 0;
            DeleteFlg = 0;
        }


        /// <summary>
        /// 高速アクセス型トリガ条件の初期化を行います
        /// </summary>
        public void InitializeAccessTypeCode()
        {
            //トリガアクセス系
            TriggerAccessTypeCode = 1;
            // These six values are also what IsTriggerJudgementDefault compares against, by
            // applying this method to a fresh instance.
            TriggerIntervalCode = 1;
            TriggerIntervalTime = 1;
            TriggerIntervalTimeMsec = 1;
            TriggerIntervalUnitCode = 3;
            MonitoringTargetCode = 1;
        }

        /// <summary>
        /// 判定条件生成・発火処理の初期化を行います
        /// </summary>
        public void InitializeAccessTypeData()
        {
            // Unlike InitializeData, this leaves the id, name, comment, composition, routine,
            // trigger, order and delete fields untouched.
            FailedPreBehoviorCode = 1;
            FailedPreNoticeFlg = 0;
            FailedMainBehoviorCode = 2;
            FailedMainNoticeFlg = 0;
            CancelMainBehoviorCode = 2;
            DbBufferingCode = 0;
            DbBufferingBehoviorCode = 2;
            DbBufferingNoticeFlg = 0;
            FailedPostNoticeFlg = 0;
            InhibitJobActivationFlg = 0;
            PutEventLogFlg = 0;
            PutDetailLogFlg = 0;
            InhibitDeviceOutputFlg = 0;
            InhibitDbOutputFlg = 0;
        }

        /// <summary>
        /// 前処理に関する項目の初期化を行います
        /// </summary>
        public void InitializePreProccess()
        {
            // IsPreProcessDefault tests for exactly these two values.
            FailedPreBehoviorCode = 1;
            FailedPreNoticeFlg = 0;
        }

        /// <summary>
        /// 後処理に関する項目の初期化を行います
        /// </summary>
        public void InitializePostProccess()
        {
            // IsPostProcessDefault tests for exactly this value.
            FailedPostNoticeFlg = 0;
        }

        /// <summary>
        /// ID付け替え時に、行に存在するIDの付け替えを行います。
        /// </summary>
        /// <param name="changeIDinfo">ID付け替え情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Picks the job-specific entry out of the general change list. Without one, the row is
            // left as it is.
            JobsChangedIDInfo info = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if(info==null)return;

            // JobId is replaced with info.NewJobID only when GetNewID reports true for the current
            // id; otherwise the row keeps its id.
            if (info.GetNewID(this.JobId))
            {
                JobId = info.NewJobID;
            }
            return;
        }

        /// <summary>
        /// 行のデータバージョン情報の取得を行います。
        /// </summary>
        /// <returns>データバージョン</returns>
        public override CommonLayer.CommonClass.DataVersion GetDataVersion()
        {
            // Starts from a fresh DataVersion and marks each function that this job, or the
            // project, makes use of.
            CommonLayer.CommonClass.DataVersion ver = new CommonLayer.CommonClass.DataVersion();
            // Access type 2 is marked here without the helper test that IsTriggerHighSpeedAccess
            // adds.
            if (2 == TriggerAccessTypeCode)
            {
                ver.SetUsedFuncion(CommonLayer.CommonClass.DataVersion.FunctionNo.HIGHSPEED_ACCESS_TYPE);
            }

            if (6 == TriggerCombinationCode)
            {
                ver.SetUsedFuncion(CommonLayer.CommonClass.DataVersion.FunctionNo.MULTI_TRIGGER);
            }

            // The last two checks run a DataCounter over the project data held by the
            // BusinessManager singleton, using the three categories below. Nothing from this row
            // is passed to it, so at the time of the call these two checks give the same outcome
            // for every job row.
            ProjectDataManager projManager = BusinessManager.Instance().ProjectDataManager;
            DataCounter dataCounter = new DataCounter(projManager);
            List<DataCounter.CalcCategory> targetCalcList = new List<DataCounter.CalcCategory>(){
                DataCounter.CalcCategory.ProjHighSpeedComponentScore,
                DataCounter.CalcCategory.JobsHighSpeedComponentScore,
                DataCounter.CalcCategory.JobsStringLength
            };

            dataCounter.CalcCategorys = targetCalcList;
            bool check = dataCounter.CheckHighSpeedCheck();
            if (check)
            {
                ver.SetUsedFuncion(CommonLayer.CommonClass.DataVersion.FunctionNo.JOB_CONTENTS_STRENGTHEN_2);
            }
            bool check2 = dataCounter.CheckJobsStringLength();
            if (check2)
            {
                ver.SetUsedFuncion(CommonLayer.CommonClass.DataVersion.FunctionNo.JOB_NAME_STRING_NUM);

            }

            return ver;
        }

        /// <summary>
        /// 前処理が有効かどうかを返却します。
        /// </summary>
        /// <returns>True:有効な前処理設定 False:無効な前処理設定</returns>
        public bool IsValidPreRoutine()
        {
            bool ret = false;
            // All three conditions must hold. For example, composition 2 with flag 1 and count 0
            // gives false.
            if (2 == CompositionCode &&
               1 == PreRoutineFlg &&
               0 < PreRoutineNum)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 後処理が有効かどうかを返却します。
        /// </summary>
        /// <returns>True:有効な後処理設定 False:無効な後処理設定</returns>
        public bool IsValidPostRoutine()
        {
            bool ret = false;
            if (2 == CompositionCode &&
               1 == PostRoutineFlg &&
               0 < PostRoutineNum)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 通知設定に有効な設定がされているかを返却します
        /// </summary>
        /// <param name="noticeCode"></param>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsValidNotice(ushort noticeCode)
        {
            bool ret = false;

            // Codes 1 to 4 select the pre, main, post and DB buffering notices in that order. Any
            // other code leaves the result false.
            switch (noticeCode)
            { 
                case 1:
                    ret = IsValidPreNoticeFlg();
                    break;
                case 2:
                    ret = IsValidMainNoticeFlg();
                    break;
                case 3:
                    ret = IsValidPostNoticeFlg();
                    break;
                case 4:
                    ret = IsValidDbBufferingFlg();
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 前処理の通知設定に有効な設定がされているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsValidPreNoticeFlg()
        {
            bool ret = false;
            // Requires both the notice flag and a valid pre-routine, so a notice set on a disabled
            // pre-routine is not reported.
            if (1 == FailedPreNoticeFlg &&
               IsValidPreRoutine())
            {
                ret = IsValidPreRoutine();
            }

            return ret;
        }

        /// <summary>
        /// メイン処理の通知設定に有効な設定がされているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsValidMainNoticeFlg()
        {
            bool ret = false;
            // The main-routine notice depends on the flag alone, since no validity condition is
            // applied to the main routine here.
            if (1 == FailedMainNoticeFlg)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 後処理の通知設定に有効な設定がされているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsValidPostNoticeFlg()
        {
            bool ret = false;
               // Mirrors the pre-routine case: the post notice counts only when the flag is 1 and
               // the post-routine is valid.
               if(1 == FailedPostNoticeFlg &&
               IsValidPostRoutine())
            {
                ret = IsValidPostRoutine();
            }

            return ret;
        }

        /// <summary>
        /// DBバッファリングの通知設定に有効な設定がされているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsValidDbBufferingFlg()
        {
            bool ret = false;
            // The flag counts only while DbBufferingCode is nonzero, so flag 1 with code 0 gives
            // false.
            if (1 == DbBufferingNoticeFlg)
            {
                ret = 0 == DbBufferingCode ? false : true;
            }

            return ret;
        }

        /// <summary>
        /// 判定条件生成：監視対象データにジョブが設定されているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsMonitoringTargetDataJob()
        {
            bool ret = false;
            // Outside high-speed access, both monitoring-target queries return false whatever
            // MonitoringTargetCode holds.
            if (IsTriggerHighSpeedAccess())
            {
                ret = 2 == MonitoringTargetCode ? true : false;
            }

            return ret;
        }

        /// <summary>
        /// 判定条件生成：監視対象データにトリガー格納単語数が設定されているかを返却します
        /// </summary>
        /// <returns>True:設定あり False:設定なし</returns>
        public bool IsMonitoringTargetDataTriggerOnly()
        {
            bool ret = false;
            if (IsTriggerHighSpeedAccess())
            {
                ret = 1 == MonitoringTargetCode ? true : false;
            }

            return ret;
        }

        public bool IsTriggerHighSpeedAccess()
        {
            // Needs both access type 2 and the helper's acceptance for this JobId. Because &&
            // short-circuits, the helper is consulted only when the access type is 2.
            return (2 == TriggerAccessTypeCode) && m_dataLinkHelper.IsValidTriggerAccessTypeCode(this.JobId);
        }

        public bool IsTriggerBuffering()
        {
            return 1 == TriggerBufferingFlg;
        }

        public bool IsDbBuffering()
        {
            // Any nonzero buffering code counts as buffering.
            return 0 == DbBufferingCode ? false : true;
        }

        public bool IsTriggerJudgementDefault()
        {
            bool ret = false;

            // Compares against a separate instance reset by InitializeAccessTypeCode, so the
            // defaults come from that one method. Each call builds a new JOB table for this
            // comparison.
            JobsColumnsData defaultData = new JobsColumnsData();
            defaultData.InitializeAccessTypeCode();
            
            if (TriggerAccessTypeCode == defaultData.TriggerAccessTypeCode &&
                TriggerIntervalCode == defaultData.TriggerIntervalCode &&
                TriggerIntervalTime == defaultData.TriggerIntervalTime &&
                TriggerIntervalTimeMsec == defaultData.TriggerIntervalTimeMsec &&
                TriggerIntervalUnitCode == defaultData.TriggerIntervalUnitCode &&
                MonitoringTargetCode == defaultData.MonitoringTargetCode)
            {
                ret = true;
            }

            return ret;
        }

        public bool IsPreProcessDefault()
        {
            return (1 == FailedPreBehoviorCode &&
                0 == FailedPreNoticeFlg);
        }

        public bool IsPostProcessDefault()
        {
            return (0 == FailedPostNoticeFlg);
        }

        /// <summary>
        /// 処理構成が「標準」であるかを返却します。
        /// </summary>
        /// <returns>True:処理構成が標準 False:処理構成が有効ではない</returns>
        public bool IsCompositionStandard()
        {
            bool ret = false;
            // Only code 1 is standard; 2 or any other value gives false.
            if (1 == CompositionCode)
            {
             ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 判定条件グループ番号の最大値を取得します
        /// </summary>
        /// <returns>判定条件グループ番号の最大値</returns>
        public int GetTriggerConditionsMaxNum()
        {
            int ret = 0;

            // Combination code 1 allows a single condition group. Every other value, including 0
            // and 6, allows 8.
            if(1 == TriggerCombinationCode)
            {
                ret = 1;
            }
            else
            {
                ret = 8;
            }

            return ret;
        }

        /// <summary>
        /// データ整合性チェック：DBバッファリングに関する整合性チェックを行います
        /// </summary>
        /// <param name="dbBufferID">DBバッファID</param>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckDbBuffering(ushort dbBufferID = 0)
        {
            bool ret = true;

            // An id of 0 checks unconditionally. A nonzero id checks only a row whose
            // DbBufferingCode equals it, so code 3 with id 5 returns true without adding an error.
            if(DbBufferingCode == dbBufferID || dbBufferID == 0)
            {
                ret = CheckDbBufferringAndDbBuffers();
            }

            return ret;
        }

        /// <summary>
        /// データ整合性チェック：処理構成と処理回数に関する整合性チェックを行います
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckActionNum()
        {
            // The error count is taken first so that the result reflects only errors this call
            // adds, not ones already in m_errorInfo.
            int ccnt = m_errorInfo.Count();

            // Routine counts are checked only for composition 2; every other composition passes at
            // once.
            if(2 != CompositionCode)
            {
                return true;
            }

            if (PreRoutineFlg == 0 &&
               PostRoutineFlg == 0)
            {
                return true;
            }
            else
            {
                // A routine that is not valid, including one whose count is 0, is skipped rather
                // than reported. Counts of valid routines are checked against the named attribute
                // range, and each failure adds error 9473 for that column.
                if (IsValidPreRoutine() &&
                    !AttributeHelper.Check("PRE-ROUTINE_NUMBER", PreRoutineNum))
                {
                    m_errorInfo.Add(9473, this, "PR_RTN_NM");
                }

                if (IsValidPostRoutine() &&
                    !AttributeHelper.Check("POST-ROUTINE_NUMBER", PostRoutineNum))
                {
                    m_errorInfo.Add(9473, this, "PST_RTN_NM");
                }
            }

            return (m_errorInfo.Count() == ccnt);
         }

        /// <summary>
        /// データ整合性チェック：DBバッファリングに関する整合性チェックを行います
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckDbBufferingCode()
        {
            bool ret = true;

            // Unlike CheckDbBuffering, this runs the buffer check with no buffer id filter.
            ret &= CheckDbBufferringAndDbBuffers();

            return ret;
        }

        /// <summary>
        /// データ整合性チェック：トリガ監視数間隔に関する整合性チェックを行います
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckTriggerIntervalCode()
        {
            int ccnt = m_errorInfo.Count();

            // Any combination that the access-type rule rejects adds error 9473 for the interval
            // code column.
            if (!IsValidCheckTriggerIntervalCode(TriggerAccessTypeCode, TriggerIntervalCode))
            {
                m_errorInfo.Add(9473, this, "TRG_INTVL_CD");
            }

            return (m_errorInfo.Count() == ccnt);
        }

        /// <summary>
        /// データ整合性チェック：トリガ監視数単位（時刻型【ms】）に関する整合性チェックを行います
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckTriggerIntervalTime()
        {
            int ccnt = m_errorInfo.Count();
            // The time field applies only to interval code 1; other codes pass at once.
            if (1 != TriggerIntervalCode)
            {
                return true;
            }

            // The allowed range depends on the access type: 1 to 3600 for type 1 and 1 to 60 for
            // type 2. Other access types add no error.
            if (1 == TriggerAccessTypeCode)
            {
                if (TriggerIntervalTime < 1 ||
                    TriggerIntervalTime > 3600)
                {
                    m_errorInfo.Add(9473, this, "TRG_INTVL_TM");
                }
            }
            else if (2 == TriggerAccessTypeCode)
            {
                if (TriggerIntervalTime < 1 ||
                    TriggerIntervalTime > 60)
                {
                    m_errorInfo.Add(9473, this, "TRG_INTVL_TM");
                }
            }

            return (m_errorInfo.Count() == ccnt);
        }

        /// <summary>
        /// データ整合性チェック：トリガ監視数単位（高速アクセス型）に関する整合性チェックを行います
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        public bool CheckTriggerIntervalTimeMsec()
        {
            int ccnt = m_errorInfo.Count();
            // Applies only to interval code 2. The count must lie in 1 to 9 whatever the access
            // type.
            if (2 != TriggerIntervalCode)
            {
                return true;
            }

            if (TriggerIntervalTimeMsec < 1 ||
                TriggerIntervalTimeMsec > 9)
            {
                m_errorInfo.Add(9473, this, "TRG_INTVL_TM_MSC");
            }

            // The unit rule depends on the access type: type 1 allows only unit 3, and type 2
            // allows 1, 2 or 3. Other access types are not checked.
            if (1 == TriggerAccessTypeCode)
            {
                if(3 != TriggerIntervalUnitCode)
                {
                    m_errorInfo.Add(9473, this, "TRG_INTVL_TM");
                }
            }
            else if (2 == TriggerAccessTypeCode)
            {
                if (TriggerIntervalUnitCode != 1 &&
                    TriggerIntervalUnitCode != 2 &&
                    TriggerIntervalUnitCode != 3)
                {
                    m_errorInfo.Add(9473, this, "TRG_INTVL_TM");
                }
            }

            return (m_errorInfo.Count() == ccnt);
        }

        /// <summary>
        /// データ整合性チェック処理
        /// </summary>
        /// <returns></returns>
        public override bool CheckValidity()
        {
            bool ret = false;

            // Because && stops at the first check that reports an error, later checks neither run
            // nor add their errors. The order therefore decides which errors a single call
            // records.
            ret = CheckActionNum()
                && CheckTriggerIntervalCode()
                && CheckTriggerIntervalTime()
                && CheckTriggerIntervalTimeMsec()
                && CheckDbBufferingCode()
                && CheckHighSpeedAccess();
            return ret;
        }

        private bool IsValidCheckTriggerIntervalCode(ushort triggerAccessTypeCode, ushort TriggerIntervalCode)
        {
            bool ret = false;

            // Compares the TriggerAccessTypeCode and TriggerIntervalCode properties. Access type 1
            // allows interval codes 1 or 2, type 2 allows any nonzero code, and any other access
            // type is never valid.
            if (1 == TriggerAccessTypeCode)
            {
                if (1 == this.TriggerIntervalCode || 2 == this.TriggerIntervalCode)
                {
                    ret = true;
                }
            }

            if (2 == TriggerAccessTypeCode)
            {
                if (this.TriggerIntervalCode != 0)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// DBバッファリングの必須チェック(データチェック)
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        private bool CheckDbBufferringAndDbBuffers()
        {
            int ccnt = m_errorInfo.Count();

            // A buffering code of 0 needs no buffer. A nonzero code must be one the helper reports
            // as in use; otherwise error 9507 is added.
            if (DbBufferingCode != 0)
            {
                if (!m_dataLinkHelper.IsUseDbBufferring(DbBufferingCode))
                {
                    m_errorInfo.Add(9507, this, "DB_BUF_CD");
                }
            }

            return (m_errorInfo.Count() == ccnt);
        }

        /// <summary>
        /// DBバッファリングの必須チェック(DB通信チェック)
        /// </summary>
        /// <returns>True:エラー内容なし False:エラー内容あり</returns>
        private bool CheckDbBufferringAndDbCommunication()
        {
            int ccnt = m_errorInfo.Count();

            // Follows the same pattern as the buffer check, but asks the helper whether this JobId
            // uses a DB communication action and adds error 9508 if not.
            if (DbBufferingCode != 0)
            {
                if (!m_dataLinkHelper.IsUseDbCommunicationAction(JobId))
                {
                    m_errorInfo.Add(9508, this, "DB_BUF_CD");
                }
            }

            return (m_errorInfo.Count() == ccnt);
        }
    }
}
