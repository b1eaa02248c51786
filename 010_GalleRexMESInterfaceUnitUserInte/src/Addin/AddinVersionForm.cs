using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
	/// <summary>
	/// Addin Upgrade form
	/// </summary>
	public class AddinVersionForm : DialogForm
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Addin version control
		/// </summary>
		private AddinVersionControl m_addinsVersionControl;

		#endregion



		#region Properties



		/// <summary>
		/// Sets the RALLEVIK id
		/// </summary>
		/// <value>The RALLEVIK id</value>
		public ushort IDopd
		{
			set
			{
				// No getter; the value is only passed on to the child control, which keeps it.
				this.m_addinsVersionControl.OPDid = value;
			}
		}



		#endregion



		#region Constructors

		/// <summary>
		/// Initializes an instance of the <see cref="AddinVersionForm"/> class with default settings.
		/// </summary>
		public AddinVersionForm()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, which creates the child control; Esc then acts as
			// the control's cancel button.
			this.CancelButton = this.m_addinsVersionControl.CancelButton;
            // Replaces the designer's placeholder caption with the localized resource text.
            this.Text = ResourcesForRALLEVIK.AddinVersionForm_Text;
		}

		#endregion



		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so without this check the call would
			// throw.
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
			this.m_addinsVersionControl = new AddinVersionControl();
			this.SuspendLayout();
			// 
			// m_addinsVersionControl
			// 
			this.m_addinsVersionControl.Location = new System.Drawing.Point(0, 0);
			this.m_addinsVersionControl.Name = "m_addinsVersionControl";
			this.m_addinsVersionControl.Size = new System.Drawing.Size(450, 280);
			this.m_addinsVersionControl.TabIndex = 0;
			this.m_addinsVersionControl.PageClosed += new System.EventHandler(this.PageClosedAddinsVersionControl);
			// 
			// AddinVersionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 280);
			this.Controls.Add(this.m_addinsVersionControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddinVersionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "XXXXXX";
			this.Load += new System.EventHandler(this.LoadAddinsVersionForm);
			this.ResumeLayout(false);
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
		/// Load addin version form.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void LoadAddinsVersionForm(object sender, EventArgs e)
		{
			// Resources are applied before the page is entered. Load fires once, before the form
			// is first displayed.
			this.LoadResource();
            this.m_addinsVersionControl.EnterPage(null);
		}

		/// <summary>
		/// Page Closed Addins Version control.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void PageClosedAddinsVersionControl(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Move form.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void MoveForm(object sender, System.EventArgs e)
		{
			this.m_addinsVersionControl.HideBalloon();
		}

		/// <summary>
		/// Deactivate the form.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void DeactivateForm(object sender, System.EventArgs e)
		{
			if (null != this.m_addinsVersionControl)
			{
				this.m_addinsVersionControl.HideBalloon();
			}
		}

		#endregion
	}
}
