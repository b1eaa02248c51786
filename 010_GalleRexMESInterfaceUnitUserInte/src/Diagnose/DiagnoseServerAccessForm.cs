/*
 * Shows a fixed-size dialog that hosts one DiagnoseServerAccessControl filling its whole client
 * area, and hands almost all of its behavior to that control. The constructor builds the control,
 * takes over its accept and cancel buttons, and sets it as the base form's diagnose page. When the
 * control raises PageClosed, the form closes. A close goes ahead only if the control agrees to
 * leave its page, and the control's PageResult then becomes the DialogResult. The connection id
 * and the monitor state pass straight through to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// This class is Dialog for accessing production instruction unit.
    /// </summary>
    public class DiagnoseServerAccessForm : DiagnoseForm
    {
        /// <summary>
        /// Designer component container; it may stay null, which Dispose checks before use.
        /// </summary>
        private IContainer components;
        private DiagnoseServerAccessControl m_diagnoseServerAccessControl;

        /// <summary>
        /// resource clean process.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer; the base
            // class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component designer expression

        /// <summary>
        /// The function is component initialize process.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_diagnoseServerAccessControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseServerAccessControl();
            this.SuspendLayout();
            // 
            // m_diagnoseServerAccessControl
            // 
            this.m_diagnoseServerAccessControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseServerAccessControl.Name = "m_diagnoseServerAccessControl";
            this.m_diagnoseServerAccessControl.Size = new System.Drawing.Size(720, 590);
            this.m_diagnoseServerAccessControl.TabIndex = 0;
            this.m_diagnoseServerAccessControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseServerAccessForm);
            // 
            // DiagnoseServerAccessForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 590);
            this.Controls.Add(this.m_diagnoseServerAccessControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseServerAccessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FromClosingDiagnoseServerAccessForm);
            this.Load += new System.EventHandler(this.LoadDiagnoseServerAccessForm);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// constructor.
        /// </summary>
        public DiagnoseServerAccessForm() : base()
        {
            // Must run first, because the following lines read the control that
            // InitializeComponent creates.
            InitializeComponent();

            this.AcceptButton = m_diagnoseServerAccessControl.AcceptButton;
            this.CancelButton = m_diagnoseServerAccessControl.CancelButton;

            this.DiagnosePage = m_diagnoseServerAccessControl;
        }

        /// <summary>
        /// Resource image set
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Resources.ResourceManager;
            // Applies resources from this assembly's resource set to the form through
            // ResourceHelper.
            ResourceHelper.LoadResource(resources, this);
        }


        #region Load, closing and closed events.
        /// <summary>
        /// The function of loading process.
        /// </summary>
        public void LoadDiagnoseServerAccessForm(Object sender, EventArgs e)
        {
            // Nothing
        }

        /// <summary>
        /// The function of closing form process.
        /// </summary>
        public void FromClosingDiagnoseServerAccessForm(Object sender, FormClosingEventArgs e)
        {
            // If the control refuses to leave its page, the close is cancelled and the dialog
            // stays open.
            bool canExecute = m_diagnoseServerAccessControl.CanLeavePage(null);

            if (canExecute == true)
            {
                m_diagnoseServerAccessControl.LeavePage(null);
                // Any result other than PageResult.OK is reported as Cancel.
                if (PageResult.OK == m_diagnoseServerAccessControl.PageResult)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The function of closed diagnose server access form process.
        /// </summary>
        private void PageClosedDiagnoseServerAccessForm(Object sender, EventArgs e)
        {
            // Closing from here still goes through the FormClosing handler, so the same leave
            // check applies.
            Close();
        }
        #endregion


        /// <summary>
        /// set-get for connection id
        /// </summary>
        public UInt16 ConnectionID
        {
            get
            {
                return m_diagnoseServerAccessControl.ConnectionID;
            }
            set
            {
                m_diagnoseServerAccessControl.ConnectionID = value;
            }
        }


        /// <summary>
        /// set-get for monitor state
        /// </summary>
        public bool MonitorState
        {
            get
            {
                return m_diagnoseServerAccessControl.GetMonitorStatus();
            }
            set
            {
                m_diagnoseServerAccessControl.SetMonitorStatus(value);
            }
        }
    }
}
