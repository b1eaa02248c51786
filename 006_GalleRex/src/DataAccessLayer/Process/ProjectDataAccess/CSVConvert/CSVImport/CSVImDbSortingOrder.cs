/*
 * Validates the sort columns of a database CSV row: sort ID, access field ID and direction. Each
 * method returns CheckCommon's ushort code. The direction is checked against listOrder, and
 * dicOrder pairs its words with codes: ASC 1 and DESC 2.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Specialized;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// データベースの並び順情報エリアチェッククラス
    /// ID:10
    /// </summary>
	internal static class CSVImDbSortingOrder
	{
        //! 並替ID
        internal static ushort CheckSortingOrderNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("ODR_BY_ID", str, row, cid);

            return err;
        }
        //! アクセスフィールドID
        internal static ushort CheckAccessFieldNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;
            err = CheckCommon.CheckNumber("ACCESS_FIELD_ID", str, row, cid);
            if (err == 0)
            {
                // Runs the access field reference check only for an ID that passed CheckNumber
                // with 0. This is the same order the assignment and filter checks use.
                err = CheckCommon.CheckReferenceAccessField(str, row, cid);
            }
            return err;

		}
		//! 並び順
		internal static ushort CheckOrder(string str, DataRow row, CSVExDefine.CID cid)
		{
			ushort err;

			// listOrder has the same two words, in the same order, as the keys of dicOrder.
			err = CheckCommon.CheckList(listOrder, str, row, cid);

			return err;
		}

		//! 並び順定義
		internal static OrderedDictionary dicOrder = new OrderedDictionary(){
			{"ASC", (ushort)1},
			{"DESC", (ushort)2}
		};

		//! 並び順リストの定義
		internal static List<string> listOrder = new List<string>(){
			{"ASC"},{"DESC"}
		};
	}
}
