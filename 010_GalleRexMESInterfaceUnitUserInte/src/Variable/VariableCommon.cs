/*
 * Holds shared helpers for the variable-setting screens. It fills a data-type combo column from a
 * fixed table of codes and resource keys, and tests whether an editable grid cell is blank. It
 * also finds the first edited row that an error DataSet reports and returns that row's column
 * index, DataRow and ODR. GetErrorCell works in two passes: it first builds a map from row number
 * to column names out of the error rows, then walks the edited rows in order and stops at the
 * first match. Constants for status-bar groups, item indexes, variable count limits and order
 * values round it out.
 */
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    /// <summary>
    /// 変数設定の共通処理
    /// </summary>
    public static class VariableCommon
    {
        /// <summary>
        /// コンボボックスの選択項目を設定する
        /// </summary>
        /// <param name="combo">設定するコンボボックス</param>
        public static void SetComboDataType(CustomComboBoxColumn combo)
        {
            #region プロパティ値
            // A null or DBNull value in this column is displayed as "_" instead of a blank entry.
            combo.DefaultCellStyle.NullValue = "_";
            #endregion

            // コンボのリソース情報リストを作成
            var itemList = new Tuple<ushort, string, string>[]
            {
                // データ型リストの先頭は空白
                // 第1引数：「value」値。第2引数：値（使用されず）。第3引数：「item」値。
                Tuple.Create<ushort, string, string>( 0, string.Empty, string.Empty ),
                Tuple.Create<ushort, string, string>( 101, string.Empty, "DataType_Bit" ),
                Tuple.Create<ushort, string, string>( 104, string.Empty, "DataType_UWord" ),
                Tuple.Create<ushort, string, string>( 105, string.Empty, "DataType_UDWord" ),
                Tuple.Create<ushort, string, string>( 102, string.Empty, "DataType_Word" ),
                Tuple.Create<ushort, string, string>( 103, string.Empty, "DataType_DWord" ),
                Tuple.Create<ushort, string, string>( 201, string.Empty, "DataType_Single" ),
                Tuple.Create<ushort, string, string>( 202, string.Empty, "DataType_Double" ),
                Tuple.Create<ushort, string, string>( 301, string.Empty, "DataType_StringUNICODE" )
            };

            // リソースファイルから内容をコンボに格納
            ResourceHelper.SetCombo<CustomComboBoxColumn, ushort>(combo, itemList);
        }

        #region 該当セル強調表示無効化
        /// <summary>
        /// 編集可能なセルが空かどうかを判定する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>true:空文字 / false:データあり</returns>
        internal static bool IsCellEmpty(DataGridViewCell cell)
        {
            // Starts false, so a read-only cell is never reported as empty, whatever it holds.
            bool result = false;
            if (cell.ReadOnly == false)
            {
                // A missing formatted value, either null or DBNull, counts as empty without being
                // converted to text.
                if ((cell.FormattedValue == null) ||
                    (System.DBNull.Value == cell.FormattedValue))
                {
                    result = true;
                }
                else
                {
                    // Otherwise the text decides: a value whose text is "" counts as empty, while
                    // " " does not, because IsNullOrEmpty does not trim.
                    String valueStr = cell.FormattedValue.ToString();
                    if (String.IsNullOrEmpty(valueStr) == true)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 再表示後のエラー発生セル座標を取得する
        /// </summary>
        /// <param name="es">エラー情報を含むDataSet</param>
        /// <param name="errorNote1">テーブルのエラーを抽出するためのコード番号</param>
        /// <param name="rowList">編集済みセルのあるDataSetの行</param>
        /// <param name="grid">格納先</param>
        /// <param name="headColumnIndex">左側の余白となっているカラムの数</param>
        /// <param name="tailColumnIndex">右側の余白となっているカラムの数</param>
        /// <param name="columnIndex">取得したエラーセルのカラムインデックスが返される</param>
        /// <param name="lastRow">取得したエラーセルのDataRowが返される</param>
        /// <param name="lastOrder">取得したエラーセルのODRが返される</param>
        /// <returns>エラーがある場合はTrue</returns>
        internal static bool GetErrorCell(
            DataSet es, ushort errorNote1,
            List<DataRow> rowList,
            CustomDataGridView grid,
            int headColumnIndex,
            int tailColumnIndex,
            ref int columnIndex,
            ref DataRow lastRow,
            ref ushort lastOrder)
        {
            // Stays false unless one of the edited rows has an error entry.
            bool result = false;

            // エラー項目の抽出
            IList<DataRow> tableErrorRow;
            // Collects the error rows selected by errorNote1 from es; the loop below reads
            // ERROR_NOTE2 from each of them.
            MessageHelper.GetErrorRow(es, errorNote1, out tableErrorRow);

            //  <ROW_NO, <COLUMN_NO>
            Dictionary<ushort, HashSet<string>> errorCellDic
                = new Dictionary<ushort, HashSet<string>>();

            foreach (DataRow item in tableErrorRow)
            {
                string columnNote = item.Field<string>("ERROR_NOTE2");

                // 行番号(先頭)と列番号(3番目)を取り出す
                string[] columns = columnNote.Split(MessageHelper.NOTE_DELIMITER);
                // Entries with fewer than three delimited fields are skipped. For example, "5",
                // "x", "NAME" joined by the delimiter is filed as row 5, column "NAME".
                if (columns.Length >= 3)
                {
                    ushort rowNo = 0;
                    // The parse result is not checked, so a non-numeric or out-of-range row field
                    // leaves rowNo at 0 and that column is filed under row 0.
                    ushort.TryParse(columns[0], out rowNo);
                    string columnNo = columns[2];
                    // Each row keeps a set, so repeated errors on the same column of a row
                    // collapse into one entry.
                    if (errorCellDic.ContainsKey(rowNo) == false)
                    {
                        errorCellDic[rowNo] = new HashSet<string>();
                    }
                    errorCellDic[rowNo].Add(columnNo);
                }
            }

            // 編集した行にエラーがあるかを確認
            foreach (DataRow dr in rowList)
            {
                // The row's ODR is the key matched against the row numbers taken from ERROR_NOTE2.
                ushort order = dr.Field<ushort>("ODR");
                // Only the first edited row in rowList order that has an entry is reported; the
                // break below stops the scan at that row.
                if (errorCellDic.ContainsKey(order) == true)
                {
                    // ヒット
                    bool hit = MessageHelper.GetErrorColumn(
                        errorCellDic[order],
                        grid.Columns,
                        headColumnIndex,
                        tailColumnIndex,
                        out columnIndex);
                    // When GetErrorColumn reports no hit, columnIndex is forced to -1, but the
                    // method still returns true with lastRow and lastOrder set.
                    if (hit == false)
                    {
                        // 該当無し
                        columnIndex = -1;
                    }
                    lastRow = dr;
                    lastOrder = order;
                    result = true;
                    break;
                }
            }
            // When no edited row matches, the three ref arguments keep whatever values the caller
            // passed in.
            return result;
        }
        #endregion

        #region ステータスバー関連
        /// <summary>
        /// Group kinds start at 1, while the item indexes below start at 0.
        /// </summary>
        internal static class VariableSettingStatusGroupKind
        {
            /// <summary>
            /// ローカル変数数
            /// </summary>
            internal const ushort VariableLocalSize = 1;

            /// <summary>
            /// 共通変数数
            /// </summary>
            internal const ushort VariableGlobalSize = 2;
        }

        /// <summary>
        /// Each caption sits at an even index and its value at the next index (0/1 and 2/3). This
        /// matches the form's SetStatus, which fills the status bar two items at a time.
        /// </summary>
        internal static class VariableSettingStatusItemIndex
        {
            /// <summary>
            /// ローカル変数数
            /// </summary>
            internal const ushort VariableLocalSize = 0;

            /// <summary>
            /// ローカル変数数の値
            /// </summary>
            internal const ushort VariableLocalSizeValue = 1;

            /// <summary>
            /// 共通変数数
            /// </summary>
            internal const ushort VariableGlobalSize = 2;

            /// <summary>
            /// 共通変数数の値
            /// </summary>
            internal const ushort VariableGlobalSizeValue = 3;

        }
        #endregion

        /// <summary>
        /// ローカル変数登録最大数
        /// </summary>
        public const int VariableLocalMaxCount = 1024;

        /// <summary>
        /// 共通変数登録最大数
        /// </summary>
        public const int VariableGlobalMaxCount = 4096;

        /// <summary>
        /// ORDER
        /// </summary>
        public const ushort VariableOrderLocal = 1;

        /// <summary>
        /// ORDER
        /// </summary>
        public const ushort VariableOrderGlobal = 2;
    }
}
