/*
 * Shows a fixed dialog with a marquee bar while the caller's DoWork handler runs on a
 * BackgroundWorker. Argument, DoWork and the internal flags must be set before the form is shown,
 * because the work starts in the Shown handler. The completion handler stores Result and closes
 * the form. FormClosing refuses to close while the worker is busy unless the timeout has fired.
 * With withTimeout set, a pool thread waits five minutes, stores a failure Result and closes the
 * form through Invoke. The Cancel button calls the caller's CancelAsyncProcess delegate.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class ProgressForm : DialogForm
    {
        #region
        /// <summary>
        /// Called from the Cancel button with this form as owner. Returning true marks the form
        /// cancelled and disables the button.
        /// </summary>
        public delegate bool DelegateCancelAsyncProcess(ContainerControl owner);
        #endregion

        #region
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_backgroundWorker != null)
                {
                    m_backgroundWorker.Dispose();
                    m_backgroundWorker = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region
        private void InitializeComponent()
        {
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
    // 
    // m_progressBar
    // 
            this.m_progressBar.Location = new System.Drawing.Point(20, 60);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(260, 20);
            this.m_progressBar.TabIndex = 0;
    // 
    // m_labelCaption
    // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 10);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(280, 40);
            this.m_labelCaption.TabIndex = 1;
    // 
    // m_buttonCancel
    // 
            this.m_buttonCancel.Location = new System.Drawing.Point(210, 100);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(80, 40);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
    // 
    // ProgressForm
    // 
            this.ClientSize = new System.Drawing.Size(296, 146);
            this.ControlBox = false;
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_progressBar);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingProgressForm);
            this.Load += new System.EventHandler(this.LoadProgressForm);
            this.Shown += new System.EventHandler(this.ShownProgressForm);
            this.ResumeLayout(false);
        }
        #endregion

        #region
        public ProgressForm()
        {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Runs after InitializeComponent so the controls already exist. With the Marquee style,
        /// the bar only animates and never shows a percentage.
        /// </summary>
        void Initialize()
        {
            this.m_progressBar.Style = ProgressBarStyle.Marquee;

            this.Argument = null;

            this.Result = null;

            this.m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

            m_backgroundWorker.DoWork +=
                new System.ComponentModel.DoWorkEventHandler(DoWorkBackgroundWorker);

            m_backgroundWorker.RunWorkerCompleted +=
                new System.ComponentModel.RunWorkerCompletedEventHandler(RunWorkerCompletedBackgroundWorker);
        }

        void LoadProgressForm(object sender, EventArgs e)
        {
            // showCancelButton is read at Load, so it must be set before the form is shown.
            m_buttonCancel.Visible = showCancelButton;
        }

        void ShownProgressForm(object sender, EventArgs e)
        {
            if (showCancelButton)
            {
                LoadResource();
            }

            // Argument reaches the DoWork handler as e.Argument.
            m_backgroundWorker.RunWorkerAsync(Argument);
        }

        public override void LoadResource()
        {
            System.Resources.ResourceManager R = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(R, this);
        }

        void FormClosingProgressForm(object sender, FormClosingEventArgs e)
        {
            // Refuses every close while the worker runs and no timeout has fired, including user
            // attempts; closing happens only through the completion handler or the timeout handler.
            if (m_backgroundWorker.IsBusy && !isTimeout)
            {
                e.Cancel = true;
            }
        }

        void DoWorkBackgroundWorker(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread's UI culture is set from the language setting, so resource lookups
            // made inside DoWork use that language.
            string LangId = CommonLayer.CommonInterface.LanguageInfoDataIf.GetCultureName();
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(LangId);

            // With no handler, e.Result stays null. The completion handler still runs and closes
            // the form with a null Result.
            if (DoWork == null)
            {
                return;
            }

            if (withTimeout == false)
            {
                DoWork(sender, e);
                return;
            }

            // The timeout wait runs on a pool thread through delegate BeginInvoke, in parallel
            // with DoWork on this thread. The empty callback ignores the outcome.
            Action method = TimeoutAction;
            method.BeginInvoke(
                            result => 
                            {
                            }
                        , null);
            DoWork(sender, e);
        }

        void TimeoutCounter(int timeoutTime)
        {
            MethodInvoker closeHandler = null;

            System.Threading.Thread.Sleep(timeoutTime);
            
            // If the work has already finished, the completion handler has done the closing, so
            // nothing happens.
            if (m_backgroundWorker.IsBusy == false)
            {
                return;
            }

            if (closeHandler == null)
            {
                closeHandler = (MethodInvoker)(() =>
                {
                    // The timeout result reports failure and carries an empty DataSet instead of
                    // null.
                    this.Result = new UserInterfaceLayer.Diagnose.AsyncProcessResult()
                    {
                        control = new UserInterfaceLayer.Diagnose.AsyncProcessControl(),
                        success = false,
                        ds = new System.Data.DataSet()
                    };

                    // IsBusy is still true at this point; isTimeout lets this Close pass
                    // FormClosingProgressForm so the dialog closes on timeout.
                    isTimeout = true;
                    this.Close();
                    return;
                });
            }

            // Invoke runs the close on the UI thread and blocks this pool thread until it returns.
            this.Invoke(closeHandler);
        }

        void TimeoutAction()
        {
            // 1000 * 60 * 5 = 300000 ms, that is five minutes.
            const int TimoutTimeForTest = 1000 * 60 * 5;
            TimeoutCounter(TimoutTimeForTest);
        }

        void RunWorkerCompletedBackgroundWorker(object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws if DoWork threw or the work was cancelled.
            Result = e.Result;

            // IsBusy is already false when this handler runs, so this Close passes
            // FormClosingProgressForm.
            Close();
        }

        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The form stays open after a cancel; it closes only when the worker finishes. On
            // success, disabling the button blocks a second cancel request.
            if (CancelAsyncProcess != null)
            {
                bool success = CancelAsyncProcess(this);

                if (success)
                {
                    this.isCancel = true;
                    m_buttonCancel.Enabled = false;
                }
            }
        }
        #endregion

        #region
        protected override bool IsShownMsgBox()
        {
            return false;
        }
        #endregion

        #region
        public string Caption
        {
            set
            {
                m_labelCaption.Text = value;
            }
        }

        public string CancelCaption
        {
            get;
            set;
        }

        /// <summary>
        /// Only this class can read it; it is handed to RunWorkerAsync.
        /// </summary>
        public object Argument
        {
            private get;
            set;
        }

        /// <summary>
        /// Stays null until the work completes or the timeout fires.
        /// </summary>
        public object Result
        {
            get;
            private set;
        }

        /// <summary>
        /// Handlers run on the worker thread and report their outcome through e.Result.
        /// </summary>
        public event System.ComponentModel.DoWorkEventHandler DoWork;

        public DelegateCancelAsyncProcess CancelAsyncProcess
        {
            get;
            set;
        }

        public object CancelObject
        {
            get;
            set;
        }

        public object CancelClassInstace
        {
            get;
            set;
        }
        #endregion

        #region
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ProgressBar m_progressBar;

        private System.Windows.Forms.Label m_labelCaption;

        private System.Windows.Forms.Button m_buttonCancel;

        private System.ComponentModel.BackgroundWorker m_backgroundWorker;

        /// <summary>
        /// When false, DoWork runs without a timeout thread.
        /// </summary>
        internal bool withTimeout;

        /// <summary>
        /// Set only by the timeout close handler; lets that close pass while the worker is still
        /// busy.
        /// </summary>
        internal bool isTimeout;

        internal bool isCancel;

        internal bool showCancelButton;
        #endregion
    }
}
