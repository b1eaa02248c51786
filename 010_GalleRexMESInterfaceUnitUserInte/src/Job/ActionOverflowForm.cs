/*
 * Shows an ActionOverflowControl filling a fixed-size dialog, and passes its ActionID, JobID,
 * RoutineType and DBComType properties straight through to that control. LoadForm loads resources
 * and then enters the control's page. Every close, whether started by the user or by the control
 * raising PageClosed, goes through the FormClosing handler. That handler asks the control whether
 * the page may be left, calls LeavePage, and turns the control's PageResult into this form's
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{

    public class ActionOverflowForm : DialogForm
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// This is the single docked child that holds all of the dialog's content. It is assigned
        /// in InitializeComponent, so it is null until the constructor has run that method.
        /// </summary>
        private ActionOverflowControl m_actionOverflowControl;

        /// <summary>
        /// ﾘｿｰｽの破棄を行います。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_actionOverflowControl = new ActionOverflowControl();
            this.SuspendLayout();
            // 
            // actionOverflowControl
            // 
            this.m_actionOverflowControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_actionOverflowControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionOverflowControl.Name = "m_actionOverflowControl";
            this.m_actionOverflowControl.Size = new System.Drawing.Size(800, 400);
            this.m_actionOverflowControl.TabIndex = 0;
            this.m_actionOverflowControl.PageClosed += new System.EventHandler(this.PageClosedActionOverflowControl);
            // 
            // ActionOverflowForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.m_actionOverflowControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionOverflowForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionOverflowForm);
            this.Load += new System.EventHandler(this.LoadActionOverflowForm);
            this.Move += new System.EventHandler(this.MoveActionOverflowForm);
            this.Deactivate += new System.EventHandler(this.DeactivateActionOverflowForm);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public ActionOverflowForm()
        {
            InitializeComponent();

            // These lines must come after InitializeComponent, because before it runs the control
            // does not exist yet. They make Enter and Escape press the control's own accept and
            // cancel buttons.
            this.AcceptButton = m_actionOverflowControl.AcceptButton;
            this.CancelButton = m_actionOverflowControl.CancelButton;
        }

        /// <summary>
        /// ﾘｿｰｽのﾛｰﾄﾞ
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resourceManager =
                Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// This handler is empty, because page setup is done in LoadForm.
        /// </summary>
        public void LoadActionOverflowForm(object sender, EventArgs e)
        {
        }

        public void FormClosingActionOverflowForm(object sender, FormClosingEventArgs e)
        {
            // If the control refuses to leave the page, e.Cancel keeps the dialog open, and
            // LeavePage and the DialogResult are skipped.
            bool canLeave = this.m_actionOverflowControl.CanLeavePage(null);
            if (canLeave)
            {
                this.m_actionOverflowControl.LeavePage(null);

                // Only a PageResult of OK gives DialogResult.OK, and any other result is reported
                // as Cancel.
                if (PageResult.OK == this.m_actionOverflowControl.PageResult)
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

        private void PageClosedActionOverflowControl(object sender, EventArgs e)
        {
            // Calling Close raises FormClosing, so closes started by the control also pass the
            // leave check and the result mapping.
            Close();
        }

        /// <summary>ｱｸｼｮﾝID</summary>
        public ushort ActionID
        {
            get
            {
                return this.m_actionOverflowControl.ActionID;
            }
            // Nothing is stored in the form itself, because each of these setters writes directly
            // into the control.
            set
            {
                this.m_actionOverflowControl.ActionID = value;
            }
        }

        /// <summary>ｼﾞｮﾌﾞID</summary>
        public ushort JobID
        {
            get
            {
                return this.m_actionOverflowControl.JobID;
            }
            set
            {
                this.m_actionOverflowControl.JobID = value;
            }
        }

        /// <summary>ﾙｰﾁﾝ種別</summary>
        public ushort RoutineType
        {
            get
            {
                return this.m_actionOverflowControl.RoutineType;
            }
            set
            {
                this.m_actionOverflowControl.RoutineType = value;
            }
        }

        public ushort DBComType
        {
            get
            {
                return this.m_actionOverflowControl.DBComType;
            }
            set
            {
                this.m_actionOverflowControl.DBComType = value;
            }
        }

        // (H25.3.18) ﾒﾝﾃ対応
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
            // The page list comes entirely from the control.
            return this.m_actionOverflowControl.GetPageData();
        }

        public override void LoadForm()
        {
            // Resources are loaded before EnterPage is called on the control.
            LoadResource();
            this.m_actionOverflowControl.EnterPage(null);
        }

        private void MoveActionOverflowForm(object sender, EventArgs e)
        {
            // The balloon is hidden whenever the form moves, so it is not left at the old
            // position.
            this.m_actionOverflowControl.HideBalloon();
        }

        private void DeactivateActionOverflowForm(object sender, EventArgs e)
        {
            // Unlike the Move handler, this handler checks the control for null before hiding the
            // balloon when the form loses focus.
            if (m_actionOverflowControl != null)
            {
                this.m_actionOverflowControl.HideBalloon();
            }
        }
    }
}
