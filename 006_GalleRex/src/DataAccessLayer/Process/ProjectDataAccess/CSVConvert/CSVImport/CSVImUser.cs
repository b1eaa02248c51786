/*
 * Validates the user account columns of a CSV row. The user ID goes through
 * CheckCommon.CheckNumber, and the user name and password go through CheckCommon.CheckString, each
 * under its own key. Each method returns the code it gets back unchanged.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ユーザーエリアチェッククラス
    /// ID:26
    /// </summary>
	internal static class CSVImUser
    {
        //! ユーザーID
        internal static ushort CheckAccountNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("ACCOUNT_USER_ID", str, row, cid);

            return err;
        }
        //! ユーザー名
        internal static ushort CheckUserName(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("ACCOUNT_USER_NAME", str, row, cid);

            return err;
        }
        //! パスワード
        internal static ushort CheckPassword(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The password goes through the same kind of string check as the name, and this class
            // applies no other rule to it.
            err = CheckCommon.CheckString("ACCOUNT_PASSWORD", str, row, cid);

            return err;
        }
	}
}
