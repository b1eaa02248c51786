/*
 * Builds export CSV text for a trigger-condition definition (InfoTriggerCondition), one static
 * method per column, each casting the InfoBase argument. ConditionTypeCode decides which columns
 * apply. Value monitoring fills target, condition and comparison. Time alarm fills month, day,
 * week, weekday mask and times. Steady cycle fills interval columns by cycle type, module watching
 * fills module or control-CPU columns, and handshake fills request and response. Most columns that
 * do not apply return "". TriggerCombinationCode also matters: PRE_TRIGGER renames the trigger
 * number and time-alarm type, and code 6 adds a second handshake pair.
 */
using System.Collections.Generic;
using CommonLayer;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブCSV作成クラス[トリガ条件情報]
    /// </summary>
    /// <remarks>各情報コードからエクスポート設定ファイルの諸元に変換する</remarks>
    internal static class CSVExTriggerCondition
    {
        #region メソッド

        /// <summary>
        /// トリガ条件NO
        /// </summary>
        /// <returns>トリガ条件NO　エクスポート諸元</returns>
        internal static string GetTriggerNo(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            //トリガ構成が前提条件付き複数トリガの場合
            if (info.TriggerCombinationCode == (ushort)JugProject.TriggerCombinationMode.PRE_TRIGGER)
            {
                //トリガ条件の順番が1～4の場合
                if (info.Order >= 1 && info.Order <= 4)
                {
                    //前提条件と表記する
                    return "PRECONDITION";
                }
                //トリガ条件の順番が5以上の場合
                else
                {
                    //イベントと表記する
                    return "EVENT";
                } 
            }
            //これ以外の場合
            else
            {
                //トリガ条件の順番をそのまま返す
                return info.Order.ToString();
            }
        }

        /// <summary>
        /// イベント条件種別
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>イベント条件種別　エクスポート諸元</returns>
        internal static string GetEventConditionType(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Each branch tests ConditionTypeCode, and a code matching none of the six leaves the
            // column empty. GetTriggerNo applies the same order test as the TIME_ALARM branch.
            // Under PRE_TRIGGER, orders 1 to 4 are exported as PRECONDITION and any other order as
            // EVENT, while other combinations export the order number itself.
            string eventConditionType = string.Empty;
            {
                //イベント条件種別が値判定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_MONITORING)
                {
                    eventConditionType = "VALUE_MONITORING";
                }
                //イベント条件種別が時刻指定の場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    //トリガ構成が前提条件付き複数トリガ、前提条件の場合
                    if (info.TriggerCombinationCode == (ushort)JugProject.TriggerCombinationMode.PRE_TRIGGER
                     && info.Order >= 1 && info.Order <= 4)
                    {
                        // A time alarm at order 1 to 4 in a PRE_TRIGGER job falls in
                        // GetTriggerNo's PRECONDITION range and is written as a time period. For
                        // example, order 2 gives PERIOD_OF_TIME and order 5 gives FIXED_TIME.
                        eventConditionType = "PERIOD_OF_TIME";
                    }
                    else
                    {
                        // FIXED_TIME covers every time alarm outside that range, including orders
                        // 1 to 4 when the combination is not PRE_TRIGGER.
                        eventConditionType = "FIXED_TIME";
                    }
                }
                //イベント条件種別が周期起動の場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE)
                {
                    eventConditionType = "FIXED_CYCLE";
                }
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.WATCHING_MODULE)
                {
                    // MODULE_MONITORING has no variants here, and GetDetailType splits it by unit
                    // state.
                    eventConditionType = "MODULE_MONITORING";
                }
                //イベント条件種別がハンドシェイクの場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.HAND_SHAKE)
                {
                    //トリガ構成が複数ハンドシェイクの場合
                    if (TRIGGER_MULTIPLE_HANDSHAKE == info.TriggerCombinationCode)
                    {
                        // Matches on the literal 6 in TRIGGER_MULTIPLE_HANDSHAKE, the same value
                        // CSVExJob.GetTriggerConfiguration exports as SINGLE. GetRequestSrc2 and
                        // GetNoticeDst2 fill their columns on the same test.
                        eventConditionType = "MULTIPLE_HANDSHAKE";
                    }
                    //トリガ構成が単発トリガの場合
                    else
                    {
                        // Any handshake under a combination code other than 6 is a single
                        // handshake, including in PRE_TRIGGER or COMBINATION modes.
                        eventConditionType = "HANDSHAKE";
                    }
                }
                //イベント条件種別が値変化の場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_CHANGE)
                {
                    // VALUE_CHANGE is exported as VALUE_CHANGED, and STEADY_CYCLE above as
                    // FIXED_CYCLE, so the CSV keywords differ from the enum names.
                    eventConditionType = "VALUE_CHANGED";
                }
            }
            // An empty result means the condition type matched none of the six branches.
            return eventConditionType;
        }

        /// <summary>
        /// 詳細種別
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>詳細種別　エクスポート諸元</returns>
        internal static string GetDetailType(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Only steady-cycle and module-watching conditions have a detail. Within each, an
            // unmatched cycle type or unit state also leaves "".
            string detailType = string.Empty;
            {
                //イベント条件種別が周期起動の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE)
                {
                    //サイクル種別が定周期起動の場合
                    if (info.CycleTypeCode == (ushort)JugProject.CycleMode.TIMER_CYCLE)
                    {
                        // TIMER_CYCLE pairs with the cycle-time column GetTimerInterval.
                        // INTERVAL_CYCLE pairs with GetTimeInterval, GetTimeIntervalUnit and
                        // GetReferenceTime, which test the same two codes.
                        detailType = "TIMER_INTERVAL";
                    }
                    //サイクル種別が定時間隔起動の場合
                    else if (info.CycleTypeCode == (ushort)JugProject.CycleMode.INTERVAL_CYCLE)
                    {
                        detailType = "TIME_INTERVAL";
                    }
                }
                //イベント条件種別がモジュール監視の場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.WATCHING_MODULE)
                {
                    //装置状態の区分がMESIFモジュールの場合
                    if (info.UnitStateCode == (ushort)JugProject.UnitStateMode.MESIF_MODULE)
                    {
                        // MESIF_MODULE enables the module startup and restart columns, and
                        // CONTROL_CPU below enables the control-CPU status column.
                        detailType = "MESIF_MODULE";
                    }
                    //装置状態の区分が制御装置の場合
                    else if (info.UnitStateCode == (ushort)JugProject.UnitStateMode.CONTROL_CPU)
                    {
                        detailType = "CONTROL_CPU";
                    }
                }
            }
            return detailType;
        }

        /// <summary>
        /// 監視対象
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>監視対象　エクスポート諸元</returns>
        internal static string GetMonitoringTarget(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Value-change and value-monitoring conditions keep their targets in separate field
            // sets, VChangeTarget and VMonitorTarget, so the branch picks which set
            // ConvertDataFormat receives.
            string monitoringTarget = string.Empty;
            {
                //イベント条件種別が値変化の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_CHANGE)
                {
                    monitoringTarget = CSVExCommon.ConvertDataFormat(info.VChangeTargetClassCode, info.VChangeTargetDataTagNo, info.VChangeTargetDataNo);
                }
                //イベント条件種別が値判定の場合
                else if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_MONITORING)
                {
                    monitoringTarget = CSVExCommon.ConvertDataFormat(info.VMonitorTargetClassCode, info.VMonitorTargetDataTagNo, info.VMonitorTargetDataNo);
                }  
            }
            return monitoringTarget;
        }

        /// <summary>
        /// 条件
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>条件　エクスポート諸元</returns>
        internal static string GetCondition(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Only value monitoring has a comparison, so value change and other types export an
            // empty condition.
            string condition = string.Empty;
            {
                //イベント条件種別が値判定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_MONITORING)
                {
                    // The comparison keyword comes from the shared CSVExCommon.dicCondition, keyed
                    // by VMonitorComparingTypeCode, and an unmapped code throws
                    // KeyNotFoundException.
                    condition = CSVExCommon.dicCondition[info.VMonitorComparingTypeCode];
                }
            }

            return condition;
        }

        /// <summary>
        /// 比較対象
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>比較対象　エクスポート諸元</returns>
        internal static string GetComparisonTarget(InfoBase infoBase)
        {
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Blank for every type except VALUE_MONITORING, matching GetCondition, so the
            // condition and comparison target appear together.
            string comparisonTarget = string.Empty;
            {
                //イベント条件種別が値判定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.VALUE_MONITORING)
                {
                    // The five-argument ConvertDataFormat also passes VMonitorComparingConst and
                    // VMonitorComparingDataTypeCode, which the monitored-target column does not
                    // pass.
                    comparisonTarget = CSVExCommon.ConvertDataFormat(
                    info.VMonitorComparingClassCode,
                    info.VMonitorComparingDataTagNo,
                    info.VMonitorComparingDataNo,
                    info.VMonitorComparingConst,
                    info.VMonitorComparingDataTypeCode);
                }
            }
            return comparisonTarget;
        }

        /// <summary>
        /// 月
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>月　エクスポート諸元</returns>
        internal static string GetMonth(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Month, day, week, weekday mask and start and end times are all gated on TIME_ALARM,
            // so they appear or vanish as a group.
            string month = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    // EveryLastConvert writes -1 as EVERY and 99 as LAST, and any other month
                    // number as its digits, e.g. 7 gives "7".
                    month = EveryLastConvert(info.Month);
                }
            }
            return month;
        }

        /// <summary>
        /// 日
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>日　エクスポート諸元</returns>
        internal static string GetDay(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string day = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    // Day uses the same conversion as month, so 99 gives LAST and 15 gives "15".
                    day = EveryLastConvert(info.Date);
                }
            }
            return day;
        }

        /// <summary>
        /// 週
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>週　エクスポート諸元</returns>
        internal static string GetWeek(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Week uses dicWeek, not EveryLastConvert. LAST is code 9 here rather than 99, 0 maps
            // to "", and 1 to 5 are written as digits. A value such as 6 throws
            // KeyNotFoundException.
            string week = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    //L3定数と一致するkeyと値を取得する
                    week = dicWeek[info.Week];
                }

            }

            return week;
        }

        /// <summary>
        /// 月～日
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>月～日　エクスポート諸元</returns>
        internal static string GetMonSun(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Builds a seven-digit 0/1 mask from the low seven bits of Day, one digit per bit.
            string monSun = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    // numValue is an int, and the largest mask, 1111111, fits within its range.
                    int numValue = 0;
                    // digit starts at 10^6, so bit 0 lands in the leftmost position and bit 6 in
                    // the rightmost.
                    int digit = 1000000;
                    //月～日曜日まで情報コードの値から1ビットを取得し算出に利用する
                    for (int i = 0; i < 7; i++)
                    {
                        // Each bit, 0 or 1, is multiplied by the current place value. For example,
                        // Day 5 (bits 0 and 2) adds 1000000 and 10000, giving 1010000. Bits above
                        // 6 are ignored.
                        numValue += ((info.Day >> i) & 1) * digit;
                        // Integer division moves the place value down one decimal digit per bit,
                        // ending at 1 for bit 6.
                        digit /= 10;
                    }
                    //数値を7桁の字詰め文字列に変換返却する
                    monSun = string.Format("{0:D7}", numValue);
                }
            }
            // The D7 format above keeps leading zeros, so Day 64 (only bit 6) gives "0000001" and
            // Day 0 gives "0000000".
            return monSun;
        }

        /// <summary>
        /// 開始時刻
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>開始時刻　エクスポート諸元</returns>
        internal static string GetStartTime(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string startTime = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    // Start time uses the UpOff hour, minute and second fields, and end time below
                    // uses the DownOff fields. -1 in any field becomes "*".
                    startTime = HHmmssConvert(info.UpOffHour, info.UpOffMinute, info.UpOffSecond);
                }
            }
            return startTime;
        }

        /// <summary>
        /// 終了時刻
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>終了時刻　エクスポート諸元</returns>
        internal static string GetEndTime(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string endTime = string.Empty;
            {
                //イベント条件種別が時刻指定の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.TIME_ALARM)
                {
                    endTime = HHmmssConvert(info.DownOffHour, info.DownOffMinute, info.DownOffSecond);
                }
            }
            return endTime;
        }

        /// <summary>
        /// サイクル時間
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>サイクル時間　エクスポート諸元</returns>
        internal static string GetTimerInterval(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Cycle time and elapsed time exclude each other: both need STEADY_CYCLE, but this
            // column needs TIMER_CYCLE and the next one needs INTERVAL_CYCLE.
            string timerInterval = string.Empty;
            {
                //イベント条件種別が定周期起動、サイクル種別が定周期起動の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE
                 && info.CycleTypeCode == (ushort)JugProject.CycleMode.TIMER_CYCLE)
                {
                    // CycleTime is written as stored and has no unit column of its own.
                    timerInterval = info.CycleTime.ToString();
                }
            }
            return timerInterval;
        }

        /// <summary>
        /// 経過時間
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>経過時間　エクスポート諸元</returns>
        internal static string GetTimeInterval(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string timeInterval = string.Empty;
            {
                //イベント条件種別が定周期起動、サイクル種別が定時間隔起動の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE
                 && info.CycleTypeCode == (ushort)JugProject.CycleMode.INTERVAL_CYCLE)
                {
                    timeInterval = info.IntervalTime.ToString();
                }
            }
            return timeInterval;
        }

        /// <summary>
        /// 経過時間単位
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>経過時間単位　エクスポート諸元</returns>
        internal static string GetTimeIntervalUnit(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string timeIntervalUnit = string.Empty;
            {
                //イベント条件種別が定周期起動、サイクル種別が定時間隔起動の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE
                 && info.CycleTypeCode == (ushort)JugProject.CycleMode.INTERVAL_CYCLE)
                {
                    //L3定数と一致するkeyと値を取得する
                    timeIntervalUnit = dicTimeIntervalUnit[(ushort)info.IntervalTimeCode];
                }
            }
            // IntervalTimeCode is cast to ushort for dicTimeIntervalUnit, which maps SECOND,
            // MINUTE and HOUR. Any other code throws KeyNotFoundException.
            return timeIntervalUnit;
        }

        /// <summary>
        /// 基準時刻
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>基準時刻　エクスポート諸元</returns>
        internal static string GetReferenceTime(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string referenceTime = string.Empty;
            {
                //イベント条件種別が定周期起動、サイクル種別が定時間隔起動の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.STEADY_CYCLE
                 && info.CycleTypeCode == (ushort)JugProject.CycleMode.INTERVAL_CYCLE)
                {
                    // Base hour, minute and second are cast to short to fit HHmmssConvert, so -1
                    // after the cast is shown as "*". For example, 8, 30, 0 gives "08:30:00".
                    referenceTime = HHmmssConvert((short)info.BaseHour, (short)info.BaseMinute, (short)info.BaseSecond);
                }
            }
            return referenceTime;
        }

        /// <summary>
        /// MESIFモジュール起動
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>MESIFモジュール起動　エクスポート諸元</returns>
        internal static string GetMesifModuleStartup(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string mesifModuleStartup = string.Empty;
            {
                //イベント条件種別がモジュール監視、装置状態の区分がMESIFモジュールの場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.WATCHING_MODULE
                 && info.UnitStateCode == (ushort)JugProject.UnitStateMode.MESIF_MODULE)
                {
                    // StartJobFlag here, and RestartJobFlag in the method below, are exported
                    // through CSVExCommon.dicFlag only for a MESIF_MODULE watch. A CONTROL_CPU
                    // watch leaves both blank.
                    mesifModuleStartup = CSVExCommon.dicFlag[info.StartJobFlag];
                }
            }
            return mesifModuleStartup;
        }

        /// <summary>
        /// MESIF機能再起動
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>MESIF機能再起動　エクスポート諸元</returns>
        internal static string GetMesifFuncRestart(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string mesifFuncRescart = string.Empty;
            {
                //イベント条件種別がモジュール監視、装置状態の区分がMESIFモジュールの場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.WATCHING_MODULE
                    && info.UnitStateCode == (ushort)JugProject.UnitStateMode.MESIF_MODULE)
                {
                    mesifFuncRescart = CSVExCommon.dicFlag[info.RestartJobFlag];
                }
            }
            return mesifFuncRescart;
        }

        /// <summary>
        /// 制御装置状態
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>制御装置状態　エクスポート諸元</returns>
        internal static string GetControlCpuStatus(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Gated on CONTROL_CPU, the other unit state from the two MESIF columns above, so a
            // module-watching row fills one group or the other.
            string controlCpuStatus = string.Empty;
            {
                //イベント条件種別がモジュール監視、装置状態の区分が制御装置の場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.WATCHING_MODULE
                 && info.UnitStateCode == (ushort)JugProject.UnitStateMode.CONTROL_CPU)
                {
                    //L3定数と一致するkeyと値を取得する
                    controlCpuStatus = dicControlCpuStatus[info.ChangeStateCode];
                }
            }
            // ChangeStateCode is looked up in dicControlCpuStatus, which maps STOP, RUN and PAUSE,
            // and another code throws KeyNotFoundException.
            return controlCpuStatus;
        }

        /// <summary>
        /// 要求元
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>要求元　エクスポート諸元</returns>
        internal static string GetRequestSrc(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;
            string requestSrc = string.Empty;
            {
                //イベント条件種別がハンドシェイクの場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.HAND_SHAKE)
                {
                    // The start-request fields form the request source, and the end-response
                    // fields below form the response target. Both need a HAND_SHAKE condition,
                    // whatever the combination mode.
                    requestSrc = CSVExCommon.ConvertDataFormat(info.StartRequestClassCode,
                                                                info.StartRequestDataTagNo,
                                                                info.StartRequestDataNo);
                }
            }
            return requestSrc;
        }

        /// <summary>
        /// 応答先
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>応答先　エクスポート諸元</returns>
        internal static string GetNoticeDst(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Blank for conditions that are not handshakes, like the request source.
            string noticeDst = string.Empty;
            {
                //イベント条件種別がハンドシェイクの場合
                if (info.ConditionTypeCode == (ushort)JugProject.TriggerMode.HAND_SHAKE)
                {
                    noticeDst = CSVExCommon.ConvertDataFormat(info.EndResponseClassCode,
                                                               info.EndResponseDataTagNo,
                                                               info.EndResponseDataNo);
                }

            }
            return noticeDst;
        }

        /// <summary>
        /// 要求元2
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>要求元2　エクスポート諸元</returns>
        internal static string GetRequestSrc2(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            string requestSrc2 = string.Empty;
            {
                //トリガ構成が複数ハンドシェイクの場合
                if (TRIGGER_MULTIPLE_HANDSHAKE == info.TriggerCombinationCode)
                {
                    // Unlike GetRequestSrc, this tests only the combination code, not
                    // ConditionTypeCode, so any condition in a combination-code-6 job gets the
                    // second request source.
                    requestSrc2 = CSVExCommon.ConvertDataFormat(info.StartRequest2ClassCode,
                                                                info.StartRequest2DataTagNo,
                                                                info.StartRequest2DataNo);
                }
            }
            return requestSrc2;
        }

        /// <summary>
        /// 応答先2
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>応答先2　エクスポート諸元</returns>
        internal static string GetNoticeDst2(InfoBase infoBase)
        {
            //キャスト
            InfoTriggerCondition info = (InfoTriggerCondition)infoBase;

            // Blank unless the combination code is 6, whatever the condition type.
            string noticeDst2 = string.Empty;
            {
                //トリガ構成が複数ハンドシェイクの場合
                if (TRIGGER_MULTIPLE_HANDSHAKE == info.TriggerCombinationCode)
                {
                    // Uses the EndResponse2 fields under the same combination-code test as
                    // GetRequestSrc2.
                    noticeDst2 = CSVExCommon.ConvertDataFormat(info.EndResponse2ClassCode,
                                                               info.EndResponse2DataTagNo,
                                                               info.EndResponse2DataNo);
                }
            }
            return noticeDst2;
        }

        #region 変換処理

        /// <summary>
        /// 月～日曜日用の変換メソッド
        /// </summary>
        /// <param name="value">変換対象</param>
        /// <returns>変換文字列</returns>
        private static string EveryLastConvert(short value)
        {
            string everyLastString = string.Empty; //変換文字列

            // case文に使うswitch変数の宣言
            short everyLastSwitch = value;

            // Two sentinels are recognised: -1 becomes EVERY and 99 becomes LAST. Every other
            // value, including 0 or negatives other than -1, is written as its decimal text, e.g.
            // -2 gives "-2".
            switch (everyLastSwitch)
            {
                //毎の場合
                case -1:
                    everyLastString = "EVERY"; //EVERY指定
                    break;
                //最後の場合
                case 99:
                    everyLastString = "LAST"; //LAST指定
                    break;
                //問題ない場合
                default:
                    everyLastString = value.ToString(); //そのまま値を使用
                    break;
            }

            return everyLastString; //変換結果を返却
        }

        /// <summary>
        /// 時分秒を文字列に変換するメソッド
        /// </summary>
        /// <param name="hour">変換する時</param>
        /// <param name="minute">変換する分</param>
        /// <param name="second">変換する秒</param>
        /// <returns>時分秒書式の文字列</returns>
        /// <remarks>
        /// 各引数が-1の場合は、それを"*"に一致変換する
        /// </remarks>
        private static string HHmmssConvert(short hour, short minute, short second)
        {
            // Each part is checked separately, so a wildcard can sit beside fixed values. D2 pads
            // to two digits, e.g. (9, -1, 5) gives "09:*:05".
            string hourString = hour == -1 ? "*" : hour.ToString("D2");
            string minuteString = minute == -1 ? "*" : minute.ToString("D2");
            string secondString = second == -1 ? "*" : second.ToString("D2");

            // Parts are joined with colons with no range check, so an hour of 25 is written as
            // "25".
            string hhmmss = string.Format("{0}:{1}:{2}", hourString, minuteString, secondString);

            return hhmmss;
        }
        #endregion

        #endregion

        #region 定数

        /// <summary>
        /// トリガ構成：複数ハンドシェイク
        /// </summary>
        private const ushort TRIGGER_MULTIPLE_HANDSHAKE = 6;

        /// <summary>
        /// 比較条件用Dictionary
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicCondition = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.CompareMode.EQUAL, "EQUAL"},
            {(ushort)JugProject.CompareMode.NOT_EQUAL, "NOT_EQUAL"},
            {(ushort)JugProject.CompareMode.OVER_THAN, "HIGHER_THAN"},
            {(ushort)JugProject.CompareMode.UNDER_THAN, "LOWER_THAN"},
            {(ushort)JugProject.CompareMode.OVER_THAN_EQUAL, "HIGHER_THAN_EQUAL"},
            {(ushort)JugProject.CompareMode.UNDER_THAN_EQUAL, "LOWER_THAN_EQUAL"},
        };

        /// <summary>
        /// 経過時間単位用Dictionary
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicTimeIntervalUnit = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.IntervalTimeMode.SECOND, "SECOND"},
            {(ushort)JugProject.IntervalTimeMode.MINUTE, "MINUTE"},
            {(ushort)JugProject.IntervalTimeMode.HOUR, "HOUR"},
        };

        /// <summary>
        /// 制御装置用Dictionary
        /// 値  ：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicControlCpuStatus = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.MesifMode.STOP, "STOP"},
            {(ushort)JugProject.MesifMode.RUN, "RUN"},
            {(ushort)JugProject.MesifMode.PAUSE, "PAUSE"}
        };

        /// <summary>
        /// 週変換用
        /// </summary>
        private static Dictionary<short, string> dicWeek = new Dictionary<short, string>
        {
            {-1, "EVERY"},
            {0, ""},
            {1, "1"},
            {2, "2"},
            {3, "3"},
            {4, "4"},
            {5, "5"},
            {9, "LAST"}
        };
        #endregion
    }
}
