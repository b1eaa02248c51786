/*
 * Converts one job notice record, given as an InfoPjdJobsNoticeData, into column values through
 * object(InfoBase) getters. Job and notice ids are parsed with ushort.TryParse and fall back to 0.
 * Source values come unchanged from NoticeData and destination values from NoticeDst. The notice
 * type text is reduced to a code through dicJobNoticeCode. The getters share no state and can be
 * called in any order.
 */
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（ジョブ通知データ撮影階層情報）
    /// </summary>
    internal static class CSVImPjdJobsNoticeData
    {
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;
            // Non-numeric, empty or out-of-range text leaves a boxed int 0, while valid text gives
            // a boxed ushort.
            object rlt = 0;
            ushort value = 0;
            if(ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetNoticeId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.NoticeId, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetSrcClassCode(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            // Source values come from NoticeData rather than from a Src member as in the DB notice
            // import; a null NoticeData or NoticeDst makes these getters throw
            // NullReferenceException.
            return info.NoticeData.ClassCode;
        }
        internal static object GetSrcDataTagId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeData.DataTagId;
        }
        internal static object GetSrcDataId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeData.DataId;
        }
        internal static object GetSrcConst(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeData.Const;
        }
        internal static object GetSrcDataTypeCode(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeData.DataTypeCode;
        }
        internal static object GetDstClassCode(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeDst.ClassCode;
        }
        internal static object GetDstDataTagId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeDst.DataTagId;
        }
        internal static object GetDstDataId(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;

            return info.NoticeDst.DataId;
        }

        /// <summary>
        /// Both numbered variants of each failure notice collapse to one code: pre gives 1, main 2
        /// and post 3, with DB buffering giving 4, so the code keeps no trace of the variant
        /// number.
        /// </summary>
        internal static Dictionary<string, ushort> dicJobNoticeCode = new Dictionary<string, ushort>
            {
                { "PRE_FAIL1", 1 },
                { "PRE_FAIL2", 1 },
                { "MAIN_FAIL1", 2 },
                { "MAIN_FAIL2", 2 },
                { "DB_BUFFERING", 4 },
                { "POST_FAIL1", 3 },
                { "POST_FAIL2", 3 }
            };
        internal static object GetJobNoticeCode(InfoBase infoBase)
        {
            InfoPjdJobsNoticeData info = infoBase as InfoPjdJobsNoticeData;
            object rlt = 0;
            // For example, "MAIN_FAIL2" gives ushort 2 and unknown text gives a boxed int 0, while
            // a null NoticeType makes ContainsKey throw ArgumentNullException.
            if (dicJobNoticeCode.ContainsKey(info.NoticeType))
            {
                rlt = dicJobNoticeCode[info.NoticeType];
            }

            return rlt;
        }
    }
}
