/*
 * Holds the limits, combo-box code lists, code converters and error-cell lookup used by the
 * access-table settings screens. The combo builders pass (value, text, key) tuples to
 * ResourceHelper.SetCombo. Two of them list the rows of an access-server DataTable and skip rows
 * whose DLT_FG is not 0. The converters map code values read during DB browsing onto the codes
 * those combos offer. A converted value can then be selected directly, and 0 falls on the blank
 * entry. GetErrorCell reads error rows through MessageHelper and matches the order numbers they
 * carry against grid rows. It reports the first matching row and the column to focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定 共通処理
    /// </summary>
    public static class AccessTableCommon
    {
        #region 定数
        /// <summary>
        /// アクセステーブル最大件数
        /// </summary>
        public const int AccessTableMaxCount = 64;

        /// <summary>
        /// アクセスフィールド最大件数
        /// </summary>
        public const int AccessFieldMaxCount = 1024;

        /// <summary>
        /// アクセスパラメータ最大件数
        /// </summary>
        public const int AccessParameterMaxCount = 256;

        /// <summary>
        /// DBブラウズ：テーブル項目数最大件数
        /// </summary>
        internal const int DBBrowseTableMaxCount = 1024;

        /// <summary>
        /// DBブラウズ：フィールド項目数最大件数
        /// </summary>
        internal const int DBBrowseFieldMaxCount = 1024;

        /// <summary>
        /// DBブラウズ：プロシージャー引数項目数最大件数
        /// </summary>
        internal const int DBBrowseProcedureMaxCount = 1024;


        /// <summary>
        /// アクセスサーバ追加
        /// </summary>
        public const ushort AccessServerAdd = 0;
        #endregion

        #region 自動生成部
        /// <summary>
        /// アクセステーブル種類コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboAccessTableType(DataGridViewComboBoxColumn combo)
        {
            // Value 0 with empty strings is the blank entry for grid cells; 1 and 2 are the
            // selectable table kinds.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_AccessTableType_Table"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_AccessTableType_Procedure"),
            };

            ResourceHelper.SetCombo<DataGridViewComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスDBデータ型コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBDataType(CustomComboBoxColumn combo)
        {
            // Cells without a value show "_" through the column's default cell style.
            combo.DefaultCellStyle.NullValue = "_";

            // The same codes in the same display order as SetComboBrowseDataType, so a code
            // returned by ConvertToDataType always matches an entry here; 7 and 6 are placed out
            // of numeric order, after 2 and 3 respectively.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_DBDataType_Integer"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_DBDataType_Real"),
                Tuple.Create<ushort, string, string>(7, string.Empty, "CommonDefine_DBDataType_RealFixed"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_DBDataType_String"),
                Tuple.Create<ushort, string, string>(6, string.Empty, "CommonDefine_DBDataType_StringChar"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_DBDataType_DateTime"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_DBDataType_TimeZone"),
            };

            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスDBデータ型(プロシージャー用)コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboSPDataType(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // A reduced list for procedure parameters: only codes 1 to 4 plus blank, with distinct
            // keys for real and string. A browsed code such as 5, 6 or 7 from ConvertToDataType
            // has no entry in this list.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_DBDataType_Integer"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_DBDataType_Real_SP"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_DBDataType_String_SP"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_DBDataType_DateTime"),
            };

            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスDB制度コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBPrecision(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // The blank entry uses 65535 (ushort.MaxValue) rather than 0, because 0 is itself a
            // real choice here; "not set" and "not used" therefore stay distinguishable.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_Precision_NotUse"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_Precision_Use"),
            };

            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }


        /// <summary>
        /// アクセスDBデフォルト値利用コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBUseDefaultValue(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // As with precision, 65535 marks the blank entry so that 0 can stand for the not-use
            // choice.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_UseDefaultValue_NotUse"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UseDefaultValue_Use"),
            };

            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスI/O系列コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboAssignDirection(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // Listed In (2), Out (1), InOut (3); these are the values ConvertToAssignDirection
            // produces, and 0 is the blank entry it returns for unknown input.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_AssignDirection_In"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_AssignDirection_Out"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_AssignDirection_InOut"),
            };

            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスサーバコンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="blTable">アクセスサーバテーブル</param>
        public static void SetComboAccessServer(DataGridViewComboBoxColumn combo, DataTable blTable)
        {
            // Value 0 with empty strings is added first as the blank choice, ahead of any server
            // rows.
            var itemList = new List<Tuple<ushort, string, string>>();
            itemList.Add(Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty));

            // Rows are taken in the table's current row order, not sorted by ODR as in
            // SetSettingComboAccessServer.
            foreach (DataRow row in blTable.Rows)
            {
                // Unboxing with (ushort) needs the column to hold ushort values exactly; any other
                // stored type or DBNull throws InvalidCastException.
                var deleteFlag = (ushort)row["DLT_FG"];
                if (deleteFlag == 0)
                {
                    // Server entries carry their name as literal text in the second element and an
                    // empty key, unlike the fixed lists, which carry keys in the third element.
                    itemList.Add(Tuple.Create<ushort, string, string>((ushort)row["SRV_ID"], (string)row["SRV_NM"], string.Empty));
                }
            }

            ResourceHelper.SetCombo<DataGridViewComboBoxColumn, ushort>(combo, itemList.ToArray());
        }

        /// <summary>
        /// アクセスサーバコンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="blTable">アクセスサーバテーブル</param>
        public static void SetSettingComboAccessServer(ComboBox combo, DataTable blTable)
        {
            // No blank entry here; the list holds only servers plus the trailing add entry, so the
            // combo never ends up empty.
            var itemList = new List<Tuple<ushort, string, string>>();

            // An empty filter selects every row, and "ODR" sorts them ascending, so servers appear
            // in their configured order whatever the table's physical order is.
            var rows = blTable.Select(string.Empty, "ODR");
            foreach (var row in rows)
            {
                ushort deleteFlag = (ushort)row["DLT_FG"];
                if (deleteFlag == 0)
                {
                    // Only rows with server type 1 are offered; 1 is the code SetComboServerType
                    // pairs with the "CommonDefine_ServerType_DB" key. Field<ushort> throws if the
                    // column is DBNull.
                    var serverTypeCode = row.Field<ushort>("SRV_TYP_CD");
                    if (1 == serverTypeCode)
                    {
                        itemList.Add(Tuple.Create<ushort, string, string>((ushort)row["SRV_ID"], (string)row["SRV_NM"], string.Empty));
                    }
                }
            }
            // The add entry always goes last and uses AccessServerAdd (0) as its value, so callers
            // can tell a selected 0 from a real server ID.
            itemList.Add(Tuple.Create<ushort, string, string>(AccessServerAdd, string.Empty, "ActionCommon_AccessServer_Add"));

            ResourceHelper.SetCombo<ComboBox, ushort>(combo, itemList.ToArray());
        }

        #endregion

        #region 自動生成部
        /// <summary>
        /// DBブラウズ用取得型コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboBrowseDataType(DataGridViewComboBoxColumn combo)
        {
            // Mirrors the codes and order of SetComboDBDataType with browse-specific keys, so
            // browsed values display before conversion.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_BrowseDataType_Integer"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_BrowseDataType_Real"),
                Tuple.Create<ushort, string, string>(7, string.Empty, "CommonDefine_BrowseDataType_RealFixed"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_BrowseDataType_String"),
                Tuple.Create<ushort, string, string>(6, string.Empty, "CommonDefine_BrowseDataType_StringChar"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_BrowseDataType_DateTime"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_BrowseDataType_TimeZone"),
            };

            ResourceHelper.SetCombo<DataGridViewComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// DBブラウズ：データ型変換
        /// </summary>
        /// <param name="browseFieldDataType">コード値：ブラウズフィールド項目のデータ型</param>
        /// <returns>戻り値：リアルタイムアクセス・アクセステーブル項目のデータ型</returns>
        public static ushort ConvertToDataType(ushort browseFieldDataType)
        {
            // Codes 1 to 7 map to the same number, and anything else, for example 0 or 9, falls
            // through to 0, the blank entry value in the data-type combos.
            ushort retValue = 0;
            switch (browseFieldDataType)
            {
                case 1:
                    retValue = 1;
                    break;
                case 2:
                    retValue = 2;
                    break;
                case 3:
                    retValue = 3;
                    break;
                case 4:
                    retValue = 4;
                    break;
                case 5:
                    retValue = 5;
                    break;
                case 6:
                    retValue = 6;
                    break;
                case 7:
                    retValue = 7;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// DBブラウズ：データ方向変換
        /// </summary>
        /// <param name="browseIOType">コード値：ブラウズフィールド項目のフィールドタイプ</param>
        /// <returns>戻り値：リアルタイムアクセス・アクセステーブル項目のデータ方向</returns>
        public static ushort ConvertToAssignDirection(ushort browseIOType)
        {
            // Browse codes are renumbered rather than copied: 0 becomes 2 (In), 1 stays 1 (Out), 2
            // becomes 3 (InOut), and any other value gives 0, the blank entry of
            // SetComboAssignDirection.
            ushort retValue = 0;
            switch (browseIOType)
            {
                case 0:
                    retValue = 2;
                    break;
                case 1:
                    retValue = 1;
                    break;
                case 2:
                    retValue = 3;
                    break;
            }
            return retValue;
        }
        #endregion

        #region エラー処理関係
        /// <summary>
        /// エラーセルを取得
        /// </summary>
        /// <param name="es">集約例外</param>
        /// <param name="errorNote1">エラー発生を示す値</param>
        /// <param name="rowList">行を取得するリスト</param>
        /// <param name="grid">展開したグリッド</param>
        /// <param name="headColumnIndex">エラーセルを探すセルの開始列番号</param>
        /// <param name="tailColumnIndex">エラーセルを探す終了列番号</param>
        /// <param name="columnIndex">探した結果の列番号</param>
        /// <param name="lastRow">探した結果の行</param>
        /// <param name="lastOrder">探した結果の並び順</param>
        /// <returns>true=エラーが見つけた、false=エラーを見つけなかった</returns>
        internal static bool GetErrorCell(DataSet es, ushort errorNote1, List<DataRow> rowList, CustomDataGridView grid, int headColumnIndex, int tailColumnIndex, ref int columnIndex, ref DataRow lastRow, ref ushort lastOrder)
        {
            // The ref outputs are written only when a match is found; on a false return the
            // caller's columnIndex, lastRow and lastOrder keep their incoming values.
            var retValue = false;

            IList<DataRow> errorRowList;
            // Collects the error rows in the aggregated DataSet that belong to the errorNote1
            // value; they are matched to grid rows below through the order number each one
            // carries.
            MessageHelper.GetErrorRow(es, errorNote1, out errorRowList);

            //エラーRowのリストを作成
            Dictionary<ushort, HashSet<string>> errorOrderDic = new Dictionary<ushort, HashSet<string>>();
            // ERROR_NOTE2 is split on MessageHelper.NOTE_DELIMITER, and rows with fewer than five
            // parts are skipped. Part 2 is the order number and part 4 the column name. For
            // example, the parts x, y, 12, z, PRICE record PRICE under order 12.
            foreach (var errorRow in errorRowList)
            {
                var note2 = errorRow.Field<string>("ERROR_NOTE2");
                var note2s = note2.Split(MessageHelper.NOTE_DELIMITER);
                if (note2s.Length >= 5)
                {
                    //REF_ODR取得
                    ushort target_Order = 0;
                    // When part 2 is not a valid ushort, TryParse leaves target_Order at 0, so the
                    // error is filed under order 0.
                    ushort.TryParse(note2s[2], out target_Order);
                    string columeName = note2s[4];

                    if (!errorOrderDic.ContainsKey(target_Order))
                    {
                        // A HashSet per order collapses repeated reports of the same column, and
                        // one order can collect several column names.
                        errorOrderDic[target_Order] = new HashSet<string>();
                    }
                    errorOrderDic[target_Order].Add(columeName);
                }
            }

            //エラーRowのある位置を探す
            foreach (var row in rowList)
            {
                // The search follows rowList order and stops at the first row whose ODR has
                // errors; that row wins even when later rows also have errors.
                var Order = row.Field<ushort>("ODR");
                if (errorOrderDic.ContainsKey(Order))
                {
                    //REF_ODRが見つかった場合は、処理終了
                    if (MessageHelper.GetErrorColumn(errorOrderDic[Order], grid.Columns, headColumnIndex, tailColumnIndex, out columnIndex) == false)
                    {
                        // GetErrorColumn looks for one of the recorded column names between
                        // headColumnIndex and tailColumnIndex; when none is found the row is still
                        // reported, with columnIndex -1 meaning no specific cell.
                        columnIndex = -1;
                    }
                    lastRow = row;
                    lastOrder = Order;
                    retValue = true;
                    break;
                }
            }
            return retValue;
        }
        #endregion

        /// <summary>
        /// 概要：アクセスの種類が経路接続中か判定を行う
        /// </summary>
        /// <param name="connectionPath">判定を行う接続経路種別</param>
        /// <returns>判定を行った値</returns>
        public static bool IsUnitRouteConnectionPath(ushort connectionPath)
        {
            //概要：判定を行った値を格納する変数初期化
            bool retValue = false;
            //概要：接続経路種別が、経路接続中種別の場合
            if (2 == connectionPath || 3 == connectionPath)
            {
                //概要：判定を行った値を格納する変数に、判定した値を格納する
                retValue = true;
            }
            //概要：判定を行った値を呼び出し元に返す
            return retValue;
        }

        /// <summary>
        /// 概要：アクセステーブル設定状態区分項目インデックス定数群
        /// </summary>
        /// <remarks>アクセステーブル設定状態を利用する起動時・状態変更時の
        /// アクセステーブル設定状態を判断して表示上の挙動を切り替える際に利用。
        /// 他・要素を追加する場合は適切な名称に変更し数値も1ずつ割り当てる。</remarks>
        internal static class AccessTableSettingStatusGroupKind
        {
            /// <summary>
            /// 概要：区分項目インデックス定数・アクセステーブル項目数区分値
            /// </summary>
            internal const ushort AccessTableDBField = 1;
        }

        /// <summary>
        /// 概要：アクセステーブル設定状態アイテムインデックス定数群
        /// </summary>
        /// <remarks>アクセステーブル設定状態インスタンスに格納し、
        /// 起動時・処理実行時に条件判断を行う際に利用。項目名に格納値があるか
        ///「0」でない値が入った時に、判断に利用する値とする。
        /// 他・要素を追加する場合は適切な名称に変更し数値も1ずつ割り当てる。</remarks>
        internal static class AccessTableSettingStatusItemIndex
        {
            /// <summary>
            /// 概要：アイテムインデックス定数・アクセステーブル項目数
            /// </summary>
            internal const ushort AccessTableDBFieldNum = 0;

            /// <summary>
            /// 概要：アイテムインデックス定数・アクセステーブル項目数
            /// </summary>
            internal const ushort AccessTableDBFieldNumValue = 1;
        }
    }

    /// <summary>
    /// エラー表示先のキー区分（ERROR_NOTE1 の上位：アクセステーブル、DB項目、プロシージャ引数）
    /// </summary>
    internal enum FormID : ushort
    {
        /// <summary>アクセステーブル</summary>
        AccessTableSetting = 0x410,
        /// <summary>DB項目（テーブル）</summary>
        DBField = 0x420,
        /// <summary>プロシージャ引数</summary>
        ProcedureField = 0x430,
    }
}
