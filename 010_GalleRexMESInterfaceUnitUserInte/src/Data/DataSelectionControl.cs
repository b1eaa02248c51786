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
            this.m_treeStrip.AutoSize = false;
            this.m_treeStrip.NodeSelected += new DataCommon.DataTreeEventHandler(this.NodeSelectedTree);
            this.m_dropDown = new ToolStripDropDown();
            this.m_dropDown.Padding = Padding.Empty;
            this.m_dropDown.Items.Add(this.m_treeStrip);
            this.m_dropDown.Closed += new ToolStripDropDownClosedEventHandler(this.ClosedDropDown);
        }

        /// <summary>選択中のデータ</summary>
        public Data Value
        {
            get { return this.m_value; }
            set
            {
                Data data = value ?? Data.Empty;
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
            this.m_treeStrip.ShowDeviceTag = this.ShowDeviceTag;
            this.m_treeStrip.ShowVariableLocal = this.ShowVariableLocal;
            this.m_treeStrip.ShowVariableGlobal = this.ShowVariableGlobal;
            this.m_treeStrip.ShowVariableSystem = this.ShowVariableSystem;
            this.m_treeStrip.ShowConstMacro = this.ShowConstMacro;
            this.m_treeStrip.ShowDateTimeElem = this.ShowDateTimeElem;
            this.m_treeStrip.ShowPrecision = this.ShowPrecision;
            this.m_treeStrip.ColumnType = this.ColumnType;
            this.m_treeStrip.InitialData = this.m_value;
            this.m_treeStrip.InitialSetNode = this.InitialSetNode;
            this.m_treeStrip.Size = new Size(Math.Max(this.Width, 300), 300);
            this.m_treeStrip.LoadData();

            this.m_selected = false;
            this.m_dropDown.Show(this, new Point(0, this.Height));
            this.m_treeStrip.SelectNode();
        }

        /// <summary>
        /// 値が変更されたことを通知します
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
        }

        /// <summary>
        /// ツリーでデータが選ばれた：値を設定してドロップダウンを閉じる
        /// </summary>
        private void NodeSelectedTree(object sender, DataTreeEventArgs e)
        {
            this.m_selected = true;
            this.Value = e.TreeData.Value;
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
