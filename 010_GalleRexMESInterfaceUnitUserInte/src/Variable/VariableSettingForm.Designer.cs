using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    partial class VariableSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// パディング幅
        /// </summary>
        private const int PaddingWidth = 10;
        #region コントロール変数
        /// <summary>
        /// 変数設定コントロール
        /// </summary>
        private VariableSettingControl m_variableSettingControl;

        #region ステータスバー
        /// <summary>
        /// ステータスバー
        /// </summary>
        private StatusStrip m_status;

        /// <summary>
        /// 項目名1
        /// </summary>
        private ToolStripStatusLabel m_textStatus1;

        /// <summary>
        /// 項目名2
        /// </summary>
        private ToolStripStatusLabel m_textStatus2;

        /// <summary>
        /// 空白ラベル
        /// </summary>
        private ToolStripStatusLabel m_labelBlank;

        /// <summary>
        /// 内容1
        /// </summary>
        private ToolStripStatusLabel m_textStatusValue1;

        /// <summary>
        /// 内容2
        /// </summary>
        private ToolStripStatusLabel m_textStatusValue2;
        #endregion
        #endregion

        #region ステータスバー関連
        /// <summary>
        /// 標準色
        /// </summary>
        [SuppressMessage("Microsoft.Performance",
            "CA1810:InitializeReferenceTypeStaticFieldsInline",
            Justification = "Code Analysis Bug?")]
        private static readonly System.Drawing.Color ColorStandard =
            System.Drawing.SystemColors.ControlText;

        /// <summary>
        /// エラー色
        /// </summary>
        [SuppressMessage("Microsoft.Performance",
            "CA1810:InitializeReferenceTypeStaticFieldsInline",
            Justification = "Code Analysis Bug?")]
        private static readonly System.Drawing.Color ColorError =
            System.Drawing.Color.Red;

        /// <summary>
        /// ステータスバー補助クラス
        /// </summary>
        private StatusBarAssist m_statusBarAssist;
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (m_statusBarAssist != null))
            {
                m_statusBarAssist.LayoutChanged -= this.LayoutChangedStatusBarAssist;
                m_statusBarAssist.Dispose();
                m_statusBarAssist = null;
            }
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_variableSettingControl = new VariableSettingControl();
            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            this.m_textStatus1 = new ToolStripStatusLabel();
            this.m_textStatusValue1 = new ToolStripStatusLabel();
            this.m_textStatus2 = new ToolStripStatusLabel();
            this.m_textStatusValue2 = new ToolStripStatusLabel();
            this.m_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_variableSettingControl
            // 
            this.m_variableSettingControl.AutoScroll = true;
            this.m_variableSettingControl.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.m_variableSettingControl.Dock = DockStyle.Fill;
            this.m_variableSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_variableSettingControl.Name = "m_variableSettingControl";
            this.m_variableSettingControl.Size = new System.Drawing.Size(750, 600);
            this.m_variableSettingControl.TabIndex = 0;
            this.m_variableSettingControl.PageClosed += new System.EventHandler(this.PageClosedVariableSettingControl);
            // 
            // m_status
            // 
            this.m_status.AutoSize = false;
            this.m_status.Items.AddRange(new ToolStripItem[] { 
                this.m_labelBlank,
                this.m_textStatus1,
                this.m_textStatusValue1, 
                this.m_textStatus2,
                this.m_textStatusValue2});
            this.m_status.Location = new System.Drawing.Point(0, 600);
            this.m_status.Name = "m_status";
            this.m_status.Size = new System.Drawing.Size(750, 25);
            this.m_status.SizingGrip = false;
            this.m_status.TabIndex = 1;
            this.m_status.Text = "statusStrip1";
            // 
            // m_labelBlank
            // 
            m_labelBlank.AutoSize = false;
            m_labelBlank.Name = "m_labelBlank";
            m_labelBlank.Size = new System.Drawing.Size(0, 20);
            // 
            // m_textStatus1
            // 
            m_textStatus1.AutoSize = false;
            m_textStatus1.BorderSides = (ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left)
                                            | ToolStripStatusLabelBorderSides.Top;
            m_textStatus1.Name = "m_textStatus1";
            m_textStatus1.Size = new System.Drawing.Size(72, 20);
            m_textStatus1.Text = "XXXXXXXX";
            m_textStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue1
            // 
            m_textStatusValue1.AutoSize = false;
            m_textStatusValue1.BorderSides = (ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right)
                                               | ToolStripStatusLabelBorderSides.Top;
            m_textStatusValue1.Margin = new Padding(-1, 3, 0, 2);
            m_textStatusValue1.Name = "m_textStatusValue1";
            m_textStatusValue1.Size = new System.Drawing.Size(72, 20);
            m_textStatusValue1.Text = "XXXXXXXX";
            m_textStatusValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatus2
            // 
            m_textStatus2.AutoSize = false;
            m_textStatus2.BorderSides = (ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left)
                                            | ToolStripStatusLabelBorderSides.Top;
            m_textStatus2.Name = "m_textStatus2";
            m_textStatus2.Size = new System.Drawing.Size(72, 20);
            m_textStatus2.Text = "XXXXXXXX";
            m_textStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue2
            // 
            m_textStatusValue2.AutoSize = false;
            m_textStatusValue2.BorderSides = (ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right)
                                               | ToolStripStatusLabelBorderSides.Top;
            m_textStatusValue2.Margin = new Padding(-1, 3, 0, 2);
            m_textStatusValue2.Name = "m_textStatusValue2";
            m_textStatusValue2.Size = new System.Drawing.Size(72, 20);
            m_textStatusValue2.Text = "XXXXXXXX";
            m_textStatusValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VariableSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(750, 625);
            this.Controls.Add(this.m_variableSettingControl);
            this.Controls.Add(this.m_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VariableSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingVariableSettingForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedVariableSettingForm);
            this.Load += new System.EventHandler(this.LoadVariableSettingForm);
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
