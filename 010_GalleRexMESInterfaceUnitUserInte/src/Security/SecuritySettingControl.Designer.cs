namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class SecuritySettingControl
    {
        #region Private Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelCaption;
        private CustomCheckBox m_checkUseAuth;
        private System.Windows.Forms.Label m_labelAuthNote;
        private System.Windows.Forms.Label m_labelAccount;
        private System.Windows.Forms.Button m_buttonEditAccount;
        private System.Windows.Forms.Button m_buttonDeleteAccount;
        private System.Windows.Forms.Button m_buttonUpAccount;
        private System.Windows.Forms.Button m_buttonDownAccount;
        private CustomDataGridView m_gridAccount;
        private System.Windows.Forms.ContextMenuStrip m_menuAccount;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditAccount;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteAccount;
        private System.Windows.Forms.Panel panel1;
        private DataGridViewTextBoxColumn m_columnAccountOrder;
        private DataGridViewTextBoxColumn m_columnAccountValid;
        private DataGridViewTextBoxColumn m_columnAccountUserName;
        private GroupTitleLabel m_labelSection;
        private PageResult m_workPageResult;
        private System.Data.DataSet m_dataSet= null;
        private System.Data.DataTable m_tableAccount;
        private System.Data.DataView m_viewAccount;
        private CustomDataGridViewAssist m_gridAssistAccount;
        private bool m_ignoreChangedUseAuth;
        private bool m_ignoreSelectionChanged;
        private bool m_editing;
        #endregion Private Members

        #region Exposed Methods

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Exposed Methods

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_panelSeparator = new System.Windows.Forms.Panel();
            m_buttonOK = new System.Windows.Forms.Button();
            m_buttonCancel = new System.Windows.Forms.Button();
            m_labelIcon = new System.Windows.Forms.Label();
            m_labelTitle = new System.Windows.Forms.Label();
            m_labelSection = new GroupTitleLabel();
            m_labelCaption = new System.Windows.Forms.Label();
            m_checkUseAuth = new CustomCheckBox();
            m_labelAuthNote = new System.Windows.Forms.Label();
            m_labelAccount = new System.Windows.Forms.Label();
            m_buttonEditAccount = new System.Windows.Forms.Button();
            m_buttonDeleteAccount = new System.Windows.Forms.Button();
            m_buttonUpAccount = new System.Windows.Forms.Button();
            m_buttonDownAccount = new System.Windows.Forms.Button();
            m_gridAccount = new CustomDataGridView();
            m_columnAccountOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_columnAccountValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_columnAccountUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_menuAccount = new System.Windows.Forms.ContextMenuStrip(this.components);
            m_menuEditAccount = new System.Windows.Forms.ToolStripMenuItem();
            m_menuDeleteAccount = new System.Windows.Forms.ToolStripMenuItem();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAccount)).BeginInit();
            m_menuAccount.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_panelSeparator.Location = new System.Drawing.Point(10, 540);
            m_panelSeparator.Name = "m_panelSeparator";
            m_panelSeparator.Size = new System.Drawing.Size(730, 1);
            m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            m_buttonOK.Location = new System.Drawing.Point(530, 550);
            m_buttonOK.Name = "m_buttonOK";
            m_buttonOK.Size = new System.Drawing.Size(100, 40);
            m_buttonOK.TabIndex = 3;
            m_buttonOK.Click += new System.EventHandler(ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            m_buttonCancel.Location = new System.Drawing.Point(640, 550);
            m_buttonCancel.Name = "m_buttonCancel";
            m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            m_buttonCancel.TabIndex = 4;
            m_buttonCancel.Click += new System.EventHandler(ClickButtonCancel);
            // 
            // m_labelIcon
            // 
            m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Security_32;
            m_labelIcon.Location = new System.Drawing.Point(10, 10);
            m_labelIcon.Name = "m_labelIcon";
            m_labelIcon.Size = new System.Drawing.Size(40, 40);
            m_labelIcon.TabIndex = 0;
            // 
            // m_labelTitle
            // 
            m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_labelTitle.Location = new System.Drawing.Point(60, 10);
            m_labelTitle.Name = "m_labelTitle";
            m_labelTitle.Size = new System.Drawing.Size(550, 40);
            m_labelTitle.TabIndex = 0;
            m_labelTitle.Text = "XXXXXXXX";
            m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSection
            // 
            m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            m_labelSection.Location = new System.Drawing.Point(10, 60);
            m_labelSection.Name = "m_labelSection";
            m_labelSection.Size = new System.Drawing.Size(730, 20);
            m_labelSection.TabIndex = 0;
            m_labelSection.Text = "XXXXXXXX";
            m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_labelCaption.Location = new System.Drawing.Point(10, 90);
            m_labelCaption.Name = "m_labelCaption";
            m_labelCaption.Size = new System.Drawing.Size(730, 30);
            m_labelCaption.TabIndex = 0;
            m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_checkUseAuth
            // 
            m_checkUseAuth.AutoSize = true;
            m_checkUseAuth.Location = new System.Drawing.Point(15, 130);
            m_checkUseAuth.Name = "m_checkUseAuth";
            m_checkUseAuth.Size = new System.Drawing.Size(80, 16);
            m_checkUseAuth.TabIndex = 1;
            m_checkUseAuth.Text = "XXXXXXXX";
            m_checkUseAuth.UseVisualStyleBackColor = true;
            m_checkUseAuth.CheckedChanged += new System.EventHandler(CheckedChangedCheckBoxUseAuth);
            // 
            // m_labelAuthNote
            // 
            m_labelAuthNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_labelAuthNote.Location = new System.Drawing.Point(15, 15);
            m_labelAuthNote.Name = "m_labelAuthNote";
            m_labelAuthNote.Size = new System.Drawing.Size(500, 30);
            m_labelAuthNote.TabIndex = 0;
            m_labelAuthNote.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_labelAccount
            // 
            m_labelAccount.Location = new System.Drawing.Point(15, 50);
            m_labelAccount.Name = "m_labelAccount";
            m_labelAccount.Size = new System.Drawing.Size(200, 20);
            m_labelAccount.TabIndex = 0;
            m_labelAccount.Text = "XXXXXXXX";
            m_labelAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_buttonEditAccount
            // 
            m_buttonEditAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            m_buttonEditAccount.Location = new System.Drawing.Point(15, 322);
            m_buttonEditAccount.Name = "m_buttonEditAccount";
            m_buttonEditAccount.Size = new System.Drawing.Size(100, 40);
            m_buttonEditAccount.TabIndex = 2;
            m_buttonEditAccount.Click += new System.EventHandler(ClickButtonEditAccount);
            // 
            // m_buttonDeleteAccount
            // 
            m_buttonDeleteAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            m_buttonDeleteAccount.Location = new System.Drawing.Point(125, 322);
            m_buttonDeleteAccount.Name = "m_buttonDeleteAccount";
            m_buttonDeleteAccount.Size = new System.Drawing.Size(100, 40);
            m_buttonDeleteAccount.TabIndex = 3;
            m_buttonDeleteAccount.Click += new System.EventHandler(ClickButtonDeleteAccount);
            // 
            // m_buttonUpAccount
            // 
            m_buttonUpAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_buttonUpAccount.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            m_buttonUpAccount.Location = new System.Drawing.Point(426, 322);
            m_buttonUpAccount.Name = "m_buttonUpAccount";
            m_buttonUpAccount.Size = new System.Drawing.Size(40, 40);
            m_buttonUpAccount.TabIndex = 4;
            m_buttonUpAccount.Click += new System.EventHandler(ClickButtonUpAccount);
            // 
            // m_buttonDownAccount
            // 
            m_buttonDownAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_buttonDownAccount.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            m_buttonDownAccount.Location = new System.Drawing.Point(476, 322);
            m_buttonDownAccount.Name = "m_buttonDownAccount";
            m_buttonDownAccount.Size = new System.Drawing.Size(40, 40);
            m_buttonDownAccount.TabIndex = 5;
            m_buttonDownAccount.Click += new System.EventHandler(ClickButtonDownAccount);
            // 
            // m_gridAccount
            // 
            m_gridAccount.AllowUserToResizeColumns = false;
            m_gridAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_gridAccount.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            m_gridAccount.ColumnHeadersHeight = 20;
            m_gridAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_gridAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            m_columnAccountOrder,
            m_columnAccountValid,
            m_columnAccountUserName});
            m_gridAccount.Location = new System.Drawing.Point(15, 70);
            m_gridAccount.Name = "m_gridAccount";
            m_gridAccount.ReadOnly = true;
            m_gridAccount.RowHeadersWidth = 60;
            m_gridAccount.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_gridAccount.RowTemplate.Height = 20;
            m_gridAccount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_gridAccount.Size = new System.Drawing.Size(500, 242);
            m_gridAccount.TabIndex = 0;
            m_gridAccount.VirtualMode = true;
            m_gridAccount.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(CellContextMenuStripNeededGridAccount);
            m_gridAccount.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(CellMouseDoubleClickGridAccount);
            m_gridAccount.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(CellMouseDownGridAccount);
            m_gridAccount.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(CellValueNeededGridAccount);
            m_gridAccount.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(ColumnHeaderMouseClickGridAccount);
            m_gridAccount.SelectionChanged += new System.EventHandler(SelectionChangedGridAccount);
            m_gridAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownGridAccount);
            // 
            // m_columnAccountOrder
            // 
            m_columnAccountOrder.Frozen = true;
            m_columnAccountOrder.HeaderText = "XX";
            m_columnAccountOrder.Name = "m_columnAccountOrder";
            m_columnAccountOrder.ReadOnly = true;
            m_columnAccountOrder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            m_columnAccountOrder.Visible = false;
            // 
            // m_columnAccountValid
            // 
            m_columnAccountValid.Frozen = true;
            m_columnAccountValid.HeaderText = "XX";
            m_columnAccountValid.Name = "m_columnAccountValid";
            m_columnAccountValid.ReadOnly = true;
            m_columnAccountValid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            m_columnAccountValid.Visible = false;
            // 
            // m_columnAccountUserName
            // 
            m_columnAccountUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            m_columnAccountUserName.HeaderText = "XX";
            m_columnAccountUserName.Name = "m_columnAccountUserName";
            m_columnAccountUserName.ReadOnly = true;
            m_columnAccountUserName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            m_columnAccountUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_menuAccount
            // 
            m_menuAccount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            m_menuEditAccount,
            m_menuDeleteAccount});
            m_menuAccount.Name = "contextMenuStrip1";
            m_menuAccount.Size = new System.Drawing.Size(69, 48);
            m_menuAccount.Opening += new System.ComponentModel.CancelEventHandler(OpeningMenuAccount);
            // 
            // m_menuEditAccount
            // 
            m_menuEditAccount.Name = "m_menuEditAccount";
            m_menuEditAccount.Size = new System.Drawing.Size(68, 22);
            m_menuEditAccount.Click += new System.EventHandler(ClickMenuEditAccount);
            // 
            // m_menuDeleteAccount
            // 
            m_menuDeleteAccount.Name = "m_menuDeleteAccount";
            m_menuDeleteAccount.Size = new System.Drawing.Size(68, 22);
            m_menuDeleteAccount.Click += new System.EventHandler(ClickMenuDeleteAccount);
            // 
            // panel1
            // 
            panel1.Controls.Add(m_buttonUpAccount);
            panel1.Controls.Add(m_buttonDownAccount);
            panel1.Controls.Add(m_labelAuthNote);
            panel1.Controls.Add(m_gridAccount);
            panel1.Controls.Add(m_labelAccount);
            panel1.Controls.Add(m_buttonDeleteAccount);
            panel1.Controls.Add(m_buttonEditAccount);
            panel1.Location = new System.Drawing.Point(16, 144);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(530, 370);
            panel1.TabIndex = 2;
            // 
            // SecuritySettingControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(panel1);
            this.Controls.Add(m_panelSeparator);
            this.Controls.Add(m_buttonOK);
            this.Controls.Add(m_buttonCancel);
            this.Controls.Add(m_labelIcon);
            this.Controls.Add(m_labelTitle);
            this.Controls.Add(m_labelSection);
            this.Controls.Add(m_labelCaption);
            this.Controls.Add(m_checkUseAuth);
            this.Name = "SecuritySettingControl";
            this.Size = new System.Drawing.Size(750, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAccount)).EndInit();
            m_menuAccount.ResumeLayout(false);
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
    }
}
