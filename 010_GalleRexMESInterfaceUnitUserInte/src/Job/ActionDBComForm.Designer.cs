namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    /// <summary>
    /// DB用確認フォームクラス
    /// </summary>
    public partial class ActionDBComForm : DialogForm, IStatusManager
    {
        #region フィールド

        /// <summary>ステータスバーパディング</summary>
        private const int PaddingWidth = 10;

        /// <summary>通常の色</summary>
        private static readonly Color ColorStandard = SystemColors.ControlText;

        /// <summary>異常の色</summary>
        private static readonly Color ColorError = Color.Red;

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>DB/COM確認コントロール</summary>
        private ActionDBComControl m_actionDBComControl;

        /// <summary>ステータスバー</summary>
        private StatusStrip m_status;

        /// <summary>ステータスラベル</summary>
        private ToolStripStatusLabel m_textStatus;

        /// <summary>ステータス値ラベル</summary>
        private ToolStripStatusLabel m_textStatusValue;

        /// <summary>空白ラベル</summary>
        private ToolStripStatusLabel m_labelBlank;

        /// <summary>ステータスメニュー</summary>
        private ToolStrip m_menuStatus;

        /// <summary>ステータスラベル2</summary>
        private ToolStripStatusLabel m_textStatus2;

        /// <summary>ステータス値ラベル2</summary>
        private ToolStripStatusLabel m_textStatusValue2;

        /// <summary>ステータスバー補助クラス</summary>
        private StatusBarAssist m_statusBarAssist;

        /// <summary>ステータスバー表示補助クラス</summary>
        private StatusBarViewAssist m_statusBarViewAssist;

        #endregion フィールド

        /// <summary>使用中のリソースを全て解放する</summary>
        /// <param name="disposing">マネージアンマネージ両方のリソースを解放する場合は true。マネージリソースのみを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.m_statusBarAssist != null)
            {
                this.m_statusBarAssist.LayoutChanged -= this.LayoutChangedStatusBarAssist;
                this.m_statusBarAssist.Dispose();
                this.m_statusBarAssist = null;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.m_actionDBComControl = new ActionDBComControl();
            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            this.m_textStatus = new ToolStripStatusLabel();
            this.m_textStatusValue = new ToolStripStatusLabel();
            this.m_menuStatus = new ToolStrip();
            this.m_textStatus2 = new ToolStripStatusLabel();
            this.m_textStatusValue2 = new ToolStripStatusLabel();
            this.m_status.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_actionDBComControl
            // 
            this.m_actionDBComControl.ActionID = 0;
            this.m_actionDBComControl.Dock = DockStyle.Fill;
            this.m_actionDBComControl.JobID = 0;
            this.m_actionDBComControl.Location = new Point(0, 0);
            this.m_actionDBComControl.Name = "m_actionDBComControl";
            this.m_actionDBComControl.Order = 0;
            this.m_actionDBComControl.RoutineType = 0;
            this.m_actionDBComControl.Size = new Size(800, 695);
            this.m_actionDBComControl.TabIndex = 0;
            this.m_actionDBComControl.PageClosed += this.PageClosedActionDBComControl;

            //
            // m_status
            //
            this.m_status.Items.AddRange(new ToolStripItem[] { this.m_labelBlank, this.m_textStatus, this.m_textStatusValue, this.m_textStatus2, this.m_textStatusValue2 });
            this.m_status.Location = new Point(0, 671);
            this.m_status.Name = "m_status";
            this.m_status.Size = new Size(800, 24);
            this.m_status.SizingGrip = false;
            this.m_status.TabIndex = 1;

            //
            // m_labelBlank
            //
            this.m_labelBlank.AutoSize = false;
            this.m_labelBlank.Name = "m_labelBlank";
            this.m_labelBlank.Size = new Size(0, 19);

            //
            // m_textStatus
            //
            this.m_textStatus.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            this.m_textStatus.Name = "m_textStatus";
            this.m_textStatus.Size = new Size(39, 19);
            this.m_textStatus.Text = "XXXX";
            this.m_textStatus.TextAlign = ContentAlignment.MiddleLeft;

            //
            // m_textStatusValue
            //
            this.m_textStatusValue.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Top;
            this.m_textStatusValue.Margin = new Padding(-1, 3, 0, 2);
            this.m_textStatusValue.Name = "m_textStatusValue";
            this.m_textStatusValue.Size = new Size(39, 19);
            this.m_textStatusValue.Text = "XXXX";
            this.m_textStatusValue.TextAlign = ContentAlignment.MiddleLeft;

            //
            // m_menuStatus
            //
            this.m_menuStatus.Location = new Point(0, 0);
            this.m_menuStatus.Name = "m_menuStatus";
            this.m_menuStatus.Size = new Size(800, 25);
            this.m_menuStatus.TabIndex = 2;
            this.m_menuStatus.Text = "toolStrip1";
            this.m_menuStatus.Visible = false;

            //
            // m_textStatus2
            //
            this.m_textStatus2.AutoSize = false;
            this.m_textStatus2.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            this.m_textStatus2.Name = "m_textStatus2";
            this.m_textStatus2.Size = new Size(39, 19);
            this.m_textStatus2.Text = "XXXX";
            this.m_textStatus2.TextAlign = ContentAlignment.MiddleLeft;

            //
            // m_textStatusValue2
            //
            this.m_textStatusValue2.AutoSize = false;
            this.m_textStatusValue2.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            this.m_textStatusValue2.Margin = new Padding(-1, 3, 0, 2);
            this.m_textStatusValue2.Name = "m_textStatusValue2";
            this.m_textStatusValue2.Size = new Size(39, 19);
            this.m_textStatusValue2.Text = "XXXX";
            this.m_textStatusValue2.TextAlign = ContentAlignment.MiddleLeft;

            //
            // ActionDBComForm
            //
            this.ClientSize = new Size(800, 695);
            this.Controls.Add(this.m_menuStatus);
            this.Controls.Add(this.m_status);
            this.Controls.Add(this.m_actionDBComControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionDBComForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += this.FormClosingActionDBComForm;
            this.Load += this.LoadActionDBComForm;
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows フォーム デザイナで生成されたコード
    }
}
