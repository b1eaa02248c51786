/*
 * Checks the single user authentication column of a security CSV row by passing it to
 * CheckCommon.CheckList with the DISABLE/ENABLE pair and returning that ushort code.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// セキュリティエリアチェッククラス
    /// ID:25
    /// </summary>
	internal static class CSVImSecurity
    {
        //! ユーザー認証設定
        internal static ushort CheckUseUserAuth(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listUseUserAuth, str, row, cid);

            return err;
        }

        //! ユーザー認証設定リストの定義
        internal static List<string> listUseUserAuth = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};

	}
}
