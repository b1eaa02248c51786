/*
 * Runs the file conversion on a BackgroundWorker thread and then restores the form and reports the
 * outcome. CTDoWork sets the worker thread's UI culture and resets the shared ConvertManager
 * progress and cancel state. It then clears the error collection, initializes the project data and
 * passes the two path text boxes to ConvertRequest. The CTErrInfo that ConvertRequest fills is
 * handed over through e.Result. CTRunWorkerCompleted stops the timer and re-enables the controls.
 * It then picks a message by checking, in order, for an exception, a cancellation and a result
 * with message text.
 */
using System;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using System.ComponentModel;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
using System.Windows.Forms;
using System.IO;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
    /// <summary>
    /// バックグラウンドワーカークラス
    /// </summary>
    public class CTBackgroundWorker : BackgroundWorker
    {
        /// <summary>
        /// Set once in the constructor; both handlers read and change this form's controls.
        /// </summary>
        private MainForm m_MyForm;

        /// <summary>
        /// CTBackgroundWorker用のコンストラクタ
        /// </summary>
        /// <param name="object"></param>
        internal CTBackgroundWorker(MainForm myForm)
            : base()
        {
            this.m_MyForm = myForm;
        }

        /// <summary>
        /// バックグラウンド処理を定義したイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void CTDoWork(Object sender, DoWorkEventArgs e)
        {
            CTErrInfo errorInfo = new CTErrInfo();
            String language = CommonInterface.LanguageInfoDataIf.GetCultureName();
            // CurrentUICulture is per thread, so the worker thread is set to the configured
            // language so that resource lookups during the conversion use it.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

            // Reset before every run so that progress and the cancel flag from an earlier run do
            // not carry over; the completion handler reads both.
            ConvertManager.Instance().ConverProgress = 0;
            ConvertManager.Instance().ConverCancel = false;
            CTErrWarningCollection.Instance().ClearAll();

            GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ProjectDataHelper projectHelper =
            new GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData.ProjectDataHelper(ConvertManager.Instance().ProjectDataManager);

            projectHelper.InitializeData();

            ConvertManager.Instance().Intialize();
            // errorInfo is passed by ref so that ConvertRequest can record the outcome in it.
            ConvertManager.Instance().ConvertRequest(m_MyForm.m_ConvertBeforeTextBox.Text, m_MyForm.m_ConvertAfterTextBox.Text, ref errorInfo);

            // The completion handler reads this value as a CTErrInfo and checks its Occur text.
            e.Result = errorInfo;
        }

        /// <summary>
        /// バックグラウンド終了時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void CTRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            m_MyForm.m_CTTimer.Enabled = false;
            // Shows the progress value the conversion last reported once the timer can no longer
            // update the bar.
            m_MyForm.m_CTStatusbar.m_CTProgressBar.SetProgressBarValue(ConvertManager.Instance().ConverProgress);
            m_MyForm.m_ConvertButton.Text = global::MUPtoMU2.Properties.Resources.m_ConvertButton_Change;
            m_MyForm.m_ConvertBeforeTextBox.Enabled = true;
            m_MyForm.m_ConvertBeforeButton.Enabled = true;
            m_MyForm.m_ConvertAfterTextBox.Enabled = true;
            m_MyForm.m_ConvertAfterButton.Enabled = true;
            m_MyForm.EnableCloseButton();
            m_MyForm.Cursor = System.Windows.Forms.Cursors.Default;
            // An exception takes priority over cancellation, and cancellation is detected either
            // through e.Cancelled or through the manager's own flag.
            if (e.Error != null)  // 異常発生時処理
            {
                CTErrInfo errorInfo = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000017, null);
                MessageBox.Show(errorInfo.Occur, global::MUPtoMU2.Properties.Resources.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                // The relative name places the log in the current working directory, and
                // WriteAllText overwrites the log from any earlier failure.
                String logfileName = "MUPtoMU2_ApplErr.log";
                String exceptionInfo = string.Format("{0}", e.Error);
                File.WriteAllText(logfileName, exceptionInfo);
            }
            else if (e.Cancelled == true || ConvertManager.Instance().ConverCancel == true)  // キャンセル処理
            {
                m_MyForm.m_CTStatusbar.m_CTProgressBar.SetProgressBarValue(100);
                CTErrInfo errorInfo = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000013, null);
                MessageBox.Show(errorInfo.Occur, global::MUPtoMU2.Properties.Resources.Title_Change, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (e.Result != null && !String.IsNullOrEmpty(((CTErrInfo)e.Result).Occur))  // 結果表示
            {
                String errCode = ((CTErrInfo)e.Result).ErrCode;
                // The error code is compared as text; only this code offers OK/Cancel and the
                // option to open the log.
                if ("10000012" == errCode)
                {
                    DialogResult result = MessageBox.Show(((CTErrInfo)e.Result).Occur, global::MUPtoMU2.Properties.Resources.Title_Change, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (DialogResult.OK == result)
                    {
                        String fullPath = null;
                        // The log path is the output path with its extension changed, for example
                        // "out\data.xml" resolves against the working directory to
                        // "…\out\data.log".
                        fullPath = Path.GetFullPath(m_MyForm.m_ConvertAfterTextBox.Text);
                        String ext = ".log";
                        String sLogPath = Path.ChangeExtension(fullPath, ext);

                        try
                        {
                            // Opens the log with the application associated with its extension;
                            // any failure is caught and reported with the path.
                            System.Diagnostics.Process.Start(sLogPath);
                        }
                        catch
                        {
                            CTErrInfo errorInfo = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000020, new String[] { sLogPath });
                            MessageBox.Show(errorInfo.Occur, global::MUPtoMU2.Properties.Resources.Title_Change, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(((CTErrInfo)e.Result).Occur, global::MUPtoMU2.Properties.Resources.Title_Change, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else // 正常処理
            {
                throw new System.Exception();
            }
            // Runs after any of the message branches above returns normally, putting the bar back
            // to 0 for the next run.
            m_MyForm.m_CTStatusbar.m_CTProgressBar.SetProgressBarValue(0);
            m_MyForm.m_ConvertButton.Enabled = true;
        }
    }
}
