using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定ダイアログ
    /// </summary>
    partial class AccessTableSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;
        /// <summary>通常の文字色</summary>
        private static readonly Color ColorStandard = System.Drawing.SystemColors.ControlText;
        /// <summary>エラー文字色</summary>
        private static readonly Color ColorError    = System.Drawing.Color.Red;

        #region ウィンドウ
            /// <summary>アクセステーブル設定詳細情報表示コントロール</summary>
            private AccessTableSettingControl   m_accessTableSettingControl;
            /// <summary>ステータスバー</summary>
            private StatusStrip                 m_status;
            /// <summary>件数表記(文言)</summary>
            private ToolStripStatusLabel        m_textStatus;
            /// <summary>空白ラベル</summary>
            private ToolStripStatusLabel        m_labelBlank;
            /// <summary>データ件数</summary>
            private ToolStripStatusLabel        m_textStatusValue;
        #endregion

        #region インクルード
        #region Windowsフォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccessTableSettingForm));
            this.m_accessTableSettingControl = new AccessTableSettingControl();
            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            this.m_textStatus = new ToolStripStatusLabel();
            this.m_textStatusValue = new ToolStripStatusLabel();
            this.m_status.SuspendLayout();
            this.SuspendLayout();
            //
            // m_accessTableSettingControl
            //
            this.m_accessTableSettingControl.AccessTableType = ((ushort)(0));
            this.m_accessTableSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_accessTableSettingControl.EditAddWindow = false;
            this.m_accessTableSettingControl.GetInfo = false;
            this.m_accessTableSettingControl.ID = ((ushort)(0));
            this.m_accessTableSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_accessTableSettingControl.Name = "m_accessTableSettingControl";
            this.m_accessTableSettingControl.Order = ((ushort)(0));
            this.m_accessTableSettingControl.Size = new System.Drawing.Size(780, 635);
            this.m_accessTableSettingControl.TabIndex = 0;
            this.m_accessTableSettingControl.PageClosed += new System.EventHandler(PageClosedAccessTableSettingControl);
            // 
            // m_status
            // 
            this.m_status.AutoSize = false;
            this.m_status.Items.AddRange(new ToolStripItem[] {
            this.m_labelBlank,
            this.m_textStatus,
            this.m_textStatusValue});
            this.m_status.Location = new System.Drawing.Point(0, 600);
            this.m_status.Name = "m_status";
            this.m_status.Size = new System.Drawing.Size(780, 25);
            this.m_status.SizingGrip = false;
            this.m_status.TabIndex = 1;
            this.m_status.Text = "statusStrip1";
            // 
            // m_labelBlank
            // 
            this.m_labelBlank.AutoSize = false;
            this.m_labelBlank.Name = "m_labelBlank";
            this.m_labelBlank.Size = new System.Drawing.Size(0, 20);
            // m_textStatus
            // 
            this.m_textStatus.AutoSize = false;
            this.m_textStatus.BorderSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top) | ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatus.Name = "m_textStatus";
            this.m_textStatus.Size = new System.Drawing.Size(72, 20);
            this.m_textStatus.Text = "XXXXXXXX";
            this.m_textStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue
            // 
            this.m_textStatusValue.AutoSize = false;
            this.m_textStatusValue.BorderSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right) | ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatusValue.Margin = new System.Windows.Forms.Padding(-1, 3, 0, 2);
            this.m_textStatusValue.Name = "m_textStatusValue";
            this.m_textStatusValue.Size = new System.Drawing.Size(72, 20);
            this.m_textStatusValue.Text = "XXXXXXXX";
            this.m_textStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AccessTableSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(780, 675);
            this.Controls.Add(this.m_accessTableSettingControl);
            this.Controls.Add(this.m_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessTableSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(FormClosingAccessTableSettingForm);
            this.FormClosed += new FormClosedEventHandler(FormClosedAccessTableSettingForm);
            this.Load += new System.EventHandler(LoadAccessTableSettingForm);
            this.Move += new System.EventHandler(MoveAccessTableSettingForm);
            this.Deactivate += new System.EventHandler(DeactivateAccessTableSettingForm);
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
