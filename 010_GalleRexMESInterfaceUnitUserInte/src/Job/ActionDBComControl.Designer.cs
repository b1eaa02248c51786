namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionDBComControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_actionDBComTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_actionDBComOutline = new System.Windows.Forms.Label();
            this.m_dbComKind = new System.Windows.Forms.Label();
            this.m_accessTable = new System.Windows.Forms.Label();
            this.m_dbComKindComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_procedurePictureBox = new System.Windows.Forms.PictureBox();
            this.m_multiSelectPictureBox = new System.Windows.Forms.PictureBox();
            this.m_deletePictureBox = new System.Windows.Forms.PictureBox();
            this.m_updataPictureBox = new System.Windows.Forms.PictureBox();
            this.m_insertPictureBox = new System.Windows.Forms.PictureBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_accessTablePanel = new System.Windows.Forms.Panel();
            this.m_accessTableButton = new System.Windows.Forms.Button();
            this.m_accessProcedurePanel = new System.Windows.Forms.Panel();
            this.m_accessProcedure = new System.Windows.Forms.Label();
            this.m_selectPictureBox = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_multiInsertPictureBox = new System.Windows.Forms.PictureBox();
            this.m_dbServer = new System.Windows.Forms.Label();
            this.m_mesInterface = new System.Windows.Forms.Label();
            this.m_dbComTabControl = new System.Windows.Forms.TabControl();
            this.m_accessTableComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_textBoxSQL = new System.Windows.Forms.TextBox();
            this.m_actionSQL = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiInsertPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_procedurePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiSelectPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_deletePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updataPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_insertPictureBox)).BeginInit();
            this.m_accessTablePanel.SuspendLayout();
            this.m_accessProcedurePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_selectPictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_actionDBComTitle
            // 
            this.m_actionDBComTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_actionDBComTitle.Location = new System.Drawing.Point(10, 10);
            this.m_actionDBComTitle.Name = "m_actionDBComTitle";
            this.m_actionDBComTitle.Size = new System.Drawing.Size(780, 20);
            this.m_actionDBComTitle.TabIndex = 0;
            this.m_actionDBComTitle.Text = "ActionDBCom";
            this.m_actionDBComTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_actionDBComOutline
            // 
            this.m_actionDBComOutline.Location = new System.Drawing.Point(10, 40);
            this.m_actionDBComOutline.Name = "m_actionDBComOutline";
            this.m_actionDBComOutline.Size = new System.Drawing.Size(550, 20);
            this.m_actionDBComOutline.TabIndex = 0;
            this.m_actionDBComOutline.Text = "ActionDBComOutline";
            // 
            // m_dbComKind
            // 
            this.m_dbComKind.Location = new System.Drawing.Point(40, 70);
            this.m_dbComKind.Name = "m_dbComKind";
            this.m_dbComKind.Size = new System.Drawing.Size(150, 20);
            this.m_dbComKind.TabIndex = 0;
            this.m_dbComKind.Text = "DBComKind";
            this.m_dbComKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_accessTable
            // 
            this.m_accessTable.Location = new System.Drawing.Point(40, 0);
            this.m_accessTable.Name = "m_accessTable";
            this.m_accessTable.Size = new System.Drawing.Size(140, 20);
            this.m_accessTable.TabIndex = 0;
            this.m_accessTable.Text = "AccessTable";
            this.m_accessTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dbComKindComboBox
            // 
            this.m_dbComKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_dbComKindComboBox.FormattingEnabled = true;
            this.m_dbComKindComboBox.Location = new System.Drawing.Point(190, 70);
            this.m_dbComKindComboBox.Name = "m_dbComKindComboBox";
            this.m_dbComKindComboBox.Size = new System.Drawing.Size(250, 20);
            this.m_dbComKindComboBox.TabIndex = 1;
            this.m_dbComKindComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingDBComKindComboBox);
            // 
            // m_procedurePictureBox
            // 
            this.m_procedurePictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBProcedure;
            this.m_procedurePictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_procedurePictureBox.Name = "m_procedurePictureBox";
            this.m_procedurePictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_procedurePictureBox.TabIndex = 6;
            this.m_procedurePictureBox.TabStop = false;
            // 
            // m_multiSelectPictureBox
            // 
            this.m_multiSelectPictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBMultiSelect;
            this.m_multiSelectPictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_multiSelectPictureBox.Name = "m_multiSelectPictureBox";
            this.m_multiSelectPictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_multiSelectPictureBox.TabIndex = 4;
            this.m_multiSelectPictureBox.TabStop = false;
            // 
            // m_deletePictureBox
            // 
            this.m_deletePictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBDelete;
            this.m_deletePictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_deletePictureBox.Name = "m_deletePictureBox";
            this.m_deletePictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_deletePictureBox.TabIndex = 3;
            this.m_deletePictureBox.TabStop = false;
            // 
            // m_updataPictureBox
            // 
            this.m_updataPictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBUpdate;
            this.m_updataPictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_updataPictureBox.Name = "m_updataPictureBox";
            this.m_updataPictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_updataPictureBox.TabIndex = 2;
            this.m_updataPictureBox.TabStop = false;
            // 
            // m_insertPictureBox
            // 
            this.m_insertPictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBInsert;
            this.m_insertPictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_insertPictureBox.Name = "m_insertPictureBox";
            this.m_insertPictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_insertPictureBox.TabIndex = 1;
            this.m_insertPictureBox.TabStop = false;
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(580, 620);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 1001;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(690, 620);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 1002;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_accessTablePanel
            // 
            this.m_accessTablePanel.Controls.Add(this.m_accessTable);
            this.m_accessTablePanel.Location = new System.Drawing.Point(0, 100);
            this.m_accessTablePanel.Name = "m_accessTablePanel";
            this.m_accessTablePanel.Size = new System.Drawing.Size(180, 20);
            this.m_accessTablePanel.TabIndex = 40;
            // 
            // m_accessTableButton
            // 
            this.m_accessTableButton.Location = new System.Drawing.Point(440, 100);
            this.m_accessTableButton.Name = "m_accessTableButton";
            this.m_accessTableButton.Size = new System.Drawing.Size(40, 20);
            this.m_accessTableButton.TabIndex = 3;
            this.m_accessTableButton.Text = "…";
            this.m_accessTableButton.UseVisualStyleBackColor = true;
            this.m_accessTableButton.Click += new System.EventHandler(this.ClickAccessTableButton);
            // 
            // m_accessProcedurePanel
            // 
            this.m_accessProcedurePanel.Controls.Add(this.m_accessProcedure);
            this.m_accessProcedurePanel.Location = new System.Drawing.Point(0, 100);
            this.m_accessProcedurePanel.Name = "m_accessProcedurePanel";
            this.m_accessProcedurePanel.Size = new System.Drawing.Size(180, 20);
            this.m_accessProcedurePanel.TabIndex = 0;
            this.m_accessProcedurePanel.Visible = false;
            // 
            // m_accessProcedure
            // 
            this.m_accessProcedure.Location = new System.Drawing.Point(40, 0);
            this.m_accessProcedure.Name = "m_accessProcedure";
            this.m_accessProcedure.Size = new System.Drawing.Size(140, 20);
            this.m_accessProcedure.TabIndex = 0;
            this.m_accessProcedure.Text = "AccessProcedure";
            this.m_accessProcedure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_selectPictureBox
            // 
            this.m_selectPictureBox.BackColor = System.Drawing.Color.White;
            this.m_selectPictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBSelect;
            this.m_selectPictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_selectPictureBox.Name = "m_selectPictureBox";
            this.m_selectPictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_selectPictureBox.TabIndex = 43;
            this.m_selectPictureBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_multiInsertPictureBox);
            this.panel2.Controls.Add(this.m_procedurePictureBox);
            this.panel2.Controls.Add(this.m_dbServer);
            this.panel2.Controls.Add(this.m_mesInterface);
            this.panel2.Controls.Add(this.m_multiSelectPictureBox);
            this.panel2.Controls.Add(this.m_selectPictureBox);
            this.panel2.Controls.Add(this.m_deletePictureBox);
            this.panel2.Controls.Add(this.m_insertPictureBox);
            this.panel2.Controls.Add(this.m_updataPictureBox);
            this.panel2.Location = new System.Drawing.Point(570, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 95);
            this.panel2.TabIndex = 0;
            // 
            // m_multiInsertPictureBox
            // 
            this.m_multiInsertPictureBox.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DBMultiInsert;
            this.m_multiInsertPictureBox.Location = new System.Drawing.Point(50, 0);
            this.m_multiInsertPictureBox.Name = "m_multiInsertPictureBox";
            this.m_multiInsertPictureBox.Size = new System.Drawing.Size(150, 78);
            this.m_multiInsertPictureBox.TabIndex = 44;
            this.m_multiInsertPictureBox.TabStop = false;
            // 
            // m_dbServer
            // 
            this.m_dbServer.AutoSize = true;
            this.m_dbServer.Location = new System.Drawing.Point(129, 81);
            this.m_dbServer.Name = "m_dbServer";
            this.m_dbServer.Size = new System.Drawing.Size(51, 11);
            this.m_dbServer.TabIndex = 0;
            this.m_dbServer.Text = "DBServer";
            this.m_dbServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_mesInterface
            // 
            this.m_mesInterface.AutoSize = true;
            this.m_mesInterface.Location = new System.Drawing.Point(8, 80);
            this.m_mesInterface.Name = "m_mesInterface";
            this.m_mesInterface.Size = new System.Drawing.Size(69, 11);
            this.m_mesInterface.TabIndex = 0;
            this.m_mesInterface.Text = "MESInterface";
            this.m_mesInterface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_dbComTabControl
            // 
            this.m_dbComTabControl.Location = new System.Drawing.Point(10, 135);
            this.m_dbComTabControl.Name = "m_dbComTabControl";
            this.m_dbComTabControl.SelectedIndex = 0;
            this.m_dbComTabControl.Size = new System.Drawing.Size(780, 420);
            this.m_dbComTabControl.TabIndex = 33;
            // 
            // m_accessTableComboBox
            // 
            this.m_accessTableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_accessTableComboBox.FormattingEnabled = true;
            this.m_accessTableComboBox.Location = new System.Drawing.Point(190, 100);
            this.m_accessTableComboBox.Name = "m_accessTableComboBox";
            this.m_accessTableComboBox.Size = new System.Drawing.Size(250, 20);
            this.m_accessTableComboBox.TabIndex = 2;
            this.m_accessTableComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingTableCombo);
            // 
            // m_textBoxSQL
            // 
            this.m_textBoxSQL.Location = new System.Drawing.Point(10, 574);
            this.m_textBoxSQL.Multiline = true;
            this.m_textBoxSQL.Name = "m_textBoxSQL";
            this.m_textBoxSQL.ReadOnly = true;
            this.m_textBoxSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxSQL.Size = new System.Drawing.Size(560, 86);
            this.m_textBoxSQL.TabIndex = 1000;
            // 
            // m_actionSQL
            // 
            this.m_actionSQL.Location = new System.Drawing.Point(10, 560);
            this.m_actionSQL.Name = "m_actionSQL";
            this.m_actionSQL.Size = new System.Drawing.Size(250, 20);
            this.m_actionSQL.TabIndex = 0;
            this.m_actionSQL.Text = "SQL";
            // 
            // ActionDBComControl
            // 
            this.Controls.Add(this.m_textBoxSQL);
            this.Controls.Add(this.m_actionSQL);
            this.Controls.Add(this.m_accessTableButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_accessTableComboBox);
            this.Controls.Add(this.m_accessProcedurePanel);
            this.Controls.Add(this.m_accessTablePanel);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_dbComTabControl);
            this.Controls.Add(this.m_dbComKindComboBox);
            this.Controls.Add(this.m_dbComKind);
            this.Controls.Add(this.m_actionDBComOutline);
            this.Controls.Add(this.m_actionDBComTitle);
            this.Name = "ActionDBComControl";
            this.PageResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageResult.None;
            this.Size = new System.Drawing.Size(800, 670);
            ((System.ComponentModel.ISupportInitialize)(this.m_procedurePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiSelectPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_deletePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updataPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_insertPictureBox)).EndInit();
            this.m_accessTablePanel.ResumeLayout(false);
            this.m_accessProcedurePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_selectPictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_actionDBComOutline;
        private System.Windows.Forms.Label m_dbComKind;
        private System.Windows.Forms.Label m_accessTable;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_dbComKindComboBox;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Panel m_accessTablePanel;
        private System.Windows.Forms.Panel m_accessProcedurePanel;
        private System.Windows.Forms.Label m_accessProcedure;
        private System.Windows.Forms.PictureBox m_selectPictureBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label m_dbServer;
        private System.Windows.Forms.Label m_mesInterface;
        private System.Windows.Forms.PictureBox m_procedurePictureBox;
        private System.Windows.Forms.PictureBox m_multiSelectPictureBox;
        private System.Windows.Forms.PictureBox m_deletePictureBox;
        private System.Windows.Forms.PictureBox m_updataPictureBox;
        private System.Windows.Forms.PictureBox m_insertPictureBox;
        private System.Windows.Forms.Button m_accessTableButton;
        private System.Windows.Forms.TabControl m_dbComTabControl;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_accessTableComboBox;
        private System.Windows.Forms.TextBox m_textBoxSQL;
        private System.Windows.Forms.Label m_actionSQL;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_actionDBComTitle;
        private System.Windows.Forms.PictureBox m_multiInsertPictureBox;
    }
}
