/*
 * A home screen with six buttons, each of which opens a different summary or settings page by
 * building a PageData for a PageCategory and passing it to the inherited ChangePage. Hovering over
 * a button puts a button-specific resource string in the shared note label, and leaving restores
 * the general note text. The constructor lays out the controls first and then calls Initialize,
 * which does nothing. LoadResource applies localized resources through ResourceHelper. The page
 * lifecycle overrides do no work, and CanLeavePage never blocks leaving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home
{
    /// <summary>
    /// 基本情報画面
    /// </summary>
    public class HomeBasicControl : PageControl
    {

        #region フィールド

        private System.ComponentModel.IContainer components;
        private Label m_labelCaption;
        /// <summary>
        /// The six buttons form a grid of three columns (x = 45, 285, 525) and two rows (y = 180,
        /// 260). Tab order runs down each column, so DeviceTag is 1 and AccessDevice is 2, ending
        /// with AccessServer at 6.
        /// </summary>
        private CustomButton m_buttonDeviceTag;
        private CustomButton m_buttonAccessDevice;
        private CustomButton m_buttonJob;
        private CustomButton m_buttonNetwork;
        private CustomButton m_buttonAccessTable;
        private CustomButton m_buttonAccessServer;
        /// <summary>
        /// All six MouseEnter and MouseLeave handler pairs write to this one label, so it shows the
        /// hint for whichever button the pointer last entered.
        /// </summary>
        private Label m_labelNote;
        /// <summary>
        /// The picture spans y 80 to 340 and lies under the buttons. It is added to Controls last,
        /// and WinForms draws earlier-added controls on top, so moving its Add call earlier would
        /// hide the buttons behind it.
        /// </summary>
        private PictureBox m_picture;
        private GroupTitleLabel m_labelSection;

        #endregion


        #region イニシャライズ コンポーネント

        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new Label();
            this.m_buttonDeviceTag = new CustomButton();
            this.m_buttonAccessDevice = new CustomButton();
            this.m_buttonJob = new CustomButton();
            this.m_buttonNetwork = new CustomButton();
            this.m_buttonAccessTable = new CustomButton();
            this.m_buttonAccessServer = new CustomButton();
            this.m_labelNote = new Label();
            this.m_picture = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) |AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSection.Location = new Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new Size(700, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelCaption.Location = new Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new Size(700, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX" + "\r\n" + "XXXXXXXX";
            // 
            // m_buttonDeviceTag
            // 
            this.m_buttonDeviceTag.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeviceTag_32;
            this.m_buttonDeviceTag.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonDeviceTag.Location = new Point(45, 180);
            this.m_buttonDeviceTag.Name = "m_buttonDeviceTag";
            this.m_buttonDeviceTag.Size = new Size(150, 60);
            this.m_buttonDeviceTag.TabIndex = 1;
            this.m_buttonDeviceTag.UseVisualStyleBackColor = true;
            this.m_buttonDeviceTag.Click += new EventHandler(ClickButtonDeviceTag);
            this.m_buttonDeviceTag.MouseEnter += new EventHandler(MouseEnterButtonDeviceTag);
            this.m_buttonDeviceTag.MouseLeave += new EventHandler(MouseLeaveButtonDeviceTag);
            // 
            // m_buttonAccessDevice
            // 
            this.m_buttonAccessDevice.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessDevice_32;
            this.m_buttonAccessDevice.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonAccessDevice.Location = new Point(45, 260);
            this.m_buttonAccessDevice.Name = "m_buttonAccessDevice";
            this.m_buttonAccessDevice.Size = new Size(150, 60);
            this.m_buttonAccessDevice.TabIndex = 2;
            this.m_buttonAccessDevice.UseVisualStyleBackColor = true;
            this.m_buttonAccessDevice.Click += new EventHandler(ClickButtonAccessDevice);
            this.m_buttonAccessDevice.MouseEnter += new EventHandler(MouseEnterButtonAccessDevice);
            this.m_buttonAccessDevice.MouseLeave += new EventHandler(MouseLeaveButtonAccessDevice);
            // 
            // m_buttonJob
            // 
            this.m_buttonJob.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Job_32;
            this.m_buttonJob.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonJob.Location = new Point(285, 180);
            this.m_buttonJob.Name = "m_buttonJob";
            this.m_buttonJob.Size = new Size(150, 60);
            this.m_buttonJob.TabIndex = 3;
            this.m_buttonJob.UseVisualStyleBackColor = true;
            this.m_buttonJob.Click += new EventHandler(ClickButtonJob);
            this.m_buttonJob.MouseEnter += new EventHandler(MouseEnterButtonJob);
            this.m_buttonJob.MouseLeave += new EventHandler(MouseLeaveButtonJob);
            // 
            // m_buttonNetwork
            // 
            this.m_buttonNetwork.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Network_32;
            this.m_buttonNetwork.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonNetwork.Location = new Point(285, 260);
            this.m_buttonNetwork.Name = "m_buttonNetwork";
            this.m_buttonNetwork.Size = new Size(150, 60);
            this.m_buttonNetwork.TabIndex = 4;
            this.m_buttonNetwork.UseVisualStyleBackColor = true;
            this.m_buttonNetwork.Click += new EventHandler(ClickButtonNetwork);
            this.m_buttonNetwork.MouseEnter += new EventHandler(MouseEnterButtonNetwork);
            this.m_buttonNetwork.MouseLeave += new EventHandler(MouseLeaveButtonNetwork);
            // 
            // m_buttonAccessTable
            // 
            this.m_buttonAccessTable.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessTable_32;
            this.m_buttonAccessTable.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonAccessTable.Location = new Point(525, 180);
            this.m_buttonAccessTable.Name = "m_buttonAccessTable";
            this.m_buttonAccessTable.Size = new Size(150, 60);
            this.m_buttonAccessTable.TabIndex = 5;
            this.m_buttonAccessTable.UseVisualStyleBackColor = true;
            this.m_buttonAccessTable.Click += new EventHandler(ClickButtonAccessTable);
            this.m_buttonAccessTable.MouseEnter += new EventHandler(MouseEnterButtonAccessTable);
            this.m_buttonAccessTable.MouseLeave += new EventHandler(MouseLeaveButtonAccessTable);
            // 
            // m_buttonAccessServer
            // 
            this.m_buttonAccessServer.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessServer_32;
            this.m_buttonAccessServer.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonAccessServer.Location = new Point(525, 260);
            this.m_buttonAccessServer.Name = "m_buttonAccessServer";
            this.m_buttonAccessServer.Size = new Size(150, 60);
            this.m_buttonAccessServer.TabIndex = 6;
            this.m_buttonAccessServer.UseVisualStyleBackColor = true;
            this.m_buttonAccessServer.Click += new EventHandler(ClickButtonAccessServer);
            this.m_buttonAccessServer.MouseEnter += new EventHandler(MouseEnterButtonAccessServer);
            this.m_buttonAccessServer.MouseLeave += new EventHandler(MouseLeaveButtonAccessServer);
            // 
            // m_labelNote
            // 
            this.m_labelNote.BackColor = SystemColors.ButtonHighlight;
            this.m_labelNote.ForeColor = Color.RoyalBlue;
            this.m_labelNote.Location = new Point(30, 360);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new Padding(6, 7, 6, 7);
            this.m_labelNote.Size = new Size(660, 60);
            this.m_labelNote.TabIndex = 0;
            // 
            // m_picture
            // 
            this.m_picture.Image = (Image)global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.BasicSetting;
            this.m_picture.Location = new Point(30, 80);
            this.m_picture.Name = "m_picture";
            this.m_picture.Size = new Size(660, 260);
            this.m_picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.m_picture.TabIndex = 9;
            this.m_picture.TabStop = false;
            // 
            // HomeBasicControl
            // 
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonDeviceTag);
            this.Controls.Add(this.m_buttonAccessDevice);
            this.Controls.Add(this.m_buttonJob);
            this.Controls.Add(this.m_buttonNetwork);
            this.Controls.Add(this.m_buttonAccessTable);
            this.Controls.Add(this.m_buttonAccessServer);
            this.Controls.Add(this.m_labelNote);
            this.Controls.Add(this.m_picture);
            this.Name = "HomeBasicControl";
            this.Size = new Size(720, 450);
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose(true) releases the container. The finalizer path skips it,
            // and the null check stops a failure when no container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region 構築・破棄
        public HomeBasicControl()
        {
            // InitializeComponent has to run first so that every control field exists before any
            // later setup touches it.
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
        }

        #endregion


        #region 公開メソッド

        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            // The project's resource manager and this control are both handed to ResourceHelper,
            // which does the actual loading.
            System.Resources.ResourceManager resources = UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// この画面に入る際に呼ばれる
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <remarks>
        /// 入ってくる画面別のデータは、ページデータに設定して渡すようにしてください
        /// </remarks>
        public override void EnterPage(PageData pageData)
        {
        }

        /// <summary>
        /// この画面を抜ける際に呼ばれる。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <remarks>
        /// 抜ける際に何らかの終了処理が必要な場合は、抜け可能と判断した段階
        /// （CanLeavePageメソッドが呼ばれた後、LeavePageメソッドが呼ばれるまでの間）
        /// でその処理を行い、Disposeメソッドで返却を行うようにしてください。
        /// （LeavePageメソッド内で処理を行うと、画面遷移を取り消すことができない）
        /// </remarks>
        public override bool CanLeavePage(PageData pageData)
        {
            // Returning true lets every navigation away from this page proceed. This screen has no
            // input controls whose state would need checking.
            return true;
        }

        /// <summary>
        /// この画面を抜ける際に呼ばれる。
        /// 不要になったリソースがあれば解放すること
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
        }

        #endregion


        #region イベント
        /// <summary>
        /// 作業情報登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonJob(object sender, EventArgs e)
        {
            // The PageData carries only the target category; this page passes no extra data to the
            // next page.
            PageData pageData = new PageData(PageCategory.JobSummary);
            this.ChangePage(pageData);
        }

        /// <summary>
        /// 作業情報登録ボタンマウス移動
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MouseEnterButtonJob(object sender, EventArgs e)
        {
            // When the pointer moves straight from one button to another, the first button's leave
            // handler runs before the second's enter handler. The note therefore ends up showing
            // the second button's hint.
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_Job;
        }
        private void MouseLeaveButtonJob(object sender, EventArgs e)
        {
            // Every leave handler writes this same general note text, so leaving any button gives
            // the same result.
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }

        /// <summary>
        /// デバイスアクセス情報登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonAccessDevice(object sender, EventArgs e)
        {
            // This opens the device-access summary page through the same PageData and ChangePage
            // path used by the other five buttons.
            PageData pageData = new PageData(PageCategory.AccessDeviceSummary);
            this.ChangePage(pageData);
        }
        private void MouseEnterButtonAccessDevice(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_AccessDevice;
        }
        private void MouseLeaveButtonAccessDevice(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }

        /// <summary>
        /// デバイスタグマスター登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonDeviceTag(object sender, EventArgs e)
        {
            // The DeviceTag button is the first in tab order and sends the user to the
            // DeviceTagSummary page.
            PageData pageData = new PageData(PageCategory.DeviceTagSummary);
            this.ChangePage(pageData);
        }

        private void MouseEnterButtonDeviceTag(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_DeviceTag;
        }
        private void MouseLeaveButtonDeviceTag(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }

        /// <summary>
        /// サーバアクセス情報登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonAccessServer(object sender, EventArgs e)
        {
            // The AccessServer button, in the third column's lower row, opens the
            // AccessServerSummary page.
            PageData pageData = new PageData(PageCategory.AccessServerSummary);
            this.ChangePage(pageData);
        }

        private void MouseEnterButtonAccessServer(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_AccessServer;
        }
        private void MouseLeaveButtonAccessServer(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }

        /// <summary>
        /// テーブルアクセス情報登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonAccessTable(object sender, EventArgs e)
        {
            // The AccessTable button, in the third column's upper row, opens the
            // AccessTableSummary page.
            PageData pageData = new PageData(PageCategory.AccessTableSummary);
            this.ChangePage(pageData);
        }
        private void MouseEnterButtonAccessTable(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_AccessTable;
        }
        private void MouseLeaveButtonAccessTable(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }

        /// <summary>
        /// ネットワーク環境登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickButtonNetwork(object sender, EventArgs e)
        {
            // Unlike the other five buttons, this one targets a settings category, NetworkSetting,
            // rather than a summary page.
            PageData pageData = new PageData(PageCategory.NetworkSetting);
            this.ChangePage(pageData);
        }
        private void MouseEnterButtonNetwork(object sender, EventArgs e)
        {
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text_Network;
        }
        private void MouseLeaveButtonNetwork(object sender, EventArgs e)
        {
            // This restores the general note text, the same as the other five leave handlers.
            this.m_labelNote.Text = Properties.Resources.HomeBasicControl_m_labelNote_Text;
        }


        #endregion
    }
}
