/*
 * Validates the cells of a trigger-condition CSV during import, one column of the current row at a
 * time, as a SingleBase subclass. InitSingleProcess resets the per-file duplicate-key set.
 * SetReferenceColumns registers which other columns (event condition type, and for some also
 * detail type) a column depends on, and CheckReferenceSetting reads that map back. CheckUnique and
 * CheckRelation branch on m_columnID and read sibling fields from m_csvDataRow, so they act on the
 * row and column currently set in the base. Failed checks record an entry in CSVImErrorManager and
 * return false; two checks also look up the matching job row in the job CSV table held by
 * CSVDataTableManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using CID = DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine.CID;
using FID = DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine.FID;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    // TRIGGER CONDITIONファイルの逐次処理を担当するクラス
    internal class SingleTriggerCondition : SingleBase
    {
        #region const(シート種類)
        /// <summary>
        /// These constants are matched against raw cell text with ==, so the match is exact and
        /// case-sensitive; "value_monitoring" or a value with trailing spaces matches none of them.
        /// </summary>
        private const string VALUE_MONITORING = "VALUE_MONITORING";//値監視
        private const string VALUE_CHANGED = "VALUE_CHANGED"; //値変化
        private const string PERIOD_OF_TIME = "PERIOD_OF_TIME"; //期間
        private const string FIXED_TIME = "FIXED_TIME"; //固定時刻
        private const string FIXED_CYCLE = "FIXED_CYCLE"; //固定周期
        private const string MODULE_MONITORING = "MODULE_MONITORING"; //モジュール監視
        private const string HANDSHAKE = "HANDSHAKE"; //ハンドシェイク
        private const string MULTIPLE_HANDSHAKE = "MULTIPLE_HANDSHAKE"; //複数ハンドシェイク
        private const string TIMER_INTERVAL = "TIMER_INTERVAL"; //タイマー間隔
        private const string TIME_INTERVAL = "TIME_INTERVAL"; //時刻間隔
        private const string MESIF_MODULE = "MESIF_MODULE"; //MESIFモジュール
        private const string CONTROL_CPU = "CONTROL_CPU"; //制御CPU
        #endregion
        /// <summary>
        /// Holds the job-folder/trigger-number keys passed to the uniqueness check for TRIGGER NO.
        /// It is instance state that lives across rows, so it must be emptied whenever a new file
        /// is started.
        /// </summary>
        HashSet<string> m_triggerNoList = new HashSet<string>();

        /// <summary>
        /// 初期化
        /// </summary>
        internal override void InitSingleProcess(FID fid)
        {
            // The base initialisation runs first, and only then is this class's own key set
            // cleared, so a reused instance starts each file with no keys from an earlier run.
            base.InitSingleProcess(fid);
            // クラスの使いまわしで、処理が残った場合を考慮して初期化
            m_triggerNoList.Clear();
        }

        // 各カラムペアの参照構成を設定する
        internal override void SetReferenceColumns()
        {
            // The base registrations come first, then the ones below. Within each call the first
            // dependency is always EVENT_CONDITION_TYPE and the second, when present, is
            // DETAIL_TYPE. CheckReferenceSetting reads them by index, so changing this order
            // changes which cell it compares.
            base.SetReferenceColumns();
            // 詳細種類(DETAIL TYPE)
            AddReferenceColumns(CID.TRIGGER_CONDITION__DETAIL_TYPE,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 監視対象(MONITORING TARGET)
            AddReferenceColumns(CID.TRIGGER_CONDITION__MONITORING_TARGET,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 条件(CONDITION)
            AddReferenceColumns(CID.TRIGGER_CONDITION__CONDITION,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 比較対象(COMPARISON TARGET)
            AddReferenceColumns(CID.TRIGGER_CONDITION__COMPARISON_TARGET,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 月(MONTH)
            AddReferenceColumns(CID.TRIGGER_CONDITION__MONTH,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 日(DAY)
            AddReferenceColumns(CID.TRIGGER_CONDITION__DAY,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 週(WEEK)
            AddReferenceColumns(CID.TRIGGER_CONDITION__WEEK,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 月～日(MON-SUN)
            AddReferenceColumns(CID.TRIGGER_CONDITION__MON_SUN,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 開始時刻(START TIME)
            AddReferenceColumns(CID.TRIGGER_CONDITION__START_TIME,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 終了時刻(END TIME)
            AddReferenceColumns(CID.TRIGGER_CONDITION__END_TIME,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // タイマー間隔(TIMER INTERVAL)
            AddReferenceColumns(CID.TRIGGER_CONDITION__TIMER_INTERVAL,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // 時刻間隔(TIME INTERVAL)
            AddReferenceColumns(CID.TRIGGER_CONDITION__TIME_INTERVAL,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // 時刻間隔単位(TIME INTERVAL UNIT)
            AddReferenceColumns(CID.TRIGGER_CONDITION__TIME_INTERVAL_UNIT,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // 基準時刻(REFERENCE TIME)
            AddReferenceColumns(CID.TRIGGER_CONDITION__REFERENCE_TIME,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // MESIFモジュール起動(MESIF_MODULE_STARTUP)
            AddReferenceColumns(CID.TRIGGER_CONDITION__MESIF_MODULE_STARTUP,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // MESIF機能再起動(MESIF_FUNC_RESTART)
            AddReferenceColumns(CID.TRIGGER_CONDITION__MESIF_FUNC_RESTART,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // 制御CPU状態(CONTROL_CPU_STATUS)
            AddReferenceColumns(CID.TRIGGER_CONDITION__CONTROL_CPU_STATUS,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
                CID.TRIGGER_CONDITION__DETAIL_TYPE);
            // 送信元(REQUEST_SRC)
            AddReferenceColumns(CID.TRIGGER_CONDITION__REQUEST_SRC,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 化送信先(NOTICE_DST)
            AddReferenceColumns(CID.TRIGGER_CONDITION__NOTICE_DST,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 化送信元2(REQUEST_SRC2)
            AddReferenceColumns(CID.TRIGGER_CONDITION__REQUEST_SRC2,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
            // 化送信先2(NOTICE_DST2)
            AddReferenceColumns(CID.TRIGGER_CONDITION__NOTICE_DST2,
                CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE);
        }

        //被参照の設定チェック
        protected override bool CheckReferenceSetting()
        {
            // Starts as false, so a column with no registration in m_refColumns returns false
            // without reading the row.
            bool result = false;
            List<CSVExDefine.CID> refCIDList;

            // Looks up the dependency list that SetReferenceColumns stored for the current column;
            // result stays true only when the column is registered.
            result = m_refColumns.TryGetValue(m_columnID, out refCIDList);
            if (result)
            {
                // Index 0 is the event condition type for every registration made above, so
                // refValue is this row's EVENT CONDITION TYPE text.
                string refValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCIDList[0]]);
                string refValue2;

                // For a registered column the method returns false when the event type (and, for
                // some columns, the detail type) matches the listed values, and true otherwise.
                // For example, MONITORING TARGET on a VALUE_CHANGED row returns false, while on a
                // FIXED_TIME row it returns true.
                switch (m_columnID)
                {
                    // Example: DETAIL TYPE on a FIXED_CYCLE row returns false; on a HANDSHAKE row
                    // it keeps true.
                    case CID.TRIGGER_CONDITION__DETAIL_TYPE:
                        // イベント条件がFIXED_CYCLEorMODULE_MONITORINGの場合は、詳細種類の設定は不要
                        if ((FIXED_CYCLE == refValue) ||
                            (MODULE_MONITORING == refValue))
                        {
                            result = false;
                        }
                        break;
                    case CID.TRIGGER_CONDITION__MONITORING_TARGET:
                        // イベント条件がVALUE_MONITORING or VALUE_CHANGEDの場合は、監視対象の設定は不要
                        if ((VALUE_MONITORING == refValue) ||
                            (VALUE_CHANGED == refValue))
                        {
                            result = false;
                        }
                        break;

                    // CONDITION and COMPARISON TARGET share one rule: only VALUE_MONITORING turns
                    // the result to false.
                    case CID.TRIGGER_CONDITION__CONDITION:
                    case CID.TRIGGER_CONDITION__COMPARISON_TARGET:
                        // イベント条件がVALUE_MONITORINGの場合は、条件・比較対象の設定は不要
                        if (VALUE_MONITORING == refValue)
                        {
                            result = false;
                        }
                        break;
                    // Five date and start-time columns share one rule; PERIOD_OF_TIME or
                    // FIXED_TIME gives false.
                    case CID.TRIGGER_CONDITION__MONTH:
                    case CID.TRIGGER_CONDITION__DAY:
                    case CID.TRIGGER_CONDITION__WEEK:
                    case CID.TRIGGER_CONDITION__MON_SUN:
                    case CID.TRIGGER_CONDITION__START_TIME:
                        // イベント条件がPERIOD_OF_TIMEorFIXED_TIMEの場合は、月・日・週・月～日・開始時刻の設定は不要
                        if ((PERIOD_OF_TIME == refValue) ||
                            (FIXED_TIME == refValue))
                        {
                            result = false;
                        }
                        break;
                    // END TIME differs from START TIME here: only PERIOD_OF_TIME gives false, so a
                    // FIXED_TIME row keeps true for END TIME.
                    case CID.TRIGGER_CONDITION__END_TIME:
                        // イベント条件がPERIOD_OF_TIMEの場合は、終了時刻の設定は不要
                        if (PERIOD_OF_TIME == refValue)
                        {
                            result = false;
                        }
                        break;
                    case CID.TRIGGER_CONDITION__TIMER_INTERVAL:
                        // Index 1 exists only for columns registered with two dependencies; every
                        // case that reads it was registered with DETAIL_TYPE second, so refValue2
                        // is this row's DETAIL TYPE.
                        refValue2 = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCIDList[1]]);
                        // イベント条件がFIXED_CYCLE、かつ、詳細種類がTIMER_INTERVALの場合、タイマー間隔の設定が必要
                        if ((FIXED_CYCLE == refValue) &&
                            (TIMER_INTERVAL == refValue2))
                        {
                            result = false;
                        }
                        break;
                    // The three time-interval columns return false only for the pair FIXED_CYCLE
                    // and TIME_INTERVAL.
                    case CID.TRIGGER_CONDITION__TIME_INTERVAL:
                    case CID.TRIGGER_CONDITION__TIME_INTERVAL_UNIT:
                    case CID.TRIGGER_CONDITION__REFERENCE_TIME:
                        refValue2 = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCIDList[1]]);
                        // イベント条件がFIXED_CYCLE、かつ、詳細種類がTIME_INTERVALの場合、時刻間隔の設定が必要
                        if ((FIXED_CYCLE == refValue) &&
                            (TIME_INTERVAL == refValue2))
                        {
                            result = false;
                        }
                        break;
                    // Both MESIF columns return false only for the pair MODULE_MONITORING and
                    // MESIF_MODULE.
                    case CID.TRIGGER_CONDITION__MESIF_MODULE_STARTUP:
                    case CID.TRIGGER_CONDITION__MESIF_FUNC_RESTART:
                        refValue2 = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCIDList[1]]);
                        // イベント条件がMODULE_MONITORING、かつ、詳細種類がMESIF_MODULEの場合、MESIFモジュール起動・MESIF機能再起動の設定が必要
                        if ((MODULE_MONITORING == refValue) &&
                            (MESIF_MODULE == refValue2))
                        {
                            result = false;
                        }
                        break;
                    // Returns false only for the pair MODULE_MONITORING and CONTROL_CPU.
                    case CID.TRIGGER_CONDITION__CONTROL_CPU_STATUS:
                        refValue2 = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCIDList[1]]);
                        // イベント条件がMODULE_MONITORING、かつ、詳細種類がCONTROL_CPUの場合、制御CPU状態の設定が必要
                        if ((MODULE_MONITORING == refValue) &&
                            (CONTROL_CPU == refValue2))
                        {
                            result = false;
                        }
                        break;

                    // REQUEST SRC and NOTICE DST return false for either handshake type.
                    case CID.TRIGGER_CONDITION__REQUEST_SRC:
                    case CID.TRIGGER_CONDITION__NOTICE_DST:
                        // イベント条件がHANDSHAKEorMULTIPLE_HANDSHAKEの場合は、送信元の設定は不要
                        if ((HANDSHAKE == refValue) ||
                            (MULTIPLE_HANDSHAKE == refValue))
                        {
                            result = false;
                        }
                        break;
                    // The second source and destination return false only for MULTIPLE_HANDSHAKE,
                    // so a plain HANDSHAKE row keeps true for them.
                    case CID.TRIGGER_CONDITION__REQUEST_SRC2:
                    case CID.TRIGGER_CONDITION__NOTICE_DST2:
                        // イベント条件がMULTIPLE_HANDSHAKEの場合は、送信元2の設定は不要
                        if (MULTIPLE_HANDSHAKE == refValue)
                        {
                            result = false;
                        }
                        break;
                    // Any other column ID found in m_refColumns, such as one added by the base
                    // registration, returns false.
                    default:
                        result = false;
                        break;
                }
            }

            return result;
        }

        // 各カラムを「ユニークチェック」する
        internal override bool CheckUnique()
        {
            bool result = false;
            List<string> keys;

            // Only TRIGGER NO gets a composite key here; every other column is handled by the base
            // uniqueness check.
            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__TRIGGER_NO:
                    // The key pairs the numeric job folder number, turned into text, with the
                    // trigger number, so the same trigger number can appear under different job
                    // folders. For example, folder 3 with trigger "1" gives the key pair "3" and
                    // "1".
                    keys = new List<string>
                    {
                        m_csvDataRow.Field<ushort>("COL JOB FOLDER NO").ToString(),
                        m_csvDataRow.Field<string>("TRIGGER NO"),
                    };
                    // Calls the base overload with this file's key set, passed by reference, so
                    // the comparison runs against keys kept from earlier rows of the same file.
                    result = CheckUnique(keys, ref m_triggerNoList);
                    break;
                default:
                    result = base.CheckUnique();
                    break;
            }

            return result;
        }

        internal override bool CheckRelation()
        {
            // Each check is combined with &= rather than &&, so every check still runs after one
            // fails and each can record its own error for the same cell. Every check returns true
            // unless m_columnID is one it handles, so for a given column only a few of them do any
            // work.
            bool result = true;

            // CheckEventConditionNotuseDetailType
            result &= CheckEventConditionNotuseDetailType();
            // CheckEventConditionNotuseDetailNo
            result &= CheckEventConditionNotuseDetailNo();
            // CheckConfigurationNotuseEventCondition
            result &= CheckConfigurationNotuseEventCondition();
            // CheckCycleNotUseInterval
            result &= CheckCycleNotUseInterval();
            // FixedTime
            result &= CheckFixedTimeNotUseEndMinute();
            // The four start/end hour-and-minute checks all run on the END TIME column and compare
            // the START TIME and END TIME cells of the same row.
            result &= CheckFixedTimeNotUseEndHour();
            result &= CheckFixedTimeNotUseStartMinute();
            result &= CheckFixedTimeNotUseStartHour();
            result &= CheckFixedTimeNotUseDate();
            result &= CheckFixedTimeNotUseMinute();
            result &= CheckFixedTimeNotUseSameTime();
            result &= CheckFixedTimeNotUseSameWeek();

            return result;
        }

        #region 個別チェック
        // トリガCSVのイベント条件種類と詳細種類の整合チェック
        private bool CheckEventConditionNotuseDetailType()
        {
            bool result = true;
            string eventConditionType;
            string detailType;
            List<string> chkCycleDetailTypes;
            List<string> chkModuleDetailTypes;
            SortedList<string, List<string>> chkEventDetailList;
            string strKey;
            string strValue;

            // Runs only when the current column is EVENT CONDITION TYPE.
            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE:
                    eventConditionType = m_csvDataRow.Field<string>("EVENT CONDITION TYPE");
                    detailType = m_csvDataRow.Field<string>("DETAIL TYPE");

                    // イベント条件種類ごとの詳細種類
                    chkCycleDetailTypes = new List<string> { TIMER_INTERVAL, TIME_INTERVAL };
                    chkModuleDetailTypes = new List<string> { MESIF_MODULE, CONTROL_CPU };

                    // イベント条件種類ごとの詳細種類の取得
                    chkEventDetailList = new SortedList<string, List<string>>();
                    chkEventDetailList.Add(FIXED_CYCLE, chkCycleDetailTypes);
                    chkEventDetailList.Add(MODULE_MONITORING, chkModuleDetailTypes);

                    // 個別チェック
                    if (chkEventDetailList.ContainsKey(eventConditionType) && !chkEventDetailList[eventConditionType].Contains(detailType))
                    {
                        strKey = eventConditionType;
                        strValue = detailType;

                        // エラー情報を登録
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_EventConditionNotuseDetailType, m_csvDataRow, strKey, strValue);
                        result = false;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// トリガCSVのイベント条件種類と詳細NOの整合チェック
        /// </summary>
        /// <returns>整合チェックの結果</returns>
        private bool CheckEventConditionNotuseDetailNo()
        {
            bool result = true;
            DataTable tableJob;
            DataRow row;
            List<string> autoTriggerNoList;

            // 処理対象項目の判定
            switch (m_columnID)
            {
                // トリガCSVのイベント条件種類
                case CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE:
                    // If the job table is not available, the check is skipped and returns true.
                    if (CSVDataTableManager.Instance.GetCSVDataList(FID.JOB, out tableJob))
                    {
                        // The job is found by comparing the JOB NO text with the numeric COL JOB
                        // FOLDER NO turned into text. For example, folder 12 matches JOB NO "12"
                        // but not "012". The first matching row is used.
                        row = tableJob.AsEnumerable().Where(w => w.Field<string>("JOB NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO").ToString()).FirstOrDefault();

                        // OK用
                        autoTriggerNoList = new List<string>();
                        // Stays empty when no job row matches or the job has no trigger
                        // configuration. In that case the error below records an empty key.
                        string cfgValue = string.Empty;

                        if (row != null && !string.IsNullOrEmpty(row.Field<string>("TRIGGER CONFIGURATION")))
                        {
                            cfgValue = row.Field<string>("TRIGGER CONFIGURATION");

                            // Each trigger configuration maps to the trigger numbers it allows.
                            // SINGLE allows "1", MULTIPLE and COMBINATION allow "1" and "2", and
                            // PRECONDITION allows "PRECONDITION" and "EVENT". Any other
                            // configuration leaves the list empty.
                            switch (cfgValue)
                            {
                                case "SINGLE":
                                    autoTriggerNoList.Add("1");
                                    break;
                                case "MULTIPLE":
                                case "COMBINATION":
                                    autoTriggerNoList.Add("1");
                                    autoTriggerNoList.Add("2");
                                    break;
                                case "PRECONDITION":
                                    autoTriggerNoList.Add("PRECONDITION");
                                    autoTriggerNoList.Add("EVENT");
                                    break;
                            }
                        }

                        // トリガ番号
                        string triggerNo = m_csvDataRow.Field<string>("TRIGGER NO");

                        // Unlike the configuration check below, there is no guard on an empty list
                        // here. A row whose job has no matching configuration fails for any
                        // trigger number. For example, MULTIPLE with trigger "3" fails, and so
                        // does a job with no configuration and trigger "1".
                        if (!autoTriggerNoList.Contains(triggerNo))
                        {
                            string strKey = cfgValue;
                            string strValue = triggerNo;

                            // エラー情報を登録
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_EventConditionNotuseDetailNo, m_csvDataRow, strKey, strValue);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// 台ごとに設定された処理構成とトリガCSVのイベント条件の整合チェック
        /// </summary>
        /// <returns>処理構成とイベント条件の整合チェックの結果</returns>
        private bool CheckConfigurationNotuseEventCondition()
        {
            // Runs only for EVENT CONDITION TYPE. It uses the same job lookup as the
            // trigger-number check, but decides which event types the job's trigger configuration
            // allows.
            bool result = true;
            DataTable tableJob;
            DataRow row;
            List<string> enableEventCondList;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE:
                    // Job.csvを取得
                    if (CSVDataTableManager.Instance.GetCSVDataList(FID.JOB, out tableJob))
                    {
                        // 対象のジョブ行を取得
                        row = tableJob.AsEnumerable().Where(w => w.Field<string>("JOB NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO").ToString()).FirstOrDefault();

                        // 有効なイベント条件を格納
                        enableEventCondList = new List<string>();
                        // 対象のジョブが有効な場合はイベント条件を判定
                        string cfgValue = string.Empty;

                        if (row != null && !string.IsNullOrEmpty(row.Field<string>("TRIGGER CONFIGURATION")))
                        {
                            cfgValue = row.Field<string>("TRIGGER CONFIGURATION");

                            // SINGLE allows seven event types, MULTIPLE five, and COMBINATION only
                            // VALUE_MONITORING. PERIOD_OF_TIME is allowed only for the
                            // PRECONDITION trigger of a PRECONDITION job.
                            switch (cfgValue)
                            {
                                case "SINGLE":
                                    enableEventCondList.Add(VALUE_MONITORING);
                                    enableEventCondList.Add(VALUE_CHANGED);
                                    enableEventCondList.Add(FIXED_TIME);
                                    enableEventCondList.Add(FIXED_CYCLE);
                                    enableEventCondList.Add(MODULE_MONITORING);
                                    enableEventCondList.Add(HANDSHAKE);
                                    enableEventCondList.Add(MULTIPLE_HANDSHAKE);
                                    break;
                                case "MULTIPLE":
                                    enableEventCondList.Add(VALUE_MONITORING);
                                    enableEventCondList.Add(VALUE_CHANGED);
                                    enableEventCondList.Add(FIXED_TIME);
                                    enableEventCondList.Add(FIXED_CYCLE);
                                    enableEventCondList.Add(MODULE_MONITORING);
                                    break;
                                case "COMBINATION":
                                    enableEventCondList.Add(VALUE_MONITORING);
                                    break;
                                case "PRECONDITION":
                                    // For a PRECONDITION job the allowed set depends on the
                                    // trigger number. "PRECONDITION" allows VALUE_MONITORING and
                                    // PERIOD_OF_TIME, and "EVENT" allows four types. Any other
                                    // trigger number leaves the list empty, so this check passes
                                    // and the trigger-number check reports the row instead.
                                    string triggerNo = m_csvDataRow.Field<string>("TRIGGER NO");
                                    if (string.Compare("PRECONDITION", triggerNo) == 0)
                                    {
                                        enableEventCondList.Add(VALUE_MONITORING);
                                        enableEventCondList.Add(PERIOD_OF_TIME);
                                    }
                                    else if (string.Compare("EVENT", triggerNo) == 0)
                                    {
                                        enableEventCondList.Add(VALUE_MONITORING);
                                        enableEventCondList.Add(VALUE_CHANGED);
                                        enableEventCondList.Add(FIXED_TIME);
                                        enableEventCondList.Add(FIXED_CYCLE);
                                    }
                                    break;
                            }
                        }

                        // イベント条件
                        string eventCondTest = m_csvDataRow.Field<string>("EVENT CONDITION TYPE");

                        // 整合チェック
                        if (enableEventCondList.Count() > 0 && !enableEventCondList.Contains(eventCondTest))
                        {
                            string strKey = cfgValue;
                            string strValue = eventCondTest;

                            // エラー情報を登録
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ConfigurationNotuseEventCondition, m_csvDataRow, strKey, strValue);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// 周期実行に対する時刻間隔と時刻間隔単位の整合チェック
        /// 秒単位：1/2/3/4/5/6/10/12/15/20/30/60
        /// 分単位：1/2/3/4/5/6/10/12/15/20/30/60
        /// 時単位：1/2/3/4/6/8/12/24
        /// </summary>
        /// <returns>周期実行に対する時刻間隔と時刻間隔単位の整合チェックの結果</returns>
        private bool CheckCycleNotUseInterval()
        {
            bool result = true;
            List<string> secondList;
            List<string> minuteList;
            List<string> hourList;
            SortedList<string, List<string>> dictIntervals;
            string strKey;
            string strValue;

            switch (m_columnID)
            {
                // Runs on the TIME INTERVAL column and reads the unit from the same row.
                case CID.TRIGGER_CONDITION__TIME_INTERVAL:
                    // 周期実行設定・独自追加用一覧（秒）
                    secondList = new List<string>() { "1", "2", "3", "4", "5", "6", "10", "12", "15", "20", "30", "60" };
                    // 周期実行設定・独自追加用一覧（分）
                    minuteList = new List<string>() { "1", "2", "3", "4", "5", "6", "10", "12", "15", "20", "30", "60" };
                    // 周期実行設定・独自追加用一覧（時）
                    hourList = new List<string>() { "1", "2", "3", "4", "6", "8", "12", "24" };
                    // The allowed intervals are the ones listed in the summary above. The minute
                    // list also contains "60" and the hour list "24".
                    dictIntervals = new SortedList<string, List<string>>();
                    dictIntervals.Add("SECOND", secondList);
                    dictIntervals.Add("MINUTE", minuteList);
                    dictIntervals.Add("HOUR", hourList);
                    strKey = m_csvDataRow.Field<string>("TIME INTERVAL UNIT");
                    strValue = m_csvDataRow.Field<string>("TIME INTERVAL");
                    // Matching is on exact text and the unit must be SECOND, MINUTE or HOUR. For
                    // example, HOUR with "5" fails, MINUTE with "5" passes, and MINUTE with "05"
                    // fails because "05" is not in the list. Any other unit skips the check.
                    if (dictIntervals.ContainsKey(strKey) && !dictIntervals[strKey].Contains(strValue))
                    {
                        // Unlike the event-condition checks, this error carries the column ID
                        // rather than a key and value pair.
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_CycleNotUseInterval, m_csvDataRow, m_columnID);
                        result = false;
                    }
                    break;
            }

            return result;
        }
        #endregion

        #region 相関チェック（固定時刻）
        // 固定時刻：終了分
        private bool CheckFixedTimeNotUseEndMinute()
        {
            bool result = true;
            string startTime;
            string endTime;
            List<string> startList;
            List<string> endList;

            switch (m_columnID)
            {
                // The start and end cells are split on ':' and compared only when both have
                // exactly three parts, so for example "10:30" or an empty cell is not checked
                // here.
                case CID.TRIGGER_CONDITION__END_TIME:
                    startTime = m_csvDataRow.Field<string>("START TIME");
                    endTime = m_csvDataRow.Field<string>("END TIME");
                    startList = new List<string>(startTime.Split(':'));
                    endList = new List<string>(endTime.Split(':'));
                    if ((3 == startList.Count) && (3 == endList.Count))
                    {
                        // "*".Contains(x) is true when x is "*" or an empty string and false for a
                        // value such as "30". An error is recorded when the start minute is set
                        // but the end minute is a wildcard. For example, start "10:30:00" with end
                        // "12:*:00" fails.
                        if (!"*".Contains(startList[1]) && "*".Contains(endList[1]))
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseEndMinute, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：終了時
        private bool CheckFixedTimeNotUseEndHour()
        {
            bool result = true;
            string startTime;
            string endTime;
            List<string> startList;
            List<string> endList;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__END_TIME:
                    startTime = m_csvDataRow.Field<string>("START TIME");
                    endTime = m_csvDataRow.Field<string>("END TIME");
                    startList = new List<string>(startTime.Split(':'));
                    endList = new List<string>(endTime.Split(':'));
                    if ((3 == startList.Count) && (3 == endList.Count))
                    {
                        // This is the same test on the hour part: a set start hour with a wildcard
                        // end hour fails. For example, start "10:30:00" with end "*:30:00" fails.
                        if (!"*".Contains(startList[0]) && "*".Contains(endList[0]))
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseEndHour, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：開始分
        private bool CheckFixedTimeNotUseStartMinute()
        {
            bool result = true;
            string startTime;
            string endTime;
            List<string> startList;
            List<string> endList;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__END_TIME:
                    startTime = m_csvDataRow.Field<string>("START TIME");
                    endTime = m_csvDataRow.Field<string>("END TIME");
                    startList = new List<string>(startTime.Split(':'));
                    endList = new List<string>(endTime.Split(':'));
                    if ((3 == startList.Count) && (3 == endList.Count))
                    {
                        // This is the reverse of the end-minute check: a set end minute with a
                        // wildcard start minute fails. For example, start "10:*:00" with end
                        // "12:45:00" fails.
                        if (!"*".Contains(endList[1]) && "*".Contains(startList[1]))
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseStartMinute, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：開始時
        private bool CheckFixedTimeNotUseStartHour()
        {
            bool result = true;
            string startTime;
            string endTime;
            List<string> startList;
            List<string> endList;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__END_TIME:
                    startTime = m_csvDataRow.Field<string>("START TIME");
                    endTime = m_csvDataRow.Field<string>("END TIME");
                    startList = new List<string>(startTime.Split(':'));
                    endList = new List<string>(endTime.Split(':'));
                    if ((3 == startList.Count) && (3 == endList.Count))
                    {
                        // This is the reverse of the end-hour check: a set end hour with a
                        // wildcard start hour fails. For example, start "*:00:00" with end
                        // "18:00:00" fails.
                        if (!"*".Contains(endList[0]) && "*".Contains(startList[0]))
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseStartHour, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：日
        private bool CheckFixedTimeNotUseDate()
        {
            bool result = true;
            string strMonth;
            string strDay;
            ushort month;
            ushort day;
            ushort[] lastDays;

            switch (m_columnID)
            {
                // Runs on the DAY column and checks the row's MONTH value against it.
                case CID.TRIGGER_CONDITION__DAY:
                    strMonth = m_csvDataRow.Field<string>("MONTH");
                    strDay = m_csvDataRow.Field<string>("DAY");
                    // Only numeric month and day are checked. A value such as "EVERY" fails to
                    // parse, so the row passes this check.
                    if (ushort.TryParse(strMonth, out month) && ushort.TryParse(strDay, out day))
                    {
                        // The table is indexed by month number, with entry 0 as a zero
                        // placeholder, and February allows 29 days.
                        lastDays = new ushort[] { 0, 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
                        // Example: month 2 with day 30 exceeds 29 and fails, while month 4 with
                        // day 30 passes. Month 13 or above is outside the table and is skipped.
                        // Month 0 maps to 0, so any day above 0 fails.
                        if (lastDays.Count() > month && lastDays[month] < day)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseDate, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：分
        private bool CheckFixedTimeNotUseMinute()
        {
            bool result = true;
            // Reads the cell of the current column through the column-name map. This value is used
            // only when that column is START TIME or END TIME.
            string strValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
            List<string> timeList;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__START_TIME:
                case CID.TRIGGER_CONDITION__END_TIME:
                    timeList = new List<string>(strValue.Split(':'));
                    // A time with a set hour but a wildcard minute fails, judged on the single
                    // cell being checked. For example, "08:*:00" fails, while "08:15:00" and
                    // "*:*:00" pass.
                    if ((3 == timeList.Count) && !"*".Contains(timeList[0]) && "*".Contains(timeList[1]))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseMinute, m_csvDataRow, m_columnID);
                        result = false;
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：同じ月日
        // 固定時刻：同じ週
        private bool CheckFixedTimeNotUseSameTime()
        {
            bool result = true;
            string startTime;
            string endTime;
            string month;
            string day;
            string week;
            string monSun;

            switch (m_columnID)
            {
                // Runs on END TIME and takes effect only when START TIME and END TIME are the same
                // text.
                case CID.TRIGGER_CONDITION__END_TIME:
                    startTime = m_csvDataRow.Field<string>("START TIME");
                    endTime = m_csvDataRow.Field<string>("END TIME");
                    if (string.Compare(startTime, endTime) == 0)
                    {
                        month = m_csvDataRow.Field<string>("MONTH");
                        day = m_csvDataRow.Field<string>("DAY");
                        week = m_csvDataRow.Field<string>("WEEK");
                        monSun = m_csvDataRow.Field<string>("MON-SUN");
                        // All four must match at once for the error: month, day and week all
                        // "EVERY" and all seven weekday flags "1111111". For example, equal times
                        // with month "1" pass.
                        if (string.Compare("EVERY", month) == 0 &&
                            string.Compare("EVERY", day) == 0 &&
                            string.Compare("EVERY", week) == 0 &&
                            string.Compare("1111111", monSun) == 0)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseSameTime, m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }

            return result;
        }

        // 固定時刻：同じ週
        private bool CheckFixedTimeNotUseSameWeek()
        {
            bool result = true;
            string dayValue;
            string monSunValue;

            switch (m_columnID)
            {
                case CID.TRIGGER_CONDITION__DAY:
                    dayValue = m_csvDataRow.Field<string>("DAY");
                    monSunValue = m_csvDataRow.Field<string>("MON-SUN");
                    // PadLeft restores leading zeros before the comparison, so a weekday mask
                    // stored as "0" becomes "0000000" and fails when DAY is "EVERY". A mask of "1"
                    // becomes "0000001" and passes.
                    if (string.Compare("EVERY", dayValue) == 0 &&
                        string.Compare("0000000", monSunValue.PadLeft(7, '0')) == 0)
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FixedTimeNotUseSameWeek, m_csvDataRow, m_columnID);
                        result = false;
                    }
                    break;
            }

            return result;
        }
        #endregion
    }
}
