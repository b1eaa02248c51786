namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    partial class VariableSettingControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableSettingControl));
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelIcon = new System.Windows.Forms.Label();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_tabPageVariableLocal = new System.Windows.Forms.TabPage();
            this.m_variableLocalControl = new VariableLocalControl();
            this.m_tabPageVariableGlobal = new System.Windows.Forms.TabPage();
            this.m_variableGlobalControl = new VariableGlobalControl();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageVariableLocal.SuspendLayout();
            this.m_tabPageVariableGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 540);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(730, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(530, 550);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(640, 550);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Variable_32;
            this.m_labelIcon.Location = new System.Drawing.Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new System.Drawing.Size(40, 40);
            this.m_labelIcon.TabIndex = 0;
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTitle.Location = new System.Drawing.Point(60, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(550, 40);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.Text = "XXXXXXXX";
            this.m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 60);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(730, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tabControl
            // 
            this.m_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControl.Controls.Add(this.m_tabPageVariableLocal);
            this.m_tabControl.Controls.Add(this.m_tabPageVariableGlobal);
            this.m_tabControl.Location = new System.Drawing.Point(10, 90);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(730, 440);
            this.m_tabControl.TabIndex = 1;
            // 
            // m_tabPageVariableLocal
            // 
            this.m_tabPageVariableLocal.Controls.Add(this.m_variableLocalControl);
            this.m_tabPageVariableLocal.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageVariableLocal.Name = "m_tabPageVariableLocal";
            this.m_tabPageVariableLocal.Size = new System.Drawing.Size(722, 414);
            this.m_tabPageVariableLocal.TabIndex = 0;
            this.m_tabPageVariableLocal.Text = "XXXXXXXX";
            // 
            // m_variableLocalControl
            // 
            this.m_variableLocalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_variableLocalControl.Location = new System.Drawing.Point(0, 0);
            this.m_variableLocalControl.Name = "m_variableLocalControl";
            this.m_variableLocalControl.Size = new System.Drawing.Size(722, 414);
            this.m_variableLocalControl.TabIndex = 0;
            // 
            // m_tabPageVariableGlobal
            // 
            this.m_tabPageVariableGlobal.Controls.Add(this.m_variableGlobalControl);
            this.m_tabPageVariableGlobal.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageVariableGlobal.Name = "m_tabPageVariableGlobal";
            this.m_tabPageVariableGlobal.Size = new System.Drawing.Size(722, 414);
            this.m_tabPageVariableGlobal.TabIndex = 1;
            this.m_tabPageVariableGlobal.Text = "XXXXXXXX";
            // 
            // m_variableGlobalControl
            // 
            this.m_variableGlobalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_variableGlobalControl.Location = new System.Drawing.Point(0, 0);
            this.m_variableGlobalControl.Name = "m_variableGlobalControl";
            this.m_variableGlobalControl.Size = new System.Drawing.Size(722, 414);
            this.m_variableGlobalControl.TabIndex = 0;
            // 
            // VariableSettingControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_tabControl);
            this.Name = "VariableSettingControl";
            this.Size = new System.Drawing.Size(750, 600);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageVariableLocal.ResumeLayout(false);
            this.m_tabPageVariableGlobal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.TabPage m_tabPageVariableLocal;
        private VariableLocalControl m_variableLocalControl;
        private System.Windows.Forms.TabPage m_tabPageVariableGlobal;
        private VariableGlobalControl m_variableGlobalControl;
        private Common.GroupTitleLabel m_labelSection;
    }
}
