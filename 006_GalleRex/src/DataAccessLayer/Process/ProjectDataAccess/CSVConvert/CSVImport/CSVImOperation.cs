/*
 * Checks the CSV fields of an operation definition (an operator, its operands and the item the
 * result is assigned to) and turns each field into a ushort through CheckCommon. The operation
 * number goes through CheckNumber and the operator through CheckList against listOperator. Each
 * item-type field is first checked with CheckString under its own key, and falls back to CheckData
 * with the matching list only when that check returns 0.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using static DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 既存オペレーションのCSVチェック機能
    /// </summary>
    static class CSVImOperation
    {
        #region コンストラクタ
        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        /// <remarks>静的フィールドの初期化</remarks>
        static CSVImOperation()
        {
        }
        #endregion
        #region フィールド
        /// <summary>
        /// サポートされている演算子かどうかを判定するために使用される辞書（key:仕様書に記載される演算子名、value:演算子番号）
        /// </summary>
        internal static OrderedDictionary dicOperator = new OrderedDictionary()
        {
            { "ASSIGN", (ushort)501 },  // 算術演算・ビット演算
            { "+", (ushort)1 },
            { "-", (ushort)2 },
            { "*", (ushort)3 },
            { "/", (ushort)4 },
            { "%", (ushort)5 },
            { "CONCAT", (ushort)101 }, // 文字列
            { "LENGTH", (ushort)102 },
            { "RIGHT", (ushort)103 },
            { "LEFT", (ushort)104 },
            { "UPPER", (ushort)105 },
            { "LOWER", (ushort)106 },
            { "RTRIM", (ushort)107 },
            { "LTRIM", (ushort)108 },
            { "AND", (ushort)201 }, // 論理演算
            { "OR", (ushort)202 },
            { "XOR", (ushort)203 },
            { "RSHIFT", (ushort)204 },
            { "LSHIFT", (ushort)205 },
            { "STR2INT", (ushort)401 },  // 型変換
            { "STR2REAL",(ushort)402 },
            { "INT2STR", (ushort)403 },
            { "REAL2STR", (ushort)404 }
        };
        /// <summary>
        /// 代入先アイテム種別
        /// </summary>
        internal static List<string> listSubstitutionItem = new List<string>()
        {
            "TAG",
            "LOCAL",
            "GLOBAL",
            "S_MATRIXLED_DISP",  // MATRIXLED表示状態
            "S_MATRIXLED_MODE"  // MATRIXLED表示モード            
        };
        /// <summary>
        /// 演算子
        /// </summary>
        internal static List<string> listOperator = new List<string>()
        {
            "ASSIGN",
            "+",
            "-",
            "*",
            "/",
            "%",            
            "CONCAT",
            "LENGTH",
            "RIGHT",
            "LEFT",
            "UPPER",
            "LOWER",
            "RTRIM",
            "LTRIM",
            "AND",
            "OR",
            "XOR",
            "RSHIFT",
            "LSHIFT",
            "STR2INT",
            "STR2REAL",
            "INT2STR",
            "REAL2STR"
        };
        /// <summary>
        /// 第1オペランド種別
        /// </summary>
        internal static List<string> listFirstItem = new List<string>()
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
        /// 第2オペランド種別
        /// </summary>
        internal static List<string> listSecondItem = new List<string>()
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
            "[STRING]",
            "[PRECISION]LOW",
            "[PRECISION]HIGH"
        };
        #endregion
        #region メソッド
        /// <summary>
        /// 文字列 -> オペレーション番号がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>オペレーション番号</returns>
        internal static ushort CheckOperationNo(string str, DataRow row, CID cid)
        {
            // The operation number comes from CheckNumber under the "OP_ID" key. There is no list
            // fallback, so the numeric check's result is final.
            return CheckCommon.CheckNumber("OP_ID", str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 代入先アイテム種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>代入先アイテム種別</returns>
        internal static ushort CheckSubstitutionItem(string str, DataRow row, CID cid)
        {
            // The assignment destination is first checked under the "ASSIGN_MEMBER_TYPE" key.
            ushort num = CheckCommon.CheckString("ASSIGN_MEMBER_TYPE", str, row, cid);
            // Only a 0 leads to the list check. listSubstitutionItem has TAG, LOCAL, GLOBAL and
            // the two MATRIXLED states, but neither server nor device status; those two appear
            // only in the operand lists.
            if (num == 0)
                num = CheckCommon.CheckData(listSubstitutionItem, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 演算子がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>演算子</returns>
        internal static ushort CheckOperator(string str, DataRow row, CID cid)
        {         
            // listOperator holds the keys of dicOperator in the same order, but the dictionary
            // numbers are grouped rather than positional: ASSIGN maps to 501, + to 1, CONCAT to
            // 101, AND to 201 and STR2INT to 401. Adding an operator to only one of the two
            // collections makes them disagree.
            return CheckCommon.CheckList(listOperator, str, row, cid);
        }
        /// <summary>
        /// 文字列 -> 第1オペランド種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>第1オペランド種別</returns>
        internal static ushort CheckFirstItem(string str, DataRow row, CID cid)
        {
            // The first operand type is first checked under "FIRST_MEMBER_TYPE".
            ushort num = CheckCommon.CheckString("FIRST_MEMBER_TYPE", str, row, cid);
            // When that check gives 0, the value is matched against the eleven entries of
            // listFirstItem: item kinds, status names and the bracketed literal markers.
            if (num == 0)
                num = CheckCommon.CheckData(listFirstItem, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        /// <summary>
        /// 文字列 -> 第2オペランド種別がREGと一致するか確認
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="row">行</param>
        /// <param name="cid">CID</param>
        /// <returns>第2オペランド種別</returns>
        internal static ushort CheckSecondItem(string str, DataRow row, CID cid)
        {
            // The second operand type has its own key, "SECOND_MEMBER_TYPE".
            ushort num = CheckCommon.CheckString("SECOND_MEMBER_TYPE", str, row, cid);
            // listSecondItem is listFirstItem plus "[PRECISION]LOW" and "[PRECISION]HIGH", so
            // those two markers are listed only for the second operand.
            if (num == 0)
                num = CheckCommon.CheckData(listSecondItem, str, row, cid);
            // Gives the key-check result, or the list result when the key check gave 0.
            return num;
        }
        #endregion
    }
}
