/*
 * Runs a periodic monitor. A one-second Windows Forms timer starts a BackgroundWorker on each tick
 * unless one is still running. The worker hands its work to the DoWork event with Argument as
 * input. Its completion frees the slot and is passed on to RunWorkerCompleted only while the timer
 * is still enabled. Start either just arms the timer, or first runs DiagnoseProcess.AsyncProecess
 * synchronously until it finishes, then shows the data and arms the timer. Stop disarms the timer
 * and can wait, behind a progress dialog owned by the given form, until the running worker has
 * completed; m_lockObject guards m_workerMonitor, the state shared by the tick, completion and
 * wait code.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// モニタ状態制御用クラス
    /// </summary>
    class MonitorAssist : IDisposable
    {
        private ContainerControl m_owner;
        private Timer m_timerMonitor;
        private BackgroundWorker m_workerMonitor;
        /// <summary>
        /// Guards m_workerMonitor, whose null or non-null state means that no worker or one worker
        /// is running.
        /// </summary>
        private object m_lockObject;
        public event DoWorkEventHandler DoWork;
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        /// <summary>
        /// モニタ開始引数
        /// </summary>
        public object Argument
        {
            // Readable only inside the class; each worker gets it as its DoWorkEventArgs.Argument,
            // and Start(false) reads it as an AsyncProcessControl.
            private get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">メッセージダイアログを表示するためのオーナーフォーム</param>
        public MonitorAssist(ContainerControl owner)
        {
            m_owner = owner;
            m_timerMonitor = new Timer();
            // A tick that finds a worker still running is skipped, so a 2.5 s job started at t=0
            // is followed by the next one at the t=3 s tick.
            m_timerMonitor.Interval = 1000;
            m_timerMonitor.Tick += this.TickTimerMonitor;
            m_workerMonitor = null;
            m_lockObject = new object();
            this.Argument = null;
        }

        #region IDisposable メンバ

        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            if (m_timerMonitor != null)
            {
                m_timerMonitor.Dispose();
                m_timerMonitor = null;
            }

            if (m_workerMonitor != null)
            {
                m_workerMonitor.Dispose();
                m_workerMonitor = null;
            }
        }

        #endregion


        /// <summary>
        /// モニタタイマ動作開始
        /// </summary>
        /// <param name="isFirst">モニタ活性化の際、1回目はタイマ動作のみ。それ以外はデータ取得行う</param>
        public void Start(bool isFirst)
        {
            if (isFirst)
            {
                if (m_timerMonitor != null && !m_timerMonitor.Enabled)
                {
                    m_timerMonitor.Enabled = true;
                }
            }
            else
            {
                // Calls AsyncProecess repeatedly on the calling thread until the entry reports no
                // further step, so the caller is blocked until the whole load has run; Argument
                // must hold an AsyncProcessControl beforehand.
                bool is_continue = true;
                while (is_continue)
                {
                    AsyncProcessControl asyncEntry = this.Argument as AsyncProcessControl;
                    DiagnoseProcess.AsyncProecess(ref asyncEntry,false);
                    is_continue = asyncEntry.doNextPrrocess;
                    if (!asyncEntry.doNextPrrocess)
                    {
                        // On success the loaded data set is shown and periodic monitoring begins;
                        // on failure the timer stays off and the page is marked as not monitoring.
                        if (asyncEntry.page.IsSuccessLoadData)
                        {
                            asyncEntry.page.SetView(asyncEntry.ds);
                            if (m_timerMonitor != null && !m_timerMonitor.Enabled)
                            {
                                m_timerMonitor.Enabled = true;
                            }
                        }
                        else
                        {
                            m_timerMonitor.Enabled = false;
                            asyncEntry.page.m_monitorStatus = false;
                        }
                    }
                }   
            }
        }

        /// <summary>
        /// モニタ停止処理
        /// </summary>
        public void Stop(bool withDialog)
        {
            // モニタタイマを停止
            if (m_timerMonitor != null && m_timerMonitor.Enabled)
            {
                // With the timer off no new worker can start, and a worker that is still running
                // has its completion dropped rather than passed on.
                m_timerMonitor.Enabled = false;
            }

            // ダイアログ指定が無い場合は、ここで処理終了
            if (!withDialog)
            {
                return;
            }

            // ワーカー処理終了を待つ
            bool is_continue = true;
            // The dialog runs DoWorkStop, which returns only when m_workerMonitor is null; the
            // check under the lock afterwards shows the dialog again if the worker slot is still
            // taken.
            while (is_continue)
            {
                if (is_continue)
                {
                    using (Common.ProgressForm dlg = new Common.ProgressForm())
                    {
                        dlg.Text = Properties.Resources.BaseForm_Text;
                        dlg.Caption = Properties.Messages.MonitorAssist_MonitorStop_Executing;
                        dlg.DoWork += new DoWorkEventHandler(DoWorkStop);
                        dlg.ShowDialogEx(m_owner);
                    }

                    lock (m_lockObject)
                    {
                        if (m_workerMonitor == null)
                        {
                            is_continue = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// モニタ停止中のバックグラウンド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWorkStop(Object sender, DoWorkEventArgs e)
        {
            // m_workerMonitor is set back to null only in RunWorkerCompletedWorkerMonitor, so this
            // poll ends once the running worker's completion has been handled; after a one-second
            // wait it checks every 100 ms.
            System.Threading.Thread.Sleep(1000);

            // ワーカー処理終了を待つ
            bool is_continue = true;
            while (is_continue)
            {
                lock (m_lockObject)
                {
                    if (m_workerMonitor == null)
                    {
                        is_continue = false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        /// タイマtickイベント
        /// </summary>
        /// <param name="sender">イベント発生したオブジェクト</param>
        /// <param name="e">イベント発生時の情報</param>
        private void TickTimerMonitor(object sender, EventArgs e)
        {
            lock (m_lockObject)
            {
                // Creating and starting the worker under the lock keeps at most one running; it is
                // given the current Argument.
                if (m_workerMonitor == null)
                {
                    m_workerMonitor = new BackgroundWorker();
                    m_workerMonitor.DoWork += this.DoWorkWorkerMonitor;
                    m_workerMonitor.RunWorkerCompleted += this.RunWorkerCompletedWorkerMonitor;
                    m_workerMonitor.RunWorkerAsync(this.Argument);
                }
            }
        }

        /// <summary>
        /// モニタ中のバックグラウンド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWorkWorkerMonitor(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread, so DoWork handlers must not touch controls directly.
            if (DoWork != null)
            {
                DoWork(sender, e);
            }
        }

        /// <summary>
        /// モニタ中のバックグラウンド処理完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RunWorkerCompletedWorkerMonitor(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Clearing the slot first lets the next timer tick start a new worker and lets the
                // wait in Stop finish.
                lock (m_lockObject)
                {
                    if (m_workerMonitor != null)
                    {
                        m_workerMonitor.Dispose();
                        m_workerMonitor = null;
                    }
                }
                // Forwarding only while the timer is enabled means results arriving after Stop are
                // discarded.
                if (m_timerMonitor != null && m_timerMonitor.Enabled && RunWorkerCompleted != null)
                {
                    RunWorkerCompleted(sender, e);
                }
            }
            catch (NullReferenceException)
            {
                // タイミングの問題でnull点参照になることがあるが問題無い
            }
        }
    }
}
