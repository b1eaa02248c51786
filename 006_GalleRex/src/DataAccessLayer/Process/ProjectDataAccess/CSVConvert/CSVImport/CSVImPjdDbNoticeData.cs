/*
 * Turns one parsed DB notice record, passed as an InfoBase that must be an InfoPjdDbNoticeData,
 * into separate column values, one static getter per value, each shaped object(InfoBase). The five
 * identifier getters parse text with ushort.TryParse and fall back to 0. The source and
 * destination getters hand back members of Src and Dst unchanged. No state is kept between calls,
 * so the getters can run in any order.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（DB通知データ撮影階層情報）
    /// </summary>
    internal static class CSVImPjdDbNoticeData
    {
        /// <summary>
        /// The as cast yields null for any other InfoBase subtype, and reading JobId then throws
        /// NullReferenceException; the same holds for every getter in this class.
        /// </summary>
        internal static object GetJobId(InfoBase infoBase)
        {
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;
			// This is the fallback for null, non-numeric or out-of-range text such as "-1" or
			// "70000"; it is a boxed int 0, while a successful parse returns a boxed ushort.
			object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }

            return rlt;
        }
		internal static object GetRoutineTypeCode(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;
			object rlt = 0;
			ushort value = 0;
			if (ushort.TryParse(info.RoutineTypeCode, out value))
			{
				rlt = value;
			}

			return rlt;
		}
		internal static object GetActionId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;
			object rlt = 0;
			ushort value = 0;
			if (ushort.TryParse(info.ActionId, out value))
			{
				rlt = value;
			}

			return rlt;
		}
		internal static object GetDbNoticeCode(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;
			object rlt = 0;
			ushort value = 0;
			if (ushort.TryParse(info.DbNoticeCode, out value))
			{
				rlt = value;
			}

			return rlt;
		}
		internal static object GetNoticeId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;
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
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Src.ClassCode;
		}
		internal static object GetSrcDataTagId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Src.DataTagId;
		}
		internal static object GetSrcDataId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Src.DataId;
		}
		internal static object GetSrcConst(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Src.Const;
		}
		internal static object GetSrcDataTypeCode(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Src.DataTypeCode;
		}
		/// <summary>
		/// Only three destination values are read, against five on the source side; a null Src or
		/// Dst makes its getters throw NullReferenceException.
		/// </summary>
		internal static object GetDstClassCode(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Dst.ClassCode;
		}
		internal static object GetDstDataTagId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Dst.DataTagId;
		}
		internal static object GetDstDataId(InfoBase infoBase)
		{
			InfoPjdDbNoticeData info = infoBase as InfoPjdDbNoticeData;

			return info.Dst.DataId;
		}
	}
}
