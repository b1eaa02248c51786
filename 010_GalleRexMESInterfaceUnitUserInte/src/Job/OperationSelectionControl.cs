using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 演算選択コントロール：選択中の演算を表示し、演算ツリーのドロップダウンから選ばせる
    /// </summary>
    public class OperationSelectionControl : CustomTreeSelectionControl
    {
        /// <summary>選択中の演算の表示</summary>
        private Label m_label;
        /// <summary>ツリーを表示するドロップダウン</summary>
        private ToolStripDropDown m_dropDown;
        /// <summary>ドロップダウン内の演算ツリー</summary>
        private OperationTreeToolStrip m_treeStrip;
        /// <summary>選択中の演算コード</summary>
        private ushort m_value;
        /// <summary>ドロップダウンで演算が選ばれたか</summary>
        private bool m_selected;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationSelectionControl()
        {
            this.m_label = new Label();
            this.m_label.Dock = DockStyle.Fill;
            this.m_label.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.m_label);

            this.m_treeStrip = new OperationTreeToolStrip();
            this.m_treeStrip.AutoSize = false;
            // Mono aligns the tree in the drop-down before it takes the new size: kept at the top left
            this.m_treeStrip.ControlAlign = ContentAlignment.TopLeft;
            this.m_treeStrip.NodeSelected += new ActionCommon.OperationTreeEventHandler(this.NodeSelectedTree);
            // Mono hands a key that is no input key of the tree to the main window's menu items, which fail on the
            // drop-down (not a form) and end the dialog: every key of the tree is its input
            this.m_treeStrip.Control.Controls[0].PreviewKeyDown += (sender, e) => e.IsInputKey = true;
            this.m_dropDown = new ToolStripDropDown();
            this.m_dropDown.Padding = Padding.Empty;
            this.m_dropDown.Items.Add(this.m_treeStrip);
            this.m_dropDown.Closed += new ToolStripDropDownClosedEventHandler(this.ClosedDropDown);
        }

        /// <summary>演算の一覧（VALUE と表示文字列の DataTable）</summary>
        public object DataSource { get; set; }
        /// <summary>表示文字列の列名</summary>
        public string DisplayMember { get; set; }
        /// <summary>値の列名</summary>
        public string ValueMember { get; set; }

        /// <summary>選択中の演算コード</summary>
        public ushort Value
        {
            get { return this.m_value; }
            set
            {
                bool changed = (this.m_value != value);
                this.m_value = value;
                this.m_label.Text = GetDisplayText(value);
                if (changed)
                {
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 演算ツリーをコントロールの下にドロップダウン表示する
        /// </summary>
        public void ShowTree()
        {
            this.m_treeStrip.InitialValue = this.m_value;
            this.m_treeStrip.Size = new Size(Math.Max(this.Width, 250), 300);
            this.m_treeStrip.LoadData();

            this.m_selected = false;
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
        /// 演算コードの表示文字列を一覧から取得する
        /// </summary>
        private string GetDisplayText(ushort value)
        {
            DataTable table = this.DataSource as DataTable;
            if (table != null && !string.IsNullOrEmpty(this.ValueMember))
            {
                DataRow[] rows = table.Select(string.Format("{0}={1}", this.ValueMember, value));
                if (1 == rows.Length)
                {
                    return Convert.ToString(rows[0][this.DisplayMember]);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// ツリーで演算が選ばれた：値を設定してドロップダウンを閉じる
        /// </summary>
        private void NodeSelectedTree(object sender, OperationTreeEventArgs e)
        {
            this.m_selected = true;
            this.Value = e.Value;
            this.m_dropDown.Close();
        }

        /// <summary>
        /// ドロップダウンが閉じた：選ばれずに閉じた場合は編集のキャンセル
        /// </summary>
        private void ClosedDropDown(object sender, ToolStripDropDownClosedEventArgs e)
        {
            OnEndEdit(new CustomTreeSelectionEndEditEventArgs(!this.m_selected));
        }
    }
}
