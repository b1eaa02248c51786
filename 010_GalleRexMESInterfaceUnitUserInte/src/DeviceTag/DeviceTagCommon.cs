/*
 * Holds the shared limits and group and item index constants for the device tag screens, fills
 * their combo boxes, and finds the grid cell to make current after an error. Each combo setter
 * builds an array of (ushort value, string, string) tuples and passes it to
 * ResourceHelper.SetCombo. The access-device setter builds its list from a device table, with a
 * blank entry before the live devices and an add entry after them. GetErrorCell groups error rows
 * by their order value, then walks the displayed rows to pick the first row with an error and its
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    /// <summary>
    /// 共通定義情報用クラス
    /// </summary>
    public static class DeviceTagCommon
    {
        // プロジェクトタグと配列内容データで共通に使用する定数

        /// <summary>
        /// プロジェクトタグの最大数
        /// </summary>
        public const int DeviceTagMaxCount = 64;

        /// <summary>
        /// 配列内容データの最大数
        /// </summary>
        public const int DeviceTagElementMaxCount = 1024;

        /// <summary>
        /// グループ種別の定義
        /// </summary>
        internal static class DeviceTagSettingStatusGroupKind
        {
            /// <summary>
            /// プロジェクトタグ
            /// </summary>
            internal const ushort ProjectTag = 1;

            /// <summary>
            /// 配列内容データ
            /// </summary>
            internal const ushort ArrayTagData = 2;
        }

        /// <summary>
        /// 項目No.の定義
        /// </summary>
        internal static class DeviceTagSettingStatusItemIndex
        {
            /// <summary>
            /// プロジェクトタグ使用数
            /// </summary>
            internal const ushort ProjectTagNum = 0;

            /// <summary>
            /// プロジェクトタグ使用数設定値
            /// </summary>
            internal const ushort ProjectTagNumValue = 1;

            /// <summary>
            /// 配列内容データ使用数
            /// </summary>
            internal const ushort ArrayTagDataNum = 2;

            /// <summary>
            /// 配列内容データ使用数設定値
            /// </summary>
            internal const ushort ArrayTagDataNumValue = 3;
        }

        /// <summary>
        /// デバイスタグ覧情報リストのグループ種別
        /// </summary>
        internal static class DeviceTagSummaryStatusGroupKind
        {
            /// <summary>
            /// プロジェクトタグ
            /// </summary>
            internal const ushort ProjectTagElemNum = 1;
        }

        /// <summary>
        /// 項目No.の定義
        /// </summary>
        internal static class DeviceTagSummaryStatusItemIndex
        {
            /// <summary>
            /// プロジェクトタグ健全数
            /// </summary>
            internal const ushort ProjectTagElemNum = 0;

            /// <summary>
            /// プロジェクトタグ健全数設定値
            /// </summary>
            internal const ushort ProjectTagElemNumValue = 1;
        }
        
        /// <summary>
        /// 書込禁止種別コンボボックス設定
        /// </summary>
        /// <param name="combo">設定用コンボボックス</param>
        public static void SetComboWriteProtectType(DataGridViewComboBoxColumn combo)
        {
            // Entry 65535 with two empty strings comes first, followed by the write-protect
            // choices 0 and 1; SetCombo receives the entries in this order.
            var list = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_WriteProtectType_WriteFree"),
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_WriteProtectType_WriteProtect"),
            };
            ResourceHelper.SetCombo(combo, list);
        }

        /// <summary>
        /// 配列種別コンボボックス設定
        /// </summary>
        /// <param name="combo">設定用コンボボックス</param>
        public static void SetComboArrayType(ComboBox combo)
        {
            // Only the two choices 1 and 2 are given here, with no blank entry, unlike the grid
            // columns filled elsewhere in this class.
            var list = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_ArrayType_Continuous"),
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_ArrayType_Block"),
            };
            ResourceHelper.SetCombo(combo, list);
        }

        /// <summary>
        /// データ種別コンボボックス設定（リストＣＯＭ用）
        /// </summary>
        /// <param name="combo">設定用コンボボックス</param>
        public static void SetComboDataType(CustomComboBoxColumn combo)
        {
            // データ種別の列は空のとき"_"と表示する
            combo.DefaultCellStyle.NullValue = "_";

            // Value 0 is the blank entry. The rest are given in display order, which is not
            // numeric order (104 and 105 come before 102 and 103), so a position in the list
            // cannot be read as a code.
            var list = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>((ushort)101, string.Empty, "DataType_Bit"),
                Tuple.Create<ushort, string, string>((ushort)104, string.Empty, "DataType_UWord"),
                Tuple.Create<ushort, string, string>((ushort)105, string.Empty, "DataType_UDWord"),
                Tuple.Create<ushort, string, string>((ushort)102, string.Empty, "DataType_Word"),
                Tuple.Create<ushort, string, string>((ushort)103, string.Empty, "DataType_DWord"),
                Tuple.Create<ushort, string, string>((ushort)201, string.Empty, "DataType_Single"),
                Tuple.Create<ushort, string, string>((ushort)202, string.Empty, "DataType_Double"),
                Tuple.Create<ushort, string, string>((ushort)106, string.Empty, "DataType_BCD16"),
                Tuple.Create<ushort, string, string>((ushort)107, string.Empty, "DataType_BCD32"),
                Tuple.Create<ushort, string, string>((ushort)301, string.Empty, "DataType_StringUNICODE"),
                Tuple.Create<ushort, string, string>((ushort)303, string.Empty, "DataType_StringSJIS"),
            };

            ResourceHelper.SetCombo(combo, list);
        }

        /// <summary>
        /// アクセスデバイスコンボボックス設定（リストＣＯＭ用）
        /// </summary>
        /// <param name="combo">設定用コンボボックス</param>
        /// <param name="blTable">デバイス情報テーブル</param>
        /// <param name="accessDeviceIDHead">コンボボックスをクリックしたとき一番上に表示するデバイスID</param>
        public static void SetComboAccessDevice(CustomComboBoxColumn combo, DataTable blTable, ref ushort accessDeviceIDHead)
        {
            // アクセスデバイスの列は空のとき"_"と表示する
            combo.DefaultCellStyle.NullValue = "_";

            // A List is used because the device count depends on the table. Device entries carry
            // DEV_NM as the second string and leave the third empty, the reverse of the fixed
            // blank and add entries.
            var source = new List<Tuple<ushort, string, string>>();

            // 空行を設定
            source.Add(Tuple.Create<ushort, string, string>((ushort)0, string.Empty, string.Empty));

            // デバイス追加(ODRの昇順でソート）
            var rows = blTable.Select(string.Empty, "ODR");
            // Select with an empty filter returns every row, sorted ascending by ODR, so devices
            // are added in ODR order.
            foreach (var row in rows)
            {
                // 削除されていないデバイスのみ表示
                ushort deleteFlag = (ushort)row["DLT_FG"];
                // DLT_FG, DEV_ID and DEV_NM are unboxed directly, so they must be stored as
                // UInt16, UInt16 and string; any other column type throws InvalidCastException.
                // Rows with a nonzero DLT_FG are left out of the list.
                if (deleteFlag == 0)
                {
                    // アクセスデバイスのIDと名称を設定する
                    source.Add(Tuple.Create<ushort, string, string>((ushort)row["DEV_ID"], (string)row["DEV_NM"], string.Empty));
                }
            }

            // デバイス追加行を設定
            source.Add(Tuple.Create<ushort, string, string>((ushort)65535, string.Empty, "DeviceTagCommon_AccessDevice_Add"));

            // リストに反映
            ResourceHelper.SetCombo(combo, source.ToArray());

            // 先頭のデバイスのIDを設定
            if (0 < rows.Length)
            {
                // The head ID is taken from rows[0], the lowest ODR, whatever its DLT_FG. With an
                // empty table, the caller's value is kept.
                DataRow row = rows[0];
                accessDeviceIDHead = (ushort)row["DEV_ID"];
            }
        }

        /// <summary>
        /// エラーでカレントを移すセルを取得する
        /// </summary>
        /// <param name="es">エラー情報を保持したデータセット</param>
        /// <param name="errorNote1">エラーの詳細情報１</param>
        /// <param name="rowList">表示している行情報のリスト</param>
        /// <param name="grid">列情報の取得するグリッド</param>
        /// <param name="headColumnIndex">列情報を取得する始端位置</param>
        /// <param name="tailColumnIndex">列情報を取得する終端位置</param>
        /// <param name="columnIndex">開始時カレントになっている列を指定する。終了時はカレントにすべき列を示す</param>
        /// <param name="lastRow">エラーのあったデータが格納された行情報</param>
        /// <param name="lastorder">エラーのあったデータが格納された行情報の順序</param>
        /// <returns>エラーメッセージが格納されていなければfalse</returns>
        internal static bool GetErrorCell(
            DataSet es,
            ushort errorNote1,
            List<DataRow> rowList,
            CustomDataGridView grid,
            int headColumnIndex,
            int tailColumnIndex,
            ref int columnIndex,
            ref DataRow lastRow,
            ref ushort lastorder)
        {
            // This stays false unless a displayed row matches an error order. In that case
            // columnIndex, lastRow and lastorder keep the caller's values.
            bool isSuccess = false;

            // カレントを移す順序が入っている列を特定する
            IList<DataRow> errorRows;
            MessageHelper.GetErrorRow(es, errorNote1, out errorRows);

            // 順序の昇順にまとめる
            var orderList = new Dictionary<ushort, HashSet<string>>();
            // Maps each order to the set of column ids reported for it; the HashSet drops an id
            // repeated for the same order.
            foreach (var row in errorRows)
            {
                string note2 = row.Field<string>("ERROR_NOTE2");
                // The third item is the order and the fifth the column id; for example, items [a,
                // b, 3, c, COL] give order 3 and column COL. ERROR_NOTE2 must be non-null for
                // Split.
                string[] note2Item = note2.Split(MessageHelper.NOTE_DELIMITER);
                // Rows with fewer than five items are skipped rather than failing.
                if (5 <= note2Item.Length)
                {
                    ushort order = 0;
                    // If the item does not parse as a ushort, TryParse leaves order at 0, so such
                    // rows are grouped under order 0.
                    ushort.TryParse(note2Item[2], out order);
                    string columnId = note2Item[4];
                    if (!orderList.ContainsKey(order))
                    {
                        orderList[order] = new HashSet<string>();
                    }

                    orderList[order].Add(columnId);
                }
            }

            // 画面表示昇順で参照して、順序に合わせて列を決定する
            foreach (var row in rowList)
            {
                // rowList is walked in display order, so the first displayed row with an error
                // wins, not the lowest error order. ODR must be stored as UInt16 for
                // Field<ushort>.
                ushort order = row.Field<ushort>("ODR");
                if (orderList.ContainsKey(order))
                {
                    // GetErrorColumn gets the order's column ids, the grid columns and the head
                    // and tail indexes, and writes its result straight into columnIndex. When it
                    // returns false, columnIndex is forced to -1 while the row is still reported.
                    if (!MessageHelper.GetErrorColumn(orderList[order], grid.Columns, headColumnIndex, tailColumnIndex, out columnIndex))
                    {
                        columnIndex = -1;
                    }

                    // The search stops at the first match, so success is true even when
                    // columnIndex is -1.
                    lastRow = row;
                    lastorder = order;
                    isSuccess = true;
                    break;
                }
            }

            return isSuccess;
        }
    }
}
