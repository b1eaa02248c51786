/*
 * Checks each column of a DB buffer settings CSV row, with one static method per column. Every
 * method calls CheckCommon's number, string or list checks and returns the code it gets back. The
 * use, auto resend and recovery columns go through CheckList with a fixed word list. The five
 * request and notice target columns first pass CheckString under their own key. Only when that
 * returns 0 are they matched by CheckData against a list of "", TAG and GLOBAL. Each method
 * returns the first nonzero ushort it receives, or 0.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Specialized;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DBバッファ設定エリアチェッククラス
    /// ID:22
    /// </summary>
	internal static class CSVImDbBuffer
    {
        //! DBバッファ設定No
        internal static ushort CheckDbBufferNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // DB_BUF_ID gets only the number check. Unlike the access field IDs elsewhere, no
            // reference check follows.
            err = CheckCommon.CheckNumber("DB_BUF_ID", str, row, cid);

            return err;
        }
        //! DBバッファ使用
        internal static ushort CheckUseDbBuffer(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listUseDbBuffer holds DISABLE then ENABLE. The auto resend column uses a separate
            // list with the same two words.
            err = CheckCommon.CheckList(listUseDbBuffer, str, row, cid);

            return err;
        }
        //! DBバッファ名
        internal static ushort CheckDbBufferName(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("DB_BUF_NM", str, row, cid);

            return err;
        }
        //! DBバッファサイズ
        internal static ushort CheckDbBufferSize(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The buffer size gets the same CheckNumber call as the ID, with only its key changed.
            // No range is applied in this class.
            err = CheckCommon.CheckNumber("DB_BUF_SZ", str, row, cid);

            return err;
        }
        //! 自動再送
        internal static ushort CheckResendAuto(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listResendAuto, str, row, cid);

            return err;
        }
        //! 復旧時の動作
        internal static ushort CheckOperationRecovery(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listOperationRecovery holds the same two words as the keys of dicOperationRecovery,
            // in the same order. ADD_TO_BUFFERD_DATA pairs with 1 and SEND_IMMEDIATELY with 2.
            err = CheckCommon.CheckList(listOperationRecovery, str, row, cid);

            return err;
        }
        //! 再送要求タグ
        internal static ushort CheckResendRequest(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("RESEND_REQUEST_TYPE", str, row, cid);
            if (err == 0)
            {
                // CheckData is reached only when CheckString returned 0. listResendRequest starts
                // with an empty entry, followed by TAG and GLOBAL.
                err = CheckCommon.CheckData(listResendRequest, str, row, cid);
            }

            return err;
        }
        //! クリア要求タグ
        internal static ushort CheckClearRequest(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("CLEAR_REQUEST_TYPE", str, row, cid);
            if (err == 0)
            {
                // The clear request column is checked under CLEAR_REQUEST_TYPE. Its list is a
                // separate instance with the same three words as the resend request list.
                err = CheckCommon.CheckData(listClearRequest, str, row, cid);
            }

            return err;
        }
        //! データ転送状態通知先
        internal static ushort CheckStatusNoticeDst(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("STATUS_TYPE", str, row, cid);
            if (err == 0)
            {
                // The transfer status target uses the key STATUS_TYPE. A nonzero string result is
                // returned without the list match.
                err = CheckCommon.CheckData(listStatusNoticeDst, str, row, cid);
            }

            return err;
        }
        //! バッファ件数通知先
        internal static ushort CheckNumNoticeDst(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("BUFFERING_NUMBER_TYPE", str, row, cid);
            if (err == 0)
            {
                // BUFFERING_NUMBER_TYPE keys the buffer count target. Its list also allows the
                // empty entry.
                err = CheckCommon.CheckData(listNumNoticeDst, str, row, cid);
            }

            return err;
        }
        //! バッファフル通知先
        internal static ushort CheckFullNoticeDst(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("DB_BUFFER_FULL_TYPE", str, row, cid);
            if (err == 0)
            {
                // The buffer full target follows the same two-step order under
                // DB_BUFFER_FULL_TYPE.
                err = CheckCommon.CheckData(listFullNoticeDst, str, row, cid);
            }

            return err;
        }
        //! バッファ使用率通知先
        internal static ushort CheckUseRateNoticeDst(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("USAGE_RATE_TYPE", str, row, cid);
            if (err == 0)
            {
                // The usage rate target closes the set of five notice columns. All five share this
                // string-then-list order.
                err = CheckCommon.CheckData(listUseRateNoticeDst, str, row, cid);
            }

            return err;
        }

		//! 復旧時の動作
		internal static OrderedDictionary dicOperationRecovery = new OrderedDictionary(){
            {"ADD_TO_BUFFERD_DATA", (ushort)1},
            {"SEND_IMMEDIATELY", (ushort)2}
		};

		//! DBバッファ使用リストの定義
		internal static List<string> listUseDbBuffer = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
		//! 自動再送リストの定義
		internal static List<string> listResendAuto = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
		//! 復旧時の動作リストの定義
		internal static List<string> listOperationRecovery = new List<string>(){
			{"ADD_TO_BUFFERD_DATA"},{"SEND_IMMEDIATELY"}
		};
		//! 再送要求タグリストの定義
        internal static List<string> listResendRequest = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
		//! クリア要求タグリストの定義
        internal static List<string> listClearRequest = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
		//! データ転送状態通知先リストの定義
        internal static List<string> listStatusNoticeDst = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
		//! バッファ件数通知先リストの定義
        internal static List<string> listNumNoticeDst = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
		//! バッファフル通知先リストの定義
        internal static List<string> listFullNoticeDst = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
		//! バッファ使用率通知先リストの定義
        internal static List<string> listUseRateNoticeDst = new List<string>(){
			{""},{"TAG"},{"GLOBAL"}
		};
	}
}
