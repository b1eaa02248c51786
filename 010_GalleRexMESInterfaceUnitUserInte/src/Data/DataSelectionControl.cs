/*
 * Shows the chosen Data in a label that fills the control, and lets the user pick another from a
 * DataTreeToolStrip shown in a drop-down under it. ShowTree copies the filter properties and the
 * current value into the tree each time it opens, then shows it. A node pick runs
 * NodeSelectedTree, which either takes the node's value, takes the value entered in a constant
 * editor, or only opens a device tag or variable editor. Either way the edit ends through
 * OnEndEdit, and m_selected tells ClosedDropDown whether a close came from a pick or was a
 * dismissal, which it reports as a cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データ選択コントロール：選択中のデータを表示し、データツリーのドロップダウンから選ばせる
    /// </summary>
    public class DataSelectionControl : CustomTreeSelectionControl
    {
        /// <summary>選択中データの表示</summary>
        private Label m_label;
        /// <summary>ツリーを表示するドロップダウン</summary>
        private ToolStripDropDown m_dropDown;
        /// <summary>ドロップダウン内のデータツリー</summary>
        private DataTreeToolStrip m_treeStrip;
        /// <summary>選択中のデータ</summary>
        private Data m_value = Data.Empty;
        /// <summary>ドロップダウンでデータが選ばれたか</summary>
        private bool m_selected;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSelectionControl()
        {
            this.m_label = new Label();
            this.m_label.Dock = DockStyle.Fill;
            this.m_label.TextAlign = ContentAlignment.MiddleLeft;
            this.m_label.AutoEllipsis = true;
            this.Controls.Add(this.m_label);

            this.m_treeStrip = new DataTreeToolStrip();
            // AutoSize is off so the Size given in ShowTree, not the tree's content, decides how
            // large the tree is in the drop-down.
            this.m_treeStrip.AutoSize = false;
            // Mono aligns the tree in the drop-down before it takes the new size: kept at the top left
            this.m_treeStrip.ControlAlign = ContentAlignment.TopLeft;
            this.m_treeStrip.NodeSelected += new DataCommon.DataTreeEventHandler(this.NodeSelectedTree);
            // Mono hands a key that is no input key of the tree to the main window's menu items, which fail on the
            // drop-down (not a form) and end the dialog: every key of the tree is its input
            this.m_treeStrip.Control.Controls[0].PreviewKeyDown += (sender, e) => e.IsInputKey = true;
            this.m_dropDown = new ToolStripDropDown();
            // Padding is cleared so no gap is left around the tree strip inside the drop-down.
            this.m_dropDown.Padding = Padding.Empty;
            this.m_dropDown.Items.Add(this.m_treeStrip);
            // Closed fires on every close, including the one NodeSelectedTree makes itself, so the
            // handler has to check m_selected.
            this.m_dropDown.Closed += new ToolStripDropDownClosedEventHandler(this.ClosedDropDown);
        }

        /// <summary>選択中のデータ</summary>
        public Data Value
        {
            get { return this.m_value; }
            set
            {
                // A null value is stored as Data.Empty, so nothing assigned through this setter
                // makes the getter return null.
                Data data = value ?? Data.Empty;
                // OnValueChanged runs only on a real change; assigning an equal value still
                // refreshes the label text below.
                if (!data.Equals(this.m_value))
                {
                    this.m_value = data;
                    OnValueChanged(EventArgs.Empty);
                }
                this.m_label.Text = data.ToString();
            }
        }

        /// <summary>デバイスタグを選べるか</summary>
        public bool ShowDeviceTag { get; set; }
        /// <summary>ローカル変数を選べるか</summary>
        public bool ShowVariableLocal { get; set; }
        /// <summary>グローバル変数を選べるか</summary>
        public bool ShowVariableGlobal { get; set; }
        /// <summary>システム変数を選べるか</summary>
        public bool ShowVariableSystem { get; set; }
        /// <summary>定数・マクロを選べるか</summary>
        public bool ShowConstMacro { get; set; }
        /// <summary>時刻要素を選べるか</summary>
        public bool ShowDateTimeElem { get; set; }
        /// <summary>精度指定を選べるか</summary>
        public bool ShowPrecision { get; set; }
        /// <summary>マクロ設定の無効化</summary>
        public bool DisableMacroSetting { get; set; }
        /// <summary>選択可能データ型</summary>
        public DataCommon.UsableData.TYPE ColumnType { get; set; }
        /// <summary>選択時の初期設定先ノード情報</summary>
        public DataTreeNodeData InitialSetNode { get; set; }

        /// <summary>
        /// データツリーをコントロールの下にドロップダウン表示する
        /// </summary>
        public void ShowTree()
        {
            // Settings are copied on every opening, so changing these properties takes effect the
            // next time the tree is shown.
            this.m_treeStrip.ShowDeviceTag = this.ShowDeviceTag;
            this.m_treeStrip.ShowVariableLocal = this.ShowVariableLocal;
            this.m_treeStrip.ShowVariableGlobal = this.ShowVariableGlobal;
            this.m_treeStrip.ShowVariableSystem = this.ShowVariableSystem;
            this.m_treeStrip.ShowConstMacro = this.ShowConstMacro;
            this.m_treeStrip.ShowDateTimeElem = this.ShowDateTimeElem;
            this.m_treeStrip.ShowPrecision = this.ShowPrecision;
            this.m_treeStrip.ColumnType = this.ColumnType;
            // The current value is handed to the tree as its initial data before LoadData runs.
            this.m_treeStrip.InitialData = this.m_value;
            this.m_treeStrip.InitialSetNode = this.InitialSetNode;
            // Width follows the control but never goes under 300, and height is fixed at 300: a
            // 180-pixel-wide control gets a 300 x 300 tree, a 450-pixel one gets 450 x 300.
            this.m_treeStrip.Size = new Size(Math.Max(this.Width, 300), 300);
            this.m_treeStrip.LoadData();

            // Cleared before Show, so a close without a pick is seen as a cancel in
            // ClosedDropDown.
            this.m_selected = false;
            // The point is in this control's coordinates, so the drop-down opens right under its
            // bottom edge.
            this.m_dropDown.Show(this, new Point(0, this.Height));
            this.m_treeStrip.SelectNode();
        }

        /// <summary>
        /// 破棄：開いたままのツリーを閉じる（Monoは現在のセルのクリックで編集を始めるので、ダブルクリックでは
        /// 前の編集のツリーが開いたまま、その編集コントロールが破棄される）
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // If the drop-down is still open, closing it raises Closed, and with no pick made
                // ClosedDropDown reports a cancelled edit.
                this.m_dropDown.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 値が変更されたことを通知します
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
        }

        /// <summary>
        /// ツリーでデータが選ばれた：ドロップダウンを閉じて値を設定する。定数・日時文字列は設定画面で入力した値、
        /// デバイスタグ・変数の追加と編集はその画面を開くだけ（値はそのまま）
        /// </summary>
        private void NodeSelectedTree(object sender, DataTreeEventArgs e)
        {
            // The owner form is looked up before the drop-down closes and is passed as owner to
            // whichever editor dialog opens.
            ContainerControl owner = this.FindForm();
            // Set before Close so that ClosedDropDown, raised by this close, does not also report
            // a cancel.
            this.m_selected = true;
            this.m_dropDown.Close();
            // Any category not listed in the switch keeps the node's own value.
            Data value = e.TreeData.Value;
            ushort order, id;
            switch (e.TreeData.Category)
            {
                case DataTreeCategory.ConstInteger:
                case DataTreeCategory.ConstReal:
                case DataTreeCategory.ConstString:
                case DataTreeCategory.MacroDateString:
                    // The editor starts from the current value, not the node's, and whatever it
                    // returns, null included, becomes the candidate value.
                    value = new ConstMacroEditor(owner).Edit(this.m_value, this.DisableMacroSetting, e.TreeData.Category);
                    break;
                case DataTreeCategory.DeviceTagAdd:
                    new DeviceTag.DeviceTagEditor(owner).Add(out order, out id);
                    value = null;
                    break;
                case DataTreeCategory.DeviceTagEdit:
                    new DeviceTag.DeviceTagEditor(owner).EditByID(e.TreeData.Parent.ID);
                    value = null;
                    break;
                case DataTreeCategory.VariableGlobalEdit:
                    new Variable.VariableGlobalEditor(owner).Add();
                    value = null;
                    break;
                case DataTreeCategory.VariableLocalEdit:
                    new Variable.VariableLocalEditor(owner).Add();
                    value = null;
                    break;
            }
            // A null value leaves Value unchanged and makes the end-edit argument true, the same
            // flag ClosedDropDown passes for a cancel.
            if (null != value)
            {
                this.Value = value;
            }
            OnEndEdit(new CustomTreeSelectionEndEditEventArgs(null == value));
        }

        /// <summary>
        /// ドロップダウンが閉じた：選ばれずに閉じた場合は編集のキャンセル
        /// </summary>
        private void ClosedDropDown(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Only a dismissal reaches this branch; after a pick, NodeSelectedTree has already
            // called OnEndEdit.
            if (!this.m_selected)
            {
                OnEndEdit(new CustomTreeSelectionEndEditEventArgs(true));
            }
        }
    }
}
