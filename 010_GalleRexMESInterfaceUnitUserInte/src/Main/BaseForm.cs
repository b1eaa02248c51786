using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Network;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Project;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Version;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using DoWorkEventArgs = System.ComponentModel.DoWorkEventArgs;
using GuiResources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons;
using Messages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using ResourcesForRALLEVIK = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ResourcesForRALLEVIK;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// @~english The class expresses the main form.
    /// @~Japanese メインフォームを表すクラスです。
    /// </summary>
    public class BaseForm : DialogForm, IPageManager, IItemManager, IStatusManager
    {
        #region fields

        private static readonly System.Drawing.Color ColorStandard = Color.Empty;
        private static readonly System.Drawing.Color ColorError = Color.Red;
        private enum CheckType
        {
            /// <summary>
            /// @~english Type of checking in saving project.
            /// @~Japanese プロジェクトを保存する時のチェックの種別です。
            /// </summary>
            SaveProject,
            /// <summary>
            /// @~english Type of checking in writing project.
            /// @~Japanese プロジェクトを書き込む時のチェックの種別です。
            /// </summary>
            WriteProject,
            /// <summary>
            /// @~english  Type of checking in importing project.
            /// @~Japanese プロジェクトをインポートする時のチェックの種別です。
            /// </summary>
            ImportProject,
        }
        private const int StatusCaptionMinSize = 240;
        private delegate void OpenProjectDelegate(string filePath);
        private delegate void ShowErrorSetDelegate(DataSet es, string message);
        private delegate void ShowMessageDelegate(string message);

        private System.ComponentModel.IContainer components = null;
        private ToolStripContainer m_toolContainer;
        private SplitContainer m_splitContainer;
        private ProjectTreeControl m_projectTreeControl;
        private ToolStrip m_tool;
        private ToolStripButton m_toolNew;
        private ToolStripButton m_toolOpen;
        private ToolStripButton m_toolSave;
        private ToolStripSeparator m_toolSeparator1;
        private ToolStripButton m_toolAddItem;
        private ToolStripButton m_toolDeleteItem;
        private ToolStripSeparator m_toolSeparator2;
        private ToolStripButton m_toolWrite;
        private ToolStripButton m_toolRead;
        private ToolStripButton m_toolDiagnose;
        private ToolStripButton m_toolRestart;
        private ToolStripButton m_toolStop;
        private ToolStripButton m_toolOneShot;
        private ToolStripSeparator m_toolSeparator3;
        private ToolStripButton m_toolUsersManual;
        private MenuStrip m_menu;
        private ToolStripMenuItem m_menuProject;
        private ToolStripMenuItem m_menuNew;
        private ToolStripMenuItem m_menuOpen;
        private ToolStripMenuItem m_menuSave;
        private ToolStripMenuItem m_menuSaveAs;
        private ToolStripMenuItem m_menuImport;
        private ToolStripMenuItem m_menuImportProjectFile;
        private ToolStripSeparator m_menuSeparator1;
        private ToolStripMenuItem m_menuRecentFile;
        private ToolStripSeparator m_menuSeparator2;
        private ToolStripMenuItem m_menuExit;
        private ToolStripMenuItem m_menuEdit;
        private ToolStripMenuItem m_menuAddItem;
        private ToolStripMenuItem m_menuDeleteItem;
        private ToolStripMenuItem m_menuAddCopyItem;
        private ToolStripMenuItem m_menuView;
        private ToolStripMenuItem m_menuToolBar;
        private ToolStripMenuItem m_menuStatusBar;
        private ToolStripMenuItem m_menuOnline;
        private ToolStripMenuItem m_menuConnect;
        private ToolStripSeparator m_menuSeparator3;
        private ToolStripMenuItem m_menuRead;
        private ToolStripMenuItem m_menuWrite;
        private ToolStripMenuItem m_menuVerify;
        private ToolStripMenuItem m_menuUpdate;
        private ToolStripMenuItem m_menuDiagnose;
        private ToolStripSeparator m_menuSeparator4;
        private ToolStripMenuItem m_menuOneShot;
        private ToolStripMenuItem m_menuCommuTestDev;
        private ToolStripMenuItem m_menuCommuTestSrv;
        private ToolStripMenuItem m_menuHelp;
        private ToolStripMenuItem m_menuUsersManual;
        private ToolStripMenuItem m_menuFASite;
        private ToolStripMenuItem m_menuAbout;
        private StatusStrip m_status;
        private ToolStripStatusLabel m_statusCaption;
        private ToolStripStatusLabel m_textStatus1;
        private ToolStripStatusLabel m_textStatus2;
        private ToolStripStatusLabel m_textStatusValue1;
        private ToolStripStatusLabel m_textStatusValue2;
        private ToolStripStatusLabel m_textStatus3;
        private ToolStripStatusLabel m_textStatusValue3;
        private ToolStripMenuItem m_menuExportCSVFile;
        private ToolStripMenuItem m_menuImportCSVFile;
        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem m_menuUpdateGlobalLabel;
        private ToolStripMenuItem m_menuOption;
        private ToolStripMenuItem m_menuAddin;
        private ToolStripMenuItem m_menuManage;

        private SplashForm m_splash = null;
        private PageControl m_currentPage = null;
        private PageData m_currentPageData = null;
        private RecentFileHelper m_recentFileHelper = null;
        private UsersManualHelper m_usersManualHelper = null;
        private ToolTip m_toolTip = null;
        private StatusBarAssist m_statusBarAssist = null;
        private StatusBarViewAssist m_statusBarViewAssist = null;

        #endregion fields

        #region properties

        /// <summary>
        /// @~english Gets or sets the name of the project file this form has opened.
        /// @~Japanese このフォームが開いたプロジェクトファイルのパスを取得または設定します。
        /// </summary>
        private string FilePath
        {
            get;
            set;
        }

        #endregion properties

        #region methods

        /// <summary>
        /// @~English Releases all occupied resources.
        /// @~Japanese フォームが使用するすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">@~ English : true if this method is called from IDispose.Dispose, false if it is called from finalizer.
        /// @~ Japanese : IDispose.Disposeから呼び出されたのなら、trueを指定してください。ファイナライザから呼び出されたのならfalseを指定してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_statusBarAssist != null)
                {
                    // Unsubscribing before disposing keeps a late LayoutChanged from calling into
                    // m_statusBarViewAssist during disposal.
                    m_statusBarAssist.LayoutChanged -= LayoutChangedStatusBarAssist;
                    m_statusBarAssist.Dispose();
                    m_statusBarAssist = null;
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// @~Japanese グラフィカル デザイナに必要なメソッドです。
        ///             このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_toolContainer = new ToolStripContainer();
            this.m_splitContainer = new SplitContainer();
            this.m_projectTreeControl = new ProjectTreeControl();
            this.m_tool = new ToolStrip();
            this.m_toolNew = new ToolStripButton();
            this.m_toolOpen = new ToolStripButton();
            this.m_toolSave = new ToolStripButton();
            this.m_toolSeparator1 = new ToolStripSeparator();
            this.m_toolAddItem = new ToolStripButton();
            this.m_toolDeleteItem = new ToolStripButton();
            this.m_toolSeparator2 = new ToolStripSeparator();
            this.m_toolWrite = new ToolStripButton();
            this.m_toolRead = new ToolStripButton();
            this.m_toolDiagnose = new ToolStripButton();
            this.m_toolRestart = new ToolStripButton();
            this.m_toolStop = new ToolStripButton();
            this.m_toolOneShot = new ToolStripButton();
            this.m_toolSeparator3 = new ToolStripSeparator();
            this.m_toolUsersManual = new ToolStripButton();
            this.m_menu = new MenuStrip();
            this.m_menuProject = new ToolStripMenuItem();
            this.m_menuNew = new ToolStripMenuItem();
            this.m_menuOpen = new ToolStripMenuItem();
            this.m_menuSave = new ToolStripMenuItem();
            this.m_menuSaveAs = new ToolStripMenuItem();
            this.m_menuImport = new ToolStripMenuItem();
            this.m_menuImportProjectFile = new ToolStripMenuItem();
            this.m_menuImportCSVFile = new ToolStripMenuItem();
            this.m_menuExportCSVFile = new ToolStripMenuItem();
            this.m_menuSeparator1 = new ToolStripSeparator();
            this.m_menuRecentFile = new ToolStripMenuItem();
            this.m_menuSeparator2 = new ToolStripSeparator();
            this.m_menuExit = new ToolStripMenuItem();
            this.m_menuEdit = new ToolStripMenuItem();
            this.m_menuAddItem = new ToolStripMenuItem();
            this.m_menuDeleteItem = new ToolStripMenuItem();
            this.m_menuAddCopyItem = new ToolStripMenuItem();


            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_menuUpdateGlobalLabel = new System.Windows.Forms.ToolStripMenuItem();

            this.m_menuView = new ToolStripMenuItem();
            this.m_menuToolBar = new ToolStripMenuItem();
            this.m_menuStatusBar = new ToolStripMenuItem();
            this.m_menuOnline = new ToolStripMenuItem();
            this.m_menuConnect = new ToolStripMenuItem();
            this.m_menuSeparator3 = new ToolStripSeparator();
            this.m_menuRead = new ToolStripMenuItem();
            this.m_menuWrite = new ToolStripMenuItem();
            this.m_menuVerify = new ToolStripMenuItem();
            this.m_menuUpdate = new ToolStripMenuItem();
            this.m_menuDiagnose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuManage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuSeparator4 = new ToolStripSeparator();
            this.m_menuOneShot = new ToolStripMenuItem();
            this.m_menuCommuTestDev = new ToolStripMenuItem();
            this.m_menuCommuTestSrv = new ToolStripMenuItem();
            this.m_menuHelp = new ToolStripMenuItem();
            this.m_menuUsersManual = new ToolStripMenuItem();
            this.m_menuFASite = new ToolStripMenuItem();
            this.m_menuAbout = new ToolStripMenuItem();
            this.m_menuOption = new ToolStripMenuItem();
            this.m_menuAddin = new ToolStripMenuItem();
            this.m_status = new StatusStrip();
            this.m_statusCaption = new ToolStripStatusLabel();
            this.m_textStatus1 = new ToolStripStatusLabel();
            this.m_textStatusValue1 = new ToolStripStatusLabel();
            this.m_textStatus2 = new ToolStripStatusLabel();
            this.m_textStatusValue2 = new ToolStripStatusLabel();
            this.m_textStatus3 = new ToolStripStatusLabel();
            this.m_textStatusValue3 = new ToolStripStatusLabel();
            this.m_toolContainer.ContentPanel.SuspendLayout();
            this.m_toolContainer.TopToolStripPanel.SuspendLayout();
            this.m_toolContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_tool.SuspendLayout();
            this.m_menu.SuspendLayout();
            this.m_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolContainer
            // 
            this.m_toolContainer.BottomToolStripPanelVisible = false;
            // 
            // m_toolContainer.ContentPanel
            // 
            this.m_toolContainer.ContentPanel.Controls.Add(this.m_splitContainer);
            this.m_toolContainer.ContentPanel.Size = new System.Drawing.Size(1004, 654);
            this.m_toolContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_toolContainer.Location = new System.Drawing.Point(0, 26);
            this.m_toolContainer.Name = "m_toolContainer";
            this.m_toolContainer.Size = new System.Drawing.Size(1004, 679);
            this.m_toolContainer.TabIndex = 0;
            // 
            // m_toolContainer.TopToolStripPanel
            // 
            this.m_toolContainer.TopToolStripPanel.Controls.Add(this.m_tool);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.AllowDrop = true;
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_projectTreeControl);
            this.m_splitContainer.Size = new System.Drawing.Size(1004, 654);
            this.m_splitContainer.SplitterDistance = 250;
            this.m_splitContainer.TabIndex = 0;
            this.m_splitContainer.TabStop = false;
            this.m_splitContainer.DragDrop += new DragEventHandler(this.DragDropSplitContainer);
            this.m_splitContainer.DragEnter += new DragEventHandler(this.DragEnterSplitContainer);
            // 
            // m_projectTreeControl
            // 
            this.m_projectTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_projectTreeControl.Location = new System.Drawing.Point(0, 0);
            this.m_projectTreeControl.Name = "m_projectTreeControl";
            this.m_projectTreeControl.Size = new System.Drawing.Size(250, 654);
            this.m_projectTreeControl.TabIndex = 1;
            this.m_projectTreeControl.SizeChanged += SizeChangedProjectTreeControl;
            // 
            // m_tool
            // 
            this.m_tool.Dock = System.Windows.Forms.DockStyle.None;
            this.m_tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolNew,
            this.m_toolOpen,
            this.m_toolSave,
            this.m_toolSeparator1,
            this.m_toolAddItem,
            this.m_toolDeleteItem,
            this.m_toolSeparator2,
            this.m_toolWrite,
            this.m_toolRead,
            this.m_toolDiagnose,
            this.m_toolRestart,
            this.m_toolStop,
            this.m_toolOneShot,
            this.m_toolSeparator3,
            this.m_toolUsersManual});
            this.m_tool.Location = new System.Drawing.Point(3, 0);
            this.m_tool.Name = "m_tool";
            this.m_tool.Size = new System.Drawing.Size(306, 25);
            this.m_tool.TabIndex = 0;
            // 
            // m_toolNew
            // 
            this.m_toolNew.Image = GuiResources.New_24;
            this.m_toolNew.Name = "m_toolNew";
            this.m_toolNew.Size = new System.Drawing.Size(23, 22);
            this.m_toolNew.Click += new System.EventHandler(this.ClickToolNew);
            this.m_toolNew.MouseEnter += new System.EventHandler(this.MouseEnterToolNew);
            this.m_toolNew.MouseLeave += new System.EventHandler(this.MouseLeaveToolNew);
            // 
            // m_toolOpen
            // 
            this.m_toolOpen.Image = GuiResources.Open_24;
            this.m_toolOpen.Name = "m_toolOpen";
            this.m_toolOpen.Size = new System.Drawing.Size(23, 22);
            this.m_toolOpen.Click += new System.EventHandler(this.ClickToolOpen);
            this.m_toolOpen.MouseEnter += new System.EventHandler(this.MouseEnterToolOpen);
            this.m_toolOpen.MouseLeave += new System.EventHandler(this.MouseLeaveToolOpen);
            // 
            // m_toolSave
            // 
            this.m_toolSave.Image = GuiResources.Save_24;
            this.m_toolSave.Name = "m_toolSave";
            this.m_toolSave.Size = new System.Drawing.Size(23, 22);
            this.m_toolSave.Click += new System.EventHandler(this.ClickToolSave);
            this.m_toolSave.MouseEnter += new System.EventHandler(this.MouseEnterToolSave);
            this.m_toolSave.MouseLeave += new System.EventHandler(this.MouseLeaveToolSave);
            // 
            // m_toolSeparator1
            // 
            this.m_toolSeparator1.Name = "m_toolSeparator1";
            this.m_toolSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolAddItem
            // 
            this.m_toolAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolAddItem.Image = GuiResources.AddItem_24;
            this.m_toolAddItem.Name = "m_toolAddItem";
            this.m_toolAddItem.Size = new System.Drawing.Size(23, 22);
            this.m_toolAddItem.Click += new System.EventHandler(this.ClickToolAddItem);
            this.m_toolAddItem.MouseEnter += new System.EventHandler(this.MouseEnterToolAddItem);
            this.m_toolAddItem.MouseLeave += new System.EventHandler(this.MouseLeaveToolAddItem);
            // 
            // m_toolDeleteItem
            // 
            this.m_toolDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolDeleteItem.Image = GuiResources.DeleteItem_24;
            this.m_toolDeleteItem.Name = "m_toolDeleteItem";
            this.m_toolDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.m_toolDeleteItem.Click += new System.EventHandler(this.ClickToolDeleteItem);
            this.m_toolDeleteItem.MouseEnter += new System.EventHandler(this.MouseEnterToolDeleteItem);
            this.m_toolDeleteItem.MouseLeave += new System.EventHandler(this.MouseLeaveToolDeleteItem);
            // 
            // m_toolSeparator2
            // 
            this.m_toolSeparator2.Name = "m_toolSeparator2";
            this.m_toolSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolWrite
            // 
            this.m_toolWrite.Image = GuiResources.Write_24;
            this.m_toolWrite.Name = "m_toolWrite";
            this.m_toolWrite.Size = new System.Drawing.Size(23, 22);
            this.m_toolWrite.Click += new System.EventHandler(this.ClickToolWrite);
            this.m_toolWrite.MouseEnter += new System.EventHandler(this.MouseEnterToolWrite);
            this.m_toolWrite.MouseLeave += new System.EventHandler(this.MouseLeaveToolWrite);
            // 
            // m_toolRead
            // 
            this.m_toolRead.Image = GuiResources.Read_24;
            this.m_toolRead.Name = "m_toolRead";
            this.m_toolRead.Size = new System.Drawing.Size(23, 22);
            this.m_toolRead.Click += new System.EventHandler(this.ClickToolRead);
            this.m_toolRead.MouseEnter += new System.EventHandler(this.MouseEnterToolRead);
            this.m_toolRead.MouseLeave += new System.EventHandler(this.MouseLeaveToolRead);
            // 
            // m_toolDiagnose
            // 
            this.m_toolDiagnose.Image = GuiResources.Diagnose_24;
            this.m_toolDiagnose.Name = "m_toolDiagnose";
            this.m_toolDiagnose.Size = new System.Drawing.Size(23, 22);
            this.m_toolDiagnose.Click += new System.EventHandler(this.ClickToolDiagnose);
            this.m_toolDiagnose.MouseEnter += new System.EventHandler(this.MouseEnterToolDiagnose);
            this.m_toolDiagnose.MouseLeave += new System.EventHandler(this.MouseLeaveToolDiagnose);
            // 
            // m_toolRestart
            // 
            this.m_toolRestart.Image = GuiResources.Restart_24;
            this.m_toolRestart.Name = "m_toolRestart";
            this.m_toolRestart.Size = new System.Drawing.Size(23, 22);
            this.m_toolRestart.Click += new System.EventHandler(this.ClickToolRestart);
            this.m_toolRestart.MouseEnter += new System.EventHandler(this.MouseEnterToolRestart);
            this.m_toolRestart.MouseLeave += new System.EventHandler(this.MouseLeaveToolRestart);
            // 
            // m_toolStop
            // 
            this.m_toolStop.Image = GuiResources.Stop_24;
            this.m_toolStop.Name = "m_toolStop";
            this.m_toolStop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStop.Click += new System.EventHandler(this.ClickToolStop);
            this.m_toolStop.MouseEnter += new System.EventHandler(this.MouseEnterToolStop);
            this.m_toolStop.MouseLeave += new System.EventHandler(this.MouseLeaveToolStop);
            // 
            // m_toolOneShot
            // 
            this.m_toolOneShot.Image = GuiResources.OneShot_24;
            this.m_toolOneShot.Name = "m_toolOneShot";
            this.m_toolOneShot.Size = new System.Drawing.Size(23, 22);
            this.m_toolOneShot.Click += new System.EventHandler(this.ClickToolOneShot);
            this.m_toolOneShot.MouseEnter += new System.EventHandler(this.MouseEnterToolOneShot);
            this.m_toolOneShot.MouseLeave += new System.EventHandler(this.MouseLeaveToolOneShot);
            // 
            // m_toolSeparator3
            // 
            this.m_toolSeparator3.Name = "m_toolSeparator3";
            this.m_toolSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolUsersManual
            // 
            this.m_toolUsersManual.Image = GuiResources.Help_24;
            this.m_toolUsersManual.Name = "m_toolUsersManual";
            this.m_toolUsersManual.Size = new System.Drawing.Size(23, 22);
            this.m_toolUsersManual.Click += new System.EventHandler(this.ClickToolUsersManual);
            this.m_toolUsersManual.MouseEnter +=
                            new System.EventHandler(this.MouseEnterToolUsersManual);
            this.m_toolUsersManual.MouseLeave +=
                            new System.EventHandler(this.MouseLeaveToolUsersManual);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuProject,
            this.m_menuEdit,
            this.m_menuView,
            this.m_menuOnline,
            this.m_menuOption,
            this.m_menuHelp});
            this.m_menu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(1004, 26);
            this.m_menu.TabIndex = 0;
            // 
            // m_menuProject
            // 
            this.m_menuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuNew,
            this.m_menuOpen,
            this.m_menuSave,
            this.m_menuSaveAs,
            this.m_menuImport,
            this.m_menuImportCSVFile,
            this.m_menuExportCSVFile,
            this.m_menuSeparator1,
            this.m_menuRecentFile,
            this.m_menuSeparator2,
            this.m_menuExit});
            this.m_menuProject.Name = "m_menuProject";
            this.m_menuProject.Size = new System.Drawing.Size(28, 22);
            this.m_menuProject.Text = "X";
            this.m_menuProject.DropDownOpening += new System.EventHandler(this.DropDownOpeningMenuProject);
            // 
            // m_menuNew
            // 
            this.m_menuNew.Image = GuiResources.New_24;
            this.m_menuNew.Name = "m_menuNew";
            this.m_menuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.m_menuNew.Size = new System.Drawing.Size(164, 22);
            this.m_menuNew.Click += new System.EventHandler(this.ClickMenuNew);
            // 
            // m_menuOpen
            // 
            this.m_menuOpen.Image = GuiResources.Open_24;
            this.m_menuOpen.Name = "m_menuOpen";
            this.m_menuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.m_menuOpen.Size = new System.Drawing.Size(164, 22);
            this.m_menuOpen.Click += new System.EventHandler(this.ClickMenuOpen);
            // 
            // m_menuSave
            // 
            this.m_menuSave.Image = GuiResources.Save_24;
            this.m_menuSave.Name = "m_menuSave";
            this.m_menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.m_menuSave.Size = new System.Drawing.Size(164, 22);
            this.m_menuSave.Click += new System.EventHandler(this.ClickMenuSave);
            // 
            // m_menuSaveAs
            // 
            this.m_menuSaveAs.Name = "m_menuSaveAs";
            this.m_menuSaveAs.Size = new System.Drawing.Size(164, 22);
            this.m_menuSaveAs.Click += new System.EventHandler(this.ClickMenuSaveAs);
            // 
            // m_menuImport
            // 
            this.m_menuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuImportProjectFile});
            this.m_menuImport.Name = "m_menuImport";
            this.m_menuImport.Size = new System.Drawing.Size(164, 22);
            // 
            // m_menuImportProjectFile
            // 
            this.m_menuImportProjectFile.Name = "m_menuImportProjectFile";
            this.m_menuImportProjectFile.Size = new System.Drawing.Size(68, 22);
            this.m_menuImportProjectFile.Click += new System.EventHandler(this.ClickMenuImportProjectFile);

            //
            // m_menuImportCSVFile
            // 
            this.m_menuImportCSVFile.Name = "m_menuImportCSVFile";
            this.m_menuImportCSVFile.Size = new System.Drawing.Size(164, 22);
            this.m_menuImportCSVFile.Text = "Open CSV Files";
            this.m_menuImportCSVFile.Click += new System.EventHandler(this.ClickMenuImportCSVFile);
            // 
            // m_menuExportCSVFile
            // 
            this.m_menuExportCSVFile.Name = "m_menuExportCSVFile";
            this.m_menuExportCSVFile.Size = new System.Drawing.Size(164, 22);
            this.m_menuExportCSVFile.Text = "Save CSV Files";
            this.m_menuExportCSVFile.Click += new System.EventHandler(this.ClickMenuExportCSVFile);
            // 
            // m_menuSeparator1
            // 
            this.m_menuSeparator1.Name = "m_menuSeparator1";
            this.m_menuSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // m_menuRecentFile
            // 
            this.m_menuRecentFile.Name = "m_menuRecentFile";
            this.m_menuRecentFile.Size = new System.Drawing.Size(164, 22);
            // 
            // m_menuSeparator2
            // 
            this.m_menuSeparator2.Name = "m_menuSeparator2";
            this.m_menuSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // m_menuExit
            // 
            this.m_menuExit.Name = "m_menuExit";
            this.m_menuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.m_menuExit.Size = new System.Drawing.Size(164, 22);
            this.m_menuExit.Click += new System.EventHandler(this.ClickMenuExit);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuAddItem,
            this.m_menuDeleteItem,
            this.m_menuAddCopyItem,
            this.toolStripSeparator1,
            this.m_menuUpdateGlobalLabel});
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new System.Drawing.Size(12, 4);
            // 
            // m_menuAddItem
            // 
            this.m_menuAddItem.Image = GuiResources.AddItem_24;
            this.m_menuAddItem.Name = "m_menuAddItem";
            this.m_menuAddItem.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back |
                                              System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton |
                                              System.Windows.Forms.Keys.Control;
            this.m_menuAddItem.Size = new System.Drawing.Size(162, 22);
            this.m_menuAddItem.Click += new System.EventHandler(this.ClickMenuAddItem);
            // 
            // m_menuDeleteItem
            // 
            this.m_menuDeleteItem.Image = GuiResources.DeleteItem_24;
            this.m_menuDeleteItem.Name = "m_menuDeleteItem";
            this.m_menuDeleteItem.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back |
                                              System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton |
                                              System.Windows.Forms.Keys.Control;
            this.m_menuDeleteItem.Size = new System.Drawing.Size(162, 22);
            this.m_menuDeleteItem.Click += new System.EventHandler(this.ClickMenuDeleteItem);
            // 
            // m_menuAddCopyItem
            // 
            this.m_menuAddCopyItem.Name = "m_menuAddCopyItem";
            this.m_menuAddCopyItem.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back |
                                              System.Windows.Forms.Keys.Shift |
                                              System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton |
                                              System.Windows.Forms.Keys.Control;
            this.m_menuAddCopyItem.Size = new System.Drawing.Size(162, 22);
            this.m_menuAddCopyItem.Click += new System.EventHandler(this.ClickMenuAddCopyItem);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(144, 6);
            // 
            // m_menuUpdateGlobalLabel
            // 
            this.m_menuUpdateGlobalLabel.Name = "m_menuUpdateGlobalLabel";
            this.m_menuUpdateGlobalLabel.Size = new System.Drawing.Size(147, 22);
            this.m_menuUpdateGlobalLabel.Click += new System.EventHandler(this.ClickMenuUpdateGlobalLabel);

            // 
            // m_menuView
            // 
            this.m_menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuToolBar,
            this.m_menuStatusBar});
            this.m_menuView.Name = "m_menuView";
            this.m_menuView.Size = new System.Drawing.Size(12, 4);
            // 
            // m_menuToolBar
            // 
            this.m_menuToolBar.Checked = true;
            this.m_menuToolBar.CheckOnClick = true;
            this.m_menuToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_menuToolBar.Name = "m_menuToolBar";
            this.m_menuToolBar.Size = new System.Drawing.Size(68, 22);
            this.m_menuToolBar.CheckedChanged += new System.EventHandler(this.CheckedChangedMenuToolBar);
            // 
            // m_menuStatusBar
            // 
            this.m_menuStatusBar.Checked = true;
            this.m_menuStatusBar.CheckOnClick = true;
            this.m_menuStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_menuStatusBar.Name = "m_menuStatusBar";
            this.m_menuStatusBar.Size = new System.Drawing.Size(68, 22);
            this.m_menuStatusBar.CheckedChanged += new System.EventHandler(this.CheckedChangedMenuStatusBar);
            // 
            // m_menuOnline
            // 
            this.m_menuOnline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuConnect,
            this.m_menuSeparator3,
            this.m_menuRead,
            this.m_menuWrite,
            this.m_menuVerify,
            this.m_menuUpdate,
            this.m_menuDiagnose,
            this.m_menuManage,
            this.m_menuSeparator4,
            this.m_menuOneShot,
            this.m_menuCommuTestDev,
            this.m_menuCommuTestSrv});
            this.m_menuOnline.Name = "m_menuOnline";
            this.m_menuOnline.Size = new System.Drawing.Size(12, 4);
            // 
            // m_menuConnect
            // 
            this.m_menuConnect.Image = GuiResources.Connection_16;
            this.m_menuConnect.Name = "m_menuConnect";
            this.m_menuConnect.Size = new System.Drawing.Size(68, 22);
            this.m_menuConnect.Click += new System.EventHandler(this.ClickMenuConnect);
            // 
            // m_menuSeparator3
            // 
            this.m_menuSeparator3.Name = "m_menuSeparator3";
            this.m_menuSeparator3.Size = new System.Drawing.Size(65, 6);
            // 
            // m_menuRead
            // 
            this.m_menuRead.Image = GuiResources.Read_24;
            this.m_menuRead.Name = "m_menuRead";
            this.m_menuRead.Size = new System.Drawing.Size(68, 22);
            this.m_menuRead.Click += new System.EventHandler(this.ClickMenuRead);
            // 
            // m_menuWrite
            // 
            this.m_menuWrite.Image = GuiResources.Write_24;
            this.m_menuWrite.Name = "m_menuWrite";
            this.m_menuWrite.Size = new System.Drawing.Size(68, 22);
            this.m_menuWrite.Click += new System.EventHandler(this.ClickMenuWrite);
            // 
            // m_menuVerify
            // 
            this.m_menuVerify.Image = GuiResources.Verify_24;
            this.m_menuVerify.Name = "m_menuVerify";
            this.m_menuVerify.Size = new System.Drawing.Size(68, 22);
            this.m_menuVerify.Click += new System.EventHandler(this.ClickMenuVerify);
            // 
            // m_menuUpdate
            // 
            this.m_menuUpdate.Image = GuiResources.Update_24;
            this.m_menuUpdate.Name = "m_menuUpdate";
            this.m_menuUpdate.Size = new System.Drawing.Size(68, 22);
            this.m_menuUpdate.Click += new System.EventHandler(this.ClickMenuUpdate);
            // 
            // m_menuDiagnose
            // 
            this.m_menuDiagnose.Image = GuiResources.Diagnose_24;
            this.m_menuDiagnose.Name = "m_menuDiagnose";
            this.m_menuDiagnose.Size = new System.Drawing.Size(68, 22);
            this.m_menuDiagnose.Click += new System.EventHandler(this.ClickMenuDiagnose);
            // 
            // m_menuManage
            // 
            this.m_menuManage.Name = "m_menuManage";
            this.m_menuManage.Size = new System.Drawing.Size(68, 22);
            this.m_menuManage.Image = GuiResources.Manage_24;
            this.m_menuManage.Click += new System.EventHandler(this.ClickMenuManage);
            // 
            // m_menuSeparator4
            // 
            this.m_menuSeparator4.Name = "m_menuSeparator4";
            this.m_menuSeparator4.Size = new System.Drawing.Size(65, 6);
            // 
            // m_menuOneShot
            // 
            this.m_menuOneShot.Image = GuiResources.OneShot_24;
            this.m_menuOneShot.Name = "m_menuOneShot";
            this.m_menuOneShot.Size = new System.Drawing.Size(68, 22);
            this.m_menuOneShot.Click += new System.EventHandler(this.ClickMenuOneShot);
            // 
            // m_menuCommuTestDev
            // 
            this.m_menuCommuTestDev.Name = "m_menuCommuTestDev";
            this.m_menuCommuTestDev.Size = new System.Drawing.Size(68, 22);
            this.m_menuCommuTestDev.Click += new System.EventHandler(this.ClickMenuCommuTestDev);
            // 
            // m_menuCommuTestSrv
            // 
            this.m_menuCommuTestSrv.Name = "m_menuCommuTestSrv";
            this.m_menuCommuTestSrv.Size = new System.Drawing.Size(68, 22);
            this.m_menuCommuTestSrv.Click += new System.EventHandler(this.ClickMenuCommuTestSrv);
            // 
            // m_menuHelp
            // 
            this.m_menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuUsersManual,
            this.m_menuFASite,
            this.m_menuAbout});
            this.m_menuHelp.Name = "m_menuHelp";
            this.m_menuHelp.Size = new System.Drawing.Size(12, 4);
            // 
            // m_menuUsersManual
            // 
            this.m_menuUsersManual.Image = GuiResources.Help_24;
            this.m_menuUsersManual.Name = "m_menuUsersManual";
            this.m_menuUsersManual.Size = new System.Drawing.Size(68, 22);
            this.m_menuUsersManual.Click += new System.EventHandler(this.ClickMenuUsersManual);
            // 
            // m_menuFASite
            // 
            this.m_menuFASite.Name = "m_menuFASite";
            this.m_menuFASite.Size = new System.Drawing.Size(68, 22);
            this.m_menuFASite.Click += new System.EventHandler(this.ClickMenuFASite);
            // 
            // m_menuAbout
            // 
            this.m_menuAbout.Name = "m_menuAbout";
            this.m_menuAbout.Size = new System.Drawing.Size(68, 22);
            this.m_menuAbout.Click += new System.EventHandler(this.ClickMenuAbout);
            // 
            // m_menuOption
            // 
            this.m_menuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuAddin
            });
            this.m_menuOption.Name = "m_menuOption";
            this.m_menuOption.Size = new System.Drawing.Size(12, 4);
            // 
            // m_menuAddin
            //
            this.m_menuAddin.Name = "m_menuAddin";
            this.m_menuAddin.Size = new System.Drawing.Size(102, 22);
            this.m_menuAddin.Text = "XXXX";
            this.m_menuAddin.Click += new System.EventHandler(this.ClickMenuAddins);
            // 
            // m_status
            // 
            this.m_status.AutoSize = false;
            this.m_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_statusCaption,
            this.m_textStatus1,
            this.m_textStatusValue1,
            this.m_textStatus2,
            this.m_textStatusValue2,
            this.m_textStatus3,
            this.m_textStatusValue3});
            this.m_status.Location = new System.Drawing.Point(0, 705);
            this.m_status.Name = "m_status";
            this.m_status.Size = new System.Drawing.Size(1004, 25);
            this.m_status.TabIndex = 0;
            // 
            // m_statusCaption
            // 
            this.m_statusCaption.AutoSize = false;
            this.m_statusCaption.Name = "m_statusCaption";
            this.m_statusCaption.Size = new System.Drawing.Size(0, 20);
            this.m_statusCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatus1
            // 
            this.m_textStatus1.AutoSize = false;
            this.m_textStatus1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatus1.Name = "m_textStatus1";
            this.m_textStatus1.Size = new System.Drawing.Size(72, 20);
            this.m_textStatus1.Text = "XXXXXXXX";
            this.m_textStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue1
            // 
            this.m_textStatusValue1.AutoSize = false;
            this.m_textStatusValue1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatusValue1.Margin = new System.Windows.Forms.Padding(-1, 3, 0, 2);
            this.m_textStatusValue1.Name = "m_textStatusValue1";
            this.m_textStatusValue1.Size = new System.Drawing.Size(72, 20);
            this.m_textStatusValue1.Text = "XXXXXXXX";
            this.m_textStatusValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatus2
            // 
            this.m_textStatus2.AutoSize = false;
            this.m_textStatus2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatus2.Name = "m_textStatus2";
            this.m_textStatus2.Size = new System.Drawing.Size(72, 20);
            this.m_textStatus2.Text = "XXXXXXXX";
            this.m_textStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue2
            // 
            this.m_textStatusValue2.AutoSize = false;
            this.m_textStatusValue2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatusValue2.Margin = new System.Windows.Forms.Padding(-1, 3, 0, 2);
            this.m_textStatusValue2.Name = "m_textStatusValue2";
            this.m_textStatusValue2.Size = new System.Drawing.Size(72, 20);
            this.m_textStatusValue2.Text = "XXXXXXXX";
            this.m_textStatusValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatus3
            // 
            this.m_textStatus3.AutoSize = false;
            this.m_textStatus3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatus3.Name = "m_textStatus3";
            this.m_textStatus3.Size = new System.Drawing.Size(76, 20);
            this.m_textStatus3.Text = "XXXXXXXX";
            this.m_textStatus3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue3
            //   
            this.m_textStatusValue3.AutoSize = false;
            this.m_textStatusValue3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_textStatusValue3.Margin = new System.Windows.Forms.Padding(-1, 3, 0, 2);
            this.m_textStatusValue3.Name = "m_textStatusValue3";
            this.m_textStatusValue3.Size = new System.Drawing.Size(76, 20);
            this.m_textStatusValue3.Text = "XXXXXXXX";
            this.m_textStatusValue3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BaseForm
            // 
            this.ClientSize = new System.Drawing.Size(1004, 730);
            this.Controls.Add(this.m_toolContainer);
            this.Controls.Add(this.m_menu);
            this.Controls.Add(this.m_status);
            this.KeyPreview = true;
            this.MainMenuStrip = this.m_menu;
            this.Name = "BaseForm";
            this.Deactivate += new System.EventHandler(this.DeactivateForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingBaseForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedBaseForm);
            this.Load += new System.EventHandler(this.LoadBaseForm);
            this.Shown += new System.EventHandler(this.ShownBaseForm);
            this.SizeChanged += new System.EventHandler(this.SizeChangedForm);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEsc);
            this.Move += new System.EventHandler(this.MoveForm);
            this.Resize += new System.EventHandler(this.ResizeStatus);
            this.m_toolContainer.ContentPanel.ResumeLayout(false);
            this.m_toolContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_toolContainer.TopToolStripPanel.PerformLayout();
            this.m_toolContainer.ResumeLayout(false);
            this.m_toolContainer.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_tool.ResumeLayout(false);
            this.m_tool.PerformLayout();
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// @~english Initializes a new instance of the BaseForm class.
        /// @~Japanese BaseFormの新しいインスタンスを初期化します。
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// @~english Do initialize fields.
        /// @~Japanese フィールドを初期化します。
        /// </summary>
        private void Initialize()
        {
            // set icon
            Icon = GuiResources.App_multi;

            FilePath = string.Empty;

            // initialize
            m_projectTreeControl.SetPageManager(this);
            m_projectTreeControl.SetItemManager(this);

            m_currentPage = null;
            m_currentPageData = new PageData(PageCategory.Home);

            m_recentFileHelper = new RecentFileHelper();
            m_usersManualHelper = new UsersManualHelper(this);
            m_toolTip = null;

            // The Option menu is hidden only when there is no saved registration key and zero tool
            // add-ins, so at least one of them makes it visible.
            if ((null == AMAddinInfoIF.GetSavedRegKey()) && (0 == AMAddinInfoIF.GetSavedToolAddinNum()))
            {
                m_menuOption.Visible = false;
            }

            InitializeRecentFileMenu();

            m_textStatus1.Text = string.Empty;
            m_textStatusValue1.Text = string.Empty;
            m_textStatus2.Text = string.Empty;
            m_textStatusValue2.Text = string.Empty;
            m_textStatus3.Text = string.Empty;
            m_textStatusValue3.Text = string.Empty;
            StatusStripInfo[] infoArray = new StatusStripInfo[]
            {
                new StatusStripInfo(m_textStatus1),
                new StatusStripInfo(m_textStatusValue1),
                new StatusStripInfo(m_textStatus2),
                new StatusStripInfo(m_textStatusValue2),
                new StatusStripInfo(m_textStatus3),
                new StatusStripInfo(m_textStatusValue3),
            };

            InitializeStatusBarVisibleManager();
            // The caption label always keeps at least StatusCaptionMinSize (240) pixels. The six
            // text labels are laid out by the assist in the order given.
            m_statusBarAssist = new StatusBarAssist(
                m_status, m_statusCaption, StatusCaptionMinSize,
                infoArray);
            // This handler is detached in Dispose before the assist is disposed, so no layout
            // event can reach a form that is being torn down.
            m_statusBarAssist.LayoutChanged += LayoutChangedStatusBarAssist;
            m_statusBarViewAssist = new StatusBarViewAssist(m_statusBarAssist);
        }

        /// <summary>
        /// @~english Initializes a list of recently used items in the file menu.
        /// @~Japanese ファイルメニューの最近使ったファイルリストを初期化します。
        /// </summary>
        private void InitializeRecentFileMenu()
        {
            // make menu items for recent files
            for (int i = 0; i < 10; i++)
            {
                // This builds a fixed pool of 10 hidden items that SetRecentFileMenu fills. This
                // count sets the upper limit on the history length shown.
                ToolStripMenuItem recentFileMenuItem = new ToolStripMenuItem();
                recentFileMenuItem.Visible = false;
                recentFileMenuItem.Click += ClickMenuRecentFile;
                recentFileMenuItem.MouseHover += MouseHoverMenuRecentFile;
                recentFileMenuItem.MouseLeave += MouseLeaveMenuRecentFile;
                m_menuRecentFile.DropDownItems.Add(recentFileMenuItem);
            }
        }

        /// <summary>
        /// @~English Initialize manager for showing or hiding status bar text box.
        /// @~Japanese ステータスバーのテキストボックスの表示または非表示を管理するマネージャーを初期化します。
        /// </summary>
        private void InitializeStatusBarVisibleManager()
        {
            StatusBarVisibleManager manager = StatusBarVisibleManager.GetInstance();
            // Positions 1 to 5 of status bar kind 2 are made visible. Position 0 is not set here.
            manager.SetVisible(2, 1, true);
            manager.SetVisible(2, 2, true);
            manager.SetVisible(2, 3, true);
            manager.SetVisible(2, 4, true);
            manager.SetVisible(2, 5, true);
        }

        /// <summary>
        /// @~english Load resources.
        /// @~Japanese リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.Initialize();

            ResourceManager resource = Resources.ResourceManager;
            ResourceHelper.LoadResource(resource, this);

            ResourceManager resourceForRALLEVIK = ResourcesForRALLEVIK.ResourceManager;
            ResourceHelper.LoadResource(resourceForRALLEVIK, this);
        }

        /// <summary>
        /// @~english Change the current page.
        /// @~Japanese カレントページを変更します。
        /// </summary>
        /// <param name="pageData">@~English Page data.
        /// @~Japanese ページの種別と順番を、含んだデータです。</param>
        /// <returns>@~French true: success
        /// @~French false: failure</returns>
        public bool ChangePage(PageData pageData)
        {
            bool result;

            if (m_currentPage != null)
            {
                // The current page can veto the move, for example after a failed validation. In
                // that case nothing has been left yet, so neither the page nor the tree needs to
                // be re-entered.
                result = m_currentPage.CanLeavePage(pageData);
                if (!result)
                {
                    return false;
                }

                // calls leave page method of the current page
                m_currentPage.LeavePage(pageData);
            }
            // calls leave page method of the project tree
            m_projectTreeControl.LeavePage(pageData);

            // create a new page if needed
            // and calls enter page method of a new page and tree
            // delete the current page if needed
            PageControl oldPage = m_currentPage;
            bool needDelete = false;
            // A new page control is created only when the category changes. Moving between orders
            // of the same category reuses the current control and only calls EnterPage again.
            if (pageData.Category != m_currentPageData.Category)
            {
                if (m_currentPage != null)
                {
                    // This is false on the first transition, when m_currentPage is still null from
                    // Initialize. Then there is no old page to remove.
                    needDelete = true;
                }

                PageControl newPage = CreatePage(pageData.Category);
                m_splitContainer.Panel2.Controls.Add(newPage);

                m_currentPage = newPage;
                // Each page category sets up its own status bar groups, so the bar is reset before
                // the new page can call SetStatusBarInfo or SetStatus.
                ClearStatus();
            }
            SetCurrentPageData(pageData.Category, pageData.Order, pageData.Reason);
            // Every path through ChangePage reaches this line with m_currentPage set, either kept
            // from before or newly created above. The data is rebuilt before EnterPage so the page
            // sees the new order and reason, even when only the order changes within the same
            // category.
            m_currentPage.EnterPage(m_currentPageData);
            // The old page is disposed only after the new one has entered. The old page still
            // holds the focus until then, and removing it first would leave Panel2 empty while the
            // new page builds its view.
            if (needDelete)
            {
                DetachPage(oldPage);
                m_splitContainer.Panel2.Controls.Remove(oldPage);
                oldPage.Dispose();
                oldPage = null;
            }
            m_projectTreeControl.EnterPage(m_currentPageData);

            // Menu and toolbar enable states depend on the tree selection after the transition, so
            // they are refreshed last.
            SetToolEnable();

            return true;
        }

        /// <summary>
        /// @~english Set the current page's data.
        /// @~Japanese カレントページのデータを設定します。
        /// </summary>
        /// <param name="category">@~English Page category.
        /// @~Japanese ページの種別です。</param>
        /// <param name="order">@~English Page order.
        /// @~Japanese ページの順番です。</param>
        /// <param name="reason">@~English Reason to change the page.
        /// @~Japanese ページ遷移要因です。</param>
        private void SetCurrentPageData(PageCategory category, ushort order = 0, PageReason reason = PageReason.None)
        {
            m_currentPageData = new PageData(category, order);
            m_currentPageData.Reason = reason;
        }

        /// <summary>
        /// @~English Create a page by page category.
        /// @~Japanese ページの種別からページを作成します。
        /// </summary>
        /// <param name="category">@~English Page category.
        /// @~Japanese ページの種別です。</param>
        /// <returns>@~French created page
        /// @~French else null</returns>
        private PageControl CreatePage(PageCategory category)
        {
            PageControl page = null;

            switch (category)
            {
                case PageCategory.JobSummary:
                    page = new JobSummaryControl();
                    break;
                case PageCategory.AccessDeviceSummary:
                    page = new AccessDeviceSummaryControl();
                    break;
                case PageCategory.DeviceTagSummary:
                    page = new UserInterfaceLayer.DeviceTag.DeviceTagSummaryControl();
                    break;
                case PageCategory.AccessServerSummary:
                    page = new AccessServerSummaryControl();
                    break;
                case PageCategory.AccessTableSummary:
                    page = new AccessTableSummaryControl();
                    break;
                case PageCategory.NetworkSetting:
                    page = new NetworkSettingControl();
                    break;
                case PageCategory.VariableSetting:
                    page = new VariableSettingControl();
                    break;
                case PageCategory.DBBufferSetting:
                    page = new DBBufferSettingControl();
                    break;
                case PageCategory.SecuritySetting:
                    page = new SecuritySettingControl();
                    break;
                case PageCategory.MatrixLEDSetting:
                    page = new UserInterfaceLayer.MatrixLED.MatrixLEDSettingControl();
                    break;
                default:
                    page = new HomeControl();
                    break;
            }
            page.Dock = DockStyle.Fill;
            page.TabIndex = 0;
            page.SetPageManager(this);
            page.SetItemManager(this);
            page.SetStatusManager(this);
            page.LoadResource();
            return page;
        }

        /// <summary>
        /// Cuts a page that is about to be removed off the page, item and status managers. Under
        /// Mono, taking a page off the window rebinds its grid, and the grid's selection-changed
        /// handler would then start a page change of its own from the page being removed.
        /// </summary>
        /// <param name="page">The page about to be removed and disposed.</param>
        private void DetachPage(PageControl page)
        {
            page.SetPageManager(null);
            page.SetItemManager(null);
            page.SetStatusManager(null);
        }

        /// <summary>
        /// @~english This method calls from a page when changing the information in the page.
        /// @~Japanese ページ内で情報の変更があった時に、ページから呼び出されるメソッドです。
        /// </summary>
        /// <returns></returns>
        public bool BeginChangeItem()
        {
            // Changes are refused while the current page fails validation or is editing, including
            // any open transaction.
            bool changeable = true;

            if (!CheckValidating())
            {
                changeable = false;
            }
            else if (IsEditing())
            {
                // current page is being edited
                changeable = false;
            }
            return changeable;
        }

        /// <summary>
        /// @~english This method calls from a page when reject changing the information in the page.
        /// @~Japanese ページ内で情報の変更を拒否した時に、ページから呼び出されるメソッドです。
        /// </summary>
        public void EndChangeItem()
        {
        }

        /// <summary>
        /// @~English Gets a list of page control instance.
        /// @~Japanese ページコントロールインスタンスのリストを取得します。
        /// </summary>
        /// <returns>@~English List of page control instance.
        /// @~Japanese ページコントロールインスタンスのリスト</returns>
        public override List<PageControl> GetPageControlList()
        {
            // This delegates to the current page, so it needs a page to exist. LoadProject always
            // creates one.
            return m_currentPage.GetPageData();
        }

        /// <summary>
        /// @~English Occurs when loading the form.
        /// @~Japanese フォームが母体されるときに発生します。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void LoadBaseForm(object sender, EventArgs e)
        {
            // hide form on loading
            Visible = false;

            // show splash
            m_splash = new SplashForm();
            m_splash.Show();
            m_splash.Refresh();

            // for timing
            System.Threading.Thread.Sleep(1000);


            // load resources
            LoadResource();

            m_menuToolBar.Checked = true;
            m_menuStatusBar.Checked = true;

            // load project
            LoadProject();

            // show form on loaded
            Visible = true;
        }

        /// <summary>
        /// @~English Load project.
        /// @~Japanese プロジェクトを読み込みます。
        /// </summary>
        private void LoadProject()
        {
            string initialFile = UserInterfaceManager.Instance.Parameter.InitialFile;
            // An empty initial file starts a new project. A non-empty file that fails the check or
            // the open also falls back to a new project, so the form always has a project loaded.
            if (initialFile == string.Empty)
            {
                // create project on startup if file is empty
                DoNewProject();
            }
            else
            {
                bool result = false;

                // open project on last close if file is not empty
                if (CheckProjectFile(initialFile))
                {
                    result = DoOpenProject(initialFile);
                }

                if (!result)
                {
                    // do new project if open failed
                    DoNewProject();
                }
            }
            m_projectTreeControl.Focus();
        }

        /// <summary>
        /// @~English Occurs after the form load.
        /// @~Japanese フォームが母体された後に発生します。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ShownBaseForm(object sender, EventArgs e)
        {
            // close and dispose splash
            m_splash.Close();
            // The splash created in LoadBaseForm is released here once the form is first shown.
            // Shown fires once, so the splash is never closed twice.
            m_splash.Dispose();
            m_splash = null;

            // keep form on top
            TopMost = true;
            Activate();
            TopMost = false;
        }

        /// <summary>
        /// @~French L'événement FormClosing se produit lorsque l'utilisateur ferme l'application.
        /// </summary>
        /// <param name="sender">@~French The source of the event.</param>
        /// <param name="e">@~French An FormClosingEventArgs containing event data.</param>
        private void FormClosingBaseForm(object sender, FormClosingEventArgs e)
        {
            bool result = PrepareCloseProject();

            if (result)
            {
                return;
            }

            // Cancelling FormClosing keeps the application running whenever the user backs out or
            // the save fails.
            e.Cancel = true;
        }

        /// <summary>
        /// @~English Prepare closing project.
        /// @~Japanese プロジェクトを閉じる準備をします。
        /// </summary>
        /// <returns>@~French true: ready</returns>
        private bool PrepareCloseProject()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            else
            {
                // While one of the listed item-setting dialogs is open, the project cannot be
                // saved on close. Answering Yes keeps the form open with a notice, and only No
                // closes it.
                if (IsOpenedMainCategoryDialog())
                {
                    string message = Messages.BaseForm_ConfirmCloseProject_Update;
                    DialogResult answer = MessageHelper.ShowConfirm(this, message,
                        MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                    if (DialogResult.Yes == answer)
                    {
                        // cannot save project being edited
                        result = false;
                        MessageHelper.ShowInformation(this, Messages.BaseForm_ConfirmSaveProject_Edit);
                    }
                    else if (DialogResult.Cancel == answer)
                    {
                        result = false;
                    }
                }
                else
                {
                    // check currently editing
                    if (IsEditing(true))
                    {
                        string message = Messages.BaseForm_ConfirmCloseProject_Edit;
                        DialogResult answer = MessageHelper.ShowConfirm(this, message,
                            MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        if (DialogResult.Cancel == answer)
                        {
                            result = false;
                        }
                    }

                    if (result)
                    {
                        // check DB updated and changing
                        if (ProjectMenuIF.IsUpdatedProjectData())
                        {
                            string message = Messages.BaseForm_ConfirmCloseProject_Update;
                            DialogResult answer = MessageHelper.ShowConfirm(this, message,
                                MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                            // The page edit is cancelled before the answer is acted on. The save
                            // then writes committed data, and a declined close restores the page
                            // with ReEnterCurrentPage.
                            CancelCurrentPage();
                            if (DialogResult.Yes == answer)
                            {
                                if (!SaveProject(true, false))
                                {
                                    result = false;
                                }
                            }
                            else if (DialogResult.Cancel == answer)
                            {
                                result = false;
                            }

                            if (!result)
                            {
                                ReEnterCurrentPage();
                            }
                        }
                        else
                        {
                            CancelCurrentPage();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// @~english Occurs when the form is closed.
        /// @~Japanese フォームが閉じられたときに発生します。
        /// </summary>
        /// <param name="sender">@~english The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~english An System.EventArgs containing event data.
        /// @~japanese イベント データを格納している System.EventArgs。</param>
        private void FormClosedBaseForm(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// @~english Occurs when an item of the left tree is dragging over the splitter container.
        /// @~japanese 見出しのドラッグを分割コンテナ上で受けた際に発生します。
        /// </summary>
        /// <param name="sender">@~english The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~english An System.Windows.Forms.DragEventArgs containing event data.
        /// @~japanese イベント データを格納している System.Windows.Forms.DragEventArgs。</param>
        private void DragEnterSplitContainer(object sender, DragEventArgs e)
        {
            // The effect defaults to None. Only a single file that passes the project-file check
            // is accepted, so dropping several files, or one unsupported file, shows the no-drop
            // cursor.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (1 == array.Length)
                {
                    string filePath = array[0];

                    ulong messageConstant = 0u;
                    bool result = MainCommon.CheckOpenProjectFile(filePath, out messageConstant);
                    if (result)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
        }

        /// <summary>
        /// @~english Occurs when an item of the left tree is dropped on the splitter container.
        /// @~japanese 見出しのドロップを分割コンテナ上で受けた際に発生します。
        /// </summary>
        /// <param name="sender">@~english The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~english An System.Windows.Forms.DragEventArgs containing event data.
        /// @~japanese イベント データを格納している System.Windows.Forms.DragEventArgs。</param>
        private void DragDropSplitContainer(object sender, DragEventArgs e)
        {
            // DragDrop fires only when DragEnter set a non-None effect. So the data here is the
            // file-drop array that was already checked to hold exactly one path.
            string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (1 == array.Length)
            {
                string filePath = array[0];

                // The open is deferred with BeginInvoke so the drag-drop event returns to the
                // source first. Dialogs and a modal progress form must not run while the drop is
                // still in progress.
                BeginInvoke(new OpenProjectDelegate(OpenProject), filePath);
            }
        }

        /// <summary>
        /// @~english This function generate new project.
        /// @~japanese 新規プロジェクトを生成します。
        /// </summary>
        /// <param name="sender">@~english The sender.
        /// @~japanese sender。</param>
        /// <param name="e">@~english The e.
        /// @~japanese e。</param>
        private void ClickMenuNew(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// @~english This function open project from dialogue in menu strip.
        /// @~japanese メニューストリップのダイアログからプロジェクトを開けます。
        /// </summary>
        /// <param name="sender">@~english The sender.
        /// @~japanese sender。</param>
        /// <param name="e">@~english The e.
        /// @~japanese e。</param>
        private void ClickMenuOpen(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// @~english This function save project from dialogue in menu strip.
        /// @~japanese メニューストリップのダイアログからプロジェクトを上書き保存します。
        /// </summary>
        /// <param name="sender">@~english sender.
        /// @~japanese sender。</param>
        /// <param name="e">@~english e.
        /// @~japanese e。</param>
        private void ClickMenuSave(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        /// <summary>
        /// @~english This function save project from dialog in menu strip.
        /// @~japanese メニューストリップのダイアログからプロジェクトを保存する。
        /// </summary>
        /// <param name="sender">@~english The sender.
        /// @~japanese sender。</param>
        /// <param name="e">@~english The e.
        /// @~japanese e。</param>
        private void ClickMenuSaveAs(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void ClickMenuImportProjectFile(object sender, EventArgs e)
        {
            ImportProjectFile();
        }

        /// <summary>
        /// @~English CSVファイルのインポートメニュー押下処理
        /// @~Japanese CSVファイルのインポートメニュー押下処理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuImportCSVFile(object sender, EventArgs e)
        {
            ImportCSVFile();
        }

        /// <summary>
        /// @~English csvファイルのエクスポートメニュー押下処理
        /// @~Japanese csvファイルのエクスポートメニュー押下処理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuExportCSVFile(object sender, EventArgs e)
        {
            ExportCSVFile();
        }

        /// <summary>
        /// @~English Open a project file on history list.
        /// @~Japanese 履歴リストを開きます。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.Windows.Forms.MouseEventArgs containing event data.
        /// @~japanese イベント データを格納している System.Windows.Forms.MouseEventArgs。</param>
        private void ClickMenuRecentFile(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Items that have never been filled have a null Tag and are ignored. They are hidden
            // in any case.
            object[] pairArray = item.Tag as object[];
            if (pairArray != null)
            {
                string filePath = (string)pairArray[0];
                OpenRecentFile(filePath);
            }
        }

        /// <summary>
        /// @~English Open a recent project file.
        /// @~Japanese 最近使ったプロジェクトを開きます。
        /// </summary>
        /// <param name="filePath">@~English Path to a recent project file.
        /// @~Japanese 最近使ったプロジェクトファイルのパスです。</param>
        private void OpenRecentFile(string filePath)
        {
            bool result = PrepareOpenProject();
            if (result)
            {
                if (!DoOpenProject(filePath))
                {
                    ReEnterCurrentPage();
                }
            }
        }

        /// <summary>
        /// @~english This function close dialog(click menu strip exit).
        /// @~japanese メニューストリップの終了をクリックすると、ダイアログを閉じます。
        /// </summary>
        /// <param name="sender">@~english The sender.
        /// @~japanese sender。</param>
        /// <param name="e">@~english The e.
        /// @~japanese e。</param>
        private void ClickMenuExit(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// @~English アイテムを追加します。
        /// @~Japanese Add the Item.
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuAddItem(object sender, EventArgs e)
        {
            AddItem();
        }
        
        /// <summary>
        /// @~English アイテムを削除します。
        /// @~Japanese Delete the Item.
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuDeleteItem(object sender, EventArgs e)
        {
            DeleteItem();
        }
        
        /// <summary>
        /// @~English アイテムを追加コピーします。
        /// @~Japanese Putting copy Item.
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuAddCopyItem(object sender, EventArgs e)
        {
            AddCopyItem();
        }


        /// <summary>
        /// @~English クリックメニュー更新グローバルラベル
        /// @~Japanese Click menu update global label
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuUpdateGlobalLabel(object sender, EventArgs e)
        {
            UpdateGlobalLabel();
        }


        /// <summary>
        /// @~English Switch tool bar's visibility in menu strip.
        /// @~japanese ツールバーの表示状態を切り替えます。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~japanese イベント データを格納している System.EventArgs。</param>
        private void CheckedChangedMenuToolBar(object sender, EventArgs e)
        {
            m_tool.Visible = m_menuToolBar.Checked;
        }

        /// <summary>
        /// @~english Switch status bar's visibility in menu strip.
        /// @~japanese ステータスバーの表示状態を切り替えます。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~japanese イベント データを格納している System.EventArgs。</param>
        private void CheckedChangedMenuStatusBar(object sender, EventArgs e)
        {
            m_status.Visible = m_menuStatusBar.Checked;
            if (m_status.Visible)
            {
                // The layout is recomputed only when the bar becomes visible, because a hidden bar
                // has no width to lay out against.
                m_statusBarAssist.ChangeLayout();
            }
        }

        /// <summary>
        /// @~English Connectボタン押下処理
        /// @~Japanese Connectボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuConnect(object sender, EventArgs e)
        {
            EditConnect();
        }

        /// <summary>
        /// @~english Edit connection.
        /// @~japanese 接続先を編集する。
        /// </summary>
        private void EditConnect()
        {
            using (ConnectionSettingForm dialog = new ConnectionSettingForm())
            {
                // The dialog edits connection entry 1.
                dialog.ID = 1;
                dialog.ShowDialog(this);
            }

        }

        /// <summary>
        /// @~英語 This function read unit.
        /// @~日本語 メニューストリップの読み込みをクリックすると、ユニットを読み込みます。
        /// </summary>/// <param name="sender">@~英語 The sender.
        /// @~日本語 sender。</param>
        /// <param name="e">@~英語 The e.
        /// @~日本語 e。</param>
        private void ClickMenuRead(object sender, EventArgs e)
        {
            ReadUnit();
        }

        /// <summary>
        /// @~英語 This function write unit.
        /// @~日本語 メニューストリップの書込みをクリックすると、ユニットを書き込みます。
        /// </summary>
        /// <param name="sender">@~英語 The sender.
        /// @~日本語 sender。</param>
        /// <param name="e">@~英語 The e.
        /// @~日本語 e。</param>
        private void ClickMenuWrite(object sender, EventArgs e)
        {
            WriteUnit();
        }

        /// <summary>
        /// @~english Verify unit
        /// @~japanese ユニットを照合する。
        /// </summary>
        /// <param name="sender">@~english Sender
        /// @~japanese sender</param>
        /// <param name="e">@~english e.
        /// @~japanese e.</param>
        private void ClickMenuVerify(object sender, EventArgs e)
        {
            VerifyUnit();
        }

        /// <summary>
        /// @~english Update servers and staion number in combo boxes.
        /// @~japanese コンボボックスのサーバーと局番を更新してください。
        /// </summary>
        /// <param name="sender">@~english Sender
        /// @~japanese sender</param>
        /// <param name="e">@~english e.
        /// @~japanese e.</param>
        private void ClickMenuUpdate(object sender, EventArgs e)
        {
            UpdateUnit();
        }

        /// <summary>
        /// @~英語 This function diagnose unit.
        /// @~日本語 ユニットを診断する。
        /// </summary>
        /// <param name="sender">@~英語 The sender.
        /// @~日本語 sender。</param>
        /// <param name="e">@~英語 The e.
        /// @~日本語 e。</param>
        private void ClickMenuDiagnose(object sender, EventArgs e)
        {
            DiagnoseUnit();
        }

        /// <summary>
        /// @~English 動作管理ボタン押下処理
        /// @~Japanese 動作管理ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuManage(object sender, System.EventArgs e)
        {
            ManageUnit();
        }

        /// <summary>
        /// @~English ワンショット実行ボタン押下処理
        /// @~Japanese ワンショット実行ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuOneShot(object sender, EventArgs e)
        {
            OneShot();
        }

        /// <summary>
        /// @~English Dev通信テストボタン押下処理
        /// @~Japanese Dev通信テストボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuCommuTestDev(object sender, EventArgs e)
        {
            CommuTestDev();
        }

        /// <summary>
        /// @~Englsih サーバー通信テストボタン押下処理
        /// @~Japanese サーバー通信テストボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuCommuTestSrv(object sender, EventArgs e)
        {
            CommuTestSrv();
        }

        /// <summary>
        /// @~Englsih クリックメニューユーザーズマニュアル
        /// @~Japanese Clickメニューユーザーズマニュアル
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuUsersManual(object sender, EventArgs e)
        {
            OpenUsersManual();
        }

        /// <summary>
        /// @~Englsih FAサイトボタン押下処理
        /// @~Japanese FAサイトボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuFASite(object sender, EventArgs e)
        {
            ConnectFASite();
        }

        /// <summary>
        /// @~Englsih バージョンボタン押下処理
        /// @~Japanese バージョンボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickMenuAbout(object sender, EventArgs e)
        {
            ShowVersion();
        }

        /// <summary>
        /// @~English Occurs before the File Menu drop down list is shown.
        /// @~Japanese Fileメニューのドロップダウンリストを表示する前に発生します。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void DropDownOpeningMenuProject(object sender, EventArgs e)
        {
            // read history file
            m_recentFileHelper.Read();
            // The history file is read again each time the menu opens, so paths added by other
            // instances of the tool appear as well.
            LoadRecentFile();
        }

        /// <summary>
        /// @~Englsih 新規作成ボタン押下処理
        /// @~Japanese 新規作成ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolNew(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// @~Englsih 開くボタン押下処理
        /// @~Japanese 開くボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolOpen(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// @~Englsih 保存ボタン押下処理
        /// @~Japanese 保存ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolSave(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        /// <summary>
        /// @~Englsih アイテムを追加します。
        /// @~Japanese Add the Item.
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolAddItem(object sender, EventArgs e)
        {
            AddItem();
        }

        /// <summary>
        /// @~Englsih アイテムを削除します。
        /// @~Japanese Delete the Item.
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolDeleteItem(object sender, EventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        /// @~Englsih 読み込みボタン押下処理
        /// @~Japanese 読み込みボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolRead(object sender, EventArgs e)
        {
            ReadUnit();
        }

        /// <summary>
        /// @~Englsih 書込みボタン押下処理
        /// @~Japanese 書込みボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolWrite(object sender, EventArgs e)
        {
            WriteUnit();
        }

        /// <summary>
        /// @~Englsih 診断ボタン押下処理
        /// @~Japanese 診断ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolDiagnose(object sender, EventArgs e)
        {
            DiagnoseUnit();
        }

        /// <summary>
        /// @~English 再起動ボタン押下処理
        /// @~Japanese 再起動ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolRestart(object sender, EventArgs e)
        {
            RestartUnit();
        }

        /// <summary>
        /// @~Englsih 停止ボタン押下処理
        /// @~Japanese 停止ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolStop(object sender, EventArgs e)
        {
            StopUnit();
        }

        /// <summary>
        /// @~Englsih ワンショット実行ボタン押下処理
        /// @~Japanese ワンショット実行ボタン押下処理
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolOneShot(object sender, EventArgs e)
        {
            OneShot();
        }

        /// <summary>
        /// @~Englsih クリックメニューユーザーズマニュアル
        /// @~Japanese Clickメニューユーザーズマニュアル
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void ClickToolUsersManual(object sender, EventArgs e)
        {
            OpenUsersManual();
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolNew(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolNew);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolNew(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolOpen(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolOpen);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolOpen(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolSave(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolSave);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolSave(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolAddItem(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolAddItem);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolAddItem(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolDeleteItem(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolDeleteItem);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolDeleteItem(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolWrite(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolWrite);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolWrite(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolRead(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolRead);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolRead(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolDiagnose(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolDiagnose);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolDiagnose(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolRestart(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolRestart);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolRestart(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolStop(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolStop);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolStop(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolOneShot(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolOneShot);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolOneShot(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを表示します。(マウスポイントが部品に侵入したことを示す)
        /// @~Japanese Show the text of the status caption (indicates that the mouse pointer has penetrated to the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseEnterToolUsersManual(object sender, EventArgs e)
        {
            SetStatusCaption(Resources.BaseForm_m_statusCaption_Text_ToolUsersManual);
        }

        /// <summary>
        /// @~Englsih ステータスキャプションテキストを空にします。(マウスポイントが部品から退去したことを示す)
        /// @~Japanese Empty the status caption text (indicates that the mouse pointer has moved away from the component).
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveToolUsersManual(object sender, EventArgs e)
        {
            SetStatusCaption(string.Empty);
        }

        /// <summary>
        /// @~Englsih ステータスをプロパティへ代入。
        /// @~Japanese Assign the status to the property.
        /// </summary>
        /// <param name="text">@~Englsih 
        /// @~Japanese </param>
        private void SetStatusCaption(string text)
        {
            m_statusCaption.Text = text;
        }

        /// <summary>
        /// @~English Determines a page is editing or not.
        /// @~Japanese ページが編集中か確認します。
        /// </summary>
        /// <param name="isCancel">@~English true if cancellation
        /// false if save
        /// @~Japanese true 取消の場合
        /// false 保存の場合</param>
        /// <returns>
        /// @~French true if editing
        /// @~French false if not editing
        /// @~Japanese true 編集中
        /// @~Japanese false 編集中でない</returns>
        private bool IsEditing(bool isCancel = false)
        {
            bool editing = false;

            if (m_currentPage != null)
            {
                editing = m_currentPage.IsEditing();
            }

            if (!isCancel)
            {
                // An open transaction counts as editing, except on the cancel path. The close and
                // open confirmations cancel the page anyway, so there only the page's own editing
                // state matters.
                editing |= ProjectMenuIF.IsStartedTransaction();
            }
            return editing;
        }

        /// <summary>
        /// @~English Validate the current page.
        /// @~Japanese カレントページを検証します。
        /// </summary>
        /// <returns>
        /// @~English Returns true when the page is active.
        /// false otherwise.
        /// @~Japanese ページがアクティブの場合は、trueを返します。
        /// それ以外の場合は、falseを返します。
        /// </returns>
        private bool CheckValidating()
        {
            bool valid = true;

            // A page is validated only while it holds the focus. An unfocused page has no pending
            // control value to commit.
            if ((m_currentPage != null) &&
                (m_currentPage.ContainsFocus))
            {
                valid = m_currentPage.Validate();
            }
            return valid;
        }

        /// <summary>
        /// @~English Gets an active control.
        /// @~Japanese アクティブなコントロールを取得します。
        /// </summary>
        /// <param name="control">@~English A control from searching.
        /// @~Japanese 検索するコントロール。</param>
        /// <returns>@~English Returns when it get an active control.
        /// Returns a control from searching in any other cases.
        /// @~Japanese アクティブなコントロールを取得できた場合は、そのコントロールを返します。
        /// それ以外の場合は、検索するコントロールを返します。
        /// </returns>
        private Control GetActiveControl(Control control)
        {
            Control activeControl = control;
            if (control is ContainerControl)
            {
                ContainerControl container = (ContainerControl)control;
                activeControl = GetActiveControl(container.ActiveControl);
            }
            return activeControl;
        }

        /// <summary>
        /// @~English If it succeeds, the new project file is created. 
        /// @~Japanese 新規プロジェクトファイルの作成に成功したかどうか
        /// </summary>
        /// <returns>@~French true: success
        /// @~French false: failure
        /// @~Japanese true 成功した場合
        /// @~Japanese false 失敗した場合</returns>
        private bool NewProject()
        {
            bool result = false;

            bool ready = PrepareOpenProject();
            if (ready)
            {
                result = DoNewProject();
                if (!result)
                {
                    ReEnterCurrentPage();
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Create new project file.
        /// @~Japanese 新規プロジェクトファイルを作成します。
        /// </summary>
        /// <returns>@~French true: success
        /// @~French false: failure</returns>
        private bool DoNewProject()
        {
            bool result = false;

            result = ProjectMenuIF.NewProjectFile();
            if (result)
            {
                // change configuration
                AMAddinLayerStartIF.ReInitialize();

                // reflect the configuration to the form
                Text = Resources.BaseForm_Text_New;
                // A new project has no file yet. An empty FilePath makes the next plain Save fall
                // back to the Save As dialog.
                FilePath = string.Empty;

                // The page is always recreated, not switched through ChangePage, because the old
                // page must not get a CanLeavePage veto. Its state refers to project data that is
                // already gone.
                if (m_currentPage != null)
                {
                    DetachPage(m_currentPage);
                    m_splitContainer.Panel2.Controls.Remove(m_currentPage);
                    m_currentPage.Dispose();
                    m_currentPage = null;
                }

                // reflenesh page
                ClearStatus();
                // Connection entries belong to the previous project and are cleared before the
                // Home page is built for the new one.
                ConnectionHelper.ClearEntry();

                // set data
                SetCurrentPageData(PageCategory.Home);

                // create page
                m_currentPage = CreatePage(m_currentPageData.Category);
                m_splitContainer.Panel2.Controls.Add(m_currentPage);
                m_currentPage.EnterPage(m_currentPageData);
                m_projectTreeControl.EnterPage(m_currentPageData);

                // set enable
                SetToolEnable();
            }
            else
            {
                string message = Messages.BaseForm_NewProjectFailed;
                MessageHelper.ShowError(this, message);
            }
            return result;
        }

        /// <summary>
        /// @~English Loads the selected project.
        /// @~Japanese 選択したプロジェクトを読み込みます。
        /// </summary>
        private bool OpenProject()
        {
            bool result = false;

            bool ready = PrepareOpenProject();
            if (ready)
            {
                string filePath = string.Empty;
                if (GetOpenProjectFile(MainCommon.OpenFileKind.Open, ref filePath))
                {
                    if (CheckProjectFile(filePath))
                    {
                        result = DoOpenProject(filePath);
                    }
                }

                if (!result)
                {
                    ReEnterCurrentPage();
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Loads the selected project.
        /// @~Japanese 選択したプロジェクトを読み込みます。
        /// </summary>
        /// <param name="filePath">@~English Project file path.
        /// @~Japanese プロジェクトのファイルパス</param>
        private void OpenProject(string filePath)
        {
            bool ready = PrepareOpenProject();
            if (ready)
            {
                if (CheckProjectFile(filePath))
                {
                    if (!DoOpenProject(filePath))
                    {
                        ReEnterCurrentPage();
                    }
                }
            }
        }

        /// <summary>
        /// @~English Prepare opening project.
        /// @~Japanese プロジェクトオープンの準備をします。
        /// </summary>
        /// <returns>@~French true: ready</returns>
        private bool PrepareOpenProject()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            else
            {
                // check currently editing
                if (IsEditing(true))
                {
                    string message = Messages.BaseForm_ConfirmOpenProject_Edit;
                    DialogResult answer = MessageHelper.ShowConfirm(this, message,
                        MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Cancel == answer)
                    {
                        result = false;
                    }
                }

                if (result)
                {
                    // check DB updated and changing
                    if (ProjectMenuIF.IsUpdatedProjectData())
                    {
                        string message = Messages.BaseForm_ConfirmOpenProject_Update;
                        DialogResult answer = MessageHelper.ShowConfirm(this, message,
                            MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);

                        // cancel changing status
                        CancelCurrentPage();

                        if (DialogResult.Yes == answer)
                        {
                            if (!SaveProject(true, false))
                            {
                                result = false;
                            }
                        }
                        else if (DialogResult.Cancel == answer)
                        {
                            result = false;
                        }

                        // when open cancel, cancel open operations and re-transition to the editing screen.
                        if (!result)
                        {
                            ReEnterCurrentPage();
                        }
                    }
                    else
                    {
                        // Even with no unsaved data, the page's edit state is cancelled, because
                        // the project about to be loaded replaces it.
                        CancelCurrentPage();
                    }
                    // @note Does not call ReEnter in that change page will be called in case of OpenProject,
                    //       also do not want to call CancelPage in case of FormClose.
                    //       also SaveProject may change page.
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Acquires the file path of the project file to be loaded.
        /// @~Japanese 読み込むプロジェクトファイルのファイルパスを取得します。
        /// </summary>
        /// <param name="openFileKind">@~English Uses openFileKind for to select which the caption of the open file dialog
        /// @~Japanese どちらのファイルダイアログのキャプションにするか選択するためにopenFileKindを使用します。</param>
        /// <param name="filePath">@~English File path of the selected project file.
        /// @~Japanese 読み込むプロジェクトファイルのファイルパス</param>
        /// <returns>@~English Returns true when selecting the project file to be read.
        /// false otherwise.
        /// @~Japanese 読み込むプロジェクトファイルを選択した場合は、trueを返します。
        /// それ以外の場合は、falseを返します。</returns>
        private bool GetOpenProjectFile(MainCommon.OpenFileKind openFileKind, ref string filePath)
        {
            // assume that means failure.
            bool result = false;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                switch (openFileKind)
                {
                    case MainCommon.OpenFileKind.Import:
                        dialog.Title = Resources.BaseForm_OpenFileDialogImport_Text;
                        break;
                    case MainCommon.OpenFileKind.Open:
                    default:
                        dialog.Title = Resources.BaseForm_OpenFileDialog_Text;
                        break;
                }
                // Existence is not checked by the dialog itself. All validation of the chosen file
                // goes through FileOkOpenFileDialog, which uses the same check as drag and drop.
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = false;
                dialog.Filter = Resources.OpenFileDialog_Project_Filter;
                dialog.FileOk += FileOkOpenFileDialog;

                DialogResult answer = dialog.ShowDialog(this);
                if (DialogResult.OK == answer)
                {
                    filePath = dialog.FileName;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Verification processing when the file is validated in OpenFileDialog.
        /// @~Japanese OpenFileDialogでファイルを確定した場合の検証処理です。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.ComponentModel.CancelEventArgs containing event data.
        /// @~Japanese イベント データを格納している System.ComponentModel.CancelEventArgs</param>
        private void FileOkOpenFileDialog(object sender, CancelEventArgs e)
        {
            // assume that means failure.
            bool result = false;

            OpenFileDialog dialog = sender as OpenFileDialog;
            try
            {
                string filePath = dialog.FileName;

                // project file extension confirm
                ulong messageConstant = 0u;
                bool isResult =
                    MainCommon.CheckOpenProjectFile(filePath, out messageConstant);
                if (!isResult)
                {
                    using (DataSet es = MessageHelper.MakeErrorSet(
                        messageConstant,
                        0))
                    {
                        MessageHelper.ShowError(this, es);
                    }
                }
                else
                {
                    // default
                    result = true;
                }
            }
            catch
            {
                using (DataSet es = MessageHelper.MakeErrorSet(
                    16669ul,
                    0))
                {
                    MessageHelper.ShowError(this, es);
                }
            }

            // result check
            if (!result)
            {
                // The open dialog stays up after a rejected file, so the user can choose again.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// @~English Check whether the file path can open the project file.
        /// @~Japanese ファイルパスがプロジェクトファイルを開けるかどうかを確認します。
        /// </summary>
        /// <param name="filePath">@~English The file path of the project file.
        /// @~Japanese プロジェクトファイルのファイルパス</param>
        /// <returns>@~English Returns true when the selected file can be cancelled.
        /// false otherwise.
        /// @~Japanese 選択したファイルが取消せない場合は、trueを返します。
        /// それ以外の場合は、falseを返します。</returns>
        private bool CheckProjectFile(string filePath)
        {
            // assume that OK
            bool result = true;

            ulong checkStatus = 0;

            // Project file extension & protect mode confirm
            bool isResult =
                MainCommon.CheckOpenProjectFile(filePath, out checkStatus);
            if (!isResult)
            {
                using (DataSet es = MessageHelper.MakeErrorSet(
                    checkStatus,
                    0))
                {
                    // The error is posted with BeginInvoke, so it appears after the caller's
                    // current message processing ends, for example after a drag-drop event has
                    // returned. The DataSet is disposed when the using block ends, before the
                    // posted call runs.
                    this.BeginInvoke(new ShowErrorSetDelegate(ShowError), es, string.Empty);
                }

                result = false;
            }

            if (result)
            {
                // Extension.MUP  Confirm warning
                string extension = Path.GetExtension(filePath);
                // The comparison ignores case, so ".MUP" and ".Mup" are rejected too.
                if (0 == string.Compare(".mup", extension, true))
                {
                    string message = Messages.BaseForm_OpenProjectFailed_MUP;
                    using (DataSet es =
                        MessageHelper.MakeErrorSet(
                        16668ul,
                        0))
                    {
                        // This is posted the same way as the error above. Files with the .mup
                        // extension always fail here, even when CheckOpenProjectFile accepted
                        // them.
                        this.BeginInvoke(new ShowErrorSetDelegate(ShowError), es, message);
                    }
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Transition to the resources' thread and display the error.
        /// @~Japanese リソースのスレッドへ遷移してエラーを表示します。
        /// </summary>
        /// <param name="es">@~English DataSet of the error information to be displayed.
        /// @~Japanese 表示するエラー情報のデータセットです。</param>
        /// <param name="message">@~English The default message when the error message does not exist.
        /// @~Japanese エラーメッセージが存在しない場合のデフォルトのメッセージです。</param>
        private void ShowError(DataSet es, string deaultMessage)
        {
            MessageHelper.ShowError(
                this,
                es,
                deaultMessage);
        }

        /// <summary>
        /// @~English Opens the project file.
        /// @~Japanese プロジェクトファイルを開いて読み込みます。
        /// </summary>
        /// <param name="filePath">@~English The file path of the project file.
        /// @~Japanese プロジェクトファイルのパスです。</param>
        /// <returns>@~French true: success
        /// @~French false: failure</returns>
        private bool DoOpenProject(string filePath)
        {
            // assume that means failure.
            bool result = false;

            DataSet es = null;
            using (ProgressForm dialog = new ProgressForm())
            {
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = Messages.BaseForm_OpenProject_Executing;
                dialog.Argument = new object[] { filePath };
                dialog.DoWork += DoWorkOpenProject;
                // While the form is hidden during startup (LoadBaseForm sets Visible false), the
                // progress dialog is shown without an owner. An invisible owner would hide or
                // mis-position it.
                IWin32Window parent = null;
                if (Visible)
                {
                    parent = this;
                }
                dialog.ShowDialog(parent);

                // The worker result is always a two-element array of the success flag and the
                // error DataSet. The same shape is used by every DoWork handler in this form.
                object[] array = (object[])dialog.Result;
                result = (bool)array[0];
                es = (DataSet)array[1];
            }

            if (result)
            {
                // set the window's title
                Text = string.Format(Resources.BaseForm_Text_Open, filePath);
                FilePath = filePath;

                // adds the history of the project file
                m_recentFileHelper.Add(filePath);

                if (m_currentPage != null)
                {
                    DetachPage(m_currentPage);
                    m_splitContainer.Panel2.Controls.Remove(m_currentPage);
                    m_currentPage.Dispose();
                    m_currentPage = null;
                }

                // reflect the configuretion to the form
                // reflenesh page
                ClearStatus();
                ConnectionHelper.ClearEntry();

                // set data
                SetCurrentPageData(PageCategory.Home);

                // create page
                m_currentPage = CreatePage(m_currentPageData.Category);
                m_splitContainer.Panel2.Controls.Add(m_currentPage);
                m_currentPage.EnterPage(m_currentPageData);
                m_projectTreeControl.EnterPage(m_currentPageData);

                // set tool enable
                SetToolEnable();

                // nofity it if something wrong 
                if (MessageHelper.ExistsBLError(es))
                {
                    // The open succeeded, but the business layer may still report problems. These
                    // are shown as information, not as an error.
                    MessageHelper.ShowInformation(this, es);
                }
            }
            else
            {
                string message = Messages.BaseForm_OpenProjectFailed;
                // A failed open reports through the posted ShowError. The caller then re-enters
                // the current page or creates a new project before the message appears.
                this.BeginInvoke(new ShowErrorSetDelegate(ShowError), es, message);
            }
            return result;
        }

        /// <summary>
        /// @~English The processing to go on the sub-thread in opening project file.
        /// @~Japanese プロジェクトファイルを開くのサブスレッドで行う処理です。
        /// </summary>
        /// <param name="sender">@~English Thread with being executed WorkProcess.
        /// @~Japanese WorkProcessを実行しているスレッド</param>
        /// <param name="e">@~English The data to transfer between threads.
        /// @~Japanese スレッド間で送受信する引数データ</param>
        private void DoWorkOpenProject(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string filePath = (string)array[0];

            DataSet es;
            bool result = ProjectMenuIF.ReadProjectFile(filePath, out es);

            e.Result = new object[] { result, es };
        }

        /// <summary>
        /// @~English Saves the project.
        /// @~Japanese プロジェクトを保存します。
        /// </summary>
        /// <param name="overwrite">@~English Determines whether to overwrite or not.
        /// if true, overwrite
        /// false, does not overwrite
        /// @~Japanese 上書きするかどうか
        /// true 上書きする場合
        /// false 上書きしない場合</param>
        /// <returns>@~French true: success
        /// @~French false: failure
        /// @~Japanese true 成功した場合
        /// @~Japanese false 失敗した場合</returns>
        private bool SaveProject(bool overwrite, bool checkEdit = true)
        {
            bool result = false;

            bool ready = PrepareSaveProject(checkEdit);
            // checkEdit is false when saving from a close or open confirmation. By then the
            // current page has already been cancelled, so an edit in progress must not block the
            // save.
            if (ready)
            {
                string filePath = string.Empty;
                if (GetSaveProjectFile(overwrite, ref filePath))
                {
                    result = DoSaveProject(filePath);
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Prepare saving project.
        /// @~Japanese プロジェクトを保存の準備をします。
        /// </summary>
        /// <returns>@~French ture: ready</returns>
        private bool PrepareSaveProject(bool checkEdit = true)
        {
            // assume that ok
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            else if (checkEdit && IsEditing(false))
            {
                // current page is being edited
                string message = Messages.BaseForm_ConfirmSaveProject_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }

            // check communication settings
            if (result)
            {
                result = CheckStatus(CheckType.SaveProject);
            }
            return result;
        }

        /// <summary>
        /// @~English Check communication settings.
        /// @~Japanese 通信設定をチェックします。
        /// </summary>
        /// <param name="type">@~English Page type.
        /// @~Japanese チェックする画面種別。</param>
        /// <returns></returns>
        private bool CheckStatus(CheckType type)
        {
            bool result = true;
            DataSet es;
            int messageId;
            string message;

            switch (type)
            {
                case CheckType.WriteProject:
                    messageId = 12;
                    break;
                case CheckType.SaveProject:
                    // Save and write pass different message ids into the error display. Import and
                    // any other type use 0.
                    messageId = 11;
                    break;
                default:
                    messageId = 0;
                    break;
            }

            if (!ProjectMenuIF.CheckAllStatusInfo(out es))
            {
                message = Messages.BaseForm_CannotWrite;
                MessageHelper.ShowError(this, es, messageId, message);

                result = false;
            }

            return result;
        }

        /// <summary>
        /// @~English Acquires storage destination file path.
        /// @~Japanese 保存先ファイルパスを取得します。
        /// </summary>
        /// <param name="overwrite">@~English Determines whether to overwrite or not.
        /// if true, overwrite
        /// false, does not overwrite
        /// @~Japanese 上書きするかどうか
        /// true 上書きする場合
        /// false 上書きしない場合</param>
        /// <param name="filePath">@~English The file path of the file.
        /// @~Japanese ファイルのパス</param>
        /// <returns>@~French true: success
        /// @~French false: failure
        /// @~Japanese true 成功した場合
        /// @~Japanese false 失敗した場合</returns>
        private bool GetSaveProjectFile(bool overwrite, ref string filePath)
        {
            // assume that means failure.
            bool result = false;

            // A plain Save reuses FilePath without a dialog. The dialog opens for Save As, or when
            // the project has never been saved.
            if ((FilePath == string.Empty) || !overwrite)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.CreatePrompt = false;
                    // Overwrite confirmation is turned off in the dialog because
                    // FileOkSaveFileDialog does its own check. That check runs after the ".mu2"
                    // extension is added, so it tests the path that will really be written.
                    dialog.OverwritePrompt = false;
                    dialog.Filter = Resources.SaveFileDialog_Project_Filter;
                    dialog.FileOk += FileOkSaveFileDialog;
                    if (!string.IsNullOrEmpty(FilePath))
                    {
                        string directoryPath;
                        bool isResult =
                            MainCommon.GetDirectoryName(FilePath, out directoryPath);
                        if (isResult)
                        {
                            dialog.InitialDirectory = directoryPath;
                        }

                        string fileName;
                        bool checkFileNameResult =
                            MainCommon.GetFileName(FilePath, out fileName);
                        if (checkFileNameResult)
                        {
                            dialog.FileName = fileName;
                        }
                    }

                    DialogResult answer = dialog.ShowDialog(this);
                    if (DialogResult.OK == answer)
                    {
                        try
                        {
                            filePath = dialog.FileName;

                            // extenstion setting ".mu2"
                            string extension = Path.GetExtension(filePath);
                            // The extension check ignores case. "a.MU2" is kept as is, and "a.txt"
                            // becomes "a.txt.mu2".
                            if (0 != string.Compare(
                                ".mu2",
                                extension, true))
                            {
                                filePath = filePath +
                                    ".mu2";
                            }
                            result = true;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                filePath = FilePath;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// @~English SaveFileDialogのファイル確定時点で、検証処理を行います。
        /// @~Japanese Check processing with timing of the determination of the file in SaveFileDialog.
        /// </summary>
        /// <param name="sender">@~English イベントの送信元。</param>
        /// <param name="e">@~English イベント データを格納している System.ComponentModel.CancelEventArgs</param>
        private void FileOkSaveFileDialog(object sender, CancelEventArgs e)
        {
            // assume that means failure
            bool result = false;
            string filePath = string.Empty;

            SaveFileDialog dialog = sender as SaveFileDialog;
            try
            {
                filePath = dialog.FileName;

                // adjust file extension
                string extension = Path.GetExtension(filePath);
                // This repeats the extension rule of GetSaveProjectFile, so the length, character
                // and existence checks all run on the final path.
                if (0 != string.Compare(
                    ".mu2",
                    extension, true))
                {
                    filePath = filePath + ".mu2";
                }

                // check existance and unchangable file
                // file path length
                if (!MainCommon.CheckPathLength(filePath))
                {
                    using (DataSet es = MessageHelper.MakeErrorSet(
                        20882ul,
                        0))
                    {
                        MessageHelper.ShowError(this, es);
                    }
                }
                // file path char
                else if (!MainCommon.CheckFilePathChar(filePath))
                {
                    using (DataSet es = MessageHelper.MakeErrorSet(
                        20883ul,
                        0))
                    {
                        MessageHelper.ShowError(this, es);
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch
            {
                // file path error
                using (DataSet es = MessageHelper.MakeErrorSet(
                    20882ul,
                    0))
                {
                    MessageHelper.ShowError(this, es);
                }
            }

            DataSet existEs;
            // CheckFileExist returns false when the file already exists. Only then does the user
            // confirm an overwrite.
            if (result &&
                !ProjectMenuIF.CheckFileExist(filePath, out existEs))
            {
                // overwrite confirm
                string name = Path.GetFileName(filePath);
                string message = string.Format(Messages.BaseForm_ConfirmSaveProject_Exist, name);
                DialogResult answer = MessageHelper.ShowConfirm(this, message,
                    MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == answer)
                {
                    result = false;
                }
            }

            // result check
            if (!result)
            {
                // Setting Cancel keeps the save dialog open, so the user can pick another name
                // instead of having the whole save aborted.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// @~English Save project file.
        /// @~Japanese プロジェクトファイルを保存します。
        /// </summary>
        /// <param name="filePath">@~English File path.
        /// @~Japanese ファイルパス</param>
        /// <returns>@~French true: success
        /// @~French false: failure
        /// @~Japanese true 成功した場合
        /// @~Japanese false 失敗した場合</returns>
        private bool DoSaveProject(string filePath)
        {
            // assume that means failure.
            bool result = false;

            DataSet es = null;
            using (ProgressForm dialog = new ProgressForm())
            {
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = Messages.BaseForm_SaveProject_Executing;
                dialog.Argument = new object[] { filePath };
                dialog.DoWork += DoWorkSaveProject;
                dialog.ShowDialog(this);

                object[] array = (object[])dialog.Result;
                result = (bool)array[0];
                es = (DataSet)array[1];
            }

            if (result)
            {
                // set the window title
                Text = string.Format(Resources.BaseForm_Text_Open, filePath);
                FilePath = filePath;

                // adds the history of the project file
                m_recentFileHelper.Add(filePath);
            }
            else
            {
                string message = Messages.BaseForm_SaveProjectFailed;
                MessageHelper.ShowError(this, es, message);
            }
            return result;
        }

        /// <summary>
        /// @~English The processing to go on the sub-thread in saving project file.
        /// @~Japanese プロジェクトファイルを保存中のサブスレッドで行う処理です。
        /// </summary>
        /// <param name="sender">@~English Thread with being executed WorkProcess.
        /// @~Japanese WorkProcessを実行しているスレッド</param>
        /// <param name="e">@~English The data to transfer between threads.
        /// @~Japanese スレッド間で送受信する引数データ</param>
        private void DoWorkSaveProject(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string filePath = (string)array[0];

            DataSet es;
            bool result = ProjectMenuIF.WriteProjectFile(filePath, out es);

            e.Result = new object[] { result, es };
        }

        /// <summary>
        /// @~English Import the project file.
        /// @~Japanese プロジェクトファイルをインポートします。
        /// </summary>
        /// <returns>@~French true成功した場合
        /// @~French false失敗した場合</returns>
        private bool ImportProjectFile()
        {
            // assume that failure.
            bool result = false;

            bool ready = PrepareImportProjectFile();
            if (ready)
            {
                string filePath = string.Empty;
                if (GetOpenProjectFile(MainCommon.OpenFileKind.Import, ref filePath))
                {
                    if (CheckProjectFile(filePath))
                    {
                        result = DoImportProjectFile(filePath);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// @~English Prepare importing project.
        /// @~Japanese プロジェクトのインポートで準備が行います。
        /// </summary>
        /// <returns>@~French true 準備完了
        /// @~French false 準備完了以外</returns>
        private bool PrepareImportProjectFile()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            else if (IsEditing(false))
            {
                // current page is being edited
                string message = Messages.BaseForm_ImportProjectFile_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// @~English Do importing project.
        /// @~Japanese ファイルをインポートします。
        /// </summary>
        /// <param name="filePath">@~English Source file path.
        /// @~Japanese インポート元ファイルパス。</param>
        /// <returns>@~French true 成功した場合
        /// @~French false 失敗した場合</returns>
        private bool DoImportProjectFile(string filePath)
        {
            // assume that means failure
            bool result = false;

            using (ImportForm dialog = new ImportForm())
            {
                dialog.TargetPath = filePath;
                DialogResult answer = dialog.ShowImportDialog(this);

                if (DialogResult.OK == answer)
                {
                    // change to the page.
                    PageData pageData = new PageData(m_currentPageData.Category, m_currentPageData.Order);
                    pageData.Reason = PageReason.Update;
                    ChangePage(pageData);
                    result = true;
                }
            }
            return result;
        }

        #region CSV File

        /// <summary>
        /// @~English Import CSVファイルのインポートです。
        /// @~Japanese Import csvファイルをインポートする。
        /// </summary>
        /// <returns>@~French true 成功した場合
        /// @~French false 失敗した場合</returns>
        private bool ImportCSVFile()
        {
            bool result = false;

            bool ready = PrepareImportCSVFile();
            if (ready)
            {
                string filePath = string.Empty;

                if (GetImportCSVFile(ref filePath))
                {
                    result = DoImportCSVFile(filePath);
                }
            }

            return result;
        }

        /// <summary>
        /// @~English Export CSVファイルのエクスポートです。
        /// @~Japanese Export csvファイルのエクスポートです。
        /// </summary>
        /// <returns>@~French true 成功した場合
        /// @~French false 失敗した場合</returns>
        private bool ExportCSVFile()
        {
            bool result = false;

            bool ready = PrepareExportCSVFile();
            if (ready)
            {
                string filePath = string.Empty;

                if (GetExportCSVFile(ref filePath))
                {
                    result = DoExportCSVFile(filePath);
                }
            }

            return result;
        }

        /// <summary>
        /// @~processing of CSVfile before Import.
        /// </summary>
        /// <returns>true ok, false ng</returns>
        private bool PrepareImportCSVFile()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                return false;
            }

            // check currently editing
            if (IsEditing(false))
            {
                string message = Messages.BaseForm_ImportCSVFile_Edit;
                MessageHelper.ShowInformation(this, message);
                return false;
            }

            if (ProjectMenuIF.IsUpdatedProjectData())
            {
                string message = Messages.BaseForm_ConfirmOpenProject_Update;
                DialogResult answer = MessageHelper.ShowConfirm(this, message,
                    MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);

                // cancel changing status
                CancelCurrentPage();

                if (DialogResult.Yes == answer)
                {
                    if (!SaveProject(true, false))
                    {
                        result = false;
                    }
                }
                else if (DialogResult.Cancel == answer)
                {
                    result = false;
                }

                // when open cancel, cancel open operation and re-transition to the editing screen.
                if (!result)
                {
                    ReEnterCurrentPage();
                }
            }
            else
            {
                CancelCurrentPage();
            }

            return result;
        }

        /// <summary>
        /// @~processing of CSVfile before Export.
        /// </summary>
        /// <returns></returns>
        private bool PrepareExportCSVFile()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            // check currently editing
            else if (IsEditing(false))
            {
                string message = Messages.BaseForm_ExportCSVFile_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// @~get CSV of the file path at Import
        /// </summary>
        /// <param name="filePath">out filePath.</param>
        /// <returns>true ok, false ng</returns>
        private bool GetImportCSVFile(ref string filePath)
        {
            // assume that means failure.
            bool result = false;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Resources.BaseForm_ImportCSVDialog_Description;
                dialog.ShowNewFolderButton = true;

                DialogResult answer = dialog.ShowDialog(this);
                if (DialogResult.OK == answer)
                {
                    // The CSV import and export read and write a folder, not a single file, so the
                    // "filePath" value is the selected directory.
                    filePath = dialog.SelectedPath;

                    // check existence directory path
                    if (!Directory.Exists(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                        17407ul,
                        0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }

                    // directory path length?
                    if (!MainCommon.CheckPathLengthCSV(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                                20887ul,
                                0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }

                    // check directory character
                    if (!MainCommon.CheckDirectoryPathChar(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                            20888ul,
                            0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// @~get CSV of the file path at Export
        /// </summary>
        /// <param name="filePath">out filePath.</param>
        /// <returns>outfilePath</returns>
        private bool GetExportCSVFile(ref string filePath)
        {
            // assume that means failure.
            bool result = false;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Resources.BaseForm_ExportCSVDialog_Description;
                dialog.ShowNewFolderButton = true;

                DialogResult answer = dialog.ShowDialog(this);
                if (DialogResult.OK == answer)
                {
                    filePath = dialog.SelectedPath;

                    // check existence directory path
                    if (!Directory.Exists(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                            17407ul,
                            0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }

                    // directory path length?
                    if (!MainCommon.CheckPathLengthCSV(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                                20884ul,
                                0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }

                    // check directory character
                    if (!MainCommon.CheckDirectoryPathChar(filePath))
                    {
                        using (DataSet es = MessageHelper.MakeErrorSet(
                            20885ul,
                            0))
                        {
                            MessageHelper.ShowError(this, es);
                            return false;
                        }
                    }
                    result = true;
                }
            }

            // check existence of the file in the directry
            if (result)
            {
                DataSet es;
                // A true result means the folder is empty. A folder that already holds files needs
                // confirmation before export.
                bool isExist = ProjectMenuIF.CheckDirEmpty(filePath, out es);
                if (!isExist)
                {
                    // ask whether overwrite
                    string message = Messages.BaseForm_ConfirmExportCSVFile_NotEmpty;
                    DialogResult answer = MessageHelper.ShowConfirm(this, message,
                        MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                    // in the case of cancel,cancelであれば
                    if (DialogResult.Cancel == answer)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        //@n Change the processing to asynchronous thread
        /// <summary>
        /// @~import the csv file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool DoImportCSVFile(string filePath)
        {
            // assume that means failure.
            bool result = false;
            DataSet es = null;

            using (ProgressForm dialog = new ProgressForm())
            {
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = Messages.BaseForm_ImportCSVFile_Executing;
                dialog.Argument = new object[] { filePath };
                dialog.DoWork += DoWorkImportCSVFile;
                dialog.ShowDialog(this);

                object[] array = (object[])dialog.Result;
                result = (bool)array[0];
                es = (DataSet)array[1];
            }

            if (result)
            {
                // set the window title
                Text = string.Format(Resources.BaseForm_Text_New);
                // Imported CSV data becomes an unnamed project. The next Save therefore asks for a
                // file name instead of overwriting the previous file.
                FilePath = string.Empty;

                bool errorCheck = false;
                if (MessageHelper.ExistsDAError(es))
                { //@n errors are present in the DA level
                    errorCheck = true;
                }

                DataSet csvEs = new DataSet();
                if (!ProjectMenuIF.CheckAllStatusInfo(out csvEs))
                { //@n DB error is present
                    errorCheck = true;

                    OutputCSVLog("CSVWARLOG", csvEs);//@n Output a log of the DB error

                    // The DB-check warnings are moved into the import result, so the log file and
                    // the message show both kinds of problem together.
                    es.Merge(csvEs.Tables["CSVWARLOG"]);
                }

                if (errorCheck)
                {
                    // When only warnings occurred, the import result is replaced by the outcome of
                    // writing the log. A log-write failure turns the result into false even though
                    // the data was imported.
                    result = DoWriteCSVLog(filePath, es);//@n Write a log of the file at the last part of the file processing

                    if (result)
                    {
                        MessageHelper.ShowInformation(this, es);
                    }
                    else
                    {
                        MessageHelper.ShowError(this, es);
                    }
                }
                else
                {
                    //@n If the loading process is no problem, it will just display the completion notification.
                    string message = Messages.BaseForm_ImportCSVFile_Success;
                    MessageHelper.ShowInformation(this, message);
                }

                if (m_currentPage != null)
                {
                    DetachPage(m_currentPage);
                    m_splitContainer.Panel2.Controls.Remove(m_currentPage);
                    m_currentPage.Dispose();
                    m_currentPage = null;
                }

                // reflect the configuretion to the form
                // reflenesh page
                ClearStatus();
                ConnectionHelper.ClearEntry();

                // set data
                SetCurrentPageData(PageCategory.Home);

                // create page
                m_currentPage = CreatePage(m_currentPageData.Category);
                m_splitContainer.Panel2.Controls.Add(m_currentPage);
                m_currentPage.EnterPage(m_currentPageData);
                m_projectTreeControl.EnterPage(m_currentPageData);

                // set tool enable
                SetToolEnable();
            }

            else if (MessageHelper.ExistsDAError(es) || MessageHelper.ExistsBLError(es))
            {   //@n fails in DA or BL level

                //@n Outputs the log of the Import error error in the local variables table,
                //@n CSV log output execution of the error on it.
                OutputCSVLog("CSVERRLOG", es);

                result = DoWriteCSVLog(filePath, es);//@n Write a log of the file at the last part of the file processing

                // nofity it if something wrong
                MessageHelper.ShowError(this, es);
            }

            return result;
        }

        /// <summary>
        /// @~Logs output processing of the local variables table.
        /// </summary>
        /// <param name="logtableName">table name.</param>
        /// <param name="es">The dataset of warnings.</param>
        /// <returns></returns>
        private bool OutputCSVLog(string logtableName, DataSet es)
        {
            string tableName = logtableName;
            string columnName = "LOG_TEXT";

            DataTable dtCsvLog = new DataTable(tableName);//@n Generated a variable table

            DataColumn dcCsvLog = dtCsvLog.Columns.Add(columnName, typeof(string));

            List<string> messageList = new List<string>();

            //@n For message because first thing more than 1 line of writing, we are going to output a log on a line-by-line basis.
            messageList = MessageHelper.GetMessageList(es, 0, false);

            DataRow dr;

            foreach (string message in messageList)
            {
                dr = dtCsvLog.NewRow();
                dr[dcCsvLog] = message;
                dtCsvLog.Rows.Add(dr);
            }

            // The log table is added to the caller's DataSet, so the table name must not already
            // exist in it. The caller uses two different names for the error and warning cases for
            // this reason.
            es.Tables.Add(dtCsvLog);
            return true;
        }

        /// <summary>
        /// @~Import log file output processing of file
        /// </summary>
        /// <param name="filePath">output filePath.</param>
        /// <param name="es">output dataset.</param>
        /// <returns></returns>
        private bool DoWriteCSVLog(string filePath, DataSet es)
        {
            using (ProgressForm dialog = new ProgressForm())
            {
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = Messages.BaseForm_ImportCSVFile_Executing;
                dialog.Argument = new object[] { filePath, es };
                dialog.DoWork += DoWorkWriteLogFile;
                dialog.ShowDialog(this);

                object[] array = (object[])dialog.Result;
                return (bool)array[0];
            }
        }

        /// <summary>
        /// @~execute CSV export.
        /// </summary>
        /// <param name="filePath">out filePath.</param>
        /// <returns>outpath</returns>
        private bool DoExportCSVFile(string filePath)
        {
            // assume that means failure.
            bool result = false;
            DataSet es = null;

            using (ProgressForm dialog = new ProgressForm())
            {
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = Messages.BaseForm_ExportCSVFile_Executing;
                dialog.Argument = new object[] { filePath };
                dialog.DoWork += DoWorkExportCSVFile;
                dialog.ShowDialog(this);

                object[] array = (object[])dialog.Result;
                result = (bool)array[0];
                es = (DataSet)array[1];

            }

            if (!result)
            {   // check the error return value of CSV Export, notifies nothing if the normal termination
                // An empty message id is passed, so only the error set returned by the export is
                // shown.
                string messageId = string.Empty;
                MessageHelper.ShowError(this, es, messageId);
            }
            else
            {
                string message = Messages.BaseForm_ExportCSVFile_Success;
                MessageHelper.ShowInformation(this, message);
            }

            return result;
        }

        /// <summary>
        /// @~Import CSV file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWorkImportCSVFile(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string filePath = (string)array[0];

            DataSet es;

            bool result = ProjectMenuIF.ReadCsvFile(filePath, out es);

            e.Result = new object[] { result, es };
        }

        /// <summary>
        /// @~Export CSV file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWorkExportCSVFile(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string filePath = (string)array[0];

            DataSet es;

            bool result = ProjectMenuIF.WriteCsvFile(filePath, out es);

            e.Result = new object[] { result, es };
        }

        /// <summary>
        /// @~Import Logging file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWorkWriteLogFile(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string filePath = (string)array[0];
            DataSet es = (DataSet)array[1];

            bool result = ProjectMenuIF.WriteLogFile(filePath, ref es);

            e.Result = new object[] { result, es };
        }

        #endregion //@n CSVfile

        /// <summary>
        /// @~English Add the item.
        /// @~Japanese アイテムを追加します。
        /// </summary>
        private void AddItem()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.Add));
        }
        
        /// <summary>
        /// @~English Delete the item.
        /// @~Japanese アイテムを削除します。
        /// </summary>
        private void DeleteItem()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.Delete));
        }
        
        /// <summary>
        /// @~English Add copy the item.
        /// @~Japanese アイテムを追加コピーします。
        /// </summary>
        private void AddCopyItem()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.CopyAdd));
        }


        /// <summary>
        /// @~English グローバルラベルの読込
        /// @~띠本語 Loading of global label
        /// </summary>
        private void UpdateGlobalLabel()
        {
            if (!PrepareUpdateGlobalLabel())
            {
                return;
            }

            List<Tuple<string, ushort>> selectDataList = new List<Tuple<string, ushort>>();
            //@n File Selection Panels.
            using (LabelUpdateProjectSelectForm dialog = new LabelUpdateProjectSelectForm())
            {
                //@n OK button is pressed when the configuration file selects, the process continue.
                DialogResult answer = dialog.ShowDialogEx(this);
                if (DialogResult.OK == answer)
                {
                    selectDataList.AddRange(dialog.SelectGlobalLabelPathList);
                }
                // cancel
                else
                {
                    return;
                }
            }

            //@n GlobalLabels read processing.
            Dictionary<ushort, List<LabelImportGxw3DataInfo>> labelInfoList;
            bool result = DoLabelUpdate(selectDataList, out labelInfoList);
            if (!result)
            {
                return;
            }

            //@n Table selection panel.
            using (LabelUpdateDataSelectForm dialog = new LabelUpdateDataSelectForm())
            {
                //@n Read execution result to set
                dialog.UpdateGlobalLabelList = labelInfoList;

                // Since the number of retrievals is more than 0 to create a table selection panel
                if(dialog.PrepareForm())
                {
                    DialogResult answer = dialog.ShowDialogEx(this);
                    // After reading the pressed OK button
                    if (DialogResult.OK == answer)
                    {
                        //@n  Re-transition the current screen update the screen.
                        PageData pageData = new PageData(m_currentPageData.Category, m_currentPageData.Order);
                        pageData.Reason = PageReason.Update;
                        ChangePage(pageData);
                    }
                }
                else
                {

                    //@n No matter how many reading I have the warning message that display the JA it is not possible to not import to JA.
                    MessageHelper.ShowError(this, Messages.LabelUpdateProjectSelectControl_ConfirmNonUpdate);

                }
            }
        }

        /// <summary>
        /// @~English Check in advance before executing the read process.
        /// @~Japanese 読込処理実施前の事前チェックを行います。
        /// </summary>
        private bool PrepareUpdateGlobalLabel()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            // check currently editing
            else if (IsEditing(false))
            {
                // current page is being edited
                string message = Messages.BaseForm_ConfirmLabelUpdate_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// @~English Read process Label Update.
        /// @~Japanese 読込処理を行います。ラベルアップデート用
        /// </summary>
        /// <param name="selectDataList">@~English List of the selected file paths and their ids.
        /// @~Japanese 選択したファイルパスとIDのリスト</param>
        /// <param name="allLabelInfoList">Label Information list per id</param>
        /// <returns>@~English The result of the read process.
        /// @~Japanese true→処理正常終了
        /// @~Japanese false→以外</returns>
        private bool DoLabelUpdate(List<Tuple<string, ushort>> selectDataList, out Dictionary<ushort, List<LabelImportGxw3DataInfo>> allLabelInfoList)
        {
            // assume that means failure
            bool result = false;
            allLabelInfoList = new Dictionary<ushort, List<LabelImportGxw3DataInfo>>();

            LabelImportCommon common = new LabelImportCommon();
            // The cancel confirm text, cancelling caption and cancelled notice are taken from
            // messages once, before the worker starts.
            string cancelMessage = string.Format(Messages.ProgressForm_CancelAsync_AcquireGlobalLabel);
            string cancelCaption = string.Format(Messages.ProjectRead_AcquireGlobalLabel_Canceling);
            string confirmMessage = string.Format(Messages.ProjectRead_AcquireGlobalLabel_Cancel);
            string executingCaption = string.Format(Messages.ProjectRead_AcquireGlobalLabel_Executing);
            object cancelObject = new object[]
            {
                cancelMessage,
                cancelCaption,
                confirmMessage
            };

            bool isCancel = false;
            object[] array = null;
            using (ProgressForm dialog = new ProgressForm())
            {
                // The same LabelImportCommon instance goes to the worker as an argument and to the
                // dialog as CancelClassInstace. This sharing is what lets the cancel handler reach
                // the worker loop.
                dialog.Argument = new object[] { selectDataList, common };     //@n
                dialog.Text = Resources.BaseForm_Text;
                dialog.Caption = executingCaption;
                dialog.showCancelButton = true;
                dialog.DoWork += DoWorkLabelProjectUpdate;
                //@n
                array = (object[])cancelObject;
                // The progress dialog calls this delegate when Cancel is pressed. If it returns
                // false, the user chose to keep going.
                dialog.CancelAsyncProcess = CancelLabelProjectUpdate;
                dialog.CancelObject = array[0];
                dialog.CancelCaption = array[1] as string;
                dialog.CancelClassInstace = common;
                dialog.ShowDialogEx(this);
                isCancel = dialog.isCancel;

                // After a cancel, dialog.Result is not read. allLabelInfoList keeps the empty
                // dictionary assigned at the top, and result stays false.
                if (!isCancel)
                {
                    array = (object[])dialog.Result;
                    result = (bool)array[0];
                    allLabelInfoList = (Dictionary<ushort, List<LabelImportGxw3DataInfo>>)array[1];
                }
            }

            // A false result has three outcomes. A cancel only informs the user. No labels at all
            // is an error. A partial load asks the user whether to continue, and continuing turns
            // the result into true.
            if (!result)
            {
                if (isCancel)
                {
                    //@n Notification that the read process has been canceled
                    MessageHelper.ShowInformation(this, confirmMessage);
                }
                else if (allLabelInfoList.Count == 0)
                {
                    //@n Tip if there is no data you want to jump
                    using (DataSet ds = MessageHelper.MakeErrorSet(
                        17409ul, 0))
                    {
                        MessageHelper.ShowError(this, ds);
                    }
                }
                else
                {
                    //@n Confirm the continuation of the read process if there is a target of allocation failure
                    using (DataSet ds = MessageHelper.MakeErrorSet(
                    17441ul, 0))
                    {
                        DialogResult answer = MessageHelper.ShowConfirm(
                            this,
                            ds,
                            MessageBoxButtons.OKCancel,
                            MessageBoxDefaultButton.Button2);
                        if (DialogResult.OK == answer)
                        {
                            //@n If you do not want to notify and read processing
                            result = true;
                        }
                    }
                }
            }

            //@n Notice if the overflow
            if (result && common.IsMaxOver)
            {
                using (DataSet ds = MessageHelper.MakeErrorSet(
                    17442ul, 0))
                {
                    MessageHelper.ShowInformation(this, ds);
                }
            }

            return result;
        }

        /// <summary>
        /// @~English  In Label project update read processing sub-thread.
        /// @~Japanese ラベルプロジェクト更新の読込処理サブスレッドでの処理
        /// </summary>
        private void DoWorkLabelProjectUpdate(object sender, DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            List<Tuple<string, ushort>> selectDataList = (List<Tuple<string, ushort>>)array[0];
            LabelImportCommon common = (LabelImportCommon)array[1];
            bool result = true;

            //@n Label information already read, per file path
            Dictionary<string, List<LabelImportGxw3DataInfo>> readLabelInfoList = new Dictionary<string, List<LabelImportGxw3DataInfo>>();
            Dictionary<ushort, List<LabelImportGxw3DataInfo>> allLabelInfoList = new Dictionary<ushort, List<LabelImportGxw3DataInfo>>();

            foreach (Tuple<string, ushort> selectData in selectDataList)
            {
                bool isRead = false;
                LabelImportCommon reader = new LabelImportCommon();
                // An empty path counts as a failed read, because isRead stays false, but nothing
                // is added for its id.
                if (!string.IsNullOrEmpty(selectData.Item1))
                {
                    isRead = true;
                    // Several ids can point at the same file. Each file is parsed once and its
                    // list is shared by every id that selects it. For example, ids 1 and 2 with
                    // the same path give two dictionary entries that reference one list.
                    if (!readLabelInfoList.ContainsKey(selectData.Item1))
                    {
                        //@n Gets the list of label information with the path
                        List<LabelImportGxw3DataInfo> labelInfoList = new List<LabelImportGxw3DataInfo>();
                        isRead = reader.GetLabelImportGxw3DataInfoList(selectData.Item1, 1, out labelInfoList);
                        if (isRead)
                        {
                            // Dictionary.Add throws if the same id appears twice in
                            // selectDataList. The selection form is expected to hand over each id
                            // once.
                            allLabelInfoList.Add(selectData.Item2, labelInfoList);
                            readLabelInfoList.Add(selectData.Item1, labelInfoList);
                        }
                    }
                    else
                    {
                        allLabelInfoList.Add(selectData.Item2, readLabelInfoList[selectData.Item1]);
                    }
                }
                // Overflow flags from every per-file reader are collected into the shared instance
                // with OR. DoLabelUpdate reads IsMaxOver on that shared instance after the worker
                // ends.
                common.IsMaxOver |= reader.IsMaxOver;
                // A single unreadable or empty path makes the whole result false. The loop still
                // goes on, so the ids that did load stay in allLabelInfoList for the caller to
                // offer as a partial result.
                result &= isRead;
                // IsCancel is set on the UI thread by CancelLabelProjectUpdate. It is checked only
                // between files, so a file that is already being parsed finishes before the loop
                // stops.
                if (common.IsCancel)
                {
                    break;
                }
            }

            e.Result = new object[] { result, allLabelInfoList };
        }

        /// <summary>
        /// @~English Operate when the cancel process in the read process.
        /// @~Japanese 読込処理でキャンセル処理を行ったときの操作です。
        /// </summary>
        ///  <returns></returns>
        private bool CancelLabelProjectUpdate(ContainerControl owner)
        {
            ProgressForm dialog = owner as ProgressForm;
            LabelImportCommon labelImportCommon = (LabelImportCommon)dialog.CancelClassInstace;

            string message = string.Empty;
            if (dialog != null)
            {
                message = dialog.CancelObject as string;
            }

            bool result = false;
            DialogResult answer = MessageHelper.ShowConfirm(owner, message,
                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == answer)
            {
                // This only asks the worker to stop. The dialog closes when DoWork returns, and
                // the caption tells the user that cancelling is in progress.
                labelImportCommon.IsCancel = true;
                dialog.Caption = dialog.CancelCaption;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// @~English Occurs when the read unit button.
        /// @~Japanese ユニット読込ボタン押下時に発生します。
        /// </summary>
        private void ReadUnit()
        {
            // Reading from the unit replaces the project, so it goes through the same
            // unsaved-change confirmation as opening a file.
            bool ready = PrepareOpenProject();
            if (ready)
            {
                using (OnlineActionCall onlineAction = new OnlineActionCall(this))
                {
                    bool result = onlineAction.ReadUnit();
                    if (result)
                    {
                        // A read from the unit replaces the project data, so the page is rebuilt
                        // as Home, like after opening a file. This path skips ClearStatus and
                        // ConnectionHelper.ClearEntry, unlike DoOpenProject.
                        if (m_currentPage != null)
                        {
                            DetachPage(m_currentPage);
                            m_splitContainer.Panel2.Controls.Remove(m_currentPage);
                            m_currentPage.Dispose();
                            m_currentPage = null;
                        }

                        // reflect the configuretion to the form
                        // set data
                        SetCurrentPageData(PageCategory.Home);

                        // create page
                        m_currentPage = CreatePage(m_currentPageData.Category);
                        m_splitContainer.Panel2.Controls.Add(m_currentPage);
                        m_currentPage.EnterPage(m_currentPageData);
                        m_projectTreeControl.EnterPage(m_currentPageData);

                        // set tool enable
                        SetToolEnable();
                    }
                    else
                    {
                        ReEnterCurrentPage();
                    }
                }
            }
        }

        /// <summary>
        /// @~English Occurs when the write unit button.
        /// @~Japanese ユニット書込ボタン押下時に発生します。
        /// </summary>
        private void WriteUnit()
        {
            // Writing to the unit needs the same communication-status check as saving, but unlike
            // Read it does not ask about unsaved changes.
            bool ready = PrepareWriteUnit();
            if (ready)
            {
                using (OnlineActionCall onlineAction = new OnlineActionCall(this))
                {
                    onlineAction.WriteUnit();
                }
            }
        }

        /// <summary>
        /// @~English Preparing in writing unit.
        /// @~Japanese Unit書込み処理の準備をします。
        /// </summary>
        /// <returns>@~True: 準備完了, false: 準備未完了</returns>
        private bool PrepareWriteUnit()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            // check currently editing
            else if (IsEditing(false))
            {
                // current page is being edited
                string message = Messages.BaseForm_WriteUnit_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }

            if (result)
            {
                // check communication settings
                result = CheckStatus(CheckType.WriteProject);
            }
            return result;
        }

        /// <summary>
        /// @~English Occurs when the verify unit button.
        /// @~Japanese ユニット照合ボタン押下時に発生します。
        /// </summary>
        private void VerifyUnit()
        {
            bool ready = PrepareVerifyUnit();
            if (ready)
            {
                using (OnlineActionCall onlineAction = new OnlineActionCall(this))
                {
                    onlineAction.VerifyUnit();
                }
            }
        }

        /// <summary>
        /// @~English Preparing in verifying unit.
        /// @~Japanese Unit照合処理の準備もします。
        /// </summary>
        /// <returns>@~True: 準備完了, false: 準備未完了</returns>
        private bool PrepareVerifyUnit()
        {
            // assume that OK
            bool result = true;

            // check status of the current page
            if (!CheckValidating())
            {
                result = false;
            }
            // check currently editing
            else if (IsEditing(false))
            {
                // current page is being edited
                string message = Messages.BaseForm_VerifyUnit_Edit;
                MessageHelper.ShowInformation(this, message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// @~English Occurs when the send unit button.
        /// @~Japanese ユニット送信ボタン押下時に発生します。
        /// </summary>
        private void UpdateUnit()
        {
            using (OnlineActionCall onlineAction = new OnlineActionCall(this))
            {
                onlineAction.UpdateUnit();
            }
        }

        /// <summary>
        /// @~English The diagnosis to occur when the Unit.
        /// @~Japanese ユニット診断押下時に発生している診断を行います。
        /// </summary>
        private void DiagnoseUnit()
        {
            Diagnose.UnitMotionCall call = new Diagnose.UnitMotionCall(this);
            call.DiagnoseUnit();
        }

        /// <summary>
        /// @~English Occurs when the run management button.
        /// @~Japanese 動作管理ボタン押下時に発生します。
        /// </summary>
        private void ManageUnit()
        {
            using (Diagnose.DiagnoseManageUnitMainForm dialog = new Diagnose.DiagnoseManageUnitMainForm())
            {
                //@n ConnectionReconnected not executed when done in page switching in managed forms
                dialog.ConnectionReconnected = false;
                dialog.ShowDiagnoseForm(this);
            }
        }

        /// <summary>
        /// @~English Occurs when the restart button.
        /// @~Japanese 再起動押下時に発生します。
        /// </summary>
        private void RestartUnit()
        {
            using (OnlineActionCall onlineAction = new OnlineActionCall(this))
            {
                onlineAction.RestartUnit();
            }
        }

        /// <summary>
        /// @~English Occurs when the stop button.
        /// @~Japanese 停止押下時に発生します。
        /// </summary>
        private void StopUnit()
        {
            using (OnlineActionCall onlineAction = new OnlineActionCall(this))
            {
                onlineAction.StopUnit();
            }
        }

        /// <summary>
        /// @~English Occurs when the one-shot execution button.
        /// @~Japanese ワンショット実行押下時に発生します。
        /// </summary>
        private void OneShot()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.OneShot));
        }

        /// <summary>
        /// @~English The processing to be performed when the Dev communication test.
        /// @~Japanese DEV通信テスト押下時の処理です。
        /// </summary>
        private void CommuTestDev()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.CommuTestDev));
        }

        /// <summary>
        /// @~English The processing to be performed when the communication test of the server.
        /// @~Japanese サーバー通信テスト押下時の処理です。
        /// </summary>
        private void CommuTestSrv()
        {
            m_projectTreeControl.ProcessItem(new ProcessData(ProcessCategory.CommuTestSrv));
        }

        /// <summary>
        /// @~English Open the user's manual in PDF.
        /// @~日本語 ユーザーズマニュアルをPDFで開きます。
        /// </summary>
        private void OpenUsersManual()
        {
            m_usersManualHelper.Open();
        }

        /// <summary>
        /// @~English Open web site of FA.
        /// @~Japanese FAサイトに接続します。
        /// </summary>
        private void ConnectFASite()
        {
            try
            {
                System.Diagnostics.Process.Start(MainCommon.FASiteURL);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Where the shell start does not hand a URL on (Mono may not), xdg-open (xdg-utils) opens it.
                System.Diagnostics.Process.Start("xdg-open", MainCommon.FASiteURL);
            }
        }

        /// <summary>
        /// @~English Show the library version.
        /// @~Japanese ライブラリバージョン情報を表示します。
        /// </summary>
        private void ShowVersion()
        {
            using (VersionForm dialog = new VersionForm())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// @~English Load history in menu.
        /// @~Japanese メニューの履歴一覧を読み込みます。
        /// </summary>
        private void LoadRecentFile()
        {
            // All entries are hidden first, so a shorter list does not leave old paths visible
            // below it.
            foreach (ToolStripItem recentFileMenuItem in m_menuRecentFile.DropDownItems)
            {
                recentFileMenuItem.Visible = false;
            }

            if (0 < m_recentFileHelper.FilePathList.Count)
            {
                m_menuRecentFile.Enabled = true;
            }
            else
            {
                m_menuRecentFile.Enabled = false;
            }

            int i = 0;
            foreach (string filePath in m_recentFileHelper.FilePathList)
            {
                SetRecentFileMenu(filePath, i);
                ++i;
            }
        }

        /// <summary>
        /// @~English Loading history files in the menu.
        /// @~Japanese メニューの履歴ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">@~English The path of history file.
        /// @~Japanese 履歴ファイルのパスです。</param>
        /// <param name="index">@~English Order of history.
        /// @~Japanese 履歴の順序です。</param>
        private void SetRecentFileMenu(string filePath, int index)
        {
            // Only 10 menu items exist, from InitializeRecentFileMenu. The helper's list must not
            // hold more than 10 paths, or this indexer throws.
            ToolStripItem recentFileMenuItem = m_menuRecentFile.DropDownItems[index];

            bool isOmitted;
            string text = RecentFileHelper.MakeDisplayPath(
                filePath, recentFileMenuItem.Font, out isOmitted);
            // Menu numbering starts at 1. For 10 and above the mnemonic goes on the last digit, so
            // 10 shows as "1&0" and Alt+0 selects it.
            int integerIndex = index + 1;
            if (10 <= integerIndex)
            {
                recentFileMenuItem.Text = string.Format(
                    "{0}&{1} {2}", integerIndex / 10, integerIndex % 10, text);
            }
            else
            {
                recentFileMenuItem.Text = string.Format(
                    "&{0} {1}", integerIndex, text);
            }

            // The tag keeps the full path together with whether the display text was shortened.
            // The hover handler shows a tooltip only for shortened entries.
            recentFileMenuItem.Tag = new object[] { filePath, isOmitted };
            recentFileMenuItem.Visible = true;
        }

        /// <summary>
        /// @~English Occurs when the mouse hovers over the menu item.
        /// @~Japanese マウスがメニュー部品にインサートされたことを発生させます。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseHoverMenuRecentFile(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                object[] pairArray = item.Tag as object[];
                if (pairArray != null)
                {
                    bool isOmitted = (bool)pairArray[1];
                    if (isOmitted)
                    {
                        string filePath = (string)pairArray[0];
                        ShowToolTip(m_menu, item.Height + 10, filePath);
                    }
                }
            }
        }

        /// <summary>
        /// @~English Occurs when the mouse leaves the menu item.
        /// @~Japanese マウスがメニュー部品から退去したことを発生させます。
        /// </summary>
        /// <param name="sender">@~English The source of the event.
        /// @~Japanese イベントの送信元。</param>
        /// <param name="e">@~English An System.EventArgs containing event data.
        /// @~Japanese イベント データを格納している System.EventArgs。</param>
        private void MouseLeaveMenuRecentFile(object sender, EventArgs e)
        {
            HideToolTip(m_menu);
        }

        /// <summary>
        /// @~English Show tool tip in the form.
        /// @~Japanese フォーム内にツールチップを表示します。
        /// </summary>
        /// <param name="window">@~English A window clipped tool tip.
        /// @~Japanese ツールチップを切る先のウィンドウ。</param>
        /// <param name="offsetY">@~English Offset values when you show the tool tip.
        /// @~Japanese ツールチップを表示する場合のオフセット値。</param>
        /// <param name="toolTipText">@~English Tool tip text to be displayed.
        /// @~Japanese 表示するツールチップのテキスト。</param>
        private void ShowToolTip(Control window, int offsetY, string toolTipText)
        {
            if (m_toolTip != null)
            {
                m_toolTip.Dispose();
                m_toolTip = null;
            }

            Point point = Cursor.Position;
            Screen screen = Screen.PrimaryScreen;
            // The monitor under the cursor is used, with the primary screen as fallback, so
            // multi-monitor setups limit the tooltip by the right screen.
            foreach (Screen s in Screen.AllScreens)
            {
                Rectangle bound = s.Bounds;
                if (bound.Contains(point))
                {
                    screen = s;
                    break;
                }
            }

            // Any earlier tooltip is disposed above, so at most one recent-file tooltip exists at
            // a time.
            m_toolTip = new ToolTip();
            {
                // MaximumSizeが思わしくない結果になることがあるので、最終手段としてWindowsAPIを使用する
                object handle = typeof(ToolTip).InvokeMember("Handle",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty,
                    null, m_toolTip, null);

                IntPtr ipHandle = (IntPtr)handle;

                // TTM_SETMAXTIPWIDTH
                WinAPI.SendMessage(ipHandle, 1048u, IntPtr.Zero, (IntPtr)(screen.WorkingArea.Width - 20));

                point.Y += offsetY;
                Rectangle bounds = screen.WorkingArea;
                // The tooltip sits offsetY pixels below the cursor, clamped to the working area.
                // For example, with the bottom at 1040 and the cursor at 1030 plus 32, Y becomes
                // 1039.
                point.Y = Math.Min(bounds.Bottom - 1,
                    Math.Max(screen.WorkingArea.Top, point.Y));
                point = window.PointToClient(point);
                int duration = m_toolTip.AutoPopDelay;
                m_toolTip.Show(toolTipText, window, point, duration);
            }
        }

        /// <summary>
        /// @~English Hide right-click menu.
        /// @~Japanese ツールチップを非表示にします。
        /// </summary>
        /// <param name="window"></param>
        private void HideToolTip(Control window)
        {
            if (m_toolTip != null)
            {
                m_toolTip.Hide(window);
                m_toolTip.Dispose();
                m_toolTip = null;
            }
        }

        /// <summary>
        /// @~English Make to Enable or Disable depending on the Item selected.
        /// @~Japanese Item 選択により Enable/Disable を切り替えます。
        /// </summary>
        private void SetToolEnable()
        {
            // set enable-status
            m_menuAddItem.Enabled = IsEnableAddItem();
            m_menuDeleteItem.Enabled = IsEnableDeleteItem();
            m_menuAddCopyItem.Enabled = IsEnableAddCopyItem();
            m_menuOneShot.Enabled = IsEnableOneShot();
            m_menuCommuTestDev.Enabled = IsEnableCommuTestDev();
            m_menuCommuTestSrv.Enabled = IsEnableCommuTestSrv();

            m_toolAddItem.Enabled = m_menuAddItem.Enabled;
            m_toolDeleteItem.Enabled = m_menuDeleteItem.Enabled;
            m_toolOneShot.Enabled = m_menuOneShot.Enabled;
        }

        /// <summary>
        /// @~English Determines whether you can Add Item, and returns the result.
        /// @~Japanese Item 追加が出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>@~French True: Delete enable
        /// @~French False: Delete disable</returns>
        private bool IsEnableAddItem()
        {
            bool result = m_projectTreeControl.IsEnableAddItem();
            return result;
        }

        /// <summary>
        /// @~English Determines whether you can Delete Item, and returns the result.
        /// @~Japanese Item 削除が出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>@~French True: Delete enable
        /// @~French False: Delete disable</returns>
        private bool IsEnableDeleteItem()
        {
            bool result = m_projectTreeControl.IsEnableDeleteItem();
            return result;
        }

        /// <summary>
        /// @~English Determines whether you can copy Item, and returns the result.
        /// @~Japanese Item コピー追加が出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>@~French True: CopyAdd enable
        /// @~French False: CopyAdd disable</returns>
        private bool IsEnableAddCopyItem()
        {
            bool result = m_projectTreeControl.IsEnableAddCopyItem();
            return result;
        }

        /// <summary>
        /// @~English Determines whether you can One-shot start, and returns the result.
        /// @~Japanese ワンショット起動が出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>@~French True: OneShot enable
        /// @~French False: OneShot disable</returns>
        private bool IsEnableOneShot()
        {
            bool result = m_projectTreeControl.IsEnableOneShot();
            return result;
        }

        /// <summary>
        /// @~English Determines whether the Dev communication testcan start, and returns the result.
        /// @~Japanese Dev通信テストが出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>@~French True: CommuTestDev enable
        /// @~French False: CommuTestDev disable</returns>
        private bool IsEnableCommuTestDev()
        {
            bool result = m_projectTreeControl.IsEnableCommuTestDev();
            return result;
        }

        /// <summary>
        /// @~English Determines whether the server communication test can start, and returns the result.
        /// @~Japanese サーバー通信テストが出来るかを判断し、結果を返します。
        /// </summary>
        /// <returns>True: CommuTestSrv enable
        /// False: CommuTestSrv disable</returns>
        private bool IsEnableCommuTestSrv()
        {
            bool result = m_projectTreeControl.IsEnableCommuTestSrv();
            return result;
        }

        /// <summary>
        /// @~English Sets the configuration of the status bar.
        /// @~Japanese ステータスバーの構成を設定します。
        /// </summary>
        /// <param name="statusBarKind">@~English status bar kind
        /// @~Japanese ステータスバーの種類</param>
        /// <param name="groupInfoList">@~English list of status group.
        /// @~Japanese ステータスのグループのリスト</param>
        /// <param name="supportVisibleChange">True → supports the process of Visible False → does not support</param>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            m_statusBarViewAssist.SetStatusBarInfo(statusBarKind, groupInfoList, supportVisibleChange);
        }

        /// <summary>
        /// @~English Sets the status.
        /// @~Japanese ステータスを設定します。
        /// </summary>
        /// <param name="infoArray">@~English array of the status</param>
        public void SetStatus(StatusInfo[] infoArray)
        {
            m_statusBarViewAssist.InfoArray = infoArray;
            m_statusBarViewAssist.UpdateStatusBar();
        }

        /// <summary>
        /// @~English We return the current status bar when the page changes..
        /// @~Japanese ページが変わる際(初期化も含む)に現状のステータスバーに返します。
        /// </summary>
        private void ClearStatus()
        {
            // The six empty entries match the six status labels passed to StatusBarAssist in
            // Initialize.
            StatusInfo[] infoArray = new StatusInfo[6] {
                new StatusInfo(),
                new StatusInfo(),
                new StatusInfo(),
                new StatusInfo(),
                new StatusInfo(),
                new StatusInfo(),
            };

            //@n Initialization of the information to reset the settings, initialize the state of managed configuration
            List<ushort> groupIdList = new List<ushort>();

            groupIdList.Add(0);
            groupIdList.Add(1);
            groupIdList.Add(2);
            groupIdList.Add(3);
            groupIdList.Add(4);
            groupIdList.Add(5);
            // All six labels go into a single group 0 under bar kind 0, with visibility changes
            // not supported. This is the neutral layout that each page replaces.
            StatusGroupInfo initializeInfo = new StatusGroupInfo(
                0, groupIdList);
            List<StatusGroupInfo> groupInfoList = new List<StatusGroupInfo>();
            groupInfoList.Add(initializeInfo);

            SetStatusBarInfo(0, groupInfoList, false);
            SetStatus(infoArray);
        }

        /// <summary>
        /// @~English Reload the arrangement of ordinary bar in response to a change of BaseForm Size.
        /// @~Japanese BaseFormのSizeの変更に応じて、普段のバーの配置を再読み込みします。
        /// </summary>
        private void ResizeStatus(object sender, System.EventArgs e)
        {
            m_statusBarAssist.ChangeLayout();
        }

        /// <summary>
        /// @~English Occurs when the status bar layout is executed.
        /// @~Japanese ステータスバーのレイアウトが実行された時に発生します
        /// </summary>
        private void LayoutChangedStatusBarAssist(object sender, StatusBarLayoutChangedEventArgs e)
        {
            // Tooltips on the status labels are turned on or off depending on whether all labels
            // fit after the new layout.
            m_statusBarViewAssist.ChangeToolTipVisible(e.DisplayedAll);
        }

        /// <summary>
        /// @~English Passes the Esc key to the current page.
        /// @~Japanese Escキー押下をカレントページへ通知します。
        /// </summary>
        private void KeyDownEsc(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Esc before the focused control and passes it to
            // the current page.
            if ((Keys.Escape == e.KeyCode) && (m_currentPage != null))
            {
                m_currentPage.ParentKeyDownEsc();
            }
        }

        /// <summary>
        /// @~English Cancel the current page.
        /// @~Japanese カレントページのキャンセル処理をおこないます。
        /// </summary>
        private void CancelCurrentPage()
        {
            // This assumes a page already exists. Every caller runs after LoadProject has created
            // one.
            m_currentPage.CancelPage();
        }

        /// <summary>
        /// @~English Re-transition of the current page.
        /// @~Japanese カレントページの再遷移を行います。
        /// </summary>
        private void ReEnterCurrentPage()
        {
            // Only the category and order are kept. The reason is left at its default, so the page
            // re-enters as a plain return rather than as an update.
            PageData pageData = new PageData(m_currentPageData.Category, m_currentPageData.Order);
            m_currentPage.ReEnterPage(pageData);
        }

        /// <summary>
        /// @~English Open the primary project categories dialog.
        /// @~Japanese Main Differ Iの項目の編集画面を開いているかを判定します。
        /// </summary>
        /// <returns>
        /// True : 編集画面がひとつでも開いている場合
        /// <br> False : 編集画面が一つも開いてない場合
        /// </returns>
        private bool IsOpenedMainCategoryDialog()
        {
            bool result = false;
            // Only the listed setting dialogs count. Other open DialogForms do not block saving on
            // close.
            foreach (DialogForm dialog in DialogForm.GetShownDialogForms())
            {
                if (dialog is UserInterfaceLayer.Job.JobSettingForm ||
                    dialog is AccessDeviceSettingForm ||
                    dialog is UserInterfaceLayer.DeviceTag.DeviceTagSettingForm ||
                    dialog is AccessServerSettingForm ||
                    dialog is AccessTableSettingForm ||
                    dialog is UserInterfaceLayer.Security.AccountSettingForm)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// @~English Hides the right-click menu at the time of form transition. 
        /// @~Japanese フォームの遷移のタイミングで Balloonを非表示にします 
        /// </summary>
        private void MoveForm(object sender, EventArgs e)
        {
            if (m_currentPage != null)
                m_currentPage.HideBalloon();

        }

        /// <summary>
        /// @~English Hides the right-click menu at the time of form transition. 
        /// @~Japanese フォームのサイズ変更のタイミングで Balloonを非表示にします
        /// </summary>
        private void SizeChangedForm(object sender, System.EventArgs e)
        {
            if (m_currentPage != null)
                m_currentPage.HideBalloon();
        }
        /// <summary>
        /// @~English Hides the right-click menu at the time of form transition. 
        /// @~Japanese ツリーのAddで、自動的にウィンドウサイズが変わったときに、
        /// ウィンドウサイズの変更のタイミングで Balloonを非表示にします
        /// </summary>
        private void SizeChangedProjectTreeControl(object sender, System.EventArgs e)
        {
            if (m_currentPage != null)
                m_currentPage.HideBalloon();
        }

        /// <summary>
        /// @~English Hides the right-click menu at the time of form transition. 
        /// @~Japanese 非アクティブ化の際、ユーザーが操作して再度アクティブ化した場合であっても再表示されないように
        /// マウス位置に関係なくBaloonを非表示にする 
        /// </summary>
        private void DeactivateForm(object sender, System.EventArgs e)
        {
            if (m_currentPage != null)
                m_currentPage.HideBalloon();
        }

        /// <summary>
        /// @~English Occurs when Menu item (optional) press processing.
        /// @~Japanese メニューのオプション機能押下処理
        /// </summary>
        private void ClickMenuAddins(object sender, EventArgs e)
        {
            ShowAddinsDialog();
        }

        /// <summary>
        /// @~English Show DialogForm (add-on function).
        /// @~Japanese 追加オプション機能のダイアログを表示
        /// </summary>
        private void ShowAddinsDialog()
        {
            using (AddinForm dialog = new AddinForm())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
