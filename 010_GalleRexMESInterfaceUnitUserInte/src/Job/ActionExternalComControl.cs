/*
 * Provides the WinForms page for editing one external communication action of a job: the user
 * picks an access server, types the command to send, and sees read-only summaries of the
 * wait/result and mismatch settings. EnterPage asks OtherCommunicationsFormIF to initialise the
 * action, and DataToView loads it into m_dataSet and the controls. Whenever the business layer
 * must see the screen, ViewToData writes the server and command back and calls SetData; this
 * happens before validation, sub-dialogs and server checks, and DataToView reloads afterwards. The
 * OK and Cancel buttons only record m_workPageResult and raise the page-closed event. CanLeavePage
 * then validates and commits, or asks for confirmation and cancels, and LeavePage publishes the
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 外部連携制御動作
    /// </summary>
    public class ActionExternalComControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing it in Dispose releases the
        /// tooltip as well.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label m_accessServerOutline;

        private Label m_accessServer;

        private Label m_playCommandOutline;

        private Label m_playCommand;

        private CustomTextBox m_playCommandTextBox;

        private Label m_clearStay;

        private TextBox m_clearStayTextBox;

        private Button m_changeButton;

        private Button m_cancelButton;

        private CustomComboBox m_accessServerComboBox;

        private Button m_okButton;

        private Button m_buttonAccessServer;

        private Panel m_panelAPServer;

        private PictureBox m_pictureAPServer;

        private Label m_mesInterfaceUnitBase;

        private Label m_apServerBase;

        private Panel panel2;

        private Label m_mismatch;

        private TextBox m_mismatchTextBox;

        private Button m_changeButtonMismatch;

        private GroupTitleLabel m_mismatchTitle;

        private GroupTitleLabel m_clearStayTitle;

        private GroupTitleLabel m_accessServerTitle;

        private GroupTitleLabel m_playCommandTitle;

        private ToolTip m_toolTipPlayCommand;

        /// <summary>
        /// Outcome chosen by the OK or Cancel click. CanLeavePage reads it, resets it to None when
        /// leaving is refused, and LeavePage copies it to PageResult.
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// Replaced by GetData on every DataToView call, updated in place by ViewToData, and passed
        /// to SetData and Commit.
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// Cleared at the end of EnterPage and set by an accepted server change, command
        /// validation, server editing or a sub-dialog closed with OK; IsEditing combines it with
        /// the business layer's own updated flag.
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// サーバー確認で使用するサーバーIDの有無
        /// </summary>
        private bool m_useServerIDForCheck;

        /// <summary>
        /// サーバー確認時のサーバーID
        /// </summary>
        private ushort m_serverIDForCheck;

        #endregion // フィールド

        /// <summary>
        /// リソースのクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is only disposed when called from Dispose(), not from a finalizer, as
            // the disposing flag requires.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_accessServerTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_accessServerOutline = new System.Windows.Forms.Label();
            this.m_accessServer = new System.Windows.Forms.Label();
            this.m_playCommandTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_playCommandOutline = new System.Windows.Forms.Label();
            this.m_playCommand = new System.Windows.Forms.Label();
            this.m_playCommandTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_clearStayTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_clearStay = new System.Windows.Forms.Label();
            this.m_clearStayTextBox = new System.Windows.Forms.TextBox();
            this.m_changeButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_accessServerComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_buttonAccessServer = new System.Windows.Forms.Button();
            this.m_panelAPServer = new System.Windows.Forms.Panel();
            this.m_apServerBase = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitBase = new System.Windows.Forms.Label();
            this.m_pictureAPServer = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_mismatchTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_mismatch = new System.Windows.Forms.Label();
            this.m_mismatchTextBox = new System.Windows.Forms.TextBox();
            this.m_changeButtonMismatch = new System.Windows.Forms.Button();
            this.m_toolTipPlayCommand = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelAPServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureAPServer)).BeginInit();
            this.SuspendLayout();
            // 
            // m_accessServerTitle
            // 
            this.m_accessServerTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_accessServerTitle.Location = new System.Drawing.Point(15, 15);
            this.m_accessServerTitle.Name = "m_accessServerTitle";
            this.m_accessServerTitle.Size = new System.Drawing.Size(610, 19);
            this.m_accessServerTitle.TabIndex = 0;
            this.m_accessServerTitle.Text = "AccessServer";
            this.m_accessServerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_accessServerOutline
            // 
            this.m_accessServerOutline.AutoSize = true;
            this.m_accessServerOutline.Location = new System.Drawing.Point(15, 45);
            this.m_accessServerOutline.Name = "m_accessServerOutline";
            this.m_accessServerOutline.Size = new System.Drawing.Size(112, 12);
            this.m_accessServerOutline.TabIndex = 0;
            this.m_accessServerOutline.Text = "AccessServerOutline";
            // 
            // m_accessServer
            // 
            this.m_accessServer.AutoSize = true;
            this.m_accessServer.Location = new System.Drawing.Point(30, 75);
            this.m_accessServer.Name = "m_accessServer";
            this.m_accessServer.Size = new System.Drawing.Size(76, 12);
            this.m_accessServer.TabIndex = 0;
            this.m_accessServer.Text = "AccessServer";
            // 
            // m_playCommandTitle
            // 
            this.m_playCommandTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_playCommandTitle.Location = new System.Drawing.Point(15, 170);
            this.m_playCommandTitle.Name = "m_playCommandTitle";
            this.m_playCommandTitle.Size = new System.Drawing.Size(610, 19);
            this.m_playCommandTitle.TabIndex = 0;
            this.m_playCommandTitle.Text = "PlayCommand";
            this.m_playCommandTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_playCommandOutline
            // 
            this.m_playCommandOutline.AutoSize = true;
            this.m_playCommandOutline.Location = new System.Drawing.Point(15, 200);
            this.m_playCommandOutline.Name = "m_playCommandOutline";
            this.m_playCommandOutline.Size = new System.Drawing.Size(113, 12);
            this.m_playCommandOutline.TabIndex = 0;
            this.m_playCommandOutline.Text = "PlayCommandOutline";
            // 
            // m_playCommand
            // 
            this.m_playCommand.AutoSize = true;
            this.m_playCommand.Location = new System.Drawing.Point(30, 230);
            this.m_playCommand.Name = "m_playCommand";
            this.m_playCommand.Size = new System.Drawing.Size(77, 12);
            this.m_playCommand.TabIndex = 0;
            this.m_playCommand.Text = "PlayCommand";
            // 
            // m_playCommandTextBox
            // 
            this.m_playCommandTextBox.Location = new System.Drawing.Point(123, 230);
            this.m_playCommandTextBox.Multiline = true;
            this.m_playCommandTextBox.Name = "m_playCommandTextBox";
            this.m_playCommandTextBox.Size = new System.Drawing.Size(477, 60);
            this.m_playCommandTextBox.TabIndex = 3;
            this.m_playCommandTextBox.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingPlayCommandTextBox);
            this.m_playCommandTextBox.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingPlayCommandTextBox);
            // 
            // m_clearStayTitle
            // 
            this.m_clearStayTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_clearStayTitle.Location = new System.Drawing.Point(15, 307);
            this.m_clearStayTitle.Name = "m_clearStayTitle";
            this.m_clearStayTitle.Size = new System.Drawing.Size(610, 19);
            this.m_clearStayTitle.TabIndex = 0;
            this.m_clearStayTitle.Text = "ClearStay";
            this.m_clearStayTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_clearStay
            // 
            this.m_clearStay.AutoSize = true;
            this.m_clearStay.Location = new System.Drawing.Point(30, 340);
            this.m_clearStay.Name = "m_clearStay";
            this.m_clearStay.Size = new System.Drawing.Size(55, 12);
            this.m_clearStay.TabIndex = 0;
            this.m_clearStay.Text = "ClearStay";
            // 
            // m_clearStayTextBox
            // 
            this.m_clearStayTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_clearStayTextBox.Location = new System.Drawing.Point(123, 340);
            this.m_clearStayTextBox.Multiline = true;
            this.m_clearStayTextBox.Name = "m_clearStayTextBox";
            this.m_clearStayTextBox.ReadOnly = true;
            this.m_clearStayTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_clearStayTextBox.Size = new System.Drawing.Size(411, 60);
            this.m_clearStayTextBox.TabIndex = 4;
            this.m_clearStayTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownClearStayTextBox_);
            this.m_clearStayTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownClearStayTextBox_);
            // 
            // m_changeButton
            // 
            this.m_changeButton.Location = new System.Drawing.Point(540, 380);
            this.m_changeButton.Name = "m_changeButton";
            this.m_changeButton.Size = new System.Drawing.Size(60, 20);
            this.m_changeButton.TabIndex = 5;
            this.m_changeButton.Text = "Change";
            this.m_changeButton.UseVisualStyleBackColor = true;
            this.m_changeButton.Click += new System.EventHandler(this.ClickWaitDoneChangeButton);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(420, 550);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 8;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(530, 550);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 9;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_accessServerComboBox
            // 
            this.m_accessServerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_accessServerComboBox.FormattingEnabled = true;
            this.m_accessServerComboBox.Location = new System.Drawing.Point(123, 72);
            this.m_accessServerComboBox.Name = "m_accessServerComboBox";
            this.m_accessServerComboBox.Size = new System.Drawing.Size(200, 20);
            this.m_accessServerComboBox.TabIndex = 1;
            this.m_accessServerComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingAccessServerComboBox);
            // 
            // m_buttonAccessServer
            // 
            this.m_buttonAccessServer.Location = new System.Drawing.Point(329, 72);
            this.m_buttonAccessServer.Name = "m_buttonAccessServer";
            this.m_buttonAccessServer.Size = new System.Drawing.Size(40, 20);
            this.m_buttonAccessServer.TabIndex = 2;
            this.m_buttonAccessServer.UseVisualStyleBackColor = true;
            this.m_buttonAccessServer.Click += new System.EventHandler(this.ClickButtonAccessServer);
            // 
            // m_panelAPServer
            // 
            this.m_panelAPServer.BackColor = System.Drawing.Color.White;
            this.m_panelAPServer.Controls.Add(this.m_apServerBase);
            this.m_panelAPServer.Controls.Add(this.m_mesInterfaceUnitBase);
            this.m_panelAPServer.Controls.Add(this.m_pictureAPServer);
            this.m_panelAPServer.Location = new System.Drawing.Point(405, 50);
            this.m_panelAPServer.Name = "m_panelAPServer";
            this.m_panelAPServer.Size = new System.Drawing.Size(213, 100);
            this.m_panelAPServer.TabIndex = 0;
            // 
            // m_apServerBase
            // 
            this.m_apServerBase.AutoSize = true;
            this.m_apServerBase.Location = new System.Drawing.Point(145, 85);
            this.m_apServerBase.Name = "m_apServerBase";
            this.m_apServerBase.Size = new System.Drawing.Size(51, 11);
            this.m_apServerBase.TabIndex = 0;
            this.m_apServerBase.Text = "APServer";
            // 
            // m_mesInterfaceUnitBase
            // 
            this.m_mesInterfaceUnitBase.AutoSize = true;
            this.m_mesInterfaceUnitBase.Location = new System.Drawing.Point(7, 85);
            this.m_mesInterfaceUnitBase.Name = "m_mesInterfaceUnitBase";
            this.m_mesInterfaceUnitBase.Size = new System.Drawing.Size(88, 11);
            this.m_mesInterfaceUnitBase.TabIndex = 0;
            this.m_mesInterfaceUnitBase.Text = "MESInterfaceUnit";
            this.m_mesInterfaceUnitBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_pictureAPServer
            // 
            this.m_pictureAPServer.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBProcedure;
            this.m_pictureAPServer.Location = new System.Drawing.Point(45, 0);
            this.m_pictureAPServer.Name = "m_pictureAPServer";
            this.m_pictureAPServer.Size = new System.Drawing.Size(156, 88);
            this.m_pictureAPServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureAPServer.TabIndex = 1;
            this.m_pictureAPServer.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 540);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_mismatchTitle
            // 
            this.m_mismatchTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_mismatchTitle.Location = new System.Drawing.Point(15, 417);
            this.m_mismatchTitle.Name = "m_mismatchTitle";
            this.m_mismatchTitle.Size = new System.Drawing.Size(610, 19);
            this.m_mismatchTitle.TabIndex = 0;
            this.m_mismatchTitle.Text = "Mismatch";
            this.m_mismatchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_mismatch
            // 
            this.m_mismatch.AutoSize = true;
            this.m_mismatch.Location = new System.Drawing.Point(30, 450);
            this.m_mismatch.Name = "m_mismatch";
            this.m_mismatch.Size = new System.Drawing.Size(54, 12);
            this.m_mismatch.TabIndex = 0;
            this.m_mismatch.Text = "Mismatch";
            // 
            // m_mismatchTextBox
            // 
            this.m_mismatchTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_mismatchTextBox.Location = new System.Drawing.Point(123, 450);
            this.m_mismatchTextBox.Multiline = true;
            this.m_mismatchTextBox.Name = "m_mismatchTextBox";
            this.m_mismatchTextBox.ReadOnly = true;
            this.m_mismatchTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_mismatchTextBox.Size = new System.Drawing.Size(411, 60);
            this.m_mismatchTextBox.TabIndex = 6;
            this.m_mismatchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownMisMatchTextBox_);
            this.m_mismatchTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownMisMatchTextBox_);
            // 
            // m_changeButtonMismatch
            // 
            this.m_changeButtonMismatch.Location = new System.Drawing.Point(540, 490);
            this.m_changeButtonMismatch.Name = "m_changeButtonMismatch";
            this.m_changeButtonMismatch.Size = new System.Drawing.Size(60, 20);
            this.m_changeButtonMismatch.TabIndex = 7;
            this.m_changeButtonMismatch.Text = "Change";
            this.m_changeButtonMismatch.UseVisualStyleBackColor = true;
            this.m_changeButtonMismatch.Click += new System.EventHandler(this.ClickChangeButtonMismatch);
            // 
            // m_toolTipPlayCommand
            // 
            this.m_toolTipPlayCommand.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipPlayCommand.IsBalloon = true;
            this.m_toolTipPlayCommand.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // ActionExternalComControl
            // 
            this.Controls.Add(this.m_changeButtonMismatch);
            this.Controls.Add(this.m_mismatchTextBox);
            this.Controls.Add(this.m_mismatch);
            this.Controls.Add(this.m_mismatchTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_panelAPServer);
            this.Controls.Add(this.m_buttonAccessServer);
            this.Controls.Add(this.m_accessServerComboBox);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_changeButton);
            this.Controls.Add(this.m_clearStayTextBox);
            this.Controls.Add(this.m_clearStay);
            this.Controls.Add(this.m_clearStayTitle);
            this.Controls.Add(this.m_playCommandTextBox);
            this.Controls.Add(this.m_playCommand);
            this.Controls.Add(this.m_playCommandOutline);
            this.Controls.Add(this.m_playCommandTitle);
            this.Controls.Add(this.m_accessServer);
            this.Controls.Add(this.m_accessServerOutline);
            this.Controls.Add(this.m_accessServerTitle);
            this.Name = "ActionExternalComControl";
            this.Size = new System.Drawing.Size(640, 600);
            this.m_panelAPServer.ResumeLayout(false);
            this.m_panelAPServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureAPServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ActionExternalComControl()
        {
            // The designer method must run first because Initialize sets MaxLength on, and
            // registers, controls that it creates.
            this.InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        private void Initialize()
        {
            // Registers the OK and Cancel buttons with the page as its accept and cancel buttons.
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;

            // 最大文字数を再設定
            this.m_playCommandTextBox.MaxLength =
                ItemHelper.GetMaxLength("SND_CMD");

            // The item keys are the same column names that ViewToData writes into the EXT_COM row;
            // "SND_CMD" is also the key for the length limit and both text checks.
            this.m_control = new List<ControlField>()
            {
                new ControlField("SRV_ID", this.m_accessServerComboBox),
                new ControlField("SND_CMD", this.m_playCommandTextBox)
            };

            // The server-check override starts off; only CanChangeAccessServer switches it on, and
            // only for one ViewToData call.
            this.m_useServerIDForCheck = false;
            this.m_serverIDForCheck = 0;
        }

        /// <summary>
        /// リソースの読み込みを行います。
        /// </summary>
        public override void LoadResource()
        {
            global::System.Resources.ResourceManager resources =
                Properties.Resources.ResourceManager;

            // Applies the project's resource strings to this page's controls through
            // ResourceHelper.
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// このページを表示した際に発生します。
        /// </summary>
        /// <param name="pageData">このページに渡された情報が格納されたページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // A position is only passed for a new action (ActionID 0); for an existing action the
            // order argument stays 0.
            ushort order = 0;
            if (this.ActionID == 0)
            {
                order = this.Order;
            }

            DataSet dataSet;
            OtherCommunicationsFormIF.Init(this.JobID, this.RoutineType, this.ActionID, out dataSet, order);

            // For a new action, Init is expected to return an ACT table with one row holding the
            // assigned ID. With no table or any other row count, ActionID stays 0.
            if (this.ActionID == 0)
            {
                using (DataTable actTable = dataSet.Tables["ACT"])
                {
                    if (actTable != null &&
                        actTable.Rows.Count == 1)
                    {
                        DataRow actRow = actTable.Rows[0];

                        // Later GetData, SetData, Commit and check calls all address the action
                        // through this ID, so it must be set before DataToView.
                        this.ActionID = (ushort)actRow["ACT_ID"];
                    }
                }
            }

            this.DataToView();

            // Reset after loading so that the values DataToView just put into the controls do not
            // count as user edits.
            this.m_editing = false;
        }

        /// <summary>
        /// ビジネスロジック層のデータを画面に反映させます。
        /// </summary>
        private void DataToView()
        {
            // Each call discards the previous DataSet. Callers that have unsaved control values
            // run ViewToData first, or those values would be lost.
            OtherCommunicationsFormIF.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);

            DataTable serverListTable = this.m_dataSet.Tables["SERVER_NAME_LIST"];

            ActionCommon.SetSettingComboExternalComServer(
                this.m_accessServerComboBox, serverListTable);

            // The server list resources are reapplied to the combo box only when the server list
            // table is present.
            if (serverListTable != null)
            {
                global::System.Resources.ResourceManager resources =
                    Properties.Resources.ResourceManager;

                ResourceHelper.LoadResource(resources, this, this.m_accessServerComboBox);
            }

            DataTable externalComTable = this.m_dataSet.Tables["EXT_COM"];

            // The controls are filled only when EXT_COM has exactly one row; otherwise the combo
            // box and text box keep their previous contents.
            if (externalComTable != null &&
                externalComTable.Rows.Count == 1)
            {
                DataRow externalComRow = externalComTable.Rows[0];

                this.m_accessServerComboBox.SelectedValue =
                    externalComRow["SRV_ID"];

                this.m_playCommandTextBox.Text =
                    (string)externalComRow["SND_CMD"];
            }

            // メッセージの設定
            using (DataHelper dataHelper = new DataHelper())
            {
                // MakeClearStayText fills both flags through ref, and MakeMismatchText then reads
                // them, so the two calls must stay in this order. For example, PRG_RTN_FG 1 with
                // JDGMNT_FG 1 makes the mismatch box show its detailed settings.
                ushort programRetuen = 0;
                ushort numJudgement = 0;

                this.m_clearStayTextBox.Text =
                    this.MakeClearStayText(ref programRetuen, ref numJudgement, dataHelper);

                this.m_mismatchTextBox.Text =
                    this.MakeMismatchText(programRetuen, numJudgement, dataHelper);
            }
        }

        /// <summary>
        /// ClearStay系を作成します。
        /// </summary>
        /// <param name="programRetuen">プログラミング戻し条件</param>
        /// <param name="numJudgement">件数判定条件</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>ClearStay系</returns>
        private string MakeClearStayText(
            ref ushort programRetuen, ref ushort numJudgement, DataHelper dataHelper)
        {
            // With no single EXTERNAL_RESULT row, the wait text and the content stay empty and
            // programRetuen stays 0.
            string content = string.Empty;

            string clearCondition = string.Empty;
            string judgementCondition = string.Empty;

            // 実行
            DataTable externalResultTable = this.m_dataSet.Tables["EXTERNAL_RESULT"];

            if (externalResultTable != null &&
                externalResultTable.Rows.Count == 1)
            {
                DataRow externalResultRow = externalResultTable.Rows[0];

                programRetuen =
                    (ushort)externalResultRow["PRG_RTN_FG"];

                // Only 1 means waiting for the program's return; any other value gives the
                // not-waiting text.
                if (programRetuen == 1)
                {
                    clearCondition =
                        Properties.Resources.ActionExternalComControl_ContentsProgramRetuen_Wait;
                }
                else
                {
                    clearCondition =
                        Properties.Resources.ActionExternalComControl_ContentsProgramRetuen_NotWait;
                }

                ushort backCondition =
                        (ushort)externalResultRow["RSLT_FG"];

                // Result data is shown only when the page waits and RSLT_FG is 1. For example,
                // PRG_RTN_FG 0 with RSLT_FG 1 still gives the not-notice text.
                if (programRetuen == 1 &&
                    backCondition == 1)
                {
                    ushort resultClass = (ushort)externalResultRow["RSLT_CLS_CD"];
                    ushort resultTarget = (ushort)externalResultRow["RSLT_DT_TG_ID"];
                    ushort resultItem = (ushort)externalResultRow["RSLT_DT_ID"];

                    // A result data reference has no type or constant, so 0 and an empty string
                    // are passed.
                    Data.Data target = dataHelper.MakeData(resultClass, resultTarget, resultItem, 0, string.Empty);

                    content = target.ToString();
                }
                else
                {
                    content =
                        Properties.Resources.ActionExternalComControl_ContentsBackNumNotice_NotNotice;
                }
            }

            // 基準値
            DataTable externalBaselineTable = this.m_dataSet.Tables["EXTERNAL_BASELINE"];

            if (externalBaselineTable != null &&
                externalBaselineTable.Rows.Count == 1)
            {
                DataRow externalBaselineRow = externalBaselineTable.Rows[0];

                // numJudgement is read even when programRetuen is 0, which is why MakeMismatchText
                // tests both flags rather than this one alone.
                numJudgement =
                    (ushort)externalBaselineRow["JDGMNT_FG"];

                // The baseline is described only when both flags are 1. The baseline also carries
                // a data type and a constant, unlike the result reference.
                if (programRetuen == 1 &&
                    numJudgement == 1)
                {
                    ushort baseLineClass = (ushort)externalBaselineRow["BSLN_CLS_CD"];
                    ushort baseLineadTarget = (ushort)externalBaselineRow["BSLN_DT_TG_ID"];
                    ushort baseLineItem = (ushort)externalBaselineRow["BSLN_DT_ID"];
                    ushort baseLineType = (ushort)externalBaselineRow["BSLN_DT_TYP_CD"];
                    string baseLineConst = (string)externalBaselineRow["BSLN_CNST"];

                    Data.Data judgementtarget = dataHelper.MakeData(baseLineClass, baseLineadTarget, baseLineItem, baseLineType, baseLineConst);

                    judgementCondition =
                        string.Format(Properties.Resources.ActionExternalComControl_ContentsNumJudgement_Judgement, judgementtarget.ToString());
                }
                else
                {
                    judgementCondition =
                        Properties.Resources.ActionExternalComControl_ContentsNumJudgement_NoJudgement;
                }
            }

            // コメントは書式に沿って表示する
            string Message = string.Format(Properties.Resources.ActionExternalComControl_ContentsOption, clearCondition, content, judgementCondition);

            // The ContentsOption format receives the wait text as {0}, the result content as {1}
            // and the judgement text as {2}; a missing table leaves its argument empty.
            return Message;
        }

        /// <summary>
        /// Mismatch系を作成します。
        /// </summary>
        /// <param name="programRetuen">プログラミング戻し条件</param>
        /// <param name="numJudgement">件数判定条件</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>Mismatch系</returns>
        private string MakeMismatchText(
            ushort programRetuen, ushort numJudgement, DataHelper dataHelper)
        {
            string content = string.Empty;

            // Mismatch settings apply only when the page waits for the return and count judgement
            // is on; otherwise the NotUse text is returned.
            if (programRetuen == 1 &&
                    numJudgement == 1)
            {
                string behavior = string.Empty;
                string noticeContent = string.Empty;

                DataTable externalUnmatchTable = this.m_dataSet.Tables["EXTERNAL_UNMATCH"];

                // With no single EXTERNAL_UNMATCH row, behavior and noticeContent stay empty, but
                // the Use format is still applied.
                if (externalUnmatchTable != null &&
                    externalUnmatchTable.Rows.Count == 1)
                {
                    DataRow externalUnmatchRow = externalUnmatchTable.Rows[0];

                    ushort unmatchBehavior =
                        (ushort)externalUnmatchRow["UNMTCH_BHVR_CD"];

                    // 1 selects moving on to the next action; any other value selects the action
                    // error text.
                    if (unmatchBehavior == 1)
                    {
                        behavior =
                            Properties.Resources.ActionExternalComControl_ContentsUnmatchBehavoir_NextAction;
                    }
                    else
                    {
                        behavior =
                            Properties.Resources.ActionExternalComControl_ContentsUnmatchBehavoir_ActionError;
                    }

                    ushort unmatchNotice =
                        (ushort)externalUnmatchRow["UNMTCH_NTC_FG"];

                    // With the notice flag on, the text needs a single EXT_NTC_DAT row; if that
                    // row is missing, noticeContent stays empty.
                    if (unmatchNotice == 1)
                    {
                        DataTable externalNoticeTable = this.m_dataSet.Tables["EXT_NTC_DAT"];

                        if (externalNoticeTable != null &&
                            externalNoticeTable.Rows.Count == 1)
                        {
                            DataRow externalNoticeRow = externalNoticeTable.Rows[0];

                            ushort dstClass =
                                (ushort)externalNoticeRow["DST_CLS_CD"];
                            ushort dstTarget =
                                (ushort)externalNoticeRow["DST_DT_TG_ID"];
                            ushort dstItem =
                                (ushort)externalNoticeRow["DST_DT_ID"];

                            // The destination is a plain data reference with type 0 and an empty
                            // constant. The source below also carries a type and a constant, like
                            // the baseline.
                            Data.Data destinationtarget = dataHelper.MakeData(dstClass, dstTarget, dstItem, 0, string.Empty);

                            ushort srcClass =
                                   (ushort)externalNoticeRow["SRC_CLS_CD"];
                            ushort srcTarget =
                                (ushort)externalNoticeRow["SRC_DT_TG_ID"];
                            ushort srcItem =
                                (ushort)externalNoticeRow["SRC_DT_ID"];
                            ushort srcType =
                                (ushort)externalNoticeRow["SRC_DT_TYP_CD"];
                            string srcConst =
                                (string)externalNoticeRow["SRC_CNST"];

                            Data.Data mismatchtarget = dataHelper.MakeData(srcClass, srcTarget, srcItem, srcType, srcConst);

                            // コメントは書式に沿って表示する
                            noticeContent =
                                string.Format(Properties.Resources.ActionExternalComControl_ContentsUnmatchNotice_Notice, destinationtarget.ToString(), mismatchtarget.ToString());
                        }
                    }
                    else
                    {
                        noticeContent =
                            Properties.Resources.ActionExternalComControl_ContentsUnmatchNotice_NotNotice;
                    }
                }

                // コメントは書式に沿って表示する
                content = string.Format(Properties.Resources.ActionExternalComControl_ContentsUnmatch_Use, behavior, noticeContent);
            }
            else
            {
                content =
                    Properties.Resources.ActionExternalComControl_ContentsUnmatch_NotUse;
            }

            return content;
        }

        /// <summary>
        /// 画面の内容をビジネスロジック層のデータに反映させます。
        /// </summary>
        private void ViewToData()
        {
            // Only the server ID and command are written, and only into a single EXT_COM row; the
            // other tables are changed only by the sub-dialogs.
            DataTable externalCommTable = this.m_dataSet.Tables["EXT_COM"];

            if (externalCommTable != null &&
                externalCommTable.Rows.Count == 1)
            {
                DataRow externalCommRow = externalCommTable.Rows[0];

                // During a SelectionChanging check the combo box still holds the old value, so the
                // candidate ID stored in m_serverIDForCheck is written instead.
                if (this.m_useServerIDForCheck == true)
                {
                    externalCommRow["SRV_ID"] = this.m_serverIDForCheck;
                }
                else
                {
                    externalCommRow["SRV_ID"] = this.m_accessServerComboBox.SelectedValue;
                }

                externalCommRow["SND_CMD"] = this.m_playCommandTextBox.Text;
            }

            // SetData runs even when no EXT_COM row was updated.
            OtherCommunicationsFormIF.SetData(this.JobID, this.RoutineType, this.ActionID, this.m_dataSet);
        }

        /// <summary>
        /// このページから移動しようとした際に発生します。
        /// </summary>
        /// <param name="pageData">このページに渡された情報が格納されたページデータ</param>
        /// <returns>移動成否(true=成功, false=失敗)</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            this.HideBalloon();
            bool result = true;
            // Writing the screen to the business layer first lets CheckData, Commit and the
            // IsEditing check all see the current values.
            this.ViewToData();
            if (this.m_workPageResult == PageResult.OK)
            {
                result = this.CanLeavePageOK();
            }
            else
            {
                // Both Cancel and None end up here; a confirmation is shown only when something
                // was edited, and declining it keeps the page open.
                bool editing = this.IsEditing();

                if (editing == true)
                {
                    string message = Properties.Messages.ActionExternalComControl_ConfirmCancel;
                    DialogResult ret = MessageHelper.ShowConfirm(
                        this,
                        message,
                        MessageBoxButtons.OKCancel,
                        MessageBoxDefaultButton.Button2);
                    if (ret != DialogResult.OK)
                    {
                        result = false;
                    }
                }

                if (result == true)
                {
                    // The business layer transaction is discarded only after leaving has been
                    // accepted.
                    OtherCommunicationsFormIF.Cancel();
                }
            }

            if (result == false)
            {
                // Resetting to None means a later leave attempt without a button click is not
                // treated as OK or Cancel again.
                this.m_workPageResult = PageResult.None;
            }

            return result;
        }

        /// <summary>
        /// ビジネスロジック層からエラー情報を取得します。
        /// </summary>
        /// <returns>エラー発生原因となる項目情報</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // "{0,0:X}" formats as upper-case hex. For example, an error note of 0x1A with JobID
            // 3, RoutineType 2 and ActionID 5 gives "1A_3_2_5", and the second key gives "100_3"
            // because 256 is 0x100.
            return new List<FormKeys>()
            {
                new FormKeys(string.Format(
                    "{0,0:X}_{1}_{2}_{3}",
                    GetActionErrorNote(this.RoutineType),
                    this.JobID,
                    this.RoutineType,
                    this.ActionID)),

                // 対象情報
                new FormKeys(string.Format(
                    "{0,0:X}_{1}",
                    256, this.JobID))
            };
        }

        /// <summary>
        /// データを更新します。
        /// </summary>
        public override void FlushData()
        {
            // Pushes the current screen values into the business layer without validating or
            // committing.
            this.ViewToData();
        }

        /// <summary>
        /// データを再取得します。
        /// </summary>
        public override void LoadData()
        {
            // Reloads from the business layer and overwrites any control values that were not
            // flushed.
            this.DataToView();
        }

        /// <summary>
        /// このページから移動しようとした際(OKボタンで移動)に発生します。
        /// </summary>
        /// <returns>移動成否(true=成功, false=失敗)</returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            // Commit runs only after every input check passes; on failure the page stays open and
            // the transaction stays open.
            result = CheckData();

            if (result == true)
            {
                OtherCommunicationsFormIF.Commit(this.JobID, this.RoutineType, this.ActionID, this.m_dataSet);
            }

            return result;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:チェックOK false:チェックエラー</returns>
        private bool CheckData()
        {
            bool result = true;
            DataSet errorSet;

            // The checks run in order and stop at the first failure. Server ID 0 means no server
            // is selected.
            if((ushort)this.m_accessServerComboBox.SelectedValue == 0)
            {
                errorSet = MessageHelper.MakeErrorSet(0x51A1ul);

                MessageHelper.ShowError(this, errorSet, string.Empty);

                this.m_accessServerComboBox.Focus();

                result = false;
            }
            else if (OtherCommunicationsFormIF.CheckValidServer(this.JobID,
                this.RoutineType, this.ActionID, out errorSet) == false)
            {
                MessageHelper.ShowError(this, errorSet,
                  Properties.Messages.DefaultToolErrorMsg_0015);
                result = false;
            }
            else if (OtherCommunicationsFormIF.CheckExternalData(this.JobID,
                this.RoutineType, this.ActionID, out errorSet) == false)
            {
                MessageHelper.ShowError(this, errorSet,
                    Properties.Messages.DefaultToolErrorMsg_0017);
                result = false;
            }
            else if (this.m_playCommandTextBox.Text == string.Empty)
            {
                errorSet = MessageHelper.MakeErrorSet(0x51A2ul);

                MessageHelper.ShowError(this, errorSet, string.Empty);

                this.m_playCommandTextBox.Focus();

                result = false;
            }

            // Every failing branch has set errorSet, either directly or through an out parameter,
            // so SetFocus always receives the set for the error shown.
            if (result == false)
            {
                this.SetFocus(errorSet);
            }

            return result;
        }

        /// <summary>
        /// このページから移動した際に発生します。
        /// </summary>
        /// <param name="pageData">このページに渡された情報が格納されたページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Hands the button outcome recorded during the page's lifetime to the caller.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 編集中か否かを判定します。
        /// </summary>
        /// <returns>判定結果</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | makes IsUpdatedTransactionData run even when m_editing is
            // already true.
            return this.m_editing |
                OtherCommunicationsFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// OK ボタンを押下されたときの処理を行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // The outcome must be stored before the closed event is raised, because CanLeavePage
            // reads it while handling the close.
            this.m_workPageResult = PageResult.OK;

            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancel ボタンを押下されたときの処理を行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // Same order as OK: record Cancel, then raise the closed event.
            this.m_workPageResult = PageResult.Cancel;

            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// アクセスサーバーのコンボボックスで選択項目が変更される場合のイベントです。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingAccessServerComboBox(
            object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Setting e.Cancel rejects the new selection, so the combo box keeps the previous
            // server and m_editing is left unchanged.
            ushort nextServerID = (ushort)e.NextSelectedValue;

            bool result = this.CanChangeAccessServer(nextServerID);

            if (result == false)
            {
                e.Cancel = true;
                return;
            }

            this.m_editing = true;
        }

        /// <summary>
        /// サーバーを変更可能か判定します
        /// </summary>
        /// <param name="nextServerID">変更先のサーバーID</param>
        /// <returns>判定結果(true=成功, false=失敗)</returns>
        private bool CanChangeAccessServer(ushort nextServerID)
        {
            bool result = true;

            // Choosing server 0 (none) is always allowed without asking the business layer.
            if (nextServerID != 0)
            {
                // The candidate is written into the business layer data so CheckValidServer can
                // judge it. The flag is cleared right after, so later ViewToData calls use the
                // combo box again.
                this.m_serverIDForCheck = nextServerID;
                this.m_useServerIDForCheck = true;
                this.ViewToData();
                this.m_useServerIDForCheck = false;

                DataSet errorSet;
                if (OtherCommunicationsFormIF.CheckValidServer(
                    this.JobID, this.RoutineType, this.ActionID, out errorSet) == false)
                {
                    MessageHelper.ShowError(this, errorSet, string.Empty);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// サーバーボタンを押下された際に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonAccessServer(object sender, EventArgs e)
        {
            this.HideBalloon();
            // Flushes the screen so that the server editor and the later DataToView start from the
            // current command text.
            this.ViewToData();

            // サーバー選択前のもの（エディタで選ばれていたサーバー）
            ushort firstServerID = (ushort)this.m_accessServerComboBox.SelectedValue;

            // サーバー情報登録ページの返却値
            ushort lastServerID = firstServerID;
            bool isUpdated = false;

            AccessServerEditor accessServerEditor = new AccessServerEditor(this);

            // An existing server is opened for editing; with no server selected, a new server is
            // added and its ID is returned in lastServerID.
            if (firstServerID > 0)
            {
                isUpdated = accessServerEditor.EditByID(firstServerID);
            }
            else
            {
                ushort serverType;
                isUpdated = accessServerEditor.Add(out serverType, out lastServerID);
            }

            if (isUpdated == true)
            {
                // Reloading refreshes the server list so that a new or renamed server appears; it
                // also resets the combo box to the stored SRV_ID before the selection below.
                this.DataToView();

                // 画面上のサーバーを変更する
                bool result = this.CanChangeAccessServer(lastServerID);

                // For example, if firstServerID is 0, Add returns 7 and server 7 fails the check,
                // the combo box goes back to 0.
                if (result == false)
                {
                    lastServerID = firstServerID;
                }

                this.m_accessServerComboBox.SelectedValue = lastServerID;

                this.m_editing = true;
            }
        }

        /// <summary>
        /// プログラムコマンドのテキストボックスの入力値が変更する場合のイベントです。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingPlayCommandTextBox(
            object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Runs before each change; a rejected change is cancelled, so the text box keeps its
            // previous text.
            bool result = ItemHelper.CheckEditing("SND_CMD", e.NextText);

            if (result == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// プログラムコマンドのテキストボックスの入力値が検証された際に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingPlayCommandTextBox(
            object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Checks the finished text. On failure a balloon shows an error code with the command
            // label's text as its note; on success the tooltip text is cleared.
            bool result = ItemHelper.CheckEdited("SND_CMD", e.NextText);

            if (result == false)
            {
                string indexes = MessageHelper.MakeErrorNote(this.m_playCommand.Text);

                DataSet errorSet = MessageHelper.MakeErrorSet(
                    MessageDefine.ERRCODE_21766,
                    0, 0, string.Empty, indexes);

                try
                {
                    string figureTitle = Properties.Resources
                        .ActionExternalComControl_m_toolTipPlayCommand_Title;

                    MessageHelper.SetBalloon(this.m_playCommandTextBox, this.m_toolTipPlayCommand, errorSet, figureTitle);
                }
                finally
                {
                    // The error set is disposed in finally, so it is released even if showing the
                    // balloon throws.
                    if (errorSet != null)
                    {
                        errorSet.Dispose();
                    }
                }
            }
            else
            {
                this.m_toolTipPlayCommand.SetToolTip(this.m_playCommandTextBox, string.Empty);
            }

            // The page counts as edited after any validation, whether the text passed or failed.
            this.m_editing = true;
        }

        /// <summary>
        /// ClearStayのChangeボタンを押下された際に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickWaitDoneChangeButton(object sender, EventArgs e)
        {
            this.HideBalloon();

            using (ActionWaitDoneForm actionWaitDoneForm = new ActionWaitDoneForm())
            {
                // Flushes the screen first because the dialog works on the business layer data for
                // the same JobID, RoutineType and ActionID.
                this.ViewToData();

                actionWaitDoneForm.ActionID = this.ActionID;
                actionWaitDoneForm.RoutineType = this.RoutineType;
                actionWaitDoneForm.JobID = this.JobID;

                DialogResult result = actionWaitDoneForm.ShowDialogEx(this);

                if (result == DialogResult.OK)
                {
                    // After OK, the summaries are rebuilt from the updated data and the page
                    // counts as edited; after Cancel nothing changes.
                    this.DataToView();
                    this.m_editing = true;
                }
            }
        }

        /// <summary>
        /// MismatchのChangeボタンを押下された際に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickChangeButtonMismatch(object sender, EventArgs e)
        {
            this.HideBalloon();
            // Flushes the screen before the judgement flag is checked and before the mismatch
            // dialog reads the data.
            this.ViewToData();

            // 判定フラグが1（あり）かどうかを調べる
            bool result = OtherCommunicationsFormIF.IsValidJudgementFlg(JobID, RoutineType, ActionID);

            if (result == true)
            {
                using (ActionMismatchForm actionMismatchForm = new ActionMismatchForm())
                {
                    actionMismatchForm.ActionID = this.ActionID;
                    actionMismatchForm.RoutineType = this.RoutineType;
                    actionMismatchForm.JobID = this.JobID;

                    DialogResult ret = actionMismatchForm.ShowDialogEx(this);

                    if (ret == DialogResult.OK)
                    {
                        this.DataToView();
                        this.m_editing = true;
                    }
                }
            }
            else
            {
                // 「件数判定の設定」にて、ChangeボタンからMismatch設定ページへ移動する際の判定フラグは1<基準値>が対象
                string Message = Properties.Messages.ActionExternalComControl_CannotClickChangeButton;
                // The mismatch dialog is refused with an error message while the judgement flag is
                // not valid.
                MessageHelper.ShowError(this, Message);
            }
        }

        /// <summary>
        /// 作業実行登録上の順序番号を取得または設定します
        /// </summary>
        public ushort Order
        {
            // Read by EnterPage only when ActionID is 0, as the position of a new action.
            get;
            set;
        }

        /// <summary>
        /// 作業実行手順登録情報ID
        /// </summary>
        public ushort ActionID
        {
            // 0 means a new action; EnterPage replaces it with the ID returned by Init.
            get;
            set;
        }

        /// <summary>
        /// 作業実行登録情報ID
        /// </summary>
        public ushort JobID
        {
            // Passed with RoutineType and ActionID to every OtherCommunicationsFormIF call on this
            // page.
            get;
            set;
        }

        /// <summary>
        /// 動作種別を取得または設定します
        /// </summary>
        public ushort RoutineType
        {
            get;
            set;
        }

        /// <summary>
        /// コマンドキーが押下された場合にバルーン表示する
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Only the command text box has a balloon, so every switch acts on it and its tooltip.
            MessageHelper.SwitchShowBalloon(this.m_playCommandTextBox, this.m_toolTipPlayCommand);
        }

        /// <summary>
        /// バルーン表示を消す
        /// </summary>
        public override void HideBalloon()
        {
            // Stores false in the tooltip's Tag and then runs the same switch used by the key and
            // mouse handlers, leaving the hide itself to MessageHelper.SwitchShowBalloon.
            this.m_toolTipPlayCommand.Tag = false;
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// ClearStayのテキストボックスで、マウスの押下が発生したとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseDownClearStayTextBox_(object sender, MouseEventArgs e)
        {
            // The summary boxes are read-only, so a click on them serves only to toggle the
            // command box's balloon.
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// Mismatchのテキストボックスで、マウスの押下が発生したとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseDownMisMatchTextBox_(object sender, MouseEventArgs e)
        {
            // Same toggle as for the ClearStay summary box.
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// ClearStayのテキストボックスで、任意キーの押下があったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KeyDownClearStayTextBox_(object sender, KeyEventArgs e)
        {
            // Any key pressed in the read-only summary box toggles the command box's balloon.
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// Mismatchのテキストボックスで、任意キーの押下があったとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KeyDownMisMatchTextBox_(object sender, KeyEventArgs e)
        {
            // Same key toggle as for the ClearStay summary box.
            this.SwitchShowBalloon();
        }
    }
}
