/*
 * Writes the security block's user-authentication column by mapping the InfoSecurity's
 * AuthenticationFlg through CSVExCommon.dicFlag; the argument must be an InfoSecurity and the flag
 * a key of that dictionary.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// プロジェクトのセキュリティのブロック
    /// </summary>
    static class CSVExSecurity
    {
        /// <summary>
        /// ユーザー認証詳細設定参照の設定
        /// 0:利用しない
        /// 1:利用する
        /// </summary>
        internal static string GetUseUserAuth(InfoBase infoBase)
        {
            InfoSecurity infoSecurity = infoBase as InfoSecurity;

            string useUserAuth = CSVExCommon.dicFlag[infoSecurity.AuthenticationFlg];

            return useUserAuth;
        }
    }
}
