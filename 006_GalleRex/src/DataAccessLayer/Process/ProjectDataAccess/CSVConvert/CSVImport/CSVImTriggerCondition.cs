using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using static DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVトリガ条件のCSVチェック機能
    /// </summary>
    static class CSVImTriggerCondition
    {
        #region コンストラクタ
        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        /// <remarks>静的フィールドの初期化</remarks>
        static CSVImTriggerCondition()
        {
        }
        #endregion
        #region フィールド
        /// <summary>
        /// 条件
        /// </summary>
        internal static OrderedDictionary dicCondition = new OrderedDictionary()
        {
            { "EQUAL", (ushort)1 },
            { "NOT_EQUAL", (ushort)2 },
            { "HIGHER_THAN", (ushort)3 },
            { "LOWER_THAN", (ushort)4 },
            { "HIGHER_THAN_EQUAL", (ushort)5 },
            { "LOWER_THAN_EQUAL", (ushort)6 }
        };
        /// <summary>
        /// 時間間隔の単位
        /// </summary>
        internal static OrderedDictionary dicTimeIntervalUnit = new OrderedDictionary()
        {
            { "SECOND", (ushort)1 },
            { "MINUTE", (ushort)2 },
            { "HOUR", (ushort)3 }
        };
        /// <summary>
        /// CPU制御ステータス
        /// </summary>
        internal static OrderedDictionary dicControlCpuStatus = new OrderedDictionary()
        {
            { "STOP", (ushort)1 },
            { "RUN", (ushort)2 },
            { "PAUSE", (ushort)3 },
        };
        /// <summary>
        /// 監視イベント範囲種別
        /// </summary>
        internal static List<string> listEventConditionType = new List<string>()
        {
            "VALUE_MONITORING",
            "VALUE_CHANGED",
            "PERIOD_OF_TIME",
            "FIXED_TIME",
            "FIXED_CYCLE",
            "MODULE_MONITORING",
            "HANDSHAKE",
            "MULTIPLE_HANDSHAKE"
        };
        /// <summary>
        /// 詳細種別
        /// </summary>
        internal static List<string> listDetailType = new List<string>()
        {
            "TIMER_INTERVAL",
            "TIME_INTERVAL",
            "MESIF_MODULE",
            "CONTROL_CPU"
        };
        /// <summary>
        /// 監視対象種別
        /// </summary>
        internal static List<string> listMonitoringTarget = new List<string>()
        {
            "TAG",
            "GLOBAL"
        };
        /// <summary>
        /// 条件
        /// </summary>
        internal static List<string> listCondition = new List<string>()
        {
            "EQUAL",
            "NOT_EQUAL",
            "HIGHER_THAN",
            "LOWER_THAN",
            "HIGHER_THAN_EQUAL",
            "LOWER_THAN_EQUAL"
        };
        /// <summary>
        /// 比較対象種別
        /// </summary>
        internal static List<string> listComparisonTarget = new List<string>()
        {
            "TAG",
            "GLOBAL",
            "[INT]",
            "[REAL]",
            "[STRING]"
        };
        /// <summary>
        /// 時間間隔の単位
        /// </summary>
        internal static List<string> listTimeIntervalUnit = new List<string>()
        {
            "SECOND",
            "MINUTE",
            "HOUR",
        };
        /// <summary>
        /// MESIFモジュール起動
        /// </summary>
        internal static List<string> listMesifModuleStartup = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// MESIF機能再起動
        /// </summary>
        internal static List<string> listMesifFuncRestart = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// CPU制御ステータス
        /// </summary>
        internal static List<string> listControlCpuStatus = new List<string>()
        {
            "STOP",
            "RUN",
            "PAUSE"
        };
        /// <summary>
        /// 開始要求元状態種別
        /// </summary>
        internal static List<string> listRequestSrc = new List<string>()
        {
            "TAG"
        };
        /// <summary>
        /// 終了通知先状態種別
        /// </summary>
        internal static List<string> listNoticeDst = new List<string>()
        {
            "TAG"
        };
        /// <summary>
        /// 開始要求元状態種別
        /// </summary>
        internal static List<string> listRequestSrc2 = new List<string>()
        {
            "TAG"
        };
        /// <summary>
        /// 終了通知先状態種別
        /// </summary>
        internal static List<string> listNoticeDst2 = new List<string>()
        {
            "TAG"
        };
        #endregion
        #region メソッド
        /// <summary>
        /// 文字列 -> トリガ番号がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>トリガ番号</returns>
        internal static ushort CheckTriggerNo(string str, DataRow row, CID cid)
        {
            // Validates the trigger number against the "CND_ID" rule through the shared number
            // check; the ushort that comes back is the status code for this field.
            return CheckCommon.CheckNumber("CND_ID", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 監視イベント範囲種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>監視イベント範囲種別</returns>
        internal static ushort CheckEventConditionType(string str, DataRow row, CID cid)
        {
            // The value must match one entry of listEventConditionType exactly as written there;
            // adding a new event kind means adding it to that list.
            return CheckCommon.CheckList(listEventConditionType, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 詳細種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>詳細種別</returns>
        internal static ushort CheckDetailType(string str, DataRow row, CID cid)
        {
            // Only the four keywords in listDetailType pass; the check looks only at this one
            // field and does not compare it with the event condition type on the same row.
            return CheckCommon.CheckList(listDetailType, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 監視対象がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>監視対象</returns>
        internal static ushort CheckMonitoringTarget(string str, DataRow row, CID cid)
        {
            // Two-stage check: first the "MONITORING_TARGET_TYPE" string rule. A result of 0 is
            // treated as passing, and only then is the keyword looked up in listMonitoringTarget.
            ushort num = CheckCommon.CheckString("MONITORING_TARGET_TYPE", str, row, cid);
            // A nonzero result from the string rule is returned as is, so the keyword list is
            // never consulted for a value that already failed.
            if (num == 0)
                num = CheckCommon.CheckData(listMonitoringTarget, str, row, cid);
            return num;
        }
        /// <summary>
        /// 文字列 -> 条件がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>条件</returns>
        internal static ushort CheckCondition(string str, DataRow row, CID cid)
        {
            // Checked against listCondition, not dicCondition. The two hold the same six names, so
            // a new condition has to go into both, or the import and the numeric mapping disagree.
            return CheckCommon.CheckList(listCondition, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 比較対象がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>比較対象</returns>
        internal static ushort CheckComparisonTarget(string str, DataRow row, CID cid)
        {
            // Same two-stage pattern as the monitoring target: the "COMPARING_TARGET_TYPE" string
            // rule first, then the keyword list only when that returned 0.
            ushort num = CheckCommon.CheckString("COMPARING_TARGET_TYPE", str, row, cid);
            // listComparisonTarget also accepts the bracketed literal markers "[INT]", "[REAL]"
            // and "[STRING]" alongside the item kinds "TAG" and "GLOBAL".
            if (num == 0)
                num = CheckCommon.CheckData(listComparisonTarget, str, row, cid);
            return num;
        }
        /// <summary>
        /// 文字列 -> 月がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>月</returns>
        internal static ushort CheckMonth(string str, DataRow row, CID cid)
        {
            // The allowed month range comes from the "MNTH" rule held by the shared check, not
            // from this class.
            return CheckCommon.CheckNumber("MNTH", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 日がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>日</returns>
        internal static ushort CheckDay(string str, DataRow row, CID cid)
        {
            // The day value is checked against the "DATE" rule; note this differs from the "DAY"
            // rule that CheckMonSun uses.
            return CheckCommon.CheckNumber("DATE", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 曜日がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>曜日</returns>
        internal static ushort CheckWeek(string str, DataRow row, CID cid)
        {
            // The weekday (曜日) field is checked under the rule named "WEEK"; the names are kept
            // exactly as the shared rule table spells them.
            return CheckCommon.CheckNumber("WEEK", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 週がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>週</returns>
        internal static ushort CheckMonSun(string str, DataRow row, CID cid)
        {
            // The week (週) field uses the rule named "DAY", so the Week and MonSun rule names are
            // crossed relative to their labels; keep them as written when editing.
            return CheckCommon.CheckNumber("DAY", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 開始時刻がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>開始時刻</returns>
        internal static ushort CheckStartTime(string str, DataRow row, CID cid)
        {
            // Start, end and reference times all go through the same "HH_MM_SS" time rule, so
            // changing that rule affects all three fields together.
            return CheckCommon.CheckTime("HH_MM_SS", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 終了時刻がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>終了時刻</returns>
        internal static ushort CheckEndTime(string str, DataRow row, CID cid)
        {
            // No ordering between start and end time is checked here; each value is validated on
            // its own.
            return CheckCommon.CheckTime("HH_MM_SS", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> タイマ値がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>タイマ値</returns>
        internal static ushort CheckTimerInterval(string str, DataRow row, CID cid)
        {
            // The timer interval uses "TIMER_TIME_INTERVAL", a separate rule from the clock
            // interval in CheckTimeInterval, so their limits can differ.
            return CheckCommon.CheckNumber("TIMER_TIME_INTERVAL", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 時間間隔定数がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>時間間隔定数</returns>
        internal static ushort CheckTimeInterval(string str, DataRow row, CID cid)
        {
            // The clock interval constant is checked without its unit; the unit is validated
            // separately by CheckTimeIntervalUnit.
            return CheckCommon.CheckNumber("CLOCK_TIME_INTERVAL", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 時間間隔の単位がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>時間間隔の単位</returns>
        internal static ushort CheckTimeIntervalUnit(string str, DataRow row, CID cid)
        {
            // Checked against listTimeIntervalUnit; dicTimeIntervalUnit maps the same three names
            // to 1 to 3, so the two must stay in step.
            return CheckCommon.CheckList(listTimeIntervalUnit, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 基準時刻がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>基準時刻</returns>
        internal static ushort CheckReferenceTime(string str, DataRow row, CID cid)
        {
            // Uses the same "HH_MM_SS" rule as the start and end times.
            return CheckCommon.CheckTime("HH_MM_SS", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> MESIFモジュール起動がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>MESIFモジュール起動</returns>
        internal static ushort CheckMesifModuleStartup(string str, DataRow row, CID cid)
        {
            // An ENABLE/DISABLE flag. It is a separate list from listMesifFuncRestart, so the two
            // allowed sets can diverge.
            return CheckCommon.CheckList(listMesifModuleStartup, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> MESIF機能再起動がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>MESIF機能再起動</returns>
        internal static ushort CheckMesifFuncRestart(string str, DataRow row, CID cid)
        {
            // An ENABLE/DISABLE flag for the function restart, checked against its own list.
            return CheckCommon.CheckList(listMesifFuncRestart, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> CPU制御ステータスがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>CPU制御ステータス</returns>
        internal static ushort CheckControlCpuStatus(string str, DataRow row, CID cid)
        {
            // Checked against listControlCpuStatus; dicControlCpuStatus maps STOP, RUN and PAUSE
            // to 1 to 3 in the same order.
            return CheckCommon.CheckList(listControlCpuStatus, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 開始要求元状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>開始要求元状態種別</returns>
        internal static ushort CheckRequestSrc(string str, DataRow row, CID cid)
        {
            // "TAG" is currently the only accepted kind, and the check runs only after the
            // "START_REQUEST_TYPE" string rule returns 0.
            ushort num = CheckCommon.CheckString("START_REQUEST_TYPE", str, row, cid);
            if (num == 0)
                num = CheckCommon.CheckData(listRequestSrc, str, row, cid);
            return num;
        }
        /// <summary>
        /// 文字列 -> 終了通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>終了通知先状態種別</returns>
        internal static ushort CheckNoticeDst(string str, DataRow row, CID cid)
        {
            // Same two-stage pattern under the "END_RESPONSE_TYPE" rule; only "TAG" passes the
            // keyword stage.
            ushort num = CheckCommon.CheckString("END_RESPONSE_TYPE", str, row, cid);
            if (num == 0)
                num = CheckCommon.CheckData(listNoticeDst, str, row, cid);
            return num;
        }
        /// <summary>
        /// 文字列 -> 開始要求元状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>開始要求元状態種別</returns>
        internal static ushort CheckRequestSrc2(string str, DataRow row, CID cid)
        {
            // The second start request has its own rule name ("START_REQUEST2_TYPE") and its own
            // list, so it can be changed independently of the first.
            ushort num = CheckCommon.CheckString("START_REQUEST2_TYPE", str, row, cid);
            if (num == 0)
                num = CheckCommon.CheckData(listRequestSrc2, str, row, cid);
            return num;
        }
        /// <summary>
        /// 文字列 -> 終了通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>終了通知先状態種別</returns>
        internal static ushort CheckNoticeDst2(string str, DataRow row, CID cid)
        {
            // The second end notice has its own rule name ("END_RESPONSE2_TYPE") and list, kept
            // separate from CheckNoticeDst.
            ushort num = CheckCommon.CheckString("END_RESPONSE2_TYPE", str, row, cid);
            if (num == 0)
                num = CheckCommon.CheckData(listNoticeDst2, str, row, cid);
            return num;
        }
        #endregion
    }
}
