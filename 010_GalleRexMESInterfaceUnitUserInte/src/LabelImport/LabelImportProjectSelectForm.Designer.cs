namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    partial class LabelImportProjectSelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelImportProjectSelectControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport.LabelImportProjectSelectControl();
            this.SuspendLayout();
            // 
            // m_labelImportProjectSelectControl
            // 
            this.m_labelImportProjectSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_labelImportProjectSelectControl.Location = new System.Drawing.Point(0, 0);
            this.m_labelImportProjectSelectControl.Name = "m_labelImportProjectSelectControl";
            this.m_labelImportProjectSelectControl.Size = new System.Drawing.Size(510, 370);
            this.m_labelImportProjectSelectControl.TabIndex = 0;
            this.m_labelImportProjectSelectControl.PageClosed += new System.EventHandler(this.PageClosedLabelImportProjectSelectForm);
            // 
            // LabelImportProjectSelectForm
            // 
            this.ClientSize = new System.Drawing.Size(510, 370);
            this.Controls.Add(this.m_labelImportProjectSelectControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelImportProjectSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingLabelImportProjectSelectForm);
            this.ResumeLayout(false);

        }

        #endregion

        private LabelImportProjectSelectControl m_labelImportProjectSelectControl;

    }
}
