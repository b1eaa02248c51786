/*
 * Defines a DataGridView text box cell that edits with DataSelectionEditingControl and holds a
 * Data value. Its display options (which kinds of data to offer, precision, macro setting, column
 * type, initial node) can be set from outside but read only inside the cell. Clone carries these
 * options to copies. InitializeEditingControl pushes them, together with the cell's value, onto
 * the editing control each time editing starts. ParseFormattedValue hands the edited object back
 * unchanged, so the control's Data goes straight into the cell.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using DataCommon = GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データ表示セルに対するカスタムセルクラス
    /// </summary>
    public class DataSelectionCell : DataGridViewTextBoxCell
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSelectionCell() { }
        #endregion

        #region オーバーライド
        /// <summary>
        /// セルを複製します
        /// </summary>
        public override object Clone()
        {
            // ベースクラスのセルの複製処理
            DataSelectionCell c = (DataSelectionCell) base.Clone();

            // カスタムデータのコピー
            c.ShowDeviceTag  = ShowDeviceTag;
            // The grid clones a column's cell template for new rows, so any custom property left
            // out of this copy would be lost on those rows.
            c.ShowVariableLocal  = ShowVariableLocal;
            c.ShowVariableGlobal = ShowVariableGlobal;
            c.ShowVariableSystem = ShowVariableSystem;
            c.ShowConstMacro     = ShowConstMacro;
            c.ShowDateTimeElem   = ShowDateTimeElem;
            c.ShowPrecision      = ShowPrecision;
            c.DisableMacroSetting= DisableMacroSetting;
            c.ColumnType         = ColumnType;

            // The copy gets its own cloned node object rather than a reference to this cell's
            // node; when the node is null, the copy's stays null.
            if (InitialSetNode != null)
            {
                // 設定元ノードを選択状態とする場合
                c.InitialSetNode = (DataTreeNodeData) InitialSetNode.Clone();
            }

            return c;
        }
        #endregion

        #region 標準レンダリング実装

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // カスタムコントロールを生成する基底クラスの処理を実行
            if (!CustomDataGridView.TextBoxCellReplacesEditingControl)
            {
                // Base text box setup runs only while this flag is off; when it is on, only the
                // settings below reach the control.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }

            // 設定処理
            DataSelectionEditingControl control = DataGridView.EditingControl as
                                                  DataSelectionEditingControl;
            // The as-cast yields null when the grid has no editing control or it is of another
            // type, and then nothing is set.
            if (control != null)
            {
                // Mono hands the editing control its grid only after this call; the value set below
                // tells the grid of its change, which is not an edit (its flag is cleared at the end).
                control.EditingControlDataGridView = DataGridView;

                // Both null and DBNull fall back to DefaultNewRowValue, which this class returns
                // as null.
                if (Value == null)
                {
                    control.Value = (Data) DefaultNewRowValue;
                }
                else if (Value == DBNull.Value)
                {
                    control.Value = (Data) DefaultNewRowValue;
                }
                else
                {
                    // Any other value is cast directly, so a value that is not a Data throws
                    // InvalidCastException.
                    control.Value = (Data) Value;
                }

                // The grid reuses one editing control across cells, so every option must be
                // written each time to overwrite what the previously edited cell set.
                control.ShowDeviceTag  = ShowDeviceTag;
                control.ShowVariableLocal  = ShowVariableLocal;
                control.ShowVariableGlobal = ShowVariableGlobal;
                control.ShowVariableSystem = ShowVariableSystem;
                control.ShowConstMacro     = ShowConstMacro;
                control.ShowDateTimeElem   = ShowDateTimeElem;
                control.ShowPrecision      = ShowPrecision;
                control.DisableMacroSetting= DisableMacroSetting;
                control.ColumnType         = ColumnType;

                // 設定先ノード情報
                control.InitialSetNode = InitialSetNode;
                // Placed after every assignment so that nothing set during setup leaves the
                // control reported as changed.
                control.EditingControlValueChanged = false;
            }
        }

        public override object ParseFormattedValue(object formattedValue,
            DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            // The type converters are skipped, so whatever object the editing control supplies
            // becomes the cell value as is.
            return formattedValue;
        }

        /// <summary>
        /// セルのエディタに対する型を取得します
        /// </summary>
        public override Type EditType
        {
            // The grid creates or reuses a control of this type when editing of the cell begins.
            get { return typeof (DataSelectionEditingControl); }
        }

        /// <summary>
        /// 編集時のセルに入力・取得できるセル値の型を取得します
        /// </summary>
        public override Type ValueType
        {
            // Matches the cast applied to the cell value in InitializeEditingControl.
            get { return typeof (Data); }
        }

        /// <summary>
        /// 新規行に対する初期値を取得します
        /// </summary>
        public override object DefaultNewRowValue
        { get { return null; } }
        #endregion

        #region カスタムプロパティ
        /// <summary>
        /// デバイス点の使用可否
        /// </summary>
        public bool ShowDeviceTag { private get; set; }

        /// <summary>
        /// ローカル変数の使用可否
        /// </summary>
        public bool ShowVariableLocal { private get; set; }

        /// <summary>
        /// グローバル変数の使用可否
        /// </summary>
        public bool ShowVariableGlobal { private get; set; }

        /// <summary>
        /// システム変数の使用可否
        /// </summary>
        public bool ShowVariableSystem { private get; set; }

        /// <summary>
        /// 定数・マクロの使用可否
        /// </summary>
        public bool ShowConstMacro { private get; set; }

        /// <summary>
        /// 時刻要素の使用可否
        /// </summary>
        public bool ShowDateTimeElem { private get; set; }

        /// <summary>
        /// 精度指定の使用可否
        /// </summary>
        public bool ShowPrecision { private get; set; }

        /// <summary>
        /// マクロ設定の無効化
        /// </summary>
        public bool DisableMacroSetting { private get; set; }

        /// <summary>
        /// 選択可能データ型
        /// </summary>
        public DataCommon.UsableData.TYPE ColumnType { private get; set; }

        /// <summary>
        /// 選択時の初期設定先ノード情報
        /// </summary>
        public DataTreeNodeData InitialSetNode { private get; set; } 
        #endregion
    }
}
