/*
 * Validates the filter columns of a database CSV row: filter ID, connective, access field ID,
 * condition and comparison target. IDs and strings go to CheckCommon under a key. The connective
 * and the condition are matched against fixed word lists. The access field ID is also checked as a
 * reference once it passes as a number. dicCombination and dicCondition pair the connective and
 * condition words with ushort codes.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Specialized;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// データベースの絞り込み情報エリアチェッククラス
    /// ID:9
    /// </summary>
	internal static class CSVImDbNarrowingDown
	{
        //! 絞込ID
        internal static ushort CheckNarrowingDownNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("WHR_ID", str, row, cid);

            return err;
        }
        //! 接続
        internal static ushort CheckCombination(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listCombination is ordered AND, OR, NONE, but dicCombination gives AND 1, OR 2 and
            // NONE 0. A word's list index is therefore not its code: NONE sits at index 2 yet maps
            // to 0.
            err = CheckCommon.CheckList(listCombination, str, row, cid);

            return err;
        }
        //! アクセスフィールドID
        internal static ushort CheckAccessFieldNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;
            err = CheckCommon.CheckNumber("ACCESS_FIELD_ID", str, row, cid);
            if (err == 0)
            {
                // Runs only for an ID that CheckNumber accepted with 0, so a bad number never
                // reaches the reference lookup.
                err = CheckCommon.CheckReferenceAccessField(str, row, cid);
            }
            return err;
        }
        //! 条件
        internal static ushort CheckCondition(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // For conditions, the code is the list index plus one. For example, HIGHER_THAN is
            // index 2 in listCondition and has code 3 in dicCondition.
            err = CheckCommon.CheckList(listCondition, str, row, cid);

            return err;
        }
        //! 比較対象
        internal static ushort CheckComparisonTarget(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("FILTER_VALUE_TYPE", str, row, cid);
            if (err == 0)
            {
                // listComparisonTarget has no empty entry and no S_ status words, unlike
                // listAssignmentData. A blank cell is not among its words.
                err = CheckCommon.CheckData(listComparisonTarget, str, row, cid);
            }

            return err;
        }
		
		//! 接続
		internal static OrderedDictionary dicCombination = new OrderedDictionary(){
            {"AND", (ushort)1},
            {"OR", (ushort)2},
            {"NONE", (ushort)0}
		};
		//! 条件
		internal static OrderedDictionary dicCondition = new OrderedDictionary(){ 
            {"EQUAL", (ushort)1},
            {"NOT_EQUAL", (ushort)2},
            {"HIGHER_THAN", (ushort)3},
            {"LOWER_THAN", (ushort)4},
            {"HIGHER_THAN_EQUAL", (ushort)5},
            {"LOWER_THAN_EQUAL", (ushort)6}
		};

		//! 接続リストの定義
		internal static List<string> listCombination = new List<string>(){
            {"AND"},{"OR"},{"NONE"}
		};
		//! 条件リストの定義
		internal static List<string> listCondition = new List<string>(){ 
            {"EQUAL"},{"NOT_EQUAL"},
            {"HIGHER_THAN"},{"LOWER_THAN"},{"HIGHER_THAN_EQUAL"},{"LOWER_THAN_EQUAL"}
		};
		//! 比較対象リストの定義
		internal static List<string> listComparisonTarget = new List<string>(){
            {"TAG"},{"LOCAL"},{"GLOBAL"},
            {"TRIGGER_MONITOR_DATETIME"},{"TRIGGER_ON_DATETIME"},{"JOB_START_DATETIME"},
            {"SERVER_DATETIME"},{"[DATESTRING]"},
            {"[INT]"},{"[REAL]"},{"[STRING]"},
		};
	}
}
