/*
 * Turns one external-communication record into the text values of its CSV export columns, with one
 * static method per column, each casting the InfoBase to InfoExternalCommunication. Most columns
 * depend on ProgramReturnFlg: when it is not 1 they export an empty string, so the whole
 * response-checking group drops out together. The returned value and the mismatch notice
 * destination and data are gated by ResultFlg and UnmatchNoticeFlg instead. Flag values are
 * rendered through the shared CSVExCommon.dicFlag table, data references through
 * CSVExCommon.ConvertDataFormat, and the mismatch behaviour through the local table above.
 */
using System;
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    internal static class CSVExExternalCommunication
    {
        /// <summary>
        /// 不一致時の動作(1:実行 2:キャンセル)
        /// </summary>
        internal static Dictionary<ushort, String> dicMismatchOperation = new Dictionary<ushort, string>()
                                                                          {{1, "EXECUTE"},
                                                                           {2, "CANCEL"}};

        /// <summary>
        /// 「WORK(xx).csv」の着工鑑別_外部通信の特定行の値をCSVExportできる値に変換して返す
        /// </summary>
        /// <param name="infoBase">DBに格納されている値を格納するinfo</param>
        /// <returns>変換した値</returns>
        internal static string GetNotifyReturnValue(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            // With ProgramReturnFlg 0 this column stays empty even if ResultFlg is set; with 1,
            // ResultFlg is looked up in dicFlag.
            if (info.ProgramReturnFlg == 1)
                ret = CSVExCommon.dicFlag[info.ResultFlg];

            return ret;
        }

        internal static string GetReturnValue(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            // Gated by ResultFlg alone, not by ProgramReturnFlg, and formats the result reference
            // from class code, tag id and data id without a constant or data type.
            if (info.ResultFlg == 1)
                ret = CSVExCommon.ConvertDataFormat(info.ResultClassCode, info.ResultDataTagId, info.ResultDataId);

            return ret;
        }

        internal static string GetJudgeResult(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            if (info.ProgramReturnFlg == 1)
                ret = CSVExCommon.dicFlag[info.JudgementFlg]; 

            return ret;
        }

        internal static string GetExpectedValue(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            if (info.ProgramReturnFlg == 1)
                ret = CSVExCommon.ConvertDataFormat(info.BaselineClassCode, info.BaselineDataTagId, info.BaselineDataId, info.BaselineConst, info.BaselineDataTypeCode);
                
            return ret;
        }

        internal static string GetMismatchOperation(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            // UnmatchBehaviorCode must be 1 or 2 here, otherwise KeyNotFoundException is thrown,
            // but the lookup only happens when ProgramReturnFlg is 1.
            if (info.ProgramReturnFlg == 1)
                ret = dicMismatchOperation[info.UnmatchBehaviorCode];

            return ret;
        }

        internal static string GetMismatchNotice(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            if (info.ProgramReturnFlg == 1)
                ret = CSVExCommon.dicFlag[info.UnmatchNoticeFlg];

            return ret;
        }

        internal static string GetMismatchNoticeDst(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            // Gated by UnmatchNoticeFlg only, so destination text can be exported while
            // ProgramReturnFlg is 0 and the notice flag column itself is empty.
            if (info.UnmatchNoticeFlg == 1)
                ret = CSVExCommon.ConvertDataFormat(info.UnmatchDstClassCode, info.UnmatchDstDataTagId, info.UnmatchDstDataId);
                
            return ret;
        }

        internal static string GetMismatchNoticeData(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            string ret = String.Empty;
            if (info.UnmatchNoticeFlg == 1)
                ret = CSVExCommon.ConvertDataFormat(info.UnmatchSrcClassCode, info.UnmatchSrcDataTagId, info.UnmatchSrcDataId, info.UnmatchSrcConst, info.UnmatchSrcDataTypeCode);

            return ret;
        }

        internal static string GetTargetServerNo(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            return info.ServerId.ToString();
        }

        internal static string GetExecutionCommand(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            // SendCommand is returned exactly as stored; a null command is passed on as null
            // rather than as an empty string.
            return info.SendCommand;
        }

        internal static string GetWaitCompletion(InfoBase infoBase)
        {
            InfoExternalCommunication info = infoBase as InfoExternalCommunication;
            // Unlike the other flag columns, this one is always filled, because it exports the
            // gate flag ProgramReturnFlg itself.
            string ret = CSVExCommon.dicFlag[info.ProgramReturnFlg];
            return ret;
        }

    }
}
