/*
 * Validates the project sheet of a CSV import. The project name and the comment each go through
 * CheckCommon.CheckString with their own key ("PRJ_NM", "PROJECT_COMMENT"), and the returned
 * UInt16 status is passed straight back to the caller.
 */
using System;
using System.Data;
using DataAccessLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using CLRWrapperMESIFLIB;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImProject
    {
        static internal UInt16 CheckProjectName(string str, DataRow row, CSVExDefine.CID cid)
        {
            //プロジェクト名称
            return CheckCommon.CheckString("PRJ_NM", str, row, cid);
        }
        static internal UInt16 CheckComment(string str, DataRow row, CSVExDefine.CID cid)
        {
            // コメント
            return CheckCommon.CheckString("PROJECT_COMMENT", str, row, cid);
        }
        static internal UInt16 CheckCsvFormatVersion(string str, DataRow row, CSVExDefine.CID cid)
        {
            // フォーマットバージョン情報
            return 0;
        }
    }
}
