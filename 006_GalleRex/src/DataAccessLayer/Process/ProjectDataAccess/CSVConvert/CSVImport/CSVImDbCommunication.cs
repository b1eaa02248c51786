/*
 * Checks the CSV import fields of a DB communication definition against fixed word lists and turns
 * each field into a ushort. Every Check method passes the raw string, its DataRow and a CID on to
 * CheckCommon. Fixed-choice fields go straight to CheckList with one of the static lists. Fields
 * that may name an item, a number or a table first go through CheckString or CheckNumber with a
 * key, and fall back to CheckData or CheckReferenceAccessTable only when that first result is 0.
 * The methods keep no state of their own between calls; they only read the shared static lists.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using static DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DB通信定義に関するCSVチェック機能
    /// </summary>
    static class CSVImDbCommunication
    {
        #region コンストラクタ
        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        /// <remarks>静的フィールドの初期化</remarks>
        static CSVImDbCommunication()
        {
        }
        #endregion
        #region フィールド
        /// <summary>
        /// DB通信種別
        /// </summary>
        internal static OrderedDictionary dicDbCommunicationType = new OrderedDictionary()
        {
            { "SELECT", (ushort)1 },
            { "INSERT", (ushort)2 },
            { "UPDATE", (ushort)3 },
            { "DELETE", (ushort)4 },
            { "MULTI-SELECT", (ushort)5 },
            { "STORED_PROCEDURE", (ushort)6},
            { "MULTI-INSERT", (ushort)7}
        };       
        /// <summary>
        /// 対象レコード数なし時オペレーション
        /// </summary>
        internal static OrderedDictionary dicNoRecordOperation = new OrderedDictionary()
        {
            { "EXECUTE", (ushort)1 },
            { "CANCEL", (ushort)2 },
            { "INTERRUPT", (ushort)3 }
        };
        /// <summary>
        /// M件以上時オペレーション
        /// </summary>
        internal static OrderedDictionary dicMRecordsOperation = new OrderedDictionary()
        {
            { "EXECUTE", (ushort)1 },
            { "CANCEL", (ushort)2 },
            { "INTERRUPT", (ushort)3 }
        };
        /// <summary>
        /// 最大レコード数超え時Operation
        /// </summary>
        internal static OrderedDictionary dicOverflowOperation = new OrderedDictionary()
        {
            { "EXECUTE", (ushort)1 },
            { "CANCEL", (ushort)2 },
            { "INTERRUPT", (ushort)3 }
        };
        /// <summary>
        /// DB通信種別
        /// </summary>
        internal static List<string> listDbCommunicationType = new List<string>()
        {
            "SELECT",
            "INSERT",
            "UPDATE",
            "DELETE",
            "MULTI-SELECT",
            "STORED_PROCEDURE",
            "MULTI-INSERT"
        };
        /// <summary>
        /// 対象レコード数通知有無
        /// </summary>
        internal static List<string> listRecordNumNotice = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 通知先状態種別
        /// </summary>
        internal static List<string> listRecordNumDst = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL"
        };
        /// <summary>
        /// 選択したレコード数
        /// </summary>
        internal static List<string> listSelectedRecordNumDst = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL"
        };
        /// <summary>
        /// 検索するレコードの最大数を設定
        /// </summary>
        internal static List<string> listSetMaxRecordNum = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 最大レコード数
        /// </summary>
        internal static List<string> listMaxRecordNum = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL",
            "[INT]"
        };
        /// <summary>
        /// 0クリア対象レコード数
        /// </summary>
        internal static List<string> listMSelectZeroClear = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 検索してヒットしないレコードに初期値を設定
        /// </summary>
        internal static List<string> listSetDefaultValue = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 戻り値
        /// </summary>
        internal static List<string> listReturnValueNotice = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 戻り値の保存先状態種別
        /// </summary>
        internal static List<string> listReturnValueDst = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL"
        };
        /// <summary>
        /// 対象レコード数なし時オペレーション
        /// </summary>
        internal static List<string> listNoRecordOperation = new List<string>()
        {
            "EXECUTE",
            "CANCEL",
            "INTERRUPT"
        };
        /// <summary>
        /// 対象レコード数なし時通知
        /// </summary>
        internal static List<string> listNoRecordNotice = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 対象レコード数なし時通知先状態種別
        /// </summary>
        internal static List<string> listNoRecordNoticeDst = new List<string>()
        {
            "TAG",
            "GLOBAL",
            "S_MATRIXLED_DISP",  // MATRIXLED表示状態
            "S_MATRIXLED_MODE"  // MATRIXLED表示モード            
        };
        /// <summary>
        /// 対象レコード数なし時通知データ
        /// </summary>
        internal static List<string> listNoRecordNoticeData = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL",
            "S_SERVER_STATUS",  // サーバ状態
            "S_DEVICE_STATUS",  // 装置状態
            "S_MATRIXLED_DISP",    // MATRIXLED表示状態
            "S_MATRIXLED_MODE",    // MATRIXLED表示モード
            "[DATESTRING]",
            "[INT]",
            "[REAL]",
            "[STRING]"
        };
        /// <summary>
        /// 対象レコード数なし時0クリア対象レコード数
        /// </summary>
        internal static List<string> listNoRecordZeroClear = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// M件以上時オペレーション
        /// </summary>
        internal static List<string> listMRecordsOperation = new List<string>()
        {
            "EXECUTE",
            "CANCEL",
            "INTERRUPT"
        };
        /// <summary>
        /// M件以上時通知
        /// </summary>
        internal static List<string> listMRecordsNotice = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// M件以上時通知先状態種別
        /// </summary>
        internal static List<string> listMRecordsNoticeDst = new List<string>()
        {
            "TAG",
            "GLOBAL",
            "S_MATRIXLED_DISP",  // MATRIXLED表示状態
            "S_MATRIXLED_MODE"  // MATRIXLED表示モード            
        };
        /// <summary>
        /// M件以上時通知データ
        /// </summary>
        internal static List<string> listMRecordsNoticeData = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL",
            "S_SERVER_STATUS",  // サーバ状態
            "S_DEVICE_STATUS",  // 装置状態
            "S_MATRIXLED_DISP",    // MATRIXLED表示状態
            "S_MATRIXLED_MODE",    // MATRIXLED表示モード
            "[DATESTRING]",
            "[INT]",
            "[REAL]",
            "[STRING]"
        };
        /// <summary>
        /// 最大レコード数超え時Operation
        /// </summary>
        internal static List<string> listOverflowOperation = new List<string>()
        {
            "EXECUTE",
            "CANCEL",
            "INTERRUPT"
        };
        /// <summary>
        /// 最大レコード数超え時Notice
        /// </summary>
        internal static List<string> listOverflowNotice = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 最大レコード数超え時通知先状態種別
        /// </summary>
        internal static List<string> listOverflowNoticeDst = new List<string>()
        {
            "TAG",
            "GLOBAL",
            "S_MATRIXLED_DISP",  // MATRIXLED表示状態
            "S_MATRIXLED_MODE"  // MATRIXLED表示モード            
        };
        /// <summary>
        /// 最大レコード数超え時通知データ
        /// </summary>
        internal static List<string> listOverflowNoticeData = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL",
            "S_SERVER_STATUS",  // サーバ状態
            "S_DEVICE_STATUS",  // 装置状態
            "S_MATRIXLED_DISP",    // MATRIXLED表示状態
            "S_MATRIXLED_MODE",    // MATRIXLED表示モード
            "[DATESTRING]",
            "[INT]",
            "[REAL]",
            "[STRING]"
        };
        /// <summary>
        /// 常に先頭から問い合わせする
        /// </summary>
        internal static List<string> listSelectFromFirst = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        /// <summary>
        /// 行挿入時に一番下に新規挿入する
        /// </summary>
        internal static List<string> listInsertNewRecord = new List<string>()
        {
            "DISABLE",
            "ENABLE"
        };
        #endregion
        #region メソッド
        /// <summary>
        /// 文字列 -> DB通信種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>DB通信種別</returns>
        internal static ushort CheckDbCommunicationType(string str, DataRow row, CID cid)
        {
            // The accepted words are the seven entries of listDbCommunicationType, and CheckList's
            // result for str is returned unchanged. That list holds its words in the same order as
            // the keys of dicDbCommunicationType, whose values run 1 to 7. Reordering one
            // collection without the other would make list position and dictionary number
            // disagree.
            return CheckCommon.CheckList(listDbCommunicationType, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> アクセステーブル番号/REGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>アクセステーブル番号</returns>
        internal static ushort CheckAccessTableNo(string str, DataRow row, CID cid)
        {
            // The access table is first read as a number under the "ACCESS_TABLE_ID" key;
            // CheckCommon decides how the string is parsed and which numbers it accepts.
            ushort number = CheckCommon.CheckNumber("ACCESS_TABLE_ID", str, row, cid);
            // Only a 0 from the numeric check leads to the reference path; any nonzero number is
            // kept as the result.
            if (number == 0)
            {
                // Fallback: the string is handed to CheckReferenceAccessTable as a reference to an
                // access table, with the same row and cid.
                number = CheckCommon.CheckReferenceAccessTable(str, row, cid);
            }
            // Gives the numeric result, or the reference result when the numeric one was 0; a 0
            // can still come out if both checks give 0.
            return number;
        }
        /// <summary>
        /// 文字列 -> 対象レコード数通知有無がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数通知有無</returns>
        internal static ushort CheckRecordNumNotice(string str, DataRow row, CID cid)
        {            
            // Only DISABLE and ENABLE are in listRecordNumNotice, so the returned ushort is
            // whatever CheckList gives for that two-word list.
            return CheckCommon.CheckList(listRecordNumNotice, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>終了通知先状態種別</returns>
        internal static ushort CheckRecordNumDst(string str, DataRow row, CID cid)
        {
            // Destination fields are checked in two stages. The first stage uses the shared
            // "DB_NOTICE_DESTINATION_TYPE" key, which is also used by CheckSelectedRecordNumDst,
            // CheckReturnValueDst and the three NoticeDst checks.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // Only a 0 from CheckString leads to the list check against TAG, LOCAL and GLOBAL. A
            // nonzero result skips the list, so the list never overrides the key check.
            if (num == 0)
                num = CheckCommon.CheckData(listRecordNumDst, str, row, cid);
            // Gives the key-check result, or the list-check result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 選択したレコード数がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>終了通知先状態種別</returns>
        internal static ushort CheckSelectedRecordNumDst(string str, DataRow row, CID cid)
        {
            // Same two-stage check and key as CheckRecordNumDst. listSelectedRecordNumDst holds
            // the same three words as listRecordNumDst but is a separate list, so editing one
            // leaves the other as it is.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // Reached only when the key check returned 0.
            if (num == 0)
                num = CheckCommon.CheckData(listSelectedRecordNumDst, str, row, cid);
            // Gives the key-check result, or the list result in its place when the key check gave
            // 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 検索するレコードの最大数を設定がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>検索するレコードの最大数を設定</returns>
        internal static ushort CheckSetMaxRecordNum(string str, DataRow row, CID cid)
        {   
            // A DISABLE/ENABLE switch checked against listSetMaxRecordNum; the limit itself is
            // checked separately by CheckMaxRecordNum.
            return CheckCommon.CheckList(listSetMaxRecordNum, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 最大レコード数がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>最大レコード数</returns>
        internal static ushort CheckMaxRecordNum(string str, DataRow row, CID cid)
        {
            // Unlike the destination checks, the maximum record count uses the
            // "DB_NOTICE_VALUE_TYPE" key, the same key as the three NoticeData checks.
            ushort num = CheckCommon.CheckString("DB_NOTICE_VALUE_TYPE", str, row, cid);
            // The fallback list adds "[INT]" to TAG, LOCAL and GLOBAL, so a literal integer marker
            // is listed here, while none of the destination lists contains it.
            if (num == 0)
                num = CheckCommon.CheckData(listMaxRecordNum, str, row, cid);
            // Gives the value-key result, or the list result when the value-key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 0クリア対象レコード数がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>0クリア対象レコード数</returns>
        internal static ushort CheckMSelectZeroClear(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch matched through CheckList against listMSelectZeroClear; the
            // result is passed back unchanged.
            return CheckCommon.CheckList(listMSelectZeroClear, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 検索してヒットしないレコードに初期値を設定がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>検索してヒットしないレコードに初期値を設定</returns>
        internal static ushort CheckSetDefaultValue(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch matched against listSetDefaultValue, the same two words in
            // the same order as the other switch lists.
            return CheckCommon.CheckList(listSetDefaultValue, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 戻り値がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>戻り値</returns>
        internal static ushort CheckReturnValueNotice(string str, DataRow row, CID cid)
        {
            // Only the on/off switch for the return value is checked here; where the value is
            // stored is checked by CheckReturnValueDst.
            return CheckCommon.CheckList(listReturnValueNotice, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 戻り値の保存先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>戻り値の保存先状態種別</returns>
        internal static ushort CheckReturnValueDst(string str, DataRow row, CID cid)
        {
            // The return value destination uses the same two-stage pattern and the same
            // "DB_NOTICE_DESTINATION_TYPE" key as CheckRecordNumDst.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // The fallback list is TAG, LOCAL and GLOBAL, reached only after a 0 from the key
            // check.
            if (num == 0)
                num = CheckCommon.CheckData(listReturnValueDst, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 対象レコード数なし時オペレーションがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数なし時オペレーション</returns>
        internal static ushort CheckNoRecordOperation(string str, DataRow row, CID cid)
        {
            // Must be EXECUTE, CANCEL or INTERRUPT. listNoRecordOperation holds these words in the
            // same order as the keys of dicNoRecordOperation, which are numbered 1 to 3.
            return CheckCommon.CheckList(listNoRecordOperation, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 対象レコード数なし時通知がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数なし時通知</returns>
        internal static ushort CheckNoRecordNotice(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch for the no-record notice, checked against
            // listNoRecordNotice.
            return CheckCommon.CheckList(listNoRecordNotice, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 対象レコード数なし時通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数なし時通知先状態種別</returns>
        internal static ushort CheckNoRecordNoticeDst(string str, DataRow row, CID cid)
        {
            // Uses the same destination key, but the fallback list here is TAG, GLOBAL,
            // S_MATRIXLED_DISP and S_MATRIXLED_MODE, with no LOCAL. This field and the
            // record-count destinations therefore list different sets of words.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // The list check runs only when CheckString returned 0.
            if (num == 0)
                num = CheckCommon.CheckData(listNoRecordNoticeDst, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 対象レコード数なし時通知データ
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数なし時通知データ</returns>
        internal static ushort CheckNoRecordNoticeData(string str, DataRow row, CID cid)
        {
            // Notice data is checked under the value key "DB_NOTICE_VALUE_TYPE" rather than the
            // destination key.
            ushort num = CheckCommon.CheckString("DB_NOTICE_VALUE_TYPE", str, row, cid);
            // The fallback list has eleven entries: three item kinds, four status names, and the
            // bracketed markers for a date string, an integer, a real and a string.
            if (num == 0)
                num = CheckCommon.CheckData(listNoRecordNoticeData, str, row, cid);
            // Gives the value-key result, or the list result when the value-key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 対象レコード数なし時0クリア対象レコード数がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>対象レコード数なし時0クリア対象レコード数</returns>
        internal static ushort CheckNoRecordZeroClear(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch checked against listNoRecordZeroClear.
            return CheckCommon.CheckList(listNoRecordZeroClear, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> M件以上時オペレーションがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>M件以上時オペレーション</returns>
        internal static ushort CheckMRecordsOperation(string str, DataRow row, CID cid)
        {
            // Must be EXECUTE, CANCEL or INTERRUPT, listed in the same order as the keys of
            // dicMRecordsOperation, numbered 1 to 3.
            return CheckCommon.CheckList(listMRecordsOperation, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> M件以上時通知がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>M件以上時通知</returns>
        internal static ushort CheckMRecordsNotice(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch for the M-record notice, checked against listMRecordsNotice.
            return CheckCommon.CheckList(listMRecordsNotice, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> M件以上時通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>M件以上時通知先状態種別</returns>
        internal static ushort CheckMRecordsNoticeDst(string str, DataRow row, CID cid)
        {
            // Same key and same four-word fallback list (no LOCAL) as CheckNoRecordNoticeDst, but
            // read from listMRecordsNoticeDst.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // Reached only after a 0 from the key check.
            if (num == 0)
                num = CheckCommon.CheckData(listMRecordsNoticeDst, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> M件以上時通知データがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>M件以上時通知データ</returns>
        internal static ushort CheckMRecordsNoticeData(string str, DataRow row, CID cid)
        {
            // Value key for the M-record notice data; the list below is the same eleven-word set
            // as the no-record case.
            ushort num = CheckCommon.CheckString("DB_NOTICE_VALUE_TYPE", str, row, cid);
            // Only a 0 from the value-key check leads to listMRecordsNoticeData.
            if (num == 0)
                num = CheckCommon.CheckData(listMRecordsNoticeData, str, row, cid);
            // Gives the value-key result, or the list result when the value-key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 最大レコード数超え時Operationがを確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>最大レコード数超え時Operation</returns>
        internal static ushort CheckOverflowOperation(string str, DataRow row, CID cid)
        {           
            // Must be EXECUTE, CANCEL or INTERRUPT, in the same order as the keys of
            // dicOverflowOperation, numbered 1 to 3.
            return CheckCommon.CheckList(listOverflowOperation, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 最大レコード数超え時Noticeがを確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>最大レコード数超え時通知</returns>
        internal static ushort CheckOverflowNotice(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch for the overflow notice, checked against listOverflowNotice.
            return CheckCommon.CheckList(listOverflowNotice, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 最大レコード数超え時通知先状態種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>最大レコード数超え時通知先状態種別</returns>
        internal static ushort CheckOverflowNoticeDst(string str, DataRow row, CID cid)
        {
            // Overflow destination: same key and same four-word fallback list as the other two
            // NoticeDst checks.
            ushort num = CheckCommon.CheckString("DB_NOTICE_DESTINATION_TYPE", str, row, cid);
            // The list check runs only when CheckString returned 0.
            if (num == 0)
                num = CheckCommon.CheckData(listOverflowNoticeDst, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 最大レコード数超え時通知データがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>最大レコード数超え時通知データ</returns>
        internal static ushort CheckOverflowNoticeData(string str, DataRow row, CID cid)
        {
            // Overflow notice data uses the value key, like the other two NoticeData checks.
            ushort num = CheckCommon.CheckString("DB_NOTICE_VALUE_TYPE", str, row, cid);
            // Falls back to the eleven-entry listOverflowNoticeData only after a 0.
            if (num == 0)
                num = CheckCommon.CheckData(listOverflowNoticeData, str, row, cid);
            // Gives the value-key result, or the list result when the value-key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 常に先頭から問い合わせするがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>常に先頭から問い合わせする</returns>
        internal static ushort CheckSelectFromFirst(string str, DataRow row, CID cid)
        {            
            // A DISABLE/ENABLE switch checked against listSelectFromFirst.
            return CheckCommon.CheckList(listSelectFromFirst, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 行挿入時に一番下に新規挿入するがREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>行挿入時に一番下に新規挿入する</returns>
        internal static ushort CheckInsertNewRecord(string str, DataRow row, CID cid)
        {
            // A DISABLE/ENABLE switch checked against listInsertNewRecord; like the other
            // switches, it has no key stage.
            return CheckCommon.CheckList(listInsertNewRecord, str, row, cid);
        }
        #endregion
    }
}
