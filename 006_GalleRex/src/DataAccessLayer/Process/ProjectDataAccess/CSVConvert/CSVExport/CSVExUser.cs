

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ﾕｰｻﾞ情報ｵﾌﾞｼﾞｪｸﾄのﾌﾟﾛｼﾞｪｸﾄﾍﾙﾊﾟｰｸﾗｽ
    /// </summary>
    static class CSVExUser
    {
        /// <summary>
        /// 登録ﾅﾝﾊﾞｰ
        /// </summary>
        /// <param name="infoBase">ﾕｰｻﾞ情報</param>
        /// <returns>登録ﾅﾝﾊﾞｰ</returns>
        internal static string GetAccountNo(InfoBase infoBase)
        {
            // infoBase is not read; this field is always exported as an empty string.
            string stringData = string.Empty;
            return stringData;
        }

        /// <summary>
        /// ﾕｰｻﾞ名
        /// </summary>
        /// <param name="infoBase">ﾕｰｻﾞ情報</param>
        /// <returns>ﾕｰｻﾞ名</returns>
        internal static string GetUserName(InfoBase infoBase)
        {
            // infoBase is not read; this field is always exported as an empty string.
            string stringData = string.Empty;
            return stringData;
        }

        /// <summary>
        /// ﾊﾟｽﾜｰﾄﾞ
        /// </summary>
        /// <param name="infoBase">ﾕｰｻﾞ情報</param>
        /// <returns>ﾊﾟｽﾜｰﾄﾞ</returns>
        internal static string GetPassword(InfoBase infoBase)
        {
            // infoBase is not read; this field is always exported as an empty string.
            string stringData = string.Empty;
            return stringData;
        }
    }
}
