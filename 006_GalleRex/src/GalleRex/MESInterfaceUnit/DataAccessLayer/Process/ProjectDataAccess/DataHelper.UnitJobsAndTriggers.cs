/*
 * Builds the unit download tables for the project header, jobs, trigger conditions, DB buffers,
 * trigger join types and device tag components. It reads them from DataViews and tables that the
 * rest of DataHelper fills. Every method has the same signature. It reports the record struct type
 * through tableType, fills unitTable with one record per source row and sets preType and preData
 * to null. It returns 0 on success, or sets a sub-error code in errorInfo and returns 1. The
 * trigger-condition and tag-component tables are variable length: each record is paired with a
 * UnitVariableData at the same index in varData, and its recordSize counts the variable tail. In
 * oneshot mode, jobID is reset to 0 only after every lookup that needs the real job ID has run.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;


namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    public partial class DataHelper
    {
        #region Method

        #region Unit

        /// <summary>
        /// プロジェクト情報テーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitProjectInfo(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // The project table holds exactly one record. It has no variable-length tail and no
            // precondition data, so the remaining out values are fixed here.
            tableType = typeof(UnitProjectInfo);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();

            preType = null;
            preData = null;

            // This is the single record that ends up in unitTable. Despite its name, it is not
            // returned through preData, which stays null.
            UnitProjectInfo preCondition = new UnitProjectInfo();

            // プロジェクト最終更新日時（UNIXTIME）の毎変換
            DateTime projectUpdate;
            // Only a return value of 1 aborts here. Any other value falls through and uses
            // whatever projectUpdate holds.
            UInt16 uRet = GetLastUpdate( out projectUpdate, ref errorInfo);
            if (1 == uRet) {    // 異常終了

                // The sub-error code is written into errorInfo before the method reports failure
                // with 1.
                DataAccessError.SetSubError(ref errorInfo, 0x30825140);
                return 1;
            }

            // 何も無い場合はdefault(DateTime)になっている
            if (false == projectUpdate.Equals(default(DateTime))) {
                // When there is no update time, projectUpdateSec and projectUpdateMSec keep the
                // values that new UnitProjectInfo() gave them.
                DataConverter.ToUnixTime(projectUpdate, out preCondition.projectUpdateSec, out preCondition.projectUpdateMSec);
            }

            // This reads the first row of m_projectInfo, so at least one row must exist.
            // Encoding.Unicode writes two bytes per UTF-16 unit, so 202 bytes hold 100 units plus
            // the appended terminator. A longer name makes CopyTo throw.
            string projectName = m_projectInfo[0]["PRJ_NM"].ToString() + "\0";
            preCondition.projectName = new byte[202];
            Encoding.Unicode.GetBytes(projectName).CopyTo(preCondition.projectName, 0);

            // The same scheme as the name: 802 bytes hold 400 UTF-16 units plus the terminator.
            // The array stays zero-filled after the copied bytes.
            string projectComment = m_projectInfo[0]["CMMNT"].ToString() + "\0";
            preCondition.projectComment = new byte[802];
            Encoding.Unicode.GetBytes(projectComment).CopyTo(preCondition.projectComment, 0);

            // The record is only added after both strings are encoded, so a failure earlier leaves
            // unitTable empty.
            unitTable.Add(preCondition);

            return 0;
        }


        /// <summary>
        /// ジョブテーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitJobs(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // One fixed-size record is produced per row of m_jobs, in the view's order.
            tableType = typeof(UnitJob);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();

            preType = null;
            preData = null;

            foreach (DataRowView drv in m_jobs) {
                UnitJob job = new UnitJob();

                // JB_ID is narrowed to a byte, so only its low 8 bits reach the record. That byte
                // is also the key for every lookup below.
                job.jobID = (Byte)(drv.Row.Field<UInt16>("JB_ID"));

                // This empty default lets triggerNum and the handshake test work when
                // m_triggerConditionsK1 is null. Both then see zero conditions.
                DataRowView[] triggerConditions = new DataRowView[0];

                if (null != m_triggerConditionsK1) {
                    triggerConditions = m_triggerConditionsK1.FindRows(job.jobID);
                }

                // handShake becomes 1 only when the first condition row found for the job has type
                // code 5, the handshake trigger. Which row comes first depends on the view's sort
                // order.
                if (0 < triggerConditions.Length && 5 == triggerConditions[0].Row.Field<UInt16>("CND_TYP_CD")) {
                    job.handShake = 1;
                }

                // Each stored code is turned into the unit's value by indexing the matching Parser
                // table with the raw column value.
                job.triggerBuffering = Parser.ToUnit.Jobs.Trigger_Buffering[drv.Row.Field<UInt16>("TRG_BUF_FG")];
                job.DBBuffering      = Parser.ToUnit.Jobs.DB_Buffering[drv.Row.Field<UInt16>("DB_BUF_CD")];

                job.failedPreBehavior     = Parser.ToUnit.Jobs.Failed_Behavior[drv.Row.Field<UInt16>("FLD_PR_BHVR_CD")];
                job.failedMainBehavior    = Parser.ToUnit.Jobs.Failed_Behavior[drv.Row.Field<UInt16>("FLD_MN_BHVR_CD")];
                job.DBBufferingBehavior   = Parser.ToUnit.Jobs.DB_Buffering_Behavior[drv.Row.Field<UInt16>("DB_BUF_BHVR_CD")];

                // actionNum starts as the number of action rows keyed by this job ID.
                DataRowView[] actionsK1 = m_actionsK1.FindRows(job.jobID);
                job.actionNum = (Byte)(actionsK1.Length);

                // Any match on the key (jobID, 2) adds exactly two more actions, however many rows
                // match. For example, 3 K1 rows plus a K2 match give actionNum 5.
                DataRowView[] actionsK2 = m_actionsK2.FindRows(new object[] { job.jobID, (UInt16)2 });

                if (0 < actionsK2.Length) {
                    job.actionNum = (Byte)(job.actionNum + 2);
                }

                // triggerNum counts every condition found for the job, precondition ones included.
                job.triggerNum = (Byte)(triggerConditions.Length);

                // Only non-oneshot jobs with combination code 4 count preconditions. For job 7 the
                // filter reads "JB_ID = 7 AND 1 <= ODR AND ODR <= 4". This ODR range is the same
                // one GetUnitTriggerConditions uses to set preconditionFlg.
                if (false == isOneshot && 4 == drv.Row.Field<UInt16>("TRG_CMBNTN_CD")) {
                    String select = String.Format("{0} = {1} AND 1 <= {2} AND {2} <= {3}",
                        "JB_ID", job.jobID, "ODR", 4);
                    DataRow[] preCondition = m_projectData.Tables["TRG_CND"].Select(select);
                    job.preTriggerNum = (Byte)(preCondition.Length);
                }

                // Three mapped values are ORed at bit offsets 0, 1 and 2. For example, mapped
                // values 1, 1 and 0 give 1 | 2 | 0 = 3. The byte cast drops anything above bit 7.
                job.CPUAccessType = (Byte)( 
                    Parser.ToUnit.Jobs.Trigger_Access_Type[drv.Row.Field<UInt16>("TRG_ACS_TYP_CD")] |
                        Parser.ToUnit.Jobs.Monitoring_Target[drv.Row.Field<UInt16>("MNTRNG_TRGT_CD")] << 1 |
                        Parser.ToUnit.Jobs.Sequence_Scan[drv.Row.Field<UInt16>("TRG_INTVL_CD")] << 2);

                // The pre, main, post and DB-buffer notice flags occupy bits 0 to 3. For example,
                // flags 1, 0, 1, 1 give 1 | 0 | 4 | 8 = 13.
                job.failedNotice = (Byte)(drv.Row.Field<UInt16>("FLD_PR_NTC_FG") |
                    drv.Row.Field<UInt16>("FLD_MN_NTC_FG") << 1 |
                    drv.Row.Field<UInt16>("FLD_PST_NTC_FG") << 2 |
                    drv.Row.Field<UInt16>("DB_BUF_NTC_FG") << 3);

                // The cancelled-main behaviour uses the same Failed_Behavior table as the
                // failed-pre and failed-main behaviours.
                job.interruptedMainBehavior = Parser.ToUnit.Jobs.Failed_Behavior[drv.Row.Field<UInt16>("CNCL_MN_BHVR_CD")];

                // Interval code 1 multiplies TRG_INTVL_TM by 1000, so 5 becomes 5000. Code 2
                // multiplies TRG_INTVL_TM_MSC by the factor looked up from TRG_INTVL_UNT_CD. Any
                // other code leaves triggerInterval at its default.
                if (1 == drv.Row.Field<UInt16>("TRG_INTVL_CD")) {
                    job.triggerInterval = drv.Row.Field<UInt16>("TRG_INTVL_TM") * 1000u;
                } else if (2 == drv.Row.Field<UInt16>("TRG_INTVL_CD")) {
                    job.triggerInterval = drv.Row.Field<UInt16>("TRG_INTVL_TM_MSC") 
                        * Parser.ToUnit.Jobs.Trigger_Interval_Unit[drv.Row.Field<UInt16>("TRG_INTVL_UNT_CD")];
                }

                //Oneshotは、固定jobIDを使用するが、同じ定義を使うトリガ条件のため、
                //リレーションが正しく動くように、Oneshotは更新時のみJobID=0を設定する。
                if (isOneshot) {
                    // This must stay after the FindRows and Select calls above, because they need
                    // the real job ID.
                    job.jobID = 0;
                }

                // The record is added after the oneshot rewrite, so the table carries ID 0 in that
                // mode.
                unitTable.Add(job);
            }

            return 0;
        }


        /// <summary>
        /// トリガー条件テーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitTriggerConditions(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // Every record appended to unitTable needs a matching entry in varData at the same
            // index. That includes the extra second handshake record, so the two Add calls must
            // stay paired.
            tableType = typeof(UnitTriggerCondition);
            isVarLen = true;
            varData = new List<UnitVariableData>();
            unitTable = new List<object>();

            preType = null;
            preData = null;

            foreach (DataRowView drv in m_triggerConditions) {
                // This stays -1 unless a type-5 condition finds its handshake row. Only then can a
                // second handshake record be emitted below.
                Int32 handShakeIndex = -1;
                UnitTriggerCondition job = new UnitTriggerCondition();

                // 定義不足は存在しない

                job.jobID = (Byte)(drv.Row.Field<UInt16>("JB_ID"));
                // The pair (jobID, conditionID) keys every detail-table lookup below.
                job.conditionID = (Byte)(drv.Row.Field<UInt16>("CND_ID"));
                UInt16 nCND_TYP_CD = drv.Row.Field<UInt16>("CND_TYP_CD");
                // conditionType holds the mapped value. The cycle branch further down tests this
                // mapped value, while the other branches test the raw nCND_TYP_CD.
                job.conditionType = Parser.ToUnit.TriggerConditions.Trigger_Condition_Type[nCND_TYP_CD];

                UInt16 nODR = drv.Row.Field<UInt16>("ODR");

                // プレコンディション設定
                Int32 findJobIndex = m_jobs.Find(job.jobID);
                // If m_jobs has no row for the job, the join type stays 0. The condition then gets
                // neither a precondition flag nor a second handshake record. A precondition needs
                // join type 4 and ODR 1 to 4, matching the count in GetUnitJobs.
                UInt16 nTriggerJoinType = 0;
                if (0 <= findJobIndex) {
                    nTriggerJoinType = m_jobs[findJobIndex].Row.Field<UInt16>("TRG_CMBNTN_CD");
                    if (4 == nTriggerJoinType && 1 <= nODR && nODR <= 4) {
                        //プレコンディションの設定
                        job.preconditionFlg = 1;
                    }
                }

                // Monitor, value-change and handshake conditions get fixed detail types 1, 3 and
                // 2. Cycle and unit-state conditions pack looked-up values. Type 2, the appointed
                // date, leaves the detail type at its default.
                if (1 == nCND_TYP_CD) {

                    job.conditionDetailType = 1;

                } else if (6 == nCND_TYP_CD) {

                    job.conditionDetailType = 3;

                } else if (5 == nCND_TYP_CD) {

                    job.conditionDetailType = 2;

                } else if (3 == nCND_TYP_CD) {

                    // The Find result is used directly as an index. This relies on every type-3
                    // condition having a cycle row.
                    Int32 target = m_triggerCycle.Find(new object[] { job.jobID, job.conditionID });

                    // The mapped cycle type goes into bit 7. For example, 1 << 7 = 128. The byte
                    // cast drops any higher bits.
                    job.conditionDetailType = (Byte)(Parser.ToUnit.TriggerConditions.Cycle_Type[m_triggerCycle[target].Row.Field<UInt16>("CYCL_TYP_CD")]
                        << 7);

                } else if (4 == nCND_TYP_CD) {

                    Int32 target = m_triggerUnit.Find(new object[] { job.jobID, job.conditionID });

                    // Unit state, start job, restart job and change state go into bits 2, 3, 4 and
                    // 5. For example, mapped values 1, 1, 0, 1 give 4 | 8 | 0 | 32 = 44.
                    job.conditionDetailType = (Byte)(Parser.ToUnit.TriggerConditions.Unit_State[m_triggerUnit[target].Row.Field<UInt16>("UNT_STT_CD")] << 2
                        | Parser.ToUnit.TriggerConditions.Start_Job[m_triggerUnit[target].Row.Field<UInt16>("STRT_JB_FG")] << 3
                        | Parser.ToUnit.TriggerConditions.Restart_Job[m_triggerUnit[target].Row.Field<UInt16>("RSTRT_JB_FG")] << 4
                        | Parser.ToUnit.TriggerConditions.Change_State[m_triggerUnit[target].Row.Field<UInt16>("CHNG_STT_CD")] << 5);
                }

                // These carry the monitor row index out of the branch, so the constant bytes can
                // be built after all the type-specific fields are set.
                Boolean isConstant = false;
                Int32 target1 = -1;

                if (1 == nCND_TYP_CD) { // 監視

                    // Monitor condition: a target compared against either another data item or a
                    // constant.
                    Int32 target = m_triggerMonitor.Find(new object[] { job.jobID, job.conditionID });

                    job.targetClass = Parser.ToUnit.Data_Class[m_triggerMonitor[target].Row.Field<UInt16>("TRGT_CLS_CD")];

                    if (1 == job.targetClass) { // デバイス
                        // Device IDs are stored zero-based. For example, tag 3 becomes 2. A stored
                        // 0 would wrap to 255 for the tag and to 65535 for the component.
                        job.targetTagID = (Byte)(m_triggerMonitor[target].Row.Field<UInt16>("TRGT_DT_TG_ID") - 1);
                        job.targetComponentID = (UInt16)(m_triggerMonitor[target].Row.Field<UInt16>("TRGT_DT_ID") - 1);
                    } else if (4 == job.targetClass) {
                        // Class 4 stores only a zero-based variable ID. Other classes leave the
                        // target ID fields unset.
                        job.targetVariableID = (UInt16)(m_triggerMonitor[target].Row.Field<UInt16>("TRGT_DT_ID") - 1);
                    }

                    job.comparingCondition  = Parser.ToUnit.TriggerConditions.Condition_Type[m_triggerMonitor[target].Row.Field<UInt16>("CMPRNG_TYP_CD")];
                    job.comparingClass = Parser.ToUnit.Data_Class[m_triggerMonitor[target].Row.Field<UInt16>("CMPRNG_CLS_CD")];
            
                    if (1 == job.comparingClass) { // デバイス
                        // The comparing side uses the same zero-based conversion as the target
                        // side.
                        job.comparingTagID = (Byte)(m_triggerMonitor[target].Row.Field<UInt16>("CMPRNG_DT_TG_ID") - 1);
                        job.comparingComponentID = (UInt16)(m_triggerMonitor[target].Row.Field<UInt16>("CMPRNG_DT_ID") - 1);
                    } else if (4 == job.comparingClass) {
                        job.comparingVariablleID = (UInt16)(m_triggerMonitor[target].Row.Field<UInt16>("CMPRNG_DT_ID") - 1);
                    } else if (2 == job.comparingClass) {   // 定数
                        // Class 2, a constant, sets no IDs here. Its bytes are produced later from
                        // CMPRNG_CNST.
                        isConstant = true;
                        target1 = target;
                    }

                } else if (6 == nCND_TYP_CD) {  // 値変化トリガ

                    // A value-change condition has only a target side. Its comparing fields and
                    // constant stay unset.
                    Int32 target = m_triggerValueChanged.Find(new object[] { job.jobID, job.conditionID });

                    job.targetClass = Parser.ToUnit.Data_Class[m_triggerValueChanged[target].Row.Field<UInt16>("TRGT_CLS_CD")];

                    if (1 == job.targetClass) { // デバイス
                        job.targetTagID = (Byte)(m_triggerValueChanged[target].Row.Field<UInt16>("TRGT_DT_TG_ID") - 1);
                        job.targetComponentID = (UInt16)(m_triggerValueChanged[target].Row.Field<UInt16>("TRGT_DT_ID") - 1);
                    } else if (4 == job.targetClass) {
                        job.targetVariableID = (UInt16)(m_triggerValueChanged[target].Row.Field<UInt16>("TRGT_DT_ID") - 1);
                    }

                } else if (5 == nCND_TYP_CD) {  // 送受信ハンドシェイクトリガ
                    
                    Int32 target = m_triggerHandshake.Find(new object[] { job.jobID, job.conditionID });
                    // The index is kept so that the second start-request and end-response pair in
                    // the same row can be read after this record is added.
                    handShakeIndex = target;    // 送受信ハンドシェイク2

                    // The start-request item fills the target fields and the end-response item
                    // fills the comparing fields, both zero-based.
                    job.targetTagID = (Byte)(m_triggerHandshake[target].Row.Field<UInt16>("STRT_REQ_DT_TG_ID") - 1);
                    job.targetComponentID = (UInt16)(m_triggerHandshake[target].Row.Field<UInt16>("STRT_REQ_DT_ID") - 1);

                    job.comparingTagID = (Byte)(m_triggerHandshake[target].Row.Field<UInt16>("END_RES_DT_TG_ID") - 1);
                    job.comparingComponentID = (UInt16)(m_triggerHandshake[target].Row.Field<UInt16>("END_RES_DT_ID") - 1);

                } else if (2 == nCND_TYP_CD) {  // 指定日トリガ

                    Int32 target = m_triggerAppoint.Find(new object[] { job.jobID, job.conditionID });

                    // Appointment type 2 leaves all six on and off offsets at 0. They still pass
                    // through the Hour, Minute and Second converters below.
                    UInt16 appType = m_triggerAppoint[target].Row.Field<UInt16>("APP_TYP_CD");

                    Int16 upHour = 0;
                    Int16 upMinute = 0;
                    Int16 upSecond = 0;

                    Int16 downHour = 0;
                    Int16 downMinute = 0;
                    Int16 downSecond = 0;

                    if (2 != appType) {

                        upHour   = m_triggerAppoint[target].Row.Field<Int16>("UP_OFF_HR");
                        upMinute = m_triggerAppoint[target].Row.Field<Int16>("UP_OFF_MIN");
                        upSecond = m_triggerAppoint[target].Row.Field<Int16>("UP_OFF_SEC");

                        downHour   = m_triggerAppoint[target].Row.Field<Int16>("DWN_OFF_HR");
                        downMinute = m_triggerAppoint[target].Row.Field<Int16>("DWN_OFF_MIN");
                        downSecond = m_triggerAppoint[target].Row.Field<Int16>("DWN_OFF_SEC");
                    }

                    // The on offsets come from the UP_OFF columns and the off offsets from the
                    // DWN_OFF columns.
                    job.toOnHour    = Parser.ToUnit.TriggerConditions.Hour(upHour);
                    job.toOnMinute  = Parser.ToUnit.TriggerConditions.Minute(upMinute);
                    job.toOnSecond  = Parser.ToUnit.TriggerConditions.Second(upSecond);

                    job.toOffHour   = Parser.ToUnit.TriggerConditions.Hour(downHour);
                    job.toOffMinute = Parser.ToUnit.TriggerConditions.Minute(downMinute);
                    job.toOffSecond = Parser.ToUnit.TriggerConditions.Second(downSecond);

                    // Month and date go through converter methods, the day through the shared
                    // DayOfWeek converter, and the week through a table indexed by the Int16
                    // value.
                    job.month       = Parser.ToUnit.TriggerConditions.Month(m_triggerAppoint[target].Row.Field<Int16>("MNTH"));
                    job.date        = Parser.ToUnit.TriggerConditions.Date(m_triggerAppoint[target].Row.Field<Int16>("DATE"));
                    job.day         = Parser.ToUnit.DayOfWeek(m_triggerAppoint[target].Row.Field<UInt16>("DAY"));
                    job.week        = Parser.ToUnit.TriggerConditions.Week[m_triggerAppoint[target].Row.Field<Int16>("WEEK")];

                } else if (3 == job.conditionType) {  // 周期トリガ

                    // The cycle row found here is the same one the detail-type branch above used.
                    Int32 target = m_triggerCycle.Find(new object[] { job.jobID, job.conditionID });

                    // CYCL_TM is copied whole. The base time and interval fields are narrowed to
                    // bytes.
                    job.cycleTime       = m_triggerCycle[target].Row.Field<UInt16>("CYCL_TM");
                    job.baseHour        = (Byte)m_triggerCycle[target].Row.Field<UInt16>("BS_HR");
                    job.baseMinute      = (Byte)m_triggerCycle[target].Row.Field<UInt16>("BS_MIN");
                    job.baseSecond      = (Byte)m_triggerCycle[target].Row.Field<UInt16>("BS_SEC");
                    job.intervalTime    = (Byte)m_triggerCycle[target].Row.Field<UInt16>("INTVL_TM");
                    job.intervalUnit    = Parser.ToUnit.TriggerConditions.Interval_Unit[m_triggerCycle[target].Row.Field<UInt16>("INTVL_TM_CD")];
                }

                // Each condition gets its own vData. Only conditions with a constant set exist to
                // true.
                UnitVariableData vData = new UnitVariableData();

                if (isConstant) {

                    // The constant's data type comes from the target's definition.
                    // GetDataTypeToolAndStringSize receives the raw 1-based target IDs, not the
                    // zero-based ones stored in the record.
                    String comparingConstStr = m_triggerMonitor[target1]["CMPRNG_CNST"].ToString();

                    UInt16 targetClassCd = m_triggerMonitor[target1].Row.Field<UInt16>("TRGT_CLS_CD");
                    UInt16 targetDeviceId = m_triggerMonitor[target1].Row.Field<UInt16>("TRGT_DT_TG_ID");
                    UInt16 targetComponentId = m_triggerMonitor[target1].Row.Field<UInt16>("TRGT_DT_ID");

                    UInt16 dataType;
                    UInt16 stringSize;

                    GetDataTypeToolAndStringSize(targetClassCd, targetDeviceId, targetComponentId, out dataType, out stringSize);

                    Byte[] comparingByte;
                    // On failure, the method returns 1 with unitTable and varData already partly
                    // filled.
                    UInt16 uRet = Parser.WriteConstToBytes(comparingConstStr, dataType, out comparingByte, out job.comparingConstSize);

                    if (1 == uRet) {
                        DataAccessError.SetSubError(ref errorInfo, 0x30825209);
                        return 1;
                    }

                    // recordSize adds the constant's length to the struct size, then subtracts the
                    // recordSize field. For example, a 100-byte struct, a 4-byte recordSize and an
                    // 8-byte constant give 100 + 8 − 4 = 104.
                    vData.exist = true;
                    vData.data = comparingByte;
                    // 定数サイズ（size）を除いた、メモリ使用量を取得する計算式
                    job.recordSize = (UInt32)Marshal.SizeOf(tableType) + job.comparingConstSize - (UInt32)Marshal.SizeOf(job.recordSize);

                } else {
                    // Without a constant there is no tail, so recordSize is just the struct size
                    // minus the recordSize field.
                    job.comparingConstSize = 0;
                    vData.exist = false;
                    vData.data = null;
                    
                    // 定数サイズ（size）を除いた、メモリ使用量を取得する計算式
                    job.recordSize = (UInt32)(Marshal.SizeOf(tableType) - Marshal.SizeOf(job.recordSize));
                }

                //Oneshotは、固定jobIDを使用するが、同じ定義を使うトリガ条件のため、
                //リレーションが正しく動くように、Oneshotは更新時のみJobID=0を設定する。
                if (isOneshot) {
                    // This runs after all the Find calls that used the real job ID.
                    job.jobID = 0;
                }
    
                unitTable.Add(job);

                // Pairs this record with its variable data at the same index.
                varData.Add(vData);

                // 送受信ハンドシェイクのSTRT_REQ_DT_ID2/END_RES_DT_ID2があれば、追加する
                if (6 == nTriggerJoinType && 0 <= handShakeIndex) {

                    // This applies only when the job's join type is 6 and this condition found a
                    // handshake row. job2 is built from job, so it inherits jobID (already 0 in
                    // oneshot mode), flags and recordSize. It takes conditionID + 1; for example,
                    // condition 3 yields 4.
                    UnitTriggerCondition job2 = new UnitTriggerCondition();

                    job2 = job;
                    job2.conditionID = (Byte)(job2.conditionID + 1);

                    // The second start-request and end-response items replace the first pair,
                    // using the same zero-based conversion.
                    job2.targetTagID = (Byte)(m_triggerHandshake[handShakeIndex].Row.Field<UInt16>("STRT_REQ2_DT_TG_ID") - 1);
                    job2.targetComponentID = (UInt16)(m_triggerHandshake[handShakeIndex].Row.Field<UInt16>("STRT_REQ2_DT_ID") - 1);

                    job2.comparingTagID = (Byte)(m_triggerHandshake[handShakeIndex].Row.Field<UInt16>("END_RES2_DT_TG_ID") - 1);
                    job2.comparingComponentID = (UInt16)(m_triggerHandshake[handShakeIndex].Row.Field<UInt16>("END_RES2_DT_ID") - 1);
    
                    unitTable.Add(job2);

                    // The second record reuses vData, which has exist set to false because a
                    // handshake is never a constant.
                    varData.Add(vData);
                }
            }

            return 0;
        }


        /// <summary>
        /// DBバッファリングテーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitDBBuffer(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // Fixed-size records are produced for buffer rows whose DB_BUF_FG is nonzero.
            tableType = typeof(UnitDBBuffer);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();

            preType = null;
            preData = null;

            foreach (DataRowView drv in m_DBBuffers) {

                //DB_BUF_FG=0の場合は、DBバッファリングが使用されていないため作成しない
                if (0 == drv.Row.Field<UInt16>("DB_BUF_FG")) {
                    continue;
                }

                UnitDBBuffer dbBuffer = new UnitDBBuffer();

                dbBuffer.bufferID = (Byte)(drv.Row.Field<UInt16>("DB_BUF_ID"));

                // The mapped send order sits in bit 0, and the Resend_Timing result is shifted
                // left by one. For example, 1 | 2 << 1 = 5.
                dbBuffer.resendType =
                        (Byte)(Parser.ToUnit.DBBuffering.Send_Order[drv.Row.Field<UInt16>("RCVRY_BHVR_CD")] |
                        Parser.ToUnit.DBBuffering.Resend_Timing(drv.Row.Field<UInt16>("RSND_PLN_FG"), drv.Row.Field<UInt16>("AT_RSND_TMMNG_CD")) << 1);

                // DB_BUF_SZ is copied without conversion.
                dbBuffer.bufferSize = drv.Row.Field<UInt16>("DB_BUF_SZ");

                dbBuffer.dayOfWeek = Parser.ToUnit.DayOfWeek(drv.Row.Field<UInt16>("DAY"));
                // The resend hour and minute are narrowed to signed bytes.
                dbBuffer.hour = (SByte)(drv.Row.Field<Int16>("RSND_HR"));
                dbBuffer.minute = (SByte)(drv.Row.Field<Int16>("RSND_MIN"));

                // Notice rows are keyed by (bufferID, kind): kind 1 fills the status fields, 2 the
                // number fields, 3 the full fields and 4 the rate fields. A missing row leaves its
                // fields at their defaults. Class 1 also sets a tag ID, any nonzero class sets a
                // sub ID, and class 0 sets neither.
                Int32 noticeStatusIndex = m_DBBuffersNotice.Find(new object[] { dbBuffer.bufferID, (UInt16)1 });

                if (0 <= noticeStatusIndex) {

                    dbBuffer.noticeStatusClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersNotice[noticeStatusIndex].Row.Field<UInt16>("NTC_CLS_CD")];

                    if (1 == dbBuffer.noticeStatusClass) {
                        // The tag ID is stored zero-based. For example, tag 5 becomes 4.
                        dbBuffer.noticeStatusTagID = (Byte)(m_DBBuffersNotice[noticeStatusIndex].Row.Field<UInt16>("NTC_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.noticeStatusClass) {
                        dbBuffer.noticeStatusSubID = (UInt16)(m_DBBuffersNotice[noticeStatusIndex].Row.Field<UInt16>("NTC_DT_ID") - 1);
                    }
                }

                // Kind 2 of the notice rows fills the noticeNumber fields, following the same
                // class rules.
                Int32 noticeNumberIndex = m_DBBuffersNotice.Find(new object[] { dbBuffer.bufferID, (UInt16)2 });

                if (0 <= noticeNumberIndex) {

                    dbBuffer.noticeNumberClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersNotice[noticeNumberIndex].Row.Field<UInt16>("NTC_CLS_CD")];

                    if (1 == dbBuffer.noticeNumberClass) {
                        dbBuffer.noticeNumberTagID = (Byte)(m_DBBuffersNotice[noticeNumberIndex].Row.Field<UInt16>("NTC_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.noticeNumberClass) {
                        dbBuffer.noticeNumberSubID = (UInt16)(m_DBBuffersNotice[noticeNumberIndex].Row.Field<UInt16>("NTC_DT_ID") - 1);
                    }
                }

                // Request rows use the same key scheme: kind 1 fills the resend fields and kind 2
                // the clear fields.
                Int32 reqStatusIndex = m_DBBuffersRequest.Find(new object[] { dbBuffer.bufferID, (UInt16)1 });

                if (0 <= reqStatusIndex) {

                    dbBuffer.requestResendClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersRequest[reqStatusIndex].Row.Field<UInt16>("REQ_CLS_CD")];

                    if (1 == dbBuffer.requestResendClass) {
                        dbBuffer.requestResendTagID = (Byte)(m_DBBuffersRequest[reqStatusIndex].Row.Field<UInt16>("REQ_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.requestResendClass) {
                        dbBuffer.requestResendSubID = (UInt16)(m_DBBuffersRequest[reqStatusIndex].Row.Field<UInt16>("REQ_DT_ID") - 1);
                    }
                }

                // Kind 2 of the request rows fills the requestClear fields, although the index
                // variable is named for a number.
                Int32 reqNumberIndex = m_DBBuffersRequest.Find(new object[] { dbBuffer.bufferID, (UInt16)2 });

                if (0 <= reqNumberIndex) {

                    dbBuffer.requestClearClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersRequest[reqNumberIndex].Row.Field<UInt16>("REQ_CLS_CD")];

                    if (1 == dbBuffer.requestClearClass) {
                        dbBuffer.requestClearTagID = (Byte)(m_DBBuffersRequest[reqNumberIndex].Row.Field<UInt16>("REQ_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.requestClearClass) {
                        dbBuffer.requestClearSubID = (UInt16)(m_DBBuffersRequest[reqNumberIndex].Row.Field<UInt16>("REQ_DT_ID") - 1);
                    }
                }

                // Kind 3 of the notice rows fills the noticeFull fields.
                Int32 noticeFullIndex = m_DBBuffersNotice.Find(new object[] { dbBuffer.bufferID, (UInt16)3 });

                if (0 <= noticeFullIndex) {

                    dbBuffer.noticeFullClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersNotice[noticeFullIndex].Row.Field<UInt16>("NTC_CLS_CD")];

                    if (1 == dbBuffer.noticeFullClass) {
                        dbBuffer.noticeFullTagID = (Byte)(m_DBBuffersNotice[noticeFullIndex].Row.Field<UInt16>("NTC_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.noticeFullClass) {
                        dbBuffer.noticeFullSubID = (UInt16)(m_DBBuffersNotice[noticeFullIndex].Row.Field<UInt16>("NTC_DT_ID") - 1);
                    }
                }

                // Kind 4 of the notice rows fills the noticeRate fields.
                Int32 noticeRateIndex = m_DBBuffersNotice.Find(new object[] { dbBuffer.bufferID, (UInt16)4 });

                if (0 <= noticeRateIndex) {

                    dbBuffer.noticeRateClass = Parser.ToUnit.DBBuffering.Data_Class[m_DBBuffersNotice[noticeRateIndex].Row.Field<UInt16>("NTC_CLS_CD")];

                    if (1 == dbBuffer.noticeRateClass) {
                        dbBuffer.noticeRateTagID = (Byte)(m_DBBuffersNotice[noticeRateIndex].Row.Field<UInt16>("NTC_DT_TG_ID") - 1);
                    }

                    if (0 != dbBuffer.noticeRateClass) {
                        dbBuffer.noticeRateSubID = (UInt16)(m_DBBuffersNotice[noticeRateIndex].Row.Field<UInt16>("NTC_DT_ID") - 1);
                    }
                }
                // The record is added whether or not any notice or request rows were found.
                unitTable.Add(dbBuffer);
            }

            return 0;
        }


        /// <summary>
        /// ジョブトリガ条件関係テーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitTriggerJoinTypes(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // One record is produced per job row. It holds the job ID and an execution code
            // combined from TRG_CMBNTN_CD and TRG_JN_CD.
            tableType = typeof(UnitTriggerJoinType);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();

            preType = null;
            preData = null;

            foreach (DataRowView drv in m_jobs) {
                UnitTriggerJoinType job = new UnitTriggerJoinType();

                job.jobID = (Byte)(drv.Row.Field<UInt16>("JB_ID"));

                job.executionCode = Parser.ToUnit.TriggerJoinTypes.Join_Type(drv.Row.Field<UInt16>("TRG_CMBNTN_CD"), drv.Row.Field<UInt16>("TRG_JN_CD"));

                //Oneshotは、固定jobIDを使用するが、同じ定義を使うトリガ条件のため、
                //リレーションが正しく動くように、Oneshotは更新時のみJobID=0を設定する。
                if (isOneshot) {
                    // In oneshot mode the ID is zeroed, so these records line up with the jobs and
                    // trigger-condition tables built the same way.
                    job.jobID = 0;
                }

                unitTable.Add(job);
            }
            return 0;
        }


        /// <summary>
        /// 装置データタグコンポーネントテーブルの作成
        /// </summary>
        /// <param name="isOneshot">ワンショットフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">unit用のダウンロードテーブル</param>
        /// <param name="isVarLen">可変長テーブルフラグ</param>
        /// <param name="varData">可変データ</param>
        /// <param name="preType">プレコンディション判定用のテーブルの型</param>
        /// <param name="preData">プレコンディション判定用のテーブル</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>0：正常終了，0以外：異常終了</returns>
        internal UInt16 GetUnitDeviceTagComponents(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // Each component record is paired at the same index in varData with the encoded bytes
            // of its top address.
            tableType = typeof(UnitTagComponent);
            isVarLen = true;
            varData = new List<UnitVariableData>();
            unitTable = new List<object>();

            preType = null;
            preData = null;

            foreach (DataRowView drv in m_components) {
                UnitTagComponent component = new UnitTagComponent();

                // Tag, component and device IDs are stored zero-based. For example, CMPNT_ID 10
                // becomes 9.
                component.tagID = (Byte)(drv.Row.Field<UInt16>("TG_ID") - 1);
                component.componentID = (UInt16)(drv.Row.Field<UInt16>("CMPNT_ID") - 1);
                component.dataType = Parser.ToUnit.Data_Type[drv.Row.Field<UInt16>("DT_TYP_CD")];
                // The bit digit is derived from the same TP_ADDR text that is encoded below.
                component.bitDigit = Parser.ToUnit.GetDeviceDigit(drv["TP_ADDR"].ToString());
                component.arraySize = 0;
                // STR_SZ is narrowed to a byte.
                component.stringSize = (Byte)(drv.Row.Field<UInt16>("STR_SZ"));

                UInt16 devID = drv.Row.Field<UInt16>("DEV_ID");

                component.deviceID = (Byte)(devID - 1);

                // The raw 1-based devID is the lookup key. The result is used directly as an
                // index, relying on a device row existing.
                Int32 dIndex = m_devices.Find(devID);
                UInt16 devType = m_devices[dIndex].Row.Field<UInt16>("DEV_TYP_CD");
                String tpAddr = drv["TP_ADDR"].ToString();

                Byte[] topAddReso;

                // Device types 50000 to 50999 (system variables) skip parsing and get a one-byte
                // zeroed address, so topAddressNameSize is 1.
                if (50000 <= devType && devType <= 50999) {
                    // システム変数
                    topAddReso = new Byte[1];
                } else {
                    // Other device types encode the address text using their device type. A return
                    // value of 1 aborts with partly filled tables.
                    UInt16 uRet = Parser.TextToEdevCode(devType, tpAddr, out topAddReso);
                    if (1 == uRet) {
                        DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30825335);
                        return 1;
                    }
                }



                // The encoded address length becomes both the tail size and part of recordSize.
                component.topAddressNameSize = (UInt32)topAddReso.Length;

                UnitVariableData vData = new UnitVariableData();
                vData.exist = true;
                vData.data = topAddReso;

                // 変数データサイズ（variableDataSize）を除いた、メモリ使用量を取得する計算式
                component.recordSize = (UInt32)Marshal.SizeOf(tableType) + component.topAddressNameSize - (UInt32)Marshal.SizeOf(component.recordSize);

                unitTable.Add(component);

                // Keeps varData index-aligned with unitTable.
                varData.Add(vData);
            }
            return 0;
        }

        #endregion Unit
        #endregion Method
    }
}
