/*
 * A dialog that hosts one ActionOperationControl filling its client area, and passes its
 * identifiers and page list through to that control. LoadForm loads resources and then enters the
 * page. On closing, the form asks the control whether the page may be left, then either cancels
 * the close or leaves the page and maps its PageResult to DialogResult. When the control raises
 * PageClosed, the form calls Close, which runs the same check.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public partial class ActionOperationForm : DialogForm
    {
        public ActionOperationForm()
        {
            InitializeComponent();
            // Uses the control's own accept and cancel buttons so that Enter and Esc on the form
            // act on them; this must come after InitializeComponent, which creates the control.
            this.AcceptButton = this.m_actionOperationControl.AcceptButton;
            this.CancelButton = this.m_actionOperationControl.CancelButton;
        }
        public override void LoadResource()
        {
            ResourceManager resource = Resources.ResourceManager;
            ResourceHelper.LoadResource(resource, this);
        }
        public void LoadActionOperationForm(object sender, EventArgs e)
        {
        }

        public void FormClosingActionOperationForm(object sender, FormClosingEventArgs e)
        {
            bool is_can_leave_Page = this.m_actionOperationControl.CanLeavePage(null);
            if (is_can_leave_Page)
            {
                this.m_actionOperationControl.LeavePage(null);
                // Any PageResult other than OK yields DialogResult.Cancel.
                if (PageResult.OK == this.m_actionOperationControl.PageResult)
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
                // Setting Cancel keeps the form open without changing DialogResult.
                e.Cancel = true;
                return;
            }
        }
        private void PageClosedActionOperationControl(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// These properties store nothing on the form; reads and writes go straight to the hosted
        /// control.
        /// </summary>
        public ushort ActionID
        {
            get { return this.m_actionOperationControl.ActionID; }
            set { this.m_actionOperationControl.ActionID = value; }
        }
        public ushort Order
        {
            get { return this.m_actionOperationControl.Order; }
            set { this.m_actionOperationControl.Order = value; }
        }
        public ushort JobID
        {
            get { return this.m_actionOperationControl.JobID; }
            set { this.m_actionOperationControl.JobID = value; }
        }
        public ushort RoutineType
        {
            get { return this.m_actionOperationControl.RoutineType; }
            set { this.m_actionOperationControl.RoutineType = value; }
        }

        public override List<PageControl> GetPageControlList()
        {
            return this.m_actionOperationControl.GetPageData();
        }
        public override void LoadForm()
        {
            this.LoadResource();

            this.m_actionOperationControl.EnterPage(null);

		}
    }
}
