/*
 * Presents a dialog in which the user picks one of four action kinds for a routine step, and
 * reports the choice through ActionType. The constructor builds the controls first, then records
 * the routine type and order and enables either the database or the external cooperation button
 * according to the routine type. Each action button stores its code in ActionType, sets
 * DialogResult to OK and closes the form. Cancel, reached also through the Esc key, leaves
 * ActionType at 0 with a Cancel result. LoadForm, an override of DialogForm, loads resources and
 * puts the order number into the window title.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using Properties;
    using System.Drawing;

    /// <summary>
    /// ActionSelectForm
    /// </summary>
    public class ActionSelectForm : DialogForm
    {
        #region Constants

        /// <summary>
        /// Pre routine type
        /// </summary>
        private const ushort PreRoutineType = 1;

        /// <summary>
        /// Main routine type
        /// </summary>
        private const ushort MainRoutineType = 2;

        /// <summary>
        /// Post routine type
        /// </summary>
        private const ushort PostRoutineType = 3;

        /// <summary>
        /// No action selected
        /// </summary>
        private const ushort NoActionType = 0;

        /// <summary>
        /// DataBase cooperation
        /// </summary>
        private const ushort DBCooperationType = 1;

        /// <summary>
        /// External cooperation
        /// </summary>
        private const ushort ExternalCooperationType = 2;

        /// <summary>
        /// User operation
        /// </summary>
        private const ushort UserOperationType = 3;

        /// <summary>
        /// Predefined routine
        /// </summary>
        private const ushort PredefinedType = 4;

        #endregion

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="routineType"></param>
        /// <param name="order"></param>
        public ActionSelectForm(ushort routineType, ushort order)
        {
            // Controls must exist before Initialize runs, because Initialize assigns CancelButton
            // and the Enabled state of buttons created here.
            InitializeComponent();
            // The routine type and order are only stored here; LoadForm reads them later to build
            // the window title.
            Initialize(routineType, order);
        }

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="routineType"></param>
        /// <param name="order"></param>
        private void Initialize(ushort routineType, ushort order)
        {
            // Set properties of button
            CancelButton = m_cancelButton;

            // Kept for LoadForm, which picks the title format from this value.
            this.routineType = routineType;
            this.order = order;

            // Pre routine: DataBase cooperation is not selectable
            if (PreRoutineType == routineType)
            {
                // The external cooperation button is enabled explicitly, so the pair always ends
                // in a known state whatever the designer set.
                m_actionDBCom.Enabled = false;
                m_actionExternalCom.Enabled = true;
            }
            // Post routine: DataBase cooperation is not selectable
            else if (PostRoutineType == routineType)
            {
                // Same button state as the pre routine case.
                m_actionDBCom.Enabled = false;
                m_actionExternalCom.Enabled = true;
            }
            // Other routine: External cooperation is not selectable
            else
            {
                // Reached for the main routine type 2 and also for any value outside 1 to 3, such
                // as 0, so an unknown type behaves like a main routine.
                m_actionDBCom.Enabled = true;
                m_actionExternalCom.Enabled = false;
            }

            // Starts from "no action" so a caller that reads ActionType after the dialog closes
            // without a click sees 0.
            ActionType = NoActionType;
        }

        /// <summary>
        ///　DataBase cooperation
        /// </summary>
        private void ClickActionDBComButton(object sender, EventArgs e)
        {
            // Every action handler follows the same pattern: store the code, set OK, then close,
            // so the result is set before the form goes away.
            ActionType = DBCooperationType;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        ///　External cooperation
        /// </summary>
        private void ClickActionExternalComButton(object sender, EventArgs e)
        {
            // Only reachable for pre and post routines, since Initialize disables this button
            // otherwise.
            ActionType = ExternalCooperationType;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        ///　User operation
        /// </summary>
        private void ClickActionOperationButton(object sender, EventArgs e)
        {
            // Code 3 is available for every routine type; this button is never disabled.
            ActionType = UserOperationType;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Predefined routine
        /// </summary>
        private void ClickActionPredefinedButton(object sender, EventArgs e)
        {
            // Code 4 is available for every routine type, like the user operation button.
            ActionType = PredefinedType;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Processing of cancel button
        /// </summary>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // Clears any earlier value so a cancelled dialog always reports 0.
            ActionType = NoActionType;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///  FormClosing processing
        /// </summary>
        public void FormClosingActionSelectForm()
        {
            // Set Cancel when ESC key was pressed and the form closed
            if (DialogResult.OK != DialogResult)
            {
                // Any result other than OK, including None, is normalised to Cancel, so callers
                // only need to test for OK.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        public void LoadActionSelectForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives this form's resource set to the shared ResourceHelper, which receives the form
        /// itself as its target.
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        ///　Select mouse pointer over
        /// </summary>
        private void MouseEnterActionDBComButton(object sender, EventArgs e)
        {
            // Each MouseEnter handler shows a text describing the hovered button, and
            // MouseLeaveButton restores the default text.
            m_buttonExplanation.Text = Resources.ActionSelectForm_m_buttonExplanationActionDBCom_Text;
        }

        /// <summary>
        ///　Select mouse pointer over
        /// </summary>
        private void MouseEnterActionExternalComButton(object sender, EventArgs e)
        {
            m_buttonExplanation.Text = Resources.ActionSelectForm_m_buttonExplanationActionExternalCom_Text;
        }

        /// <summary>
        ///　Select mouse pointer over
        /// </summary>
        private void MouseEnterActionOperationButton(object sender, EventArgs e)
        {
            m_buttonExplanation.Text = Resources.ActionSelectForm_m_buttonExplanationActionOperation_Text;
        }

        /// <summary>
        ///　Select mouse pointer over
        /// </summary>
        private void MouseEnterActionPredefinedButton(object sender, EventArgs e)
        {
            m_buttonExplanation.Text = Resources.ActionSelectForm_m_buttonExplanationActionPredefined_Text;
        }

        /// <summary>
        ///　Mouse pointer leave 
        /// </summary>
        private void MouseLeaveButton(object sender, EventArgs e)
        {
            // Shared by all four action buttons, so leaving any of them resets the same label.
            m_buttonExplanation.Text = Resources.ActionSelectForm_m_buttonExplanation_Text;
        }

        /// <summary>
        /// Action type
        /// </summary>
        public ushort ActionType
        {
            // Readable by callers after the dialog closes: 0 none, 1 database, 2 external, 3 user
            // operation, 4 predefined.
            get;
            private set;
        }

        #region Fields

        /// <summary>
        /// Routine type
        /// </summary>
        private ushort routineType;

        /// <summary>
        /// Order
        /// </summary>
        private ushort order;

        #endregion

        public override void LoadForm()
        {
            // Resources are loaded before the title is set, so the formatted title is applied
            // last.
            LoadResource();

            // The order fills the format placeholder of the chosen title; for example routine type
            // 2 with order 5 uses the main title format with 5. A type outside 1 to 3 leaves the
            // title unchanged.
            if (PreRoutineType == routineType)
            {
                // Set the text to the title
                Text = string.Format(Resources.ActionSelectForm_WindowTitlePre_Text, order);
            }
            else if (MainRoutineType == routineType)
            {
                // Set the text to the title
                Text = string.Format(Resources.ActionSelectForm_WindowTitleMain_Text, order);
            }
            else if (PostRoutineType == routineType)
            {
                // Set the text to the title
                Text = string.Format(Resources.ActionSelectForm_WindowTitlePost_Text, order);
            }
        }

        #region Designer

        /// <summary>
        /// Container of components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls created in InitializeComponent; the four action buttons form a two by two grid
        /// above the explanation panel.
        /// </summary>
        private Label m_selectActionOutline;
        private Button m_actionDBCom;
        private Button m_actionOperation;
        private Button m_actionExternalCom;
        private Button m_actionPredefined;
        private Button m_cancelButton;
        private Panel panel1;
        private Label m_buttonExplanation;
        private GroupTitleLabel m_selectActionTitle;

        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only during an explicit dispose and only when
            // it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class always gets to release its own resources, whichever branch ran above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of controls
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.m_buttonExplanation = new Label();
            this.m_cancelButton = new Button();
            this.m_actionPredefined = new Button();
            this.m_actionExternalCom = new Button();
            this.m_actionOperation = new Button();
            this.m_actionDBCom = new Button();
            this.m_selectActionOutline = new Label();
            this.m_selectActionTitle = new GroupTitleLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.m_buttonExplanation);
            this.panel1.Location = new Point(20, 167);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(426, 74);
            this.panel1.TabIndex = 0;
            // 
            // m_buttonExplanation
            // 
            this.m_buttonExplanation.ForeColor = Color.RoyalBlue;
            this.m_buttonExplanation.Location = new Point(10, 10);
            this.m_buttonExplanation.Name = "m_buttonExplanation";
            this.m_buttonExplanation.Size = new Size(404, 54);
            this.m_buttonExplanation.TabIndex = 0;
            this.m_buttonExplanation.Text = "ButtonExplanation";
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new Point(355, 251);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new EventHandler(this.ClickCancelButton);
            // 
            // m_actionPredefined
            // 
            this.m_actionPredefined.Location = new Point(245, 115);
            this.m_actionPredefined.Name = "m_actionPredefined";
            this.m_actionPredefined.Size = new Size(200, 40);
            this.m_actionPredefined.TabIndex = 4;
            this.m_actionPredefined.Text = "ActionPredefined";
            this.m_actionPredefined.UseVisualStyleBackColor = true;
            this.m_actionPredefined.Click += new EventHandler(this.ClickActionPredefinedButton);
            this.m_actionPredefined.MouseEnter += new EventHandler(this.MouseEnterActionPredefinedButton);
            this.m_actionPredefined.MouseLeave += new EventHandler(this.MouseLeaveButton);
            // 
            // m_actionExternalCom
            // 
            this.m_actionExternalCom.Location = new Point(20, 115);
            this.m_actionExternalCom.Name = "m_actionExternalCom";
            this.m_actionExternalCom.Size = new Size(200, 40);
            this.m_actionExternalCom.TabIndex = 3;
            this.m_actionExternalCom.Text = "ActionExternalCom";
            this.m_actionExternalCom.UseVisualStyleBackColor = true;
            this.m_actionExternalCom.Click += new EventHandler(this.ClickActionExternalComButton);
            this.m_actionExternalCom.MouseEnter += new EventHandler(this.MouseEnterActionExternalComButton);
            this.m_actionExternalCom.MouseLeave += new EventHandler(this.MouseLeaveButton);
            // 
            // m_actionOperation
            // 
            this.m_actionOperation.Location = new Point(245, 70);
            this.m_actionOperation.Name = "m_actionOperation";
            this.m_actionOperation.Size = new Size(200, 40);
            this.m_actionOperation.TabIndex = 2;
            this.m_actionOperation.Text = "ActionOperation";
            this.m_actionOperation.UseVisualStyleBackColor = true;
            this.m_actionOperation.Click += new EventHandler(this.ClickActionOperationButton);
            this.m_actionOperation.MouseEnter += new EventHandler(this.MouseEnterActionOperationButton);
            this.m_actionOperation.MouseLeave += new EventHandler(this.MouseLeaveButton);
            // 
            // m_actionDBCom
            // 
            this.m_actionDBCom.Location = new Point(20, 70);
            this.m_actionDBCom.Name = "m_actionDBCom";
            this.m_actionDBCom.Size = new Size(200, 40);
            this.m_actionDBCom.TabIndex = 1;
            this.m_actionDBCom.Text = "ActionDBCom";
            this.m_actionDBCom.UseVisualStyleBackColor = true;
            this.m_actionDBCom.Click += new EventHandler(this.ClickActionDBComButton);
            this.m_actionDBCom.MouseEnter += new EventHandler(this.MouseEnterActionDBComButton);
            this.m_actionDBCom.MouseLeave += new EventHandler(this.MouseLeaveButton);
            // 
            // m_selectActionOutline
            // 
            this.m_selectActionOutline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_selectActionOutline.Location = new Point(18, 38);
            this.m_selectActionOutline.Name = "m_selectActionOutline";
            this.m_selectActionOutline.Size = new Size(430, 24);
            this.m_selectActionOutline.TabIndex = 0;
            this.m_selectActionOutline.Text = "SelectActionOutline";
            this.m_selectActionOutline.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_selectActionTitle
            // 
            this.m_selectActionTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_selectActionTitle.Location = new Point(15, 9);
            this.m_selectActionTitle.Name = "m_selectActionTitle";
            this.m_selectActionTitle.Size = new Size(440, 19);
            this.m_selectActionTitle.TabIndex = 0;
            this.m_selectActionTitle.Text = "SelectAction";
            this.m_selectActionTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ActionSelectForm
            // 
            this.ClientSize = new Size(470, 300);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_actionPredefined);
            this.Controls.Add(this.m_actionExternalCom);
            this.Controls.Add(this.m_actionOperation);
            this.Controls.Add(this.m_actionDBCom);
            this.Controls.Add(this.m_selectActionOutline);
            this.Controls.Add(this.m_selectActionTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.LoadActionSelectForm);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    
}
