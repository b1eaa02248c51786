/*
 * Validates the external communication columns of a CSV row: target server, command text,
 * completion wait, return value notice and judging, expected value, and the mismatch handling
 * settings. On/off columns and the mismatch action go through CheckList. Value and destination
 * columns first pass CheckString under their own key and, only on 0, are matched by CheckData
 * against a word list. The server number is checked as a number and then as a server reference.
 * Each method returns the first nonzero ushort code, or 0.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Specialized;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 外部通信エリアチェッククラス
    /// ID:18
    /// </summary>
    internal static class CSVImExternalCommunication
    {
        //! 対象サーバーNo
        internal static ushort CheckTargetServerNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckNumber("SRV_ID", str, row, cid);
            if (err == 0)
            {
                // CheckReferenceServer runs only when SRV_ID passed as a number, so a non-numeric
                // entry returns the number check's code.
                err = CheckCommon.CheckReferenceServer(str, row, cid);
            }

            return err;
        }
        //! 送信コマンド
        internal static ushort CheckExecutionCommand(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The command text gets only the string check under SND_CMD. Its content is not
            // matched against any list.
            err = CheckCommon.CheckString("SND_CMD", str, row, cid);

            return err;
        }
        //! 完了待ち
        internal static ushort CheckWaitCompletion(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listWaitCompletion, str, row, cid);

            return err;
        }
        //! 戻り値通知
        internal static ushort CheckNotifyReturnValue(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listNotifyReturnValue, str, row, cid);

            return err;
        }
        //! 戻り値通知データ
        internal static ushort CheckReturnValue(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("RETURN_VALUE_TYPE", str, row, cid);
            if (err == 0)
            {
                // listReturnValue holds only TAG, LOCAL and GLOBAL, with no bracketed literal
                // forms. None of this class's CheckData lists has the empty entry that the DB
                // buffer target lists have.
                err = CheckCommon.CheckData(listReturnValue, str, row, cid);
            }

            return err;
        }
        //! 戻り値判定
        internal static ushort CheckJudgeResult(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The return value judging switch is a plain DISABLE/ENABLE list check. It does not
            // look at the expected value column.
            err = CheckCommon.CheckList(listJudgeResult, str, row, cid);

            return err;
        }
        //! 期待値
        internal static ushort CheckExpectedValue(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("BASELINE_VALUE_TYPE", str, row, cid);
            if (err == 0)
            {
                // listExpectedValue adds [INT] to the three tag words but has none of [REAL],
                // [STRING] or [DATESTRING].
                err = CheckCommon.CheckData(listExpectedValue, str, row, cid);
            }

            return err;
        }
        //! 不一致時操作
        internal static ushort CheckMismatchOperation(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listMismatchOperation matches the keys of dicMismatchOperation in order: EXECUTE
            // pairs with 1 and CANCEL with 2.
            err = CheckCommon.CheckList(listMismatchOperation, str, row, cid);

            return err;
        }
        //! 不一致通知発行
        internal static ushort CheckMismatchNotice(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listMismatchNotice, str, row, cid);

            return err;
        }
        //! 不一致通知発行先
        internal static ushort CheckMismatchNoticeDst(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("IRREGULAR_DESTINATION_TYPE", str, row, cid);
            if (err == 0)
            {
                // The mismatch destination list holds TAG, GLOBAL and the two matrix LED words,
                // but not LOCAL.
                err = CheckCommon.CheckData(listMismatchNoticeDst, str, row, cid);
            }

            return err;
        }
        //! 不一致通知データ
        internal static ushort CheckMismatchNoticeData(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("IRREGULAR_VALUE_TYPE", str, row, cid);
            if (err == 0)
            {
                // The mismatch data list is the widest in this class. It holds TAG, LOCAL, GLOBAL,
                // the server and device status words, both matrix LED words and all four bracketed
                // literal forms.
                err = CheckCommon.CheckData(listMismatchNoticeData, str, row, cid);
            }

            return err;
        }

		//! 不一致時操作
		internal static OrderedDictionary dicMismatchOperation = new OrderedDictionary(){
            {"EXECUTE", (ushort)1},
            {"CANCEL", (ushort)2}
		};

        //! 完了待ちリストの定義
        internal static List<string> listWaitCompletion = new List<string>(){
            {"DISABLE"},{"ENABLE"}
        };
        //! 戻り値通知リストの定義
        internal static List<string> listNotifyReturnValue = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
		//! 戻り値通知データリストの定義
        internal static List<string> listReturnValue = new List<string>(){
            {"TAG"},{"LOCAL"},{"GLOBAL"},
		};
		//! 戻り値判定リストの定義
        internal static List<string> listJudgeResult = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
		//! 期待値リストの定義
        internal static List<string> listExpectedValue = new List<string>(){
            {"TAG"},{"LOCAL"},{"GLOBAL"},{"[INT]"},
		};
        //! 不一致時操作リストの定義
        internal static List<string> listMismatchOperation = new List<string>(){
			{"EXECUTE"},{"CANCEL"}
		};
        //! 不一致通知発行リストの定義
		internal static List<string> listMismatchNotice = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
		//! 不一致通知発行先リストの定義
        internal static List<string> listMismatchNoticeDst = new List<string>(){
            {"TAG"},{"GLOBAL"},{"S_MATRIXLED_DISP"},{"S_MATRIXLED_MODE"},
		};
		//! 不一致通知データリストの定義
        internal static List<string> listMismatchNoticeData = new List<string>(){
            {"TAG"},{"LOCAL"},{"GLOBAL"},{"S_SERVER_STATUS"},{"S_DEVICE_STATUS"},
			{"S_MATRIXLED_DISP"},{"S_MATRIXLED_MODE"},
            {"[DATESTRING]"},{"[INT]"},{"[REAL]"},{"[STRING]"},
		};
	}
}
