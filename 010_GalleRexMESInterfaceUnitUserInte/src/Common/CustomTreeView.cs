/*
 * A TreeView that selects full rows without drawing lines and blocks left double-clicks unless the
 * pointer last moved over a node part. OnMouseMove keeps a flag up to date, and WndProc reads it
 * to drop the double-click message before the base control sees it. A right click selects the node
 * under the pointer before normal click handling. The redeclared properties only carry
 * DefaultValue attributes that match the values set in the constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// TreeCustom
    /// </summary>
    public class CustomTreeView : TreeView
    {
        /// <summary>
        /// ダブルクリック可能フラグ
        /// </summary>
        private bool isDoubleClickOK;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomTreeView()
        {
            // A double-click is blocked until the mouse has moved over a node part.
            isDoubleClickOK = false;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.ItemHeight = 20;
            this.ShowLines = false;
        }

        #region オーバーライド

        /// <summary>
        /// MouseMoveイベントをオーバーライド
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hit-tests every move, so the flag always reflects the part of the tree under the
            // pointer.
            TreeViewHitTestInfo hittest = this.HitTest(e.X, e.Y);
            switch (hittest.Location)
            {
                case TreeViewHitTestLocations.Image:
                case TreeViewHitTestLocations.Indent:
                case TreeViewHitTestLocations.Label:
                case TreeViewHitTestLocations.PlusMinus:
                case TreeViewHitTestLocations.RightOfLabel:
                    // Image, indent, label, plus/minus box and the space right of the label all
                    // count as parts of a row.
                    this.isDoubleClickOK = true;
                    break;
                default:
                    this.isDoubleClickOK = false;
                    break;
            }
        }

        /// <summary>
        /// ウィンドウメッセージに対する処理を行う
        /// </summary>
        /// <param name="m">メッセージ引数</param>
        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDBLCLK = 0x203;
            // When the flag is off, the double-click message is answered with 0 and never reaches
            // TreeView, so the default expand or collapse does not happen.
            if (WM_LBUTTONDBLCLK == m.Msg
                && !this.isDoubleClickOK)
            {
                m.Result = (IntPtr)0;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// MouseClickをオーバーライド
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // Selecting the node before calling the base handler means click handlers already
                // see the right-clicked node as SelectedNode. Clicks on empty space leave the
                // selection as it was.
                TreeNode node = this.GetNodeAt(e.Location);
                if (node != null)
                {
                    this.SelectedNode = node;
                }
            }
            base.OnMouseClick(e);
        }
        #endregion
        #region ジェネレータによる設定

        /// <summary>
        /// ノード全体の幅にわたって行を選択し、描画するかどうかを表す値を取得または設定します。
        /// </summary>
        /// <returns>true はノード全体とその境界が選択され、TreeNode のハイライト表示された領域の外をクリックしてもハイライトが解除されません。false はテキストの境界内のノードのみが選択されます。既定値は、true です。</returns>
        [DefaultValue(true)]
        public new bool FullRowSelect
        {
            get
            {
                return base.FullRowSelect;
            }
            set
            {
                base.FullRowSelect = value;
            }
        }
        /// <summary>
        /// フォーカスがないとき、選択されているツリー ノードを表示する (ハイライト) かどうかを示す値を取得または設定します。
        /// </summary>
        /// <returns>ツリー表示 (ハイライト) 図から選択されているノードは、true はコントロールがフォーカスを持たないときに選択済みのノードが表示されないを黙, false表示されます。コントロールがフォーカスを持たないときに選択済みのノードが表示されないを黙, false否します。</returns>
        [DefaultValue(false)]
        public new bool HideSelection
        {
            get
            {
                return base.HideSelection;
            }
            set
            {
                base.HideSelection = value;
            }
        }
        /// <summary>
        /// ノードの高さを設定します。
        /// </summary>
        /// <returns>ノードの高さ (ピクセル) を設定します。既定値は 20 ピクセルです。</returns>
        [DefaultValue(20)]
        public new int ItemHeight
        {
            get
            {
                return base.ItemHeight;
            }
            set
            {
                base.ItemHeight = value;
            }
        }
        /// <summary>
        /// TreeView ノード間を接続する線を描画するかどうかを示す値を取得または設定します。
        /// </summary>
        /// <returns>ノードを表示する場合は true を表示ツリー ノード接続する線を使用する場合は、false を表示ツリー ノード接続する線を使用していません。既定値は false です。</returns>
        [DefaultValue(false)]
        public new bool ShowLines
        {
            get
            {
                return base.ShowLines;
            }
            set
            {
                base.ShowLines = value;
            }
        }
        #endregion
    }
}
