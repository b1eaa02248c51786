/*
 * Validates three columns of a database assignment CSV row: the assignment ID, the access field ID
 * and the assignment data. Each method passes the CSV text, the DataRow and the cid to CheckCommon
 * and returns the ushort it gets back. Where a method runs two checks, the second one runs only
 * when the first returned 0.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// データベースの割付情報エリアチェッククラス
    /// ID:8
    /// </summary>
	internal static class CSVImDbAssignment
	{
        //! 割付ID
        internal static ushort CheckAssignmentNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("ALLOC_ID", str, row, cid);

            return err;
        }
        //! アクセスフィールドID
        internal static ushort CheckAccessFieldNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("ACCESS_FIELD_ID", str, row, cid);
            if (err == 0)
            {
                // The reference check runs only after CheckNumber returned 0. A value that fails
                // the number check returns that code and never reaches the access field lookup.
                err = CheckCommon.CheckReferenceAccessField(str, row, cid);
            }
            return err;
        }
        //! 割付データ
        internal static ushort CheckAssignmentData(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("ALLOCATE_VALUE_TYPE", str, row, cid);
            if (err == 0)
            {
                // listAssignmentData begins with an empty entry. It also holds the
                // S_SERVER_STATUS, S_DEVICE_STATUS and matrix LED words, none of which appear in
                // the narrowing-down comparison list.
                err = CheckCommon.CheckData(listAssignmentData, str, row, cid);
            }

            return err;
        }

		//! 割付データリストの定義
		internal static List<string> listAssignmentData = new List<string>(){
            {""},
            {"TAG"},{"LOCAL"},{"GLOBAL"},
            {"S_SERVER_STATUS"},{"S_DEVICE_STATUS"},{"S_MATRIXLED_DISP"},{"S_MATRIXLED_MODE"},
            {"TRIGGER_MONITOR_DATETIME"},{"TRIGGER_ON_DATETIME"},{"JOB_START_DATETIME"},
            {"SERVER_DATETIME"},{"[DATESTRING]"},
            {"[INT]"},{"[REAL]"},{"[STRING]"},
		};
	}
}
