/*
 * Validates the dot matrix LED columns of a CSV row: default mode, forced switching and highlight
 * display. Each goes through CheckCommon.CheckList with a fixed word list, and the method returns
 * its ushort code. The two switches take DISABLE or ENABLE. The default mode takes one of six mode
 * words, which dicDefaultMode also pairs with ushort codes.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Specialized;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ドットマトリクスLEDエリアチェッククラス
    /// ID:27
    /// </summary>
	internal static class CSVImDotMatrixLed
    {
        //! デフォルトモード
        internal static ushort CheckDefaultMode(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listDefaultMode and dicDefaultMode list the six modes in the same order, and each
            // code is one more than the list index. USR is index 0 and code 1; BUF2 is index 5 and
            // code 6.
            err = CheckCommon.CheckList(listDefaultMode, str, row, cid);

            return err;
        }
        //! 強制切り替え
        internal static ushort CheckSwitchForcibly(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // Forced switching and highlight display use separate list instances with identical
            // words, so either list can be edited without changing the other.
            err = CheckCommon.CheckList(listSwitchForcibly, str, row, cid);

            return err;
        }
        //! ハイライト表示
        internal static ushort CheckHighlightDisplay(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listHighlightDisplay, str, row, cid);

            return err;
        }

        //! デフォルトモード
        internal static OrderedDictionary dicDefaultMode = new OrderedDictionary(){
            {"USR", (ushort)1},
            {"ENO", (ushort)2},
            {"IP1", (ushort)3},
            {"IP2", (ushort)4},
            {"BUF1", (ushort)5},
            {"BUF2", (ushort)6}
		};

        //! デフォルトモードリストの定義
        internal static List<string> listDefaultMode = new List<string>(){
            {"USR"},{"ENO"},{"IP1"},{"IP2"},{"BUF1"},{"BUF2"}
		};
        //! 強制切り替えリストの定義
        internal static List<string> listSwitchForcibly = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
        //! ハイライト表示リストの定義
        internal static List<string> listHighlightDisplay = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};

	}
}
