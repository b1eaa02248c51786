/*
 * Main window for converting a .mup file into a .mu2 file. The user picks the source by drag and
 * drop or an open dialog; the target path is derived by swapping the extension and can be changed
 * in a save dialog. The convert button's text is the form's only record of state. While it shows
 * the start text, a click validates both paths, asks for confirmation, locks the inputs, greys the
 * window's close button and starts the timer and background worker. While it shows the cancel
 * text, a click pauses the ConvertManager singleton, asks the user, and may set its cancel flag.
 * MainForm_Resize reads the same text to grey the close button again.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.IO;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Common = GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using ErrorCode = GalleRex.MESInterfaceUnit.MUPtoMU2.Common.ConstErrorCode;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using System.Drawing.Imaging;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
    /// <summary>
    /// 『メイン』フォーム
    /// </summary>
    public class MainForm : Form
    {
        private readonly string EXTENSION_MUP = ".mup";
        private readonly string EXTENSION_MU2 = ".mu2";
        private readonly string EXTENSION_LOG = ".log";
        /// <summary>
        /// Win32 values for the system menu. Win32False is passed as bRevert so that GetSystemMenu
        /// returns the window's current menu without resetting it. SC_CLOSE is the close command.
        /// MF_GRAYED disables an item and MF_ENABLED re-enables it.
        /// </summary>
        public readonly int Win32False = 0;
        public readonly uint SC_CLOSE = 0xF060;
        public readonly uint MF_ENABLED = 0;
        public readonly uint MF_GRAYED = 1;

        public System.Windows.Forms.Button m_ConvertAfterButton;
        public System.Windows.Forms.TextBox m_ConvertAfterTextBox;
        public System.Windows.Forms.Button m_ConvertBeforeButton;
        public System.Windows.Forms.TextBox m_ConvertBeforeTextBox;
        public System.Windows.Forms.Button m_ConvertButton;
        public CTStatusbar m_CTStatusbar;
        public CTProgressBar m_CTProgressBar;
        private System.Windows.Forms.Label m_ConvertCommentLabel;
        private System.Windows.Forms.Label m_ConvertAfterLabel;
        private System.Windows.Forms.Label m_ConvertBeforeLabel;
        private System.Windows.Forms.Label m_ConvertBeforeCommentLabel;
        private System.Windows.Forms.Label m_ConvertAfterCommentLabel;
        public CTTimer m_CTTimer;
        private CTBackgroundWorker m_ctBackgroundWorker;
        private CTErrInfo m_errInfo;

        #region ・デザイナ生成コード
        /// <summary>
        /// Designer container for components; it is disposed in Dispose after the background
        /// worker.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region コンストラクタ生成

        /// <summary>
        /// The order matters. InitializeComponent creates the controls, Initialize gives the labels
        /// their images and builds the worker, and LoadForm fills in the resource texts, including
        /// the start text that OnClickedConvertButton compares against.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Initialize();
            LoadForm();
        }
        #endregion
        #region ・デザイナ生成コードにより生成されるメソッド

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The worker is released and set to null first, so a repeated Dispose call does not
            // touch it again.
            if (disposing && m_ctBackgroundWorker != null)
            {
                m_ctBackgroundWorker.Dispose();
                m_ctBackgroundWorker = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// InitializeComponentメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ConvertBeforeLabel = new System.Windows.Forms.Label();
            this.m_ConvertAfterLabel = new System.Windows.Forms.Label();
            this.m_ConvertCommentLabel = new System.Windows.Forms.Label();
            this.m_ConvertBeforeCommentLabel = new System.Windows.Forms.Label();
            this.m_ConvertAfterCommentLabel = new System.Windows.Forms.Label();
            this.m_ConvertBeforeTextBox = new System.Windows.Forms.TextBox();
            this.m_ConvertBeforeButton = new System.Windows.Forms.Button();
            this.m_ConvertAfterTextBox = new System.Windows.Forms.TextBox();
            this.m_ConvertAfterButton = new System.Windows.Forms.Button();
            this.m_ConvertButton = new System.Windows.Forms.Button();
            this.m_CTStatusbar = new CTStatusbar();
            this.m_CTTimer = new CTTimer();
            ((System.ComponentModel.ISupportInitialize)(this.m_CTTimer)).BeginInit();
            this.SuspendLayout();
            #region ・ロカール表示ラベル
            this.m_ConvertBeforeLabel.ForeColor = System.Drawing.Color.White;
            this.m_ConvertBeforeLabel.Location = new System.Drawing.Point(37, 84);
            this.m_ConvertBeforeLabel.Name = "m_ConvertBeforeLabel";
            this.m_ConvertBeforeLabel.Size = new System.Drawing.Size(490, 16);
            this.m_ConvertBeforeLabel.TabIndex = 0;
            this.m_ConvertBeforeLabel.Text = "xxxx";
            this.m_ConvertBeforeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_ConvertAfterLabel.ForeColor = System.Drawing.Color.White;
            this.m_ConvertAfterLabel.Location = new System.Drawing.Point(37, 176);
            this.m_ConvertAfterLabel.Name = "m_ConvertAfterLabel";
            this.m_ConvertAfterLabel.Size = new System.Drawing.Size(490, 16);
            this.m_ConvertAfterLabel.TabIndex = 0;
            this.m_ConvertAfterLabel.Text = "xxxxx";
            this.m_ConvertAfterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_ConvertCommentLabel.Location = new System.Drawing.Point(37, 29);
            this.m_ConvertCommentLabel.Name = "m_ConvertCommentLabel";
            this.m_ConvertCommentLabel.Size = new System.Drawing.Size(500, 50);
            this.m_ConvertCommentLabel.TabIndex = 0;
            this.m_ConvertCommentLabel.Text = "xxxxx";
            this.m_ConvertBeforeCommentLabel.Location = new System.Drawing.Point(37, 106);
            this.m_ConvertBeforeCommentLabel.Name = "m_ConvertBeforeCommentLabel";
            this.m_ConvertBeforeCommentLabel.Size = new System.Drawing.Size(500, 18);
            this.m_ConvertBeforeCommentLabel.TabIndex = 0;
            this.m_ConvertBeforeCommentLabel.Text = "xxxxx";
            this.m_ConvertAfterCommentLabel.Location = new System.Drawing.Point(37, 198);
            this.m_ConvertAfterCommentLabel.Name = "m_ConvertAfterCommentLabel";
            this.m_ConvertAfterCommentLabel.Size = new System.Drawing.Size(500, 18);
            this.m_ConvertAfterCommentLabel.TabIndex = 0;
            this.m_ConvertAfterCommentLabel.Text = "xxxxx";
            #endregion
            #region ・入力ボックス
            this.m_ConvertBeforeTextBox.AllowDrop = true;
            this.m_ConvertBeforeTextBox.Location = new System.Drawing.Point(37, 133);
            this.m_ConvertBeforeTextBox.Name = "m_ConvertBeforeTextBox";
            this.m_ConvertBeforeTextBox.ReadOnly = true;
            this.m_ConvertBeforeTextBox.Size = new System.Drawing.Size(450, 19);
            this.m_ConvertBeforeTextBox.TabIndex = 0;
            this.m_ConvertBeforeTextBox.TabStop = false;
            this.m_ConvertBeforeTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDropConvertBeforeTextBox);
            this.m_ConvertBeforeTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnterConvertBeforeTextBox);
            //
            //m_ConvertBeforeButton
            this.m_ConvertBeforeButton.Location = new System.Drawing.Point(497, 133);
            this.m_ConvertBeforeButton.Name = "m_ConvertBeforeButton";
            this.m_ConvertBeforeButton.Size = new System.Drawing.Size(35, 25);
            this.m_ConvertBeforeButton.TabIndex = 1;
            this.m_ConvertBeforeButton.Click += new System.EventHandler(this.OnClickedConvertBeforeButton);
            //
            //m_ConvertAfterTextBox
            this.m_ConvertAfterTextBox.AllowDrop = true;
            this.m_ConvertAfterTextBox.Location = new System.Drawing.Point(37, 225);
            this.m_ConvertAfterTextBox.Name = "m_ConvertAfterTextBox";
            this.m_ConvertAfterTextBox.ReadOnly = true;
            this.m_ConvertAfterTextBox.Size = new System.Drawing.Size(450, 19);
            this.m_ConvertAfterTextBox.TabIndex = 2;
            this.m_ConvertAfterTextBox.TabStop = false;
            // 
            //m_ConvertAfterButton
            this.m_ConvertAfterButton.Enabled = false;
            this.m_ConvertAfterButton.Location = new System.Drawing.Point(497, 225);
            this.m_ConvertAfterButton.Name = "m_ConvertAfterButton";
            this.m_ConvertAfterButton.Size = new System.Drawing.Size(35, 25);
            this.m_ConvertAfterButton.TabIndex = 2;
            this.m_ConvertAfterButton.Click += new System.EventHandler(this.OnClickedConvertAfterButton);

            #endregion
            #region ・ボタン
            this.m_ConvertButton.Location = new System.Drawing.Point(462, 276);
            this.m_ConvertButton.Name = "m_ConvertButton";
            this.m_ConvertButton.Size = new System.Drawing.Size(75, 23);
            this.m_ConvertButton.TabIndex = 3;
            this.m_ConvertButton.Text = "xxxxx";
            this.m_ConvertButton.Click += new System.EventHandler(this.OnClickedConvertButton);
            #endregion
            #region ・ステータスバー
            // m_CTStatusbar
            this.m_CTStatusbar.Location = new System.Drawing.Point(0, 330);
            this.m_CTStatusbar.Name = "m_CTStatusbar";
            this.m_CTStatusbar.Size = new System.Drawing.Size(570, 22);
            this.m_CTStatusbar.SizingGrip = false;
            this.m_CTStatusbar.TabIndex = 0;
            #endregion
            #region ・タイマー
            this.m_CTTimer.SynchronizingObject = this;
            this.m_CTTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.m_CTTimer.TimerTick);
            #endregion

            #region Form-部
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 352);
            this.Controls.Add(this.m_ConvertBeforeTextBox);
            this.Controls.Add(this.m_ConvertBeforeButton);
            this.Controls.Add(this.m_ConvertAfterTextBox);
            this.Controls.Add(this.m_ConvertAfterButton);
            this.Controls.Add(this.m_ConvertButton);
            this.Controls.Add(this.m_CTStatusbar);
            this.Controls.Add(this.m_ConvertCommentLabel);
            this.Controls.Add(this.m_ConvertAfterLabel);
            this.Controls.Add(this.m_ConvertBeforeLabel);
            this.Controls.Add(this.m_ConvertBeforeCommentLabel);
            this.Controls.Add(this.m_ConvertAfterCommentLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::MUPtoMU2.Properties.icons.MUTtoMu2_WinStartMenu;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_CTTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
                #endregion

        }       

        #endregion
        #endregion


        #endregion

        #region ・メソッド

        /// <summary>
        /// Initializeメソッド
        /// </summary>
        public void Initialize()
        {
            // ラベルのグラデーション
            Bitmap btmp = new Bitmap(500, 16);
            // Paints a 500x16 bitmap with a horizontal gradient from DimGray to Gainsboro. The
            // brush and Graphics are released once painting is done, but the bitmap itself must
            // stay alive because both labels display it.
            Graphics gBmp = Graphics.FromImage(btmp);
            LinearGradientBrush gbrStatus = new LinearGradientBrush(
                gBmp.VisibleClipBounds,
                Color.DimGray,
                Color.Gainsboro,
                LinearGradientMode.Horizontal);
            gBmp.FillRectangle(gbrStatus, gBmp.VisibleClipBounds);
            gbrStatus.Dispose();
            gBmp.Dispose();

            // One bitmap instance is shared by the before and after labels.
            m_ConvertBeforeLabel.Image = btmp;
            m_ConvertAfterLabel.Image = btmp;

            // バックグラウンドワーカーの作成（別スレッドで処理する）
            m_ctBackgroundWorker = new CTBackgroundWorker(this);
            // The worker is given this form and runs its own CTDoWork and CTRunWorkerCompleted
            // handlers. In this form, cancellation is requested through ConvertManager flags
            // rather than by calling CancelAsync.
            m_ctBackgroundWorker.WorkerSupportsCancellation = true;
            m_ctBackgroundWorker.DoWork += new DoWorkEventHandler(m_ctBackgroundWorker.CTDoWork);
            m_ctBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_ctBackgroundWorker.CTRunWorkerCompleted);
        }

        /// <summary>
        /// LoadFormメソッド
        /// </summary>
        public void LoadForm()
        {
            // The title resource is a format string that receives the major and minor version
            // resources as its two arguments.
            this.Text = String.Format(global::MUPtoMU2.Properties.Resources.m_MainFormTitle
                                       , global::MUPtoMU2.Properties.Resources.m_MajorVersion
                                       , global::MUPtoMU2.Properties.Resources.m_MinorVersion);
            m_ConvertCommentLabel.Text = global::MUPtoMU2.Properties.Resources.m_ConvertCommentLabel;
            m_ConvertBeforeLabel.Text = global::MUPtoMU2.Properties.Resources.m_ConvertBeforeLabel;
            m_ConvertAfterLabel.Text = global::MUPtoMU2.Properties.Resources.m_ConvertAfterLabel;
            m_ConvertBeforeCommentLabel.Text = global::MUPtoMU2.Properties.Resources.m_ConvertBeforeCommentLabel;
            m_ConvertAfterCommentLabel.Text = global::MUPtoMU2.Properties.Resources.m_ConvertAfterCommentLabel;
            // The button starts with the start text. OnClickedConvertButton and MainForm_Resize
            // both compare against this text to tell idle from running.
            m_ConvertButton.Text = global::MUPtoMU2.Properties.Resources.m_ConvertButton_Change;
            m_ConvertBeforeButton.Text = global::MUPtoMU2.Properties.Resources.m_ConvertBeforeButton;
            m_ConvertAfterButton.Text = global::MUPtoMU2.Properties.Resources.m_ConvertAfterButton;
        }

        /// <summary>
        /// DisableCloseButtonメソッド
        /// </summary>
        public void DisableCloseButton()
        {
            // The system menu belongs to Windows (user32); elsewhere, e.g. Mono on X11, the close
            // button stays as it is.
            if (PlatformID.Win32NT != Environment.OSVersion.Platform)
            {
                return;
            }
            // EnableMenuItem finds SC_CLOSE as a command ID because the flag value carries no
            // by-position bit. This greys both the close item and the title-bar close button.
            IntPtr hMenu = GetSystemMenu(this.Handle, Win32False);
            EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
        }

        /// <summary>
        /// EnableCloseButtonメソッド
        /// </summary>
        public void EnableCloseButton()
        {
            if (PlatformID.Win32NT != Environment.OSVersion.Platform)
            {
                return;
            }
            // Guarded by the same platform check as DisableCloseButton; it re-enables the close
            // item on the window's current system menu.
            IntPtr hMenu = GetSystemMenu(this.Handle, Win32False);
            EnableMenuItem(hMenu, SC_CLOSE, MF_ENABLED);
        }
        
        /// <summary>
        /// OnDragEnterConvertBeforeTextBoxメソッド
        /// </summary>
        internal void OnDragEnterConvertBeforeTextBox(object sender, DragEventArgs e)
        {
            // The effect starts as None, so anything not accepted below is refused. Only a drop of
            // exactly one file whose name ends in .mup, in any letter case, is allowed. For
            // example, "a.MUP" is accepted, while two files or "a.mu2" are refused.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
                if ((1 == filenames.Length) && filenames[0].EndsWith(EXTENSION_MUP, StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Effect = DragDropEffects.All;
                }
            }
        }

        /// <summary>
        /// OnDragDropConvertBeforeTextBoxメソッド
        /// </summary>
        internal void OnDragDropConvertBeforeTextBox(object sender, DragEventArgs e)
        {
            // DragDrop only follows a DragEnter that set a non-None effect, so the data holds the
            // single .mup path accepted there. For example, dropping "D:\in\a.mup" sets the target
            // to "D:\in\a.mu2".
            string[] filenames = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
            m_ConvertBeforeTextBox.Text = filenames[0];
            m_ConvertAfterTextBox.Text = Path.ChangeExtension(m_ConvertBeforeTextBox.Text, EXTENSION_MU2);
            if (m_ConvertAfterTextBox.Text != null)
            {
                // The after button starts disabled in InitializeComponent and is enabled here once
                // a target path is present.
                m_ConvertAfterButton.Enabled = true;
            }
        }

        /// <summary>
        /// OnClickedConvertBeforeButtonメソッド
        /// </summary>
        internal void OnClickedConvertBeforeButton(Object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = global::MUPtoMU2.Properties.Resources.OpenTitle;
            openDialog.RestoreDirectory = true;
            openDialog.ValidateNames = true;
            openDialog.Filter = global::MUPtoMU2.Properties.Resources.m_ConvertBeforeFileDialogFilter;
            openDialog.FilterIndex = 1;
            try
            {
                // The dialog opens in the folder of the current source path, or in the
                // application's startup folder when the text has no folder part. If parsing the
                // text throws, the catch clears the file name and the dialog opens without a
                // preset name.
                string path = Path.GetDirectoryName(m_ConvertBeforeTextBox.Text);
                if (String.IsNullOrEmpty(path))
                {
                    openDialog.InitialDirectory = Application.StartupPath;
                }
                else
                { 
                    openDialog.InitialDirectory = path;                    
                }
                openDialog.FileName = Path.GetFileName(m_ConvertBeforeTextBox.Text);
            }
            catch
            {
                openDialog.FileName = null;
            }

            if (DialogResult.OK == openDialog.ShowDialog())
            {
                // If the chosen name lacks a .mup extension, one is appended before the target is
                // derived. For example, "data.txt" becomes "data.txt.mup", and then the target
                // becomes "data.txt.mu2".
                m_ConvertBeforeTextBox.Text = openDialog.FileName;
                // The comparison ignores letter case, so a name ending in ".MUP" is kept as is.
                if (!String.Equals(EXTENSION_MUP, Path.GetExtension(openDialog.FileName), StringComparison.InvariantCultureIgnoreCase))
                {
                    m_ConvertBeforeTextBox.Text += EXTENSION_MUP;
                }
                m_ConvertAfterTextBox.Text = Path.ChangeExtension(m_ConvertBeforeTextBox.Text, EXTENSION_MU2);
                if (m_ConvertAfterTextBox.Text != null)
                {
                    m_ConvertAfterButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// OnClickedConvertAfterButtonメソッド
        /// </summary>
        internal void OnClickedConvertAfterButton(Object sender, EventArgs e)
        {
            // ファイル保存ダイアログ
            SaveFileDialog targetDialog = new SaveFileDialog();
            targetDialog.Title = global::MUPtoMU2.Properties.Resources.SaveTitle;
            targetDialog.RestoreDirectory = true;
            targetDialog.ValidateNames = true;
            // The overwrite prompt is turned off because CheckValidate handles an existing target
            // itself, by proposing a time-stamped name.
            targetDialog.OverwritePrompt = false;
            targetDialog.Filter = global::MUPtoMU2.Properties.Resources.m_ConvertAfterFileDialogFilter;
            targetDialog.FilterIndex = 1;
            try
            {
                // The initial folder and name come from the current target path, falling back to
                // the startup folder in the same way as the source dialog.
                string path = Path.GetDirectoryName(m_ConvertAfterTextBox.Text);
                if (String.IsNullOrEmpty(path))
                {
                    targetDialog.InitialDirectory = Application.StartupPath;                
                }
                else
                { 
                    targetDialog.InitialDirectory = path; 
                }
                targetDialog.FileName = Path.GetFileName(m_ConvertAfterTextBox.Text);
            }
            catch
            {
                targetDialog.FileName = null;
            }

            if (DialogResult.OK == targetDialog.ShowDialog())
            {
                m_ConvertAfterTextBox.Text = targetDialog.FileName;
                // The comparison ignores letter case, so a name ending in ".MU2" is kept as is.
                if (!String.Equals(EXTENSION_MU2, Path.GetExtension(targetDialog.FileName), StringComparison.InvariantCultureIgnoreCase))
                {
                    m_ConvertAfterTextBox.Text += EXTENSION_MU2;
                }
            }
        }

        /// <summary>
        /// OnClickedConvertButtonメソッド
        /// </summary>
        internal void OnClickedConvertButton(Object sender, EventArgs e)
        {
            // Text equal to the start resource means idle, and the click starts a conversion. Any
            // other text means a conversion is running, and the click asks whether to cancel.
            if (m_ConvertButton.Text.Equals(global::MUPtoMU2.Properties.Resources.m_ConvertButton_Change))
            {
                // 変換前，変換後チェック
                if (CheckValidate())
                {
                    m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000001, null);
                    DialogResult ret = MessageBox.Show(m_errInfo.Occur
                                                              , global::MUPtoMU2.Properties.Resources.Title_Change
                                                              , MessageBoxButtons.OKCancel
                                                              , MessageBoxIcon.Question);
                    if (DialogResult.OK == ret)
                    {
                        // Switching the text to the cancel resource marks the running state. The
                        // inputs and the close button stay locked until other code restores them.
                        m_ConvertButton.Text = global::MUPtoMU2.Properties.Resources.m_ConvertButton_Cancel;
                        m_ConvertBeforeTextBox.Enabled = false;
                        m_ConvertBeforeButton.Enabled = false;
                        m_ConvertAfterTextBox.Enabled = false;
                        m_ConvertAfterButton.Enabled = false;
                        DisableCloseButton();

                        // The progress bar is reset to 0 and the timer is started before the
                        // worker runs.
                        m_CTStatusbar.m_CTProgressBar.Value = 0;

                        m_CTTimer.Interval = m_CTTimer.INTERVAL_TIME;

                        m_CTTimer.Enabled = true;
                        this.Cursor = Cursors.WaitCursor;
                        // The form shows a wait cursor, but the convert button keeps the normal
                        // cursor because it stays clickable as the cancel button.
                        m_ConvertButton.Cursor = Cursors.Default;

                        m_ctBackgroundWorker.RunWorkerAsync();
                    }
                }
            }
            else
            {
                // The conversion is paused while the question is on screen and resumed afterwards
                // whatever the answer. Button2 is the default, so pressing Enter keeps the
                // conversion running.
                ConvertManager.Instance().ConverPause = true;
                // キャンセル確認
                m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000009, null);
                DialogResult ret = MessageBox.Show(m_errInfo.Occur
                                                          , global::MUPtoMU2.Properties.Resources.Title_Change
                                                          , MessageBoxButtons.OKCancel
                                                          , MessageBoxIcon.Question
                                                          , MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == ret)
                { 
                    // The button is disabled after cancelling so that a second cancel cannot be
                    // requested.
                    ConvertManager.Instance().ConverCancel = true;
                    m_ConvertButton.Enabled = false;
                }
                ConvertManager.Instance().ConverPause = false;
            }
        }

        /// <summary>
        /// CheckValidateメソッド
        /// </summary>
        /// <returns>入力が有効ならtrue</returns>
        private bool CheckValidate()
        {
            // Checks run in a fixed order and the first failure shows its own message and returns
            // false. The order is: empty source, then a source that is unusable, then an existing
            // target, then an unusable target. Only if every check passes does the method return
            // true, possibly with a new time-stamped target name.
            char[] invalidPathChars = Path.GetInvalidPathChars();
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            string fileName = null;
            string path = null;

            // 存在しない
            if (String.IsNullOrEmpty(m_ConvertBeforeTextBox.Text))
            {
                m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000002, null);
                MessageBox.Show(m_errInfo.Occur
                                   , global::MUPtoMU2.Properties.Resources.Title_Change
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon.Warning);
                return false;
            }
            // 存在するファイル名だが存在しない
            // 不正な文字を含んでいる
            try
            {
                path = Path.GetDirectoryName(m_ConvertBeforeTextBox.Text);
                fileName = Path.GetFileNameWithoutExtension(m_ConvertBeforeTextBox.Text);
                // The source fails if the file is missing, the folder or name holds invalid
                // characters, or the full path is too long. A null folder, as for a root path,
                // makes IndexOfAny throw, and the catch shows the same message.
                if ((false == File.Exists(m_ConvertBeforeTextBox.Text))
                   || (0 <= path.IndexOfAny(invalidPathChars))
                   || (0 <= fileName.IndexOfAny(invalidFileNameChars))
                   || (false == ConvertManager.Instance().CheckFullPathLength(path + "\\" + fileName + EXTENSION_MUP)))
                {
                    m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000005,
                                new string[] { m_ConvertBeforeTextBox.Text });
                    MessageBox.Show(m_errInfo.Occur
                                       , global::MUPtoMU2.Properties.Resources.Title_Change
                                       , MessageBoxButtons.OK
                                       , MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch
            {
                // パスの変換に失敗
                m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000005,
                            new string[] { m_ConvertBeforeTextBox.Text });
                MessageBox.Show(m_errInfo.Occur
                                   , global::MUPtoMU2.Properties.Resources.Title_Change
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon.Warning);
                return false;
            }

            // 変換後テキストボックスのファイルが存在するか，もしくは
            // 変換後テキストボックスのファイルをLOGに変更したファイルが存在するのならば上書き確認
            if ((File.Exists(m_ConvertAfterTextBox.Text))
               || (File.Exists(Path.ChangeExtension(m_ConvertAfterTextBox.Text, EXTENSION_LOG))))
            {
                path = Path.GetDirectoryName(m_ConvertAfterTextBox.Text);
                fileName = Path.GetFileNameWithoutExtension(m_ConvertAfterTextBox.Text);

                // 日時を付けた，存在しない新規の変換後ファイル名を作成する
                DateTime dt = DateTime.Now;
                DateTimeFormatInfo dtFormat = new DateTimeFormatInfo();
                // A new DateTimeFormatInfo with a GregorianCalendar keeps the time-stamp digits
                // independent of the user's culture settings.
                dtFormat.Calendar = new GregorianCalendar();
                string datetime = null;
                string newConvFilePath = null;
                // Builds "<name>_<14-digit yyyyMMddHHmmss>.mu2" in the target folder. It repeats
                // with a fresh clock reading while that file or its .log sibling exists, so a name
                // taken in the current second waits for the clock to reach the next one.
                do
                {
                    dt = DateTime.Now;
                    datetime = dt.ToString("yyyyMMddHHmmss", dtFormat);
                    newConvFilePath = path + "\\" + fileName + "_" + datetime + EXTENSION_MU2;
                }
                while ((File.Exists(newConvFilePath))
                      || (File.Exists(Path.ChangeExtension(newConvFilePath, EXTENSION_LOG))));
                
                m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000003,
                            new string[] { newConvFilePath });
                DialogResult ret = MessageBox.Show(m_errInfo.Occur
                                                          , global::MUPtoMU2.Properties.Resources.Title_Change
                                                          , MessageBoxButtons.OKCancel
                                                          , MessageBoxIcon.Question);
                if (DialogResult.Cancel == ret)
                {
                    return false;
                }
                // Only when the user accepts is the proposed time-stamped path written back as the
                // target.
                m_ConvertAfterTextBox.Text = newConvFilePath;
            }

            try
            {
                path = Path.GetDirectoryName(m_ConvertAfterTextBox.Text);
                fileName = Path.GetFileNameWithoutExtension(m_ConvertAfterTextBox.Text);
                // The target fails if its folder does not exist, the name holds invalid
                // characters, the full path is too long, or the name is empty, as in
                // "D:\out\.mu2". An exception while splitting the path leads to the same message.
                if ((!Directory.Exists(path))
                   || (0 <= fileName.IndexOfAny(invalidFileNameChars))
                   || (!ConvertManager.Instance().CheckFullPathLength(path + "\\" + fileName + EXTENSION_MU2))
                   || String.IsNullOrEmpty(fileName))
                {
                    m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000014, null);
                    MessageBox.Show(m_errInfo.Occur
                                       , global::MUPtoMU2.Properties.Resources.Title_Change
                                       , MessageBoxButtons.OK
                                       , MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch
            {
                // パスの変換に失敗
                m_errInfo = CTErrWarningCollection.CreateErrorInfo(ErrorCode.ERR_CODE_10000014, null);
                MessageBox.Show(m_errInfo.Occur
                                   , global::MUPtoMU2.Properties.Resources.Title_Change
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// MainForm_Resizeメソッド
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // While a conversion is running, shown by the cancel text on the button, every resize
            // greys the close item again.
            string buttonText = m_ConvertButton.Text;
            if (global::MUPtoMU2.Properties.Resources.m_ConvertButton_Cancel == buttonText)
            {
                // 閉じるボタン無効化
                DisableCloseButton();
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// Native system menu functions from user32; they are called only after the Win32NT
        /// platform check.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);
        [DllImport("user32.dll")]
        static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
        #endregion
    }
}
