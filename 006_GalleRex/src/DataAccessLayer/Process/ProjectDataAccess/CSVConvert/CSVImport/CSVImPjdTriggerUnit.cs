/*
 * Turns the CSV fields of an InfoPjdTriggerUnit into project-data values for a trigger unit during
 * import. Each getter casts the InfoBase it receives and returns a boxed value. The value is a
 * parsed number, a lookup in a shared table with a fixed fallback, or a code chosen from the event
 * condition and detail type. The trigger number is handed to CheckCommon.GetConditionId.
 */
using System;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// ----------------------------------
    /// <summary>
    ///  国内独自カスタマイズ:検討項目44 対応 2015/08/07
    ///  国内独自カスタマイズ対応として、
    ///  バージョン:MES_4.0以降
    ///  トリガーユニット
    /// </summary>
    /// ----------------------------------
    internal static class CSVImPjdTriggerUnit
    {
        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetConditionId(InfoBase infoBase)
        {
            // Every getter here needs an InfoPjdTriggerUnit; any other InfoBase makes the as cast
            // null and the first property read throw NullReferenceException.
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;
            return CheckCommon.GetConditionId(info.TriggerNo);
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetUnitStateCode(InfoBase infoBase)
        {
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;

            // Code 1 is both the default and the MESIF_MODULE result. Only EventConditionType
            // MODULE_MONITORING with DetailType CONTROL_CPU yields 2, and every other combination,
            // including an unknown detail type, stays at 1.
            object unitStateCode = (UInt16)1;

            // String.Equals compares ordinally and case-sensitively, so module_monitoring does not
            // match; a null EventConditionType throws NullReferenceException.
            if (info.EventConditionType.Equals("MODULE_MONITORING"))
            {
                switch (info.DetailType)
                {
                    case "MESIF_MODULE":
                        unitStateCode = (UInt16)1;          //MESIF起動
                        break;
                    case "CONTROL_CPU":
                        unitStateCode = (UInt16)2;          //監視
                        break;
                    default:
                        break;
                }
            }
            return unitStateCode;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;

            // The fallback is a boxed int 0, while a parsed value is a boxed UInt16.
            object jobId = 0;
            UInt16 dJobId;
            // TryParse accepts only 0 to 65535, so text 12 gives 12, while empty text, -1, 70000
            // or letters leave the result at 0.
            if (UInt16.TryParse(info.JobId, out dJobId))
            {
                jobId = dJobId;
            }
            return jobId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetStartJobFlg(InfoBase infoBase)
        {
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;

            // Unknown MesifModuleStartup text falls back to the DISABLE entry; GetRestartJobFlg
            // below does the same for MesifFuncRestart.
            object startJobFlg = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.MesifModuleStartup))
            {
                startJobFlg = CSVImCommon.dicFlag[info.MesifModuleStartup];
            }
            return startJobFlg;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetRestartJobFlg(InfoBase infoBase)
        {
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;

            object restartJobFlg = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.MesifFuncRestart))
            {
                restartJobFlg = CSVImCommon.dicFlag[info.MesifFuncRestart];
            }
            return restartJobFlg;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ取得 2015/08/10
        /// </summary>
        /// ----------------------------------
        internal static object GetChangeStateCode(InfoBase infoBase)
        {
            InfoPjdTriggerUnit info = infoBase as InfoPjdTriggerUnit;

            // The entry read with 0 is returned whenever ControlCpuStatus is not a key of
            // dicControlCpuStatus.
            object chgStateCode = CSVImTriggerCondition.dicControlCpuStatus[0];
            if (CSVImTriggerCondition.dicControlCpuStatus.Contains(info.ControlCpuStatus))
            {
                chgStateCode = CSVImTriggerCondition.dicControlCpuStatus[info.ControlCpuStatus];
            }
            return chgStateCode;
        }
    }
}
