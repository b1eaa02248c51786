/*
 * Hosts seven job-setting sub-pages stacked in one panel and shows one at a time, acting as a
 * step-by-step editor with a tab bar, Next/Back buttons, Ctrl+PageUp/PageDown, and OK/Cancel. The
 * constructor hands one JobInfomation, one control-field list and one JobSettingState to the
 * sub-pages, so they all share the job's ID, name/comment boxes and per-page Need/Possible/Settled
 * flags. Every page switch goes through ChangePage: validate, ask CanChangePage, then the old
 * page's CanLeavePage/LeavePage, the new page's EnterPage, a visibility swap, and finally the
 * CurrentPage update. State changes refresh the tab bar and the OK button's enabled state. OK and
 * Cancel only record a pending result; CanLeavePage checks it and LeavePage publishes it as
 * PageResult. After EnterPage sets m_loaded, sub-page StatusChanged events rebuild a 14-slot
 * status bar from the job's status rows.
 */
using System;
using System.Collections.Generic ;
using System.Windows.Forms;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブの設定を行うコントロールです。
    /// </summary>
    public class JobSettingControl : PageControl
    {
        /// <summary>
        /// ジョブ設定の状態を取得、設定します。
        /// </summary>
        private JobSettingState m_jobSettingState = new JobSettingState();

        /// <summary>
        /// ジョブの基本情報を取得、設定します。
        /// </summary>
        private JobInfomation m_jobInfomation;

        /// <summary>
        /// ページリストを取得、設定します。
        /// </summary>
        private SortedList<JobCommon.JobPage, PageControl> m_pageList;

        /// <summary>
        /// Set to true by a successful comment validation and by every job-name validation, and
        /// reset to false in EnterPage. IsEditing ORs it with each sub-page's own IsEditing result.
        /// </summary>
        private bool m_editing = false;

        /// <summary>
        /// ロードされている場合 true、otherwise false
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// ページの処理結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// Backing field for EditAddWindow. It is only stored and returned here.
        /// </summary>
        private bool m_EditAddFlg;

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">trueの場合、マネージリソースとアンマネージリソースの両方を解放します。falseの場合、アンマネージリソースのみ解放されます。</param>
        protected override void Dispose(bool disposing)
        {
            // The state object is created and owned by this control, and sub-page events point
            // back at these handlers. Removing them during disposal stops those objects from
            // calling into a disposed control.
            if (disposing)
            {
                //デリゲートの解除（ゾンビ化を防ぐ
                m_jobSettingState.JobSettingStateChanged -= new EventHandler(JobSettingStateChanged);
                // C# delegates compare equal by target and method, so removing a new EventHandler
                // removes the one added in InitializeComponent. Every removal here must name the
                // same method as the matching += there.
                m_jobTriggerControl.StatusChanged -= new EventHandler(StatusChangedTriggerControl);
                m_jobReadOutControl.StatusChanged -= new EventHandler(StatusChangedReadOutControl);
                m_jobPreProcessControl.StatusChanged -= new EventHandler(StatusChangedPreProcessControl);
                m_jobPostProcessControl.StatusChanged -= new EventHandler(StatusChangedPostProcessControl);
                m_jobMainProcessControl.StatusChanged -= new EventHandler(StatusChangedMainProcessControl);
                m_jobDebugControl.StatusChanged -= new EventHandler(StatusChangedDebugControl);
                m_jobCompositionControl.StatusChanged -= new EventHandler(StatusChangedCompositionControl);
            }

            // components is the container passed to the ToolTip constructor, so disposing it also
            // disposes m_toolTipJobName.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VS

        /// <summary> 
        /// Required method for Windows Forms designer support.
        /// Do not change the content of this function using an editor. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_jobName = new System.Windows.Forms.Label();
            this.m_coment = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_jobTriggerControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerControl();
            this.m_jobReadOutControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobReadOutControl();
            this.m_jobPreProcessControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPreProcessControl();
            this.m_jobPostProcessControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPostProcessControl();
            this.m_jobMainProcessControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobMainProcessControl();
            this.m_jobDebugControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobDebugControl();
            this.m_jobCompositionControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobCompositionControl();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_jobNameTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_commentTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_backButton = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_nextButton = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_jobTabBarControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTabBarControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_toolTipJobName = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_jobName
            // 
            this.m_jobName.Location = new System.Drawing.Point(10, 10);
            this.m_jobName.Name = "m_jobName";
            this.m_jobName.Size = new System.Drawing.Size(60, 20);
            this.m_jobName.TabIndex = 0;
            this.m_jobName.Text = "JobName";
            this.m_jobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_coment
            // 
            this.m_coment.Location = new System.Drawing.Point(380, 10);
            this.m_coment.Name = "m_coment";
            this.m_coment.Size = new System.Drawing.Size(60, 20);
            this.m_coment.TabIndex = 0;
            this.m_coment.Text = "Comment";
            this.m_coment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okButton.Location = new System.Drawing.Point(630, 600);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 1003;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_jobTriggerControl);
            this.panel1.Controls.Add(this.m_jobReadOutControl);
            this.panel1.Controls.Add(this.m_jobPreProcessControl);
            this.panel1.Controls.Add(this.m_jobPostProcessControl);
            this.panel1.Controls.Add(this.m_jobMainProcessControl);
            this.panel1.Controls.Add(this.m_jobDebugControl);
            this.panel1.Controls.Add(this.m_jobCompositionControl);
            this.panel1.Location = new System.Drawing.Point(10, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 480);
            this.panel1.TabIndex = 8;
            // 
            // m_jobTriggerControl
            // 
            this.m_jobTriggerControl.Infomation = null;
            this.m_jobTriggerControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobTriggerControl.Name = "m_jobTriggerControl";
            this.m_jobTriggerControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobTriggerControl.TabIndex = 16;
            this.m_jobTriggerControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobTriggerControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobTriggerControl.StatusChanged += new System.EventHandler(this.StatusChangedTriggerControl);
            // 
            // m_jobReadOutControl
            // 
            this.m_jobReadOutControl.Infomation = null;
            this.m_jobReadOutControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobReadOutControl.Name = "m_jobReadOutControl";
            this.m_jobReadOutControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobReadOutControl.TabIndex = 15;
            this.m_jobReadOutControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobReadOutControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobReadOutControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobReadOutControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobReadOutControl.StatusChanged += new System.EventHandler(this.StatusChangedReadOutControl);
            // 
            // m_jobPreProcessControl
            // 
            this.m_jobPreProcessControl.Infomation = null;
            this.m_jobPreProcessControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobPreProcessControl.Name = "m_jobPreProcessControl";
            this.m_jobPreProcessControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobPreProcessControl.TabIndex = 14;
            this.m_jobPreProcessControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPreProcessControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobPreProcessControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPreProcessControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobPreProcessControl.StatusChanged += new System.EventHandler(this.StatusChangedPreProcessControl);
            // 
            // m_jobPostProcessControl
            // 
            this.m_jobPostProcessControl.Infomation = null;
            this.m_jobPostProcessControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobPostProcessControl.Name = "m_jobPostProcessControl";
            this.m_jobPostProcessControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobPostProcessControl.TabIndex = 13;
            this.m_jobPostProcessControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPostProcessControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobPostProcessControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPostProcessControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobPostProcessControl.StatusChanged += new System.EventHandler(this.StatusChangedPostProcessControl);
            // 
            // m_jobMainProcessControl
            // 
            this.m_jobMainProcessControl.Infomation = null;
            this.m_jobMainProcessControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobMainProcessControl.Name = "m_jobMainProcessControl";
            this.m_jobMainProcessControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobMainProcessControl.TabIndex = 12;
            this.m_jobMainProcessControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobMainProcessControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobMainProcessControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobMainProcessControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobMainProcessControl.StatusChanged += new System.EventHandler(this.StatusChangedMainProcessControl);
            // 
            // m_jobDebugControl
            // 
            this.m_jobDebugControl.Infomation = null;
            this.m_jobDebugControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobDebugControl.Name = "m_jobDebugControl";
            this.m_jobDebugControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobDebugControl.TabIndex = 11;
            this.m_jobDebugControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobDebugControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobDebugControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobDebugControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobDebugControl.StatusChanged += new System.EventHandler(this.StatusChangedDebugControl);
            // 
            // m_jobCompositionControl
            // 
            this.m_jobCompositionControl.Infomation = null;
            this.m_jobCompositionControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobCompositionControl.Name = "m_jobCompositionControl";
            this.m_jobCompositionControl.Size = new System.Drawing.Size(830, 480);
            this.m_jobCompositionControl.TabIndex = 0;
            this.m_jobCompositionControl.SwitchShowBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobCompositionControl.SwitchShowBalloonJobSettingControlEventHandler(this.SwitchShowBalloonJobSettingControl);
            this.m_jobCompositionControl.HideBalloonJobSettingControl += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobCompositionControl.HideBalloonJobSettingControlEventHandler(this.HideBalloonJobSettingControl);
            this.m_jobCompositionControl.StatusChanged += new System.EventHandler(this.StatusChangedCompositionControl);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(740, 600);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 1004;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_jobNameTextBox
            // 
            this.m_jobNameTextBox.Location = new System.Drawing.Point(75, 10);
            this.m_jobNameTextBox.Name = "m_jobNameTextBox";
            this.m_jobNameTextBox.Size = new System.Drawing.Size(270, 19);
            this.m_jobNameTextBox.TabIndex = 1;
            this.m_jobNameTextBox.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingJobNameTextBox);
            this.m_jobNameTextBox.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingJobNameTextBox);
            // 
            // m_commentTextBox
            // 
            this.m_commentTextBox.Location = new System.Drawing.Point(440, 10);
            this.m_commentTextBox.Name = "m_commentTextBox";
            this.m_commentTextBox.Size = new System.Drawing.Size(394, 19);
            this.m_commentTextBox.TabIndex = 2;
            this.m_commentTextBox.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingCommentTextBox);
            this.m_commentTextBox.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingCommentTextBox);
            // 
            // m_backButton
            // 
            this.m_backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_backButton.Enabled = false;
            this.m_backButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowBack_32;
            this.m_backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_backButton.Location = new System.Drawing.Point(390, 600);
            this.m_backButton.Name = "m_backButton";
            this.m_backButton.Size = new System.Drawing.Size(100, 40);
            this.m_backButton.TabIndex = 1001;
            this.m_backButton.Text = "Back";
            this.m_backButton.UseVisualStyleBackColor = true;
            this.m_backButton.Click += new System.EventHandler(this.ClickBackButton);
            // 
            // m_nextButton
            // 
            this.m_nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_nextButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowNext_32;
            this.m_nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_nextButton.Location = new System.Drawing.Point(500, 600);
            this.m_nextButton.Name = "m_nextButton";
            this.m_nextButton.Size = new System.Drawing.Size(100, 40);
            this.m_nextButton.TabIndex = 1002;
            this.m_nextButton.Text = "Next";
            this.m_nextButton.UseVisualStyleBackColor = true;
            this.m_nextButton.Click += new System.EventHandler(this.ClickNextButton);
            // 
            // m_jobTabBarControl
            // 
            this.m_jobTabBarControl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_jobTabBarControl.Location = new System.Drawing.Point(0, 40);
            this.m_jobTabBarControl.Name = "m_jobTabBarControl";
            this.m_jobTabBarControl.Size = new System.Drawing.Size(850, 60);
            this.m_jobTabBarControl.TabIndex = 0;
            this.m_jobTabBarControl.TabStop = false;
            this.m_jobTabBarControl.BarButtonClicked += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTabBarControl.BarButtonClickedEventHandler(this.BarButtonClicked);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 590);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(830, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_toolTipJobName
            // 
            this.m_toolTipJobName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipJobName.IsBalloon = true;
            this.m_toolTipJobName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // JobSettingControl
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_backButton);
            this.Controls.Add(this.m_nextButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_jobName);
            this.Controls.Add(this.m_jobNameTextBox);
            this.Controls.Add(this.m_coment);
            this.Controls.Add(this.m_commentTextBox);
            this.Controls.Add(this.m_jobTabBarControl);
            this.Controls.Add(this.panel1);
            this.Name = "JobSettingControl";
            this.Size = new System.Drawing.Size(850, 650);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for components that are not controls; only the job-name ToolTip is registered
        /// in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_jobName;
        private System.Windows.Forms.Label m_coment;
        private System.Windows.Forms.Button m_okButton;
        /// <summary>
        /// All seven sub-pages sit at (0,0) with the same 830x480 size, so only their Visible flags
        /// decide which one shows.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_cancelButton;
        private JobCompositionControl m_jobCompositionControl;
        private CustomTextBox m_jobNameTextBox;
        private CustomTextBox m_commentTextBox;
        private JobDebugControl m_jobDebugControl;
        private JobTriggerControl m_jobTriggerControl;
        private JobReadOutControl m_jobReadOutControl;
        private JobPreProcessControl m_jobPreProcessControl;
        private JobPostProcessControl m_jobPostProcessControl;
        private JobMainProcessControl m_jobMainProcessControl;
        private CustomButton m_backButton;
        private CustomButton m_nextButton;
        /// <summary>
        /// Raises BarButtonClicked when a tab is picked. SetJobSettingState pushes the current
        /// per-page flags back into it.
        /// </summary>
        private JobTabBarControl m_jobTabBarControl;
        /// <summary>
        /// A 1-pixel-high bordered panel that draws a separator line above the button row.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Balloon tooltip with an error icon. It shows job-name validation errors next to
        /// m_jobNameTextBox.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipJobName;
        #endregion

        /// <summary>
        /// ジョブ設定の画面、状態をマネジメントする Job Setting State Wrapper(JS-WRPR) をインスタンスします。
        /// </summary>
        public JobSettingControl()
        {
            //通常のコンストラクタ
            InitializeComponent();
            //ジョブ設定の状態をマネジメントする Job Setting State Wrapper(JS-WRPR) をインスタンスします。
            m_jobSettingState.JobSettingStateChanged += new EventHandler(JobSettingStateChanged);
            //外部管理コントロールを非表示にしておきます（以後、先頭ページ避難用）
            m_jobTriggerControl.Visible = false;
            // The composition control is left visible, so it is the page shown first, matching
            // CurrentPage set to Composition below.
            m_jobReadOutControl.Visible = false;
            m_jobPreProcessControl.Visible = false;
            m_jobMainProcessControl.Visible = false;
            m_jobPostProcessControl.Visible = false;
            m_jobDebugControl.Visible = false;

            // Length limits come from item definitions keyed by name. The text-change checks below
            // use "JB_NM" and "JOB_COMMENT" for these same boxes.
            m_jobNameTextBox.MaxLength = ItemHelper.GetMaxLength("JB_NM");
            m_commentTextBox.MaxLength = ItemHelper.GetMaxLength("JOB_COMMENT");

            //ジョブ情報取得
            m_jobInfomation = new JobInfomation(m_jobNameTextBox, m_commentTextBox);

            //ジョブ情報の割り当て
            m_jobCompositionControl.Infomation = m_jobInfomation;
            // All sub-pages receive the same JobInfomation instance, so values set through ID,
            // Order or the two text boxes are seen by every page.
            m_jobTriggerControl.Infomation = m_jobInfomation;
            m_jobReadOutControl.Infomation = m_jobInfomation;
            m_jobPreProcessControl.Infomation = m_jobInfomation;
            m_jobMainProcessControl.Infomation = m_jobInfomation;
            m_jobPostProcessControl.Infomation = m_jobInfomation;
            m_jobDebugControl.Infomation = m_jobInfomation;

            //コントロールフィールドの追加
            m_control.AddRange(new List<ControlField>()
            {
                new ControlField("JB_NM", m_jobNameTextBox),
                new ControlField("CMMNT", m_commentTextBox)
            });
            //コントロールフィールドの割り当て
            m_jobCompositionControl.ControlField = m_control;
            // The same m_control list, holding the name and comment fields, is handed to every
            // sub-page.
            m_jobTriggerControl.ControlField = m_control;
            m_jobReadOutControl.ControlField = m_control;
            m_jobPreProcessControl.ControlField = m_control;
            m_jobMainProcessControl.ControlField = m_control;
            m_jobPostProcessControl.ControlField = m_control;
            m_jobDebugControl.ControlField = m_control;

            //ページリストを作成
            m_pageList = new SortedList<JobCommon.JobPage, PageControl>();
            // SortedList orders entries by the JobPage enum values, not by insertion order.
            // GetNextPage, GetBackPage and CanChangePage all rely on that index order, and Add
            // throws if a key is added twice.
            m_pageList.Add(JobCommon.JobPage.Composition, m_jobCompositionControl);
            m_pageList.Add(JobCommon.JobPage.Trigger, m_jobTriggerControl);
            m_pageList.Add(JobCommon.JobPage.ReadOut, m_jobReadOutControl);
            m_pageList.Add(JobCommon.JobPage.PreProcess, m_jobPreProcessControl);
            m_pageList.Add(JobCommon.JobPage.MainProcess, m_jobMainProcessControl);
            m_pageList.Add(JobCommon.JobPage.PostProcess, m_jobPostProcessControl);
            m_pageList.Add(JobCommon.JobPage.Debug, m_jobDebugControl);

            //TABバーの状態を作成
            m_jobSettingState.CurrentPage = JobCommon.JobPage.Composition;
            // Every page starts with a fresh JobPageState. Its Need, Possible and Settled flags
            // drive navigation and the OK button.
            m_jobSettingState.AddPageState(JobCommon.JobPage.Composition, new JobPageState());  /*TABバーの状態作る : 洗浄条件   */
            m_jobSettingState.AddPageState(JobCommon.JobPage.Trigger, new JobPageState());      /*TABバーの状態作る : トリガー条件 */
            m_jobSettingState.AddPageState(JobCommon.JobPage.ReadOut, new JobPageState());      /*TABバーの状態作る : 計測データ取得方法 */
            m_jobSettingState.AddPageState(JobCommon.JobPage.PreProcess, new JobPageState());   /*TABバーの状態作る : 前処理 */
            m_jobSettingState.AddPageState(JobCommon.JobPage.MainProcess, new JobPageState());  /*TABバーの状態作る : 主処理 */
            m_jobSettingState.AddPageState(JobCommon.JobPage.PostProcess, new JobPageState());  /*TABバーの状態作る : 後処理 */
            m_jobSettingState.AddPageState(JobCommon.JobPage.Debug, new JobPageState());        /*TABバーの状態作る : データ処理 */

            //ジョブ設定の状態、変化時用のハンドラを設定
            m_jobCompositionControl.SettingState = m_jobSettingState;
            // Sub-pages given the shared state can change page flags, which raises
            // JobSettingStateChanged on this control.
            m_jobTriggerControl.SettingState = m_jobSettingState;
            m_jobReadOutControl.SettingState = m_jobSettingState;
            m_jobPreProcessControl.SettingState = m_jobSettingState;
            m_jobMainProcessControl.SettingState = m_jobSettingState;
            m_jobPostProcessControl.SettingState = m_jobSettingState;

            CancelButton = m_cancelButton;

            //画面ハンドラ属性
            this.m_loaded = false;

            // Starts as an empty list so callers can add keys without a null check.
            this.FormKeyList = new List<FormKeys>();


        }

        /// <summary>
        /// Enterイベント
        /// </summary>
        /// <param name="pageData"></param>
        public override void EnterPage(PageData pageData)
        {
            // The composition page is entered directly, without ChangePage. The Back/Next buttons
            // therefore keep their designer defaults: Back disabled, Next enabled.
            m_jobCompositionControl.EnterPage(null);

            //ロード済み
            m_loaded = true;

            //ステータスバーの設定
            List<StatusGroupInfo> list = CreateStatusGroupList();
            // Passes the five groups built by CreateStatusGroupList. m_loaded was set just above
            // so the following UpdateStatus actually runs; StatusChanged events raised before this
            // point are ignored.
            SetStatusBarInfo(2, list, true);
            //ステータス表示
            UpdateStatus();
            // Cleared after entering, so only edits made from now on count toward IsEditing.
            m_editing = false;
        }

        /// <summary>
        /// ステータスグループリストを作成します。
        /// </summary>
        private List<StatusGroupInfo> CreateStatusGroupList()
        {
            // The five groups, numbered 1 to 5, cover the consecutive ids 0–5, 6–7, 8–9, 10–11 and
            // 12–13. That is 14 ids, matching the 14 StatusInfo slots made by CreateStatusInfo.
            List<ushort> groupIdList1 = new List<ushort>();
            groupIdList1.Add((ushort)0);                 //情報名No.0 					洗浄条件.洗浄条件共通
            groupIdList1.Add((ushort)1);                 //情報名No.1 					洗浄条件.洗浄条件固有
            groupIdList1.Add((ushort)2);                 //情報名No.2 					洗浄条件.計算式個数
            groupIdList1.Add((ushort)3);                 //情報名No.3 					洗浄条件.計算式本体
            groupIdList1.Add((ushort)4);                 //情報名No.4 					洗浄条件.XYプロット個数
            groupIdList1.Add((ushort)5);                 //情報名No.5 					洗浄条件.XYプロット本体
            StatusGroupInfo statusGroupInfo1 = new StatusGroupInfo(1, groupIdList1);

            /*--------------------------------------------------------------------------------------------------*/

            List<ushort> groupIdList2 = new List<ushort>();
            groupIdList2.Add((ushort)6);                 //情報名No.6 					通信手順.データ
            groupIdList2.Add((ushort)7);                 //情報名No.7 					通信手順.コメント
            StatusGroupInfo statusGroupInfo2 = new StatusGroupInfo(2, groupIdList2);

            /*--------------------------------------------------------------------------------------------------*/

            List<ushort> groupIdList3 = new List<ushort>();
            groupIdList3.Add((ushort)8);                 //情報名No.8 					トリガ条件.データ
            groupIdList3.Add((ushort)9);                 //情報名No.9 					トリガ条件.群単位トリガ取得条件
            StatusGroupInfo statusGroupInfo3 = new StatusGroupInfo(3, groupIdList3);

            /*--------------------------------------------------------------------------------------------------*/

            List<ushort> groupIdList4 = new List<ushort>();
            groupIdList4.Add((ushort)10);                 //情報名No.10 					前処理.データ
            groupIdList4.Add((ushort)11);                 //情報名No.11 					前処理.コメント
            StatusGroupInfo statusGroupInfo4 = new StatusGroupInfo(4, groupIdList4);

            /*--------------------------------------------------------------------------------------------------*/

            List<ushort> groupIdList5 = new List<ushort>();
            groupIdList5.Add((ushort)12);                 //情報名No.12 					計測データ取得方法.データ
            groupIdList5.Add((ushort)13);                 //情報名No.13 					計測データ取得方法.コメント
            StatusGroupInfo statusGroupInfo5 = new StatusGroupInfo(5, groupIdList5);

            // Groups are returned in their numbering order, 1 through 5.
            return new List<StatusGroupInfo>() { statusGroupInfo1, statusGroupInfo2, statusGroupInfo3, statusGroupInfo4, statusGroupInfo5 };
        }

        /// <summary>
        /// 画面の再描画を行います。
        /// </summary>
        public override void LoadResource()
        {
            // Reapplies resource texts to this control's children. It then rebuilds the status
            // texts, which also come from resources; this does nothing before EnterPage.
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            UpdateStatus();
        }

        /// <summary>
        /// 画面判定判断処理
        /// </summary>
        /// <param name="pageData"></param>
        /// <returns></returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Hides any open balloons before a possible error dialog or focus change.
            HideBalloon();

            bool run = true;

            //名称の確認をします

            if (PageResult.OK == m_workPageResult)
            {
                // The job name is checked only when the pending result is OK, so Cancel can leave
                // with an empty or invalid name. On failure an error dialog is shown, focus goes
                // to the name box, and the sub-page is never asked.
                if (!ItemHelper.CheckEdited("JB_NM", m_jobNameTextBox.Text))
                {
                    string note = MessageHelper.MakeErrorNote(m_jobName.Text);
                    // The error note carries the job-name label text, so the message names the
                    // field in its current language.
                    using (DataSet errorSet = MessageHelper.MakeErrorSet(21766ul
                         , 0ul, new object[] { 0, string.Empty, note }))
                    {
                        MessageHelper.ShowError(this, errorSet, string.Empty);
                        m_jobNameTextBox.Focus();

                        run = false;
                    }
                }
            }

            if (run)
            {
                // The state's CurrentPage is used here, as it is in LeavePage.
                PageControl currentPage = m_pageList[m_jobSettingState.CurrentPage];
                if (currentPage != null)
                {
                    // The sub-page receives the pending OK/Cancel result and the combined editing
                    // flag before it decides, so its own checks can depend on both.
                    currentPage.PageResult = m_workPageResult;

                    m_jobInfomation.IsEditingWizard = IsEditing();
                    run = currentPage.CanLeavePage(null);
                    if (!run)
                    {
                        //処理を続行しない場合は結果をNoneに戻します
                        currentPage.PageResult = PageResult.None;
                        // Resetting both results to None means a later LeavePage does not report
                        // OK or Cancel for a close that was refused.
                        m_workPageResult = PageResult.None;
                    }
                }
            }

            // True only if the job-name check (when OK) and the current sub-page both allowed
            // leaving.
            return run;
        }

        /// <summary>
        /// 画面を離れた際の処理
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            // Only the visible sub-page is told it is being left; hidden pages are not notified
            // here.
            PageControl currentPage = m_pageList[m_jobSettingState.CurrentPage];
            if (currentPage != null)
            {
                currentPage.LeavePage(null);
            }

            // 処理結果を設定
            this.PageResult = m_workPageResult;
        }

        /// <summary>
        /// OKボタンを押した時の処理
        /// </summary>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // 処理結果を設定
            m_workPageResult = PageResult.OK;
            // The result is stored before the close notification. CanLeavePage runs its job-name
            // check only when this value is OK.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタンを押した時の処理です。
        /// </summary>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // 処理結果を設定
            m_workPageResult = PageResult.Cancel;
            // With Cancel stored, CanLeavePage skips the job-name check and only the current
            // sub-page decides.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Nextボタンを押した時の処理
        /// </summary>
        private void ClickNextButton(object sender, EventArgs e)
        {
            // 吹き出しデータの表示／非表示を切り替える
            SwitchShowBalloon();

            // ページを変更する
            ChangeNextPage();
        }

        /// <summary>
        /// 先に進むボタンを押した時の処理
        ///  次のページを決め、ページを変更します。
        /// </summary>
        private void ChangeNextPage()
        {
            // 次のページを取得する
            JobCommon.JobPage nextPage = GetNextPage(m_jobSettingState.CurrentPage);
            // ページを変更する
            ChangePage(nextPage);
        }

        /// <summary>
        /// 次のページを取得します。
        /// </summary>
        /// <param name="currentPage">今のページを指定します</param>
        /// <returns>次のページ。無ければ、JobPage.None。</returns>
        private JobCommon.JobPage GetNextPage(JobCommon.JobPage currentPage)
        {
            //戻り状態
            JobCommon.JobPage returnPage = JobCommon.JobPage.None;

            //現在のページのインデックスを取得
            int currentIndex = m_pageList.IndexOfKey(currentPage);
            // IndexOfKey returns -1 for a page not in the list, including None, and then None is
            // returned. Example: from index 1, if index 2 is not Possible and index 3 is, the key
            // at index 3 is returned; if no later page is Possible, None is returned.
            if (0 <= currentIndex)
            {
                currentIndex++;
                for (; currentIndex < m_pageList.Count; currentIndex++)
                {
                    //めくれるタブが出現するまで次へ送ります
                    JobCommon.JobPage page = m_pageList.Keys[currentIndex];
                    JobPageState jobPageState = m_jobSettingState.GetPageState(page);
                    if (jobPageState.Possible)
                    {
                        returnPage = page;
                        break;
                    }
                }
            }

            //戻り値
            return returnPage;
        }

        /// <summary>
        /// Backボタンを押した時の処理
        /// </summary>
        private void ClickBackButton(object sender, EventArgs e)
        {
            // 吹き出しデータの表示／非表示を切り替える
            SwitchShowBalloon();

            // ページを変更する
            ChangeBackPage();
        }

        /// <summary>
        /// 戻るボタンを押した時の処理
        /// </summary>
        private void ChangeBackPage()
        {
            // 戻れるページを取得する
            JobCommon.JobPage backPage = GetBackPage(m_jobSettingState.CurrentPage);
            // ページを変更する
            ChangePage(backPage);
        }

        /// <summary>
        /// めくれるタブを戻って探し出します。
        /// </summary>
        /// <param name="currentPage">今のページを指定します</param>
        /// <returns>タブのページ。めくれるタブをみつけられない場合は、JobPage.None。</returns>
        private JobCommon.JobPage GetBackPage(JobCommon.JobPage currentPage)
        {
            //戻り状態
            JobCommon.JobPage returnState = JobCommon.JobPage.None;

            //現在のページのインデックスを取得
            int currentIndex = m_pageList.IndexOfKey(currentPage);
            // This mirrors GetNextPage but walks toward index 0. From index 0 nothing lies before
            // it, so the result is None.
            if (0 <= currentIndex)
            {
                currentIndex--;
                for (; 0 <= currentIndex; currentIndex--)
                {
                    //めくれるタブが出現するまで戻ります
                    JobCommon.JobPage page = m_pageList.Keys[currentIndex];
                    JobPageState jobPageState = m_jobSettingState.GetPageState(page);
                    if (jobPageState.Possible)
                    {
                        returnState = page;
                        break;
                    }
                }
            }

            //戻り値
            return returnState;
        }

        /// <summary>
        /// 任意のページに切り替える時の処理
        /// </summary>
        private void BarButtonClicked(object sender, JobTabBarEventArgs e)
        {
            // 吹き出しデータの表示／非表示を切り替える
            SwitchShowBalloon();

            // ページを変更する
            ChangePage(e.JobPage);
        }

        /// <summary>
        /// 指定したページに変更できるか調べます。
        /// </summary>
        /// <param name="futurePage">
        ///   <para>変更しようとしているページを指定します。</para>
        /// </param>
        /// <returns>
        ///   <para>指定したページに変更できるか</para>
        ///   <list type="table">
        ///     <item><term>変更可能</term><description>true</description></item>
        ///     <item><term>変更不可能</term><description>false</description></item>
        ///   </list>
        /// </returns>
        private bool CanChangePage(JobCommon.JobPage futurePage)
        {
            //戻り値
            bool canMove = true;

            int currentIndex = m_pageList.IndexOfKey(m_jobSettingState.CurrentPage);
            int futureIndex = m_pageList.IndexOfKey(futurePage);
            // Decision order: a current page not in the list allows any move; a target not in the
            // list (such as None) or equal to the current page is refused; a target that is not
            // Possible is refused. A forward move also needs every reachable page in between to be
            // Settled, while a backward move to any Possible page is allowed.
            if (-1 == currentIndex)
            {
                canMove = true;
            }
            else if (-1 == futureIndex)
            {
                canMove = false;
            }
            else if (currentIndex == futureIndex)
            {
                canMove = false;
            }
            else
            {
                JobPageState jobPageState = m_jobSettingState.GetPageState(futurePage);
                if (jobPageState.Possible == false)
                {
                    // Possibleでないタブには移動不可
                    canMove = false;
                }
                else if (currentIndex < futureIndex)
                {
                    //現在位置 ＜ 切り替え位置 の場合
                    //現在位置のページから切り替えページまでの間にページを飛ばしているページがないか確認
                    JobCommon.JobPage delimiterPage = GetNextPage(m_jobSettingState.CurrentPage);
                    // The loop ends because GetNextPage moves strictly forward over Possible pages
                    // and the target is itself Possible. Example: from index 0 to index 3, with
                    // pages 1 and 2 Possible, page 1 Settled and page 2 not, the walk stops at
                    // page 2 and returns false.
                    while (delimiterPage != JobCommon.JobPage.None)
                    {
                        if (delimiterPage == futurePage)
                        {
                            //末端
                            break;
                        }
                        else
                        {
                            jobPageState = m_jobSettingState.GetPageState(delimiterPage);
                            if (jobPageState.Settled)
                            {
                                //設定済みであれば次へ
                                delimiterPage = GetNextPage(delimiterPage);
                                continue;
                            }
                            else
                            {
                                canMove = false;
                                break;
                            }
                        }
                    }
                }
            }

            //戻り値
            return canMove;
        }
        /// <summary>
        /// ページを変更する処理
        /// </summary>
        private void ChangePage(JobCommon.JobPage nextPage)
        {
            // Balloons are hidden first so none stays pointing at a control on the page being
            // hidden.
            HideBalloon();

            // ページの入力チェック
            bool runEdit = this.Validate();
            // If Validate reports failure, no page change is attempted and the current page stays
            // visible.
            if (!runEdit)
            {
                return;
            }

            //戻り値
            bool changePage = true;

            //ページを変更できるかチェック
            changePage = CanChangePage(nextPage);
            if (changePage)
            {
                // マウスカーソルを砂時計型に変更します
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // A None target is already refused by CanChangePage while the current page is in
                // the list. This guard covers the case where it is not.
                if (nextPage != JobCommon.JobPage.None)
                {
                    //現在位置の終了処理を行う
                    bool executeLeave = true;
                    PageControl currentPage = null;
                    if (m_jobSettingState.CurrentPage != JobCommon.JobPage.None)
                    {
                        currentPage = m_pageList[m_jobSettingState.CurrentPage];
                        // The leaving sub-page can veto the switch. If it refuses, nothing
                        // changes: no LeavePage call, no visibility swap, no state update.
                        executeLeave = currentPage.CanLeavePage(new PageData());
                    }

                    if (executeLeave)
                    {
                        if (currentPage != null)
                        {
                            currentPage.LeavePage(new PageData());
                        }

                        //ページを変更させます
                        PageControl page = m_pageList[nextPage];
                        // The new page is entered before it is made visible, so it is populated
                        // before it appears. CurrentPage still names the old page at this point.
                        page.EnterPage(new PageData());

                        if (currentPage != null)
                        {
                            currentPage.Visible = false;
                        }
                        // Hiding the old page and showing the new one keeps exactly one page of
                        // the stacked panel visible.
                        page.Visible = true;

                        //「前へ」「次へ」ボタンの活性／非活性を変更する
                        this.ButtonEnableChange(nextPage);

                        //ページの変更結果を保持
                        ChangeJobSettingState(nextPage);
                    }
                }
            }
        }


        /// <summary>
        /// 「前へ」「次へ」ボタンの活性／非活性を変更する
        /// </summary>
        private void ButtonEnableChange(JobCommon.JobPage jobPage)
        {
            // Button state depends only on which page is shown, not on Possible flags: Composition
            // disables Back, Debug disables Next, and every other page enables both.
            if (jobPage == JobCommon.JobPage.Composition)
            {
                m_nextButton.Enabled = true;
                m_backButton.Enabled = false;
            }
            else if (jobPage == JobCommon.JobPage.Debug)
            {
                m_nextButton.Enabled = false;
                m_backButton.Enabled = true;
            }
            else
            {
                m_nextButton.Enabled = true;
                m_backButton.Enabled = true;
            }
        }

        #region ジョブ設定の状態

        /// <summary>
        /// ジョブ設定の状態(JS-WRPR)の変更を検出した場合の処理
        /// </summary>
        private void JobSettingStateChanged(object sender, EventArgs e)
        {
            // TAB状態を設定
            m_jobTabBarControl.SetJobSettingState(m_jobSettingState);

            // Runs whenever a sub-page changes the shared state, so the tab bar and the OK button
            // follow every flag change.
            ChangeEnableOKButton();
        }

        /// <summary>
        /// OKボタンの表示の状態を切り替えます。
        /// </summary>
        private void ChangeEnableOKButton()
        {
            // OK starts enabled and is disabled by the first page other than the current one that
            // IsUnsetJobPage reports as unset. Example: Trigger needed, Possible and not Settled
            // disables OK, but only while it is not the page being shown.
            bool enabled = true;
            //ページリスト
            foreach (KeyValuePair<JobCommon.JobPage, PageControl> pair in m_pageList)
            {
                //請求ページの状態取得
                JobPageState jobPageState = m_jobSettingState.GetPageState(pair.Key);

                //現在は、無視
                if (pair.Key != m_jobSettingState.CurrentPage)
                {
                    bool isUnsetJobPage = IsUnsetJobPage(jobPageState);
                    if (isUnsetJobPage)
                    {
                        enabled = false;
                        break;
                    }
                }
            }

            //ボタンの表示状態を更新します
            m_okButton.Enabled = enabled;
        }

        /// <summary>
        /// 必要で、且つ、変化がなく、且つ、設定されていない場合は、未設定ページです。
        /// </summary>
        /// <param name="jobPageState">ページ情報を指定します。</param>
        /// <returns>
        ///   <para>未設定であるか</para>
        ///   <list type="table">
        ///     <item><term>未設定</term><description>true</description></item>
        ///     <item><term>OTHER</term><description>false</description></item>
        ///   </list>
        /// </returns>
        private bool IsUnsetJobPage(JobPageState jobPageState)
        {
            bool returnState = false;
            // True only when all three hold: Need, Possible and not Settled. Pages that are not
            // needed, or not reachable, never block OK.
            if (jobPageState.Need)
            {
                if (jobPageState.Possible)
                {
                    if (!jobPageState.Settled)
                    {
                        //必要であり、
                        // 且つ、変更不可能でなく、
                        // 且つ、設定状態でないものが1つでもあったら
                        // "未登録のページが存在しているからOKボタン不活性"
                        returnState = true;
                    }
                }
            }

            //戻り値
            return returnState;
        }

        /// <summary>
        /// ジョブ設定の状態にページの状態を変更します。
        /// </summary>
        /// <param name="nextPage">ページを指定します</param>
        private void ChangeJobSettingState(JobCommon.JobPage nextPage)
        {
            // The two steps after the CurrentPage update are the same ones JobSettingStateChanged
            // performs, so the tab bar and OK button match the newly shown page.
            m_jobSettingState.CurrentPage = nextPage;
            // TAB状態を設定
            m_jobTabBarControl.SetJobSettingState(m_jobSettingState);

            ChangeEnableOKButton();
        }

        #endregion

        #region ジョブの名称に対するイベント

        /// <summary>
        /// TextChangingイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TextChangingCommentTextBox(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // The check runs on the proposed text before it is applied. Cancelling keeps the
            // previous text, so a disallowed keystroke or paste has no effect.
            bool runEdit = ItemHelper.CheckEditing("JOB_COMMENT", e.NextText);
            if (!runEdit)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// TextValidatingイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TextValidatingCommentTextBox(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // 編集許可済みの処理か調べます
            if (!ItemHelper.CheckEdited("JOB_COMMENT", e.NextText))
            {
                // Cancelling validation keeps the rejected comment from being accepted. Only an
                // accepted comment marks the control as edited.
                e.Cancel = true;
            }
            else
            {
                m_editing = true;
            }
        }

        /// <summary>
        /// TextChangingイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TextChangingJobNameTextBox(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Same keystroke-level filtering as the comment box, using the "JB_NM" item rules that
            // also set this box's MaxLength.
            bool runEdit = ItemHelper.CheckEditing("JB_NM", e.NextText);
            if (!runEdit)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// TextValidatingイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TextValidatingJobNameTextBox(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            //入力されたか調べます
            if (!ItemHelper.CheckEdited("JB_NM", e.NextText))
            {
                // A failed name check does not cancel validation; it shows an error balloon
                // instead, so focus can still move away. CanLeavePage repeats the check with a
                // dialog when OK is pressed.
                string note = MessageHelper.MakeErrorNote(m_jobName.Text);
                using (DataSet errorSet = MessageHelper.MakeErrorSet(21766ul
                     , 0ul, new object[] { 0, string.Empty, note }))
                {
                    //バルーン表示
                    string caption = Resources.JobSettingControl_m_toolTipJobName_Title;
                    // The balloon uses the same error set as CanLeavePage's dialog, with a
                    // resource caption.
                    MessageHelper.SetBalloon(m_jobNameTextBox, m_toolTipJobName, errorSet, caption);
                }
            }
            else
            {
                //バルーン非表示
                m_toolTipJobName.SetToolTip(m_jobNameTextBox, string.Empty);
            }

            // Set whether or not the name passed, so any validated name entry counts as editing.
            m_editing = true;
        }

        #endregion

        /// <summary>
        /// オーナーフォームのキーダウンイベントハンドラ
        /// </summary>
        /// <param name="KeyCode"></param>
        /// <param name="Control"></param>
        public void ParentKeyDown(Keys KeyCode, bool Control)
        {

            //------- 前のページへ
            if (Keys.Prior == KeyCode)
            {
                // Keys.Prior is Page Up and Keys.Next is Page Down; both move only when Ctrl is
                // held. Unlike the buttons they skip SwitchShowBalloon, but ChangePage still hides
                // balloons itself.
                if (Control)
                {
                    this.ChangeBackPage();
                    return;
                }
            }

            //------- 次のページへ
            if (Keys.Next == KeyCode)
            {
                if (Control)
                {
                    this.ChangeNextPage();
                    return;
                }
            }
        }

        #region ステータス変更ハンドラ

        /// <summary>
        /// 処理条件共通
        /// </summary>
        private void StatusChangedCompositionControl(object sender, EventArgs e)
        {
            // Every sub-page's StatusChanged handler ends in UpdateStatus, which rebuilds all 14
            // status slots rather than only that page's part.
            UpdateStatus();
        }

        /// <summary>
        /// トリガ条件コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedTriggerControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// 計測データ取得方法コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedReadOutControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// 前処理コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedPreProcessControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// 群単位動作結果受信コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedMainProcessControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// 後処理コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedPostProcessControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// データ処理コントロールのステータス変更ハンドラ
        /// </summary>
        private void StatusChangedDebugControl(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// ステータス表示を更新します。
        /// </summary>
        private void UpdateStatus()
        {
            //ページロード完了後に発生した場合のみ
            if (m_loaded)
            {
                //ステータス情報作成
                StatusInfo[] infoArray = CreateStatusInfo();
                //ステータス情報登録
                SetStatusInfo(infoArray);
                //ステータス表示
                SetStatus(infoArray);
            }
        }

        /// <summary>
        /// ステータス情報を作成します。
        /// </summary>
        private StatusInfo[] CreateStatusInfo()
        {
            // The 14 slots match ids 0–13 from CreateStatusGroupList. Slots not filled by
            // SetStatusInfo keep their default StatusInfo values.
            StatusInfo[] infoArray = new StatusInfo[14];
            for (int i = 0; i < 14; i++)
            {
                infoArray[i] = new StatusInfo();
            }

            return infoArray;
        }

        /// <summary>
        /// ステータス情報を登録します。
        /// </summary>
        /// <param name="infoArray">ステータス情報リストを指定します。</param>
        private void SetStatusInfo(StatusInfo[] infoArray)
        {
            //ヘッダー
            SetStatusInfo(infoArray[0], Resources.JobSettingControl_StatusBar_Text1, true);
            // Header slots 0, 2, 6, 8, 10 and 12 always get fixed resource text with a true check
            // result.
            SetStatusInfo(infoArray[2], Resources.JobSettingControl_StatusBar_Text3, true);
            SetStatusInfo(infoArray[6], Resources.JobSettingControl_StatusBar_Text7, true);
            SetStatusInfo(infoArray[8], Resources.JobSettingControl_StatusBar_Text13, true);
            SetStatusInfo(infoArray[10], Resources.JobSettingControl_StatusBar_Text9, true);
            SetStatusInfo(infoArray[12], Resources.JobSettingControl_StatusBar_Text11, true);

            //検証
            DataSet resultSet;
            // Status rows are fetched for this job's ID. Each row gives a status code, a content
            // count and a check result.
            JobCompositionFormIF.CheckJobStatusInfo(ID, out resultSet);
            using (DataTable dataTable = resultSet.Tables["STATUS_CONTENT"])
            {
                ushort statusCode;
                decimal contentNum;
                bool checkResult;
                foreach (DataRow row in dataTable.Rows)
                {
                    //ステータスコード
                    statusCode = row.Field<ushort>("STATUS_CODE");
                    //取得内容件数
                    contentNum = row.Field<decimal>("GET_CONTENT_NUM");
                    //チェック結果
                    checkResult = row.Field<bool>("CHECK_RESULT");

                    // Code-to-slot mapping: 1→1, 2→3, 15→4 and 5, 5→7, 3→9, 4→11, 6→13. Rows with
                    // any other code are ignored.
                    if (1 == statusCode)
                    {
                        // The decimal count is inserted into the resource format string through
                        // string.Format. The row's check result marks whether the slot is shown as
                        // passing.
                        string value1 = string.Format(Resources.JobSettingControl_StatusBar_Text2, contentNum);
                        SetStatusInfo(infoArray[1], value1, checkResult);
                    }
                    else if (2 == statusCode)
                    {
                        string value2 = string.Format(Resources.JobSettingControl_StatusBar_Text4, contentNum);
                        SetStatusInfo(infoArray[3], value2, checkResult);
                    }
                    else if (15 == statusCode)
                    {
                        // What slots 4 and 5 show depends on the trigger access type. With 1 both
                        // are blanked as passing; with 2 a header and the count are shown. Any
                        // other value, including the 65535 default, leaves both slots as created.
                        ushort trgAccsTypeCd = GetTriggerAccessType();
                        if (1 == trgAccsTypeCd)
                        {
                            //該当行の表示をクリアします
                            SetStatusInfo(infoArray[4], string.Empty, true);
                            SetStatusInfo(infoArray[5], string.Empty, true);
                        }
                        else if (2 == trgAccsTypeCd)
                        {
                            SetStatusInfo(infoArray[4], Resources.JobSettingControl_StatusBar_Text5, true);
                            string value3 = string.Format(Resources.JobSettingControl_StatusBar_Text6, contentNum);
                            SetStatusInfo(infoArray[5], value3, checkResult);
                        }
                    }
                    else if (5 == statusCode)
                    {
                        string value4 = string.Format(Resources.JobSettingControl_StatusBar_Text8, contentNum);
                        SetStatusInfo(infoArray[7], value4, checkResult);
                    }
                    else if (3 == statusCode)
                    {
                        string value5 = string.Format(Resources.JobSettingControl_StatusBar_Text10, contentNum);
                        SetStatusInfo(infoArray[9], value5, checkResult);
                    }
                    else if (4 == statusCode)
                    {
                        // Codes 3 and 4 share the same format resource but fill different slots, 9
                        // and 11.
                        string value6 = string.Format(Resources.JobSettingControl_StatusBar_Text10, contentNum);
                        SetStatusInfo(infoArray[11], value6, checkResult);
                    }
                    else if (6 == statusCode)
                    {
                        string value7 = string.Format(Resources.JobSettingControl_StatusBar_Text12, contentNum);
                        SetStatusInfo(infoArray[13], value7, checkResult);
                    }

                }
            }
        }

        /// <summary>
        /// トリガ・アクセスタイプコードを取得
        /// </summary>
        private ushort GetTriggerAccessType()
        {
            // 65535 (ushort.MaxValue) is returned when the table is missing or does not hold
            // exactly one row; it matches neither branch in SetStatusInfo.
            ushort trgAccsTypeCd = 65535;
            DataSet resultSet;
            // Queries by m_jobInfomation.ID, the same value exposed through this control's ID
            // property.
            TriggerJudgementFormIF.GetData(m_jobInfomation.ID, out resultSet);
            using (DataTable table = resultSet.Tables["TRIGGER_JUDGEMENT"])
            {
                if (table != null)
                {
                    if (1 == table.Rows.Count)
                    {
                        DataRow row = table.Rows[0];
                        //トリガ・アクセスタイプコード
                        trgAccsTypeCd = (ushort)row["TRG_ACS_TYP_CD"];
                    }
                }
            }

            return trgAccsTypeCd;
        }

        /// <summary>
        /// 指定した内容でステータスバーを作成します。
        /// </summary>
        /// <param name="info">ステータスバー情報を指定します</param>
        /// <param name="contentString">ステータスバー文言を指定します</param>
        /// <param name="checkResult">ステータスバー判定結果を指定します</param>
        private void SetStatusInfo(StatusInfo info, string contentString, bool checkResult)
        {
            //表示文言の設定
            info.ContentNum = contentString;

            //判定結果の設定
            info.CheckResult = checkResult;
        }

        #endregion

        /// <summary>
        /// 編集中かを取得する
        /// </summary>
        /// <returns>true：編集中、false：未編集</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | calls every sub-page's IsEditing even after one returns
            // true. The result is true if this control or any sub-page reports editing.
            return m_editing | m_jobTriggerControl.IsEditing() | m_jobCompositionControl.IsEditing()
                | m_jobReadOutControl.IsEditing() | m_jobPreProcessControl.IsEditing() | m_jobMainProcessControl.IsEditing()
                | m_jobPostProcessControl.IsEditing() | m_jobDebugControl.IsEditing();
        }

        #region ジョブ画面間で引き継ぐ情報

        /// <summary>
        /// 通信手順IDを取得、設定します。
        /// </summary>
        public ushort ID
        {
            // Forwards to the shared JobInfomation, so every sub-page and both status queries use
            // the ID set here.
            get { return m_jobInfomation.ID; }
            set { m_jobInfomation.ID = value; }
        }

        /// <summary>
        /// 通信手順順序を取得、設定します。
        /// </summary>
        public ushort Order
        {
            get { return m_jobInfomation.Order; }
            // Forwards to the shared JobInfomation like ID, so sub-pages see the same value.
            set { m_jobInfomation.Order = value; }
        }

        #endregion

        #region ジョブ設定ページ間で引き継ぐ情報

        /// <summary>
        /// ログオン画面から、ジョブ設定画面に渡されるパラメータリストを取得、設定します。
        /// </summary>
        public List<FormKeys> FormKeyList { get; set; }

        /// <summary>
        /// 設備登録画面から引き継いだフラグを取得、設定します。
        /// </summary>
        public bool EditAddWindow
        {
            // Plain pass-through with no side effects.
            get { return m_EditAddFlg; }
            set { m_EditAddFlg = value; }
        }

        #endregion

        #region バルーン管理

        /// <summary>
        /// バルーンの表示／非表示を切り替えます。
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Toggles the job-name balloon and the balloons of four sub-pages. The trigger,
            // main-process and debug pages are not toggled here.
            MessageHelper.SwitchShowBalloon(m_jobNameTextBox, m_toolTipJobName);
            m_jobCompositionControl.SwitchShowBalloonThis();
            m_jobReadOutControl.SwitchShowBalloonThis();
            m_jobPreProcessControl.SwitchShowBalloonThis();
            m_jobPostProcessControl.SwitchShowBalloonThis();
        }

        /// <summary>
        /// バルーンを非表示にします。
        /// </summary>
        public override void HideBalloon()
        {
            // Tag is set to false before the switch call, the same Tag value
            // HideBalloonJobSettingControl sets before hiding. Five sub-pages, including
            // main-process, are then hidden directly.
            m_toolTipJobName.Tag = false;
            this.SwitchShowBalloon();
            this.m_jobCompositionControl.HideBalloon();
            this.m_jobReadOutControl.HideBalloon();
            this.m_jobPreProcessControl.HideBalloon();
            this.m_jobMainProcessControl.HideBalloon();
            this.m_jobPostProcessControl.HideBalloon();
        }

        /// <summary>
        /// ツールチップの表示・非表示を切り替えるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwitchShowBalloonJobSettingControl(object sender, EventArgs e)
        {
            // Raised by sub-pages so the job-name balloon follows their own balloon toggling.
            MessageHelper.SwitchShowBalloon(m_jobNameTextBox, m_toolTipJobName);
        }

        /// <summary>
        /// ツールチップを非表示にするイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideBalloonJobSettingControl(object sender, EventArgs e)
        {
            // Hides only the job-name balloon; sub-page balloons are left to the sub-page that
            // raised the event.
            m_toolTipJobName.Tag = false;
            m_toolTipJobName.Hide(m_jobNameTextBox);
        }

        #endregion

        /// <summary>
        /// ページのコントロールパラメータを取得
        /// </summary>
        /// <returns>ページのコントロールパラメータ</returns>
        public override List<PageControl> GetPageData()
        {
            List<PageControl> list = new List<PageControl>();

            // The list holds only the sub-page currently shown, found through the shared state's
            // CurrentPage.
            PageControl control = m_pageList[m_jobSettingState.CurrentPage];
            if (control != null)
            {
                list.Add(control);
            }

            return list;
        }

        private delegate bool CheckSettledCallback();
    }
}
