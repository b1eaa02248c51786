/*
 * Conversion rules for DB_BUFFERS_NOTICE.csv: each method casts the InfoBase to
 * InfoPjdDbBuffersNotice and returns one column value. Buffer number and notice code are parsed as
 * ushort with the int 0 as fallback, while class code, tag ID and data ID pass through from Notice
 * unchanged.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DB_BUFFERS_NOTICE.csv用の変換ルールクラス
    /// </summary>
    static class CSVImPjdDbBuffersNotice
    {

        static internal object GetDbBufferId(InfoBase infoBase)
        {
            InfoPjdDbBuffersNotice infoPjd = infoBase as InfoPjdDbBuffersNotice;
            object returnValue = 0;
            ushort tmpValue;
            if (ushort.TryParse(infoPjd.DbBufferNo, out tmpValue))
            {
                returnValue = tmpValue;
            }
            return returnValue;
        }

        static internal object GetDbBufferNoticeCode(InfoBase infoBase)
        {
            InfoPjdDbBuffersNotice infoPjd = infoBase as InfoPjdDbBuffersNotice;
            object returnValue = 0;
            ushort tmpValue;
            if (ushort.TryParse(infoPjd.NoticeCode, out tmpValue))
            {
                returnValue = tmpValue;
            }
            return returnValue;
        }

        static internal object GetNoticeClassCode(InfoBase infoBase)
        {
            InfoPjdDbBuffersNotice infoPjd = infoBase as InfoPjdDbBuffersNotice;
            // No parsing or range check here: Notice must not be null, and its value is boxed with
            // the property's own type.
            object returnValue = infoPjd.Notice.ClassCode;
            return returnValue;
        }

        static internal object GetNoticeDataTagId(InfoBase infoBase)
        {
            InfoPjdDbBuffersNotice infoPjd = infoBase as InfoPjdDbBuffersNotice;
            object returnValue = infoPjd.Notice.DataTagId;
            return returnValue;
        }

        static internal object GetNoticeDataId(InfoBase infoBase)
        {
            InfoPjdDbBuffersNotice infoPjd = infoBase as InfoPjdDbBuffersNotice;
            object returnValue = infoPjd.Notice.DataId;
            return returnValue;
        }

    }
}
