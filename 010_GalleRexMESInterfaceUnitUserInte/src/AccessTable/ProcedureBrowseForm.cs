using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// The ProcedureBrowseForm class
    /// </summary>
	public class ProcedureBrowseForm : DialogForm
	{
        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Procedure browse control
        /// </summary>
        private ProcedureBrowseControl m_procedureBrowseControl;

        #endregion



        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="ProcedureBrowseForm"/> class with default settings.
        /// </summary>
		public ProcedureBrowseForm()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, which creates the child control; Enter and Esc then
			// press the control's own accept and cancel buttons.
			this.AcceptButton = this.m_procedureBrowseControl.AcceptButton;
			this.CancelButton = this.m_procedureBrowseControl.CancelButton;
		}

        #endregion



        #region Implement of abstract methods

        /// <summary>
        /// Load resource in control
        /// </summary>
        public override void LoadResource()
		{
            System.Resources.ResourceManager resourceManager = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
        }

        #endregion



        #region Event handle methods

        /// <summary>
        /// Load Procedure browse form.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">EventArgs</param>
        private void LoadProcedureBrowseForm(object sender, EventArgs e)
		{
            // Only resources are loaded here; entering the page waits for Shown, so it happens
            // once the window is already on screen.
            this.LoadResource();
        }

        /// <summary>
        /// Shown procedure browse form.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">EventArgs</param>
        private void ShownProcedureBrowseForm(object sender, System.EventArgs e)
		{
            this.m_procedureBrowseControl.EnterPage(null);
        }

        /// <summary>
        /// Form closing procedure browse form.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void FormClosingProcedureBrowseForm(object sender, FormClosingEventArgs e)
		{
            // Every close path passes through here: the title bar button, Esc, and Close from
            // PageClosed. If the control refuses to leave, e.Cancel keeps the dialog open.
            bool retValue = this.m_procedureBrowseControl.CanLeavePage(null);
            if (retValue)
            {
                this.m_procedureBrowseControl.LeavePage(null);
                // Only PageResult.OK gives DialogResult.OK. Any other result becomes Cancel,
                // replacing whatever an accept or cancel button set.
                if (PageResult.OK == this.m_procedureBrowseControl.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;

                }
            }
            else
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// Page Closed Page control.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void PageClosedProcedureBrowseControl(object sender, EventArgs e)
		{
			// Close raises FormClosing, so the control's CanLeavePage check still decides whether
			// the form actually closes.
			this.Close();
		}

        #endregion

        /// <summary>
        /// Sets the value that is used procedure browse control.
        /// </summary>
        /// <value>The value that is used procedure browse control<!--//--></value>
        public ushort ID
        {
            set
            {
                // Write-only; the value lives in the child control. Like the other setters, set it
                // before ShowDialog so the control has it when the page is entered on Shown.
                this.m_procedureBrowseControl.ID = value;
            }
        }

        /// <summary>
        /// Sets a value indicating whether this procedure needs connection.
        /// </summary>
        /// <value>whether this procedure needs connection<!--//--></value>
        public bool NeedConnection
        {
            set
            {
                this.m_procedureBrowseControl.NeedConnection = value;
            }
        }

        /// <summary>
        /// Sets the connection path.
        /// </summary>
        public ushort ConnectionPath
        {
            set
            {
                this.m_procedureBrowseControl.ConnectionPath = value;
            }
        }

        /// <summary>
        /// Sets the name of cache.
        /// </summary>
        public string CacheName
        {
            set
            {
                this.m_procedureBrowseControl.CacheName = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this error was occured.
        /// </summary>
        public bool IsError
        {
            get
            {
                // Read straight from the child control. The form's Dispose also disposes that
                // control, so read IsError and SelectedData after ShowDialog returns and before
                // disposing.
                return this.m_procedureBrowseControl.IsError;
            }
        }

        /// <summary>
        /// Gets the selected data.
        /// </summary>
        public DataSet SelectedData
        {
            get
            {
                return this.m_procedureBrowseControl.SelectedData;
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // it.
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_procedureBrowseControl = new ProcedureBrowseControl();
            this.SuspendLayout();
            // 
            // m_procedureBrowseControl
            // 
            this.m_procedureBrowseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_procedureBrowseControl.Location = new System.Drawing.Point(0, 0);
            this.m_procedureBrowseControl.Name = "m_procedureBrowseControl";
            this.m_procedureBrowseControl.Size = new System.Drawing.Size(500, 460);
            this.m_procedureBrowseControl.TabIndex = 0;
            this.m_procedureBrowseControl.PageClosed += new System.EventHandler(this.PageClosedProcedureBrowseControl);
            // 
            // ProcedureBrowseForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 460);
            this.Controls.Add(this.m_procedureBrowseControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcedureBrowseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingProcedureBrowseForm);
            this.Load += new System.EventHandler(this.LoadProcedureBrowseForm);
            this.Shown += new System.EventHandler(this.ShownProcedureBrowseForm);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
