/*
 * Conversion rules for EXTERNAL_NOTICE_DATA.csv: each static method casts the current InfoBase to
 * InfoPjdExternalNoticeData and returns one column value as an object. The job, routine, action,
 * notice code and notice ID columns are parsed from text. The source and destination values come
 * from the Src and Dst members as they stand, and only Src supplies a constant and a data type
 * code.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// EXTERNAL_NOTICE_DATA.csv用の変換ルールクラス
    /// </summary>
    static class CSVImPjdExternalNoticeData
    {
        static internal object GetJobId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = 0;
            ushort tmpVal;
            // TryParse accepts only text that fits a ushort: "12" gives ushort 12, while "", "-1"
            // or "70000" leave the int 0, so the boxed type depends on whether parsing worked.
            if (ushort.TryParse(infoPjd.JobId, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetRoutineTypeCode(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = 0;
            ushort tmpVal;
            // Same parse-or-0 rule as GetJobId: a routine type given as a name instead of digits
            // ends up as 0.
            if (ushort.TryParse(infoPjd.RoutineTypeCode, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetActionId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = 0;
            ushort tmpVal;
            if (ushort.TryParse(infoPjd.ActionId, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetExternalNoticeCode(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = 0;
            ushort tmpVal;
            // The notice code is parsed, not mapped from a name, so the text must already hold the
            // numeric code; otherwise 0 is returned.
            if (ushort.TryParse(infoPjd.ExternalNoticeCode, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetNoticeId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = 0;
            ushort tmpVal;
            // Same parse-or-0 rule; a notice ID above 65535 collapses to 0.
            if (ushort.TryParse(infoPjd.NoticeId, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetSrcClassCode(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            // Returned without parsing, so the boxed type is whatever type ClassCode has; Src must
            // not be null or this throws.
            object returnVal = infoPjd.Src.ClassCode;
            return returnVal;
        }
        static internal object GetSrcDataTagId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = infoPjd.Src.DataTagId;
            return returnVal;
        }
        static internal object GetSrcDataId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = infoPjd.Src.DataId;
            return returnVal;
        }
        static internal object GetSrcConst(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            // The constant is returned unchanged, with no parsing or conversion, unlike the key
            // columns above.
            object returnVal = infoPjd.Src.Const;
            return returnVal;
        }
        static internal object GetSrcDataTypeCode(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = infoPjd.Src.DataTypeCode;
            return returnVal;
        }
        static internal object GetDstClassCode(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            // Dst values pass through in the same way as Src, and Dst must not be null.
            object returnVal = infoPjd.Dst.ClassCode;
            return returnVal;
        }
        static internal object GetDstDataTagId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = infoPjd.Dst.DataTagId;
            return returnVal;
        }
        static internal object GetDstDataId(InfoBase info)
        {
            InfoPjdExternalNoticeData infoPjd = info as InfoPjdExternalNoticeData;
            object returnVal = infoPjd.Dst.DataId;
            return returnVal;
        }
    }
}
