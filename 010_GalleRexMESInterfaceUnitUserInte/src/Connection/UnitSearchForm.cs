/*
 * Hosts one UnitSearchControl that fills a fixed-size dialog, and ties the control's page
 * lifecycle to the form's lifecycle. On Load the form applies resources, and on Shown it enters
 * the page. On closing it asks the control whether it may leave, then maps the control's
 * PageResult onto DialogResult. PageClosed from the control closes the form, and SelectedData is
 * read through from the control.
 */
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
	/// <summary>
	/// Ń”jbgT[`Ěí
	/// </summary>
	public class UnitSearchForm : DialogForm
	{
		#region ” čé

		/// <summary>Rei[^</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>UnitSearchControl</summary>
		private UnitSearchControl m_unitSearchControl;

		#endregion

		#region Őîěč

		/// <summary>
		/// \[XčŹđőŇsÜĚR[hđŹZbgˇé
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent

		/// <summary>
		/// Rei[^[TvT|[gĚ\bhŕ˘É2CÉuęĚ(codeEditor)ŞďľŰTč­ÜšńB
		/// </summary>
		private void InitializeComponent()
		{
			this.m_unitSearchControl = new UnitSearchControl();
			this.SuspendLayout();
			// 
			// m_unitSearchControl
			// 
			this.m_unitSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_unitSearchControl.Location = new System.Drawing.Point(0, 0);
			this.m_unitSearchControl.Name = "m_unitSearchControl";
			this.m_unitSearchControl.SelectedData = null;
			this.m_unitSearchControl.Size = new System.Drawing.Size(600, 480);
			this.m_unitSearchControl.TabIndex = 0;
			this.m_unitSearchControl.PageClosed += new System.EventHandler(this.PageClosedUnitSearchControl);
			// 
			// UnitSearchForm
			// 
			this.ClientSize = new System.Drawing.Size(600, 480);
			this.Controls.Add(this.m_unitSearchControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnitSearchForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingUnitSearchForm);
			this.Load += new System.EventHandler(this.LoadUnitSearchForm);
			this.Shown += new System.EventHandler(this.ShownUnitSearchForm);
			this.Move += new System.EventHandler(this.MoveForm);
			this.Deactivate += new System.EventHandler(this.DeactivateForm);
			this.ResumeLayout(false);
		}

		#endregion

		#region RXgN^ۉń

		/// <summary>
		/// RXgN^
		/// </summary>
		public UnitSearchForm()
		{
			// Must run first, since it creates m_unitSearchControl, which the next lines read.
			InitializeComponent();

			// č§˝
			AcceptButton = this.m_unitSearchControl.AcceptButton;
			// Enter and Esc on the form then press the control's own accept and cancel buttons.
			CancelButton = this.m_unitSearchControl.CancelButton;
		}

		#endregion

		#region \[Xǂ

		/// <summary>
		/// Ëę\Ś\[XĚtH[mđ[hˇé
		/// </summary>
		public override void LoadResource()
		{
			System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
			// Applies entries from the project's resource manager to this form.
			ResourceHelper.LoadResource(resources, this);
		}

		#endregion

		#region fėˇéC    xg

		/// <summary>
		/// UnitSearchFormΜLoadCxgn
		/// </summary>
		/// <remarks>sender,eđŃpˇé­ÜšńB</remarks>
		private void LoadUnitSearchForm(object sender, EventArgs e)
		{
			LoadResource();
		}

		/// <summary>
		/// UnitSearchFormΜShownCxgn
		/// </summary>
		/// <remarks>sender,eđŃpˇé­ÜšńB</remarks>
		private void ShownUnitSearchForm(object sender, EventArgs e)
		{
			// Entering the page waits until the form is first displayed, and passes null.
			this.m_unitSearchControl.EnterPage(null);
		}

		/// <summary>
		/// UnitSearchFormΜFormClosingCxgn
		/// </summary>
		private void FormClosingUnitSearchForm(object sender, FormClosingEventArgs e)
		{
			bool Can = this.m_unitSearchControl.CanLeavePage(null);
			// OK maps to DialogResult.OK, and any other result maps to Cancel. On Cancel the
			// control is unhooked, disposed and nulled, and this handler is removed, so a later
			// close never reaches the nulled field.
			if (Can)
			{
				//y\[XͧäęzŤLZbgpfBO
				this.m_unitSearchControl.LeavePage(null);

				//pagełm­FęΜęOKč^Á˝ęΜęCancel
				if (PageResult.OK == this.m_unitSearchControl.PageResult)
				{
					//OKIđÔ·
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					//CancelIđÔ·
					DialogResult = System.Windows.Forms.DialogResult.Cancel;

					//¨ĚćęNGOÎôŞśéė˘É ş«
					if (this.m_unitSearchControl != null)
					{
						//yCxgo^íy
						this.m_unitSearchControl.PageClosed -= new System.EventHandler(this.PageClosedUnitSearchControl);
						//yˇ«yj
						this.m_unitSearchControl.Dispose();
						//y^LsČłWFNgpfBOỳőh©ńT[`tH[ĚÎĚUnitSearchControlΜ¶´ξÔπçϊüˇé©Aśéęš^é*†
						this.m_unitSearchControl = null;
						//¨UnitSearchFormĚsÜĚČ˘č@
						//y\čR[hy
						this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormClosingUnitSearchForm);
					}
				}
			}
			else
			{
				//L¬ĹČăcgĚęE·ť9999*
				e.Cancel = true;
			}
		}

		/// <summary>
		/// UnitSearchControl\åďľBĚęCxgn
		/// </summary>
		/// <remarks>senderĚŃ˝Đpˇé¤ĆĆÄ\çMprĚpfB</remarks>
		private void PageClosedUnitSearchControl(object sender, EventArgs e)
		{
			// Closing here still runs FormClosingUnitSearchForm, so CanLeavePage can veto it.
			Close();
		}
		
		/// <summary>
		/// UnitSearchFormĚMovejCxgn
		/// </summary>
		private void MoveForm(object sender, EventArgs e)
		{
			//°mŌşń
			this.m_unitSearchControl.HideBalloon();
		}

		/// <summary>
		/// UnitSearchFormĚDeactivatejCxgn
		/// </summary>
		private void DeactivateForm(object sender, EventArgs e)
		{
			// The check covers a deactivation that happens after the Cancel path cleared the
			// control.
			if (this.m_unitSearchControl != null)
			{
				//°mŌşń
				this.m_unitSearchControl.HideBalloon();
			}
		}

		#endregion

		#region vpeB

		/// <summary>
		/// IđŇsÜĚf[^Zbgv|eBl
		/// </summary>
		/// <remarks>č§˝</remarks>
		public DataSet SelectedData
		{
			// Nothing is cached on the form, so the value always comes from the control.
			get
			{
				//pŔçłęĺęRg[ĚőhŠçŤžI
				return this.m_unitSearchControl.SelectedData;
			}
		}
		#endregion
	}
}
