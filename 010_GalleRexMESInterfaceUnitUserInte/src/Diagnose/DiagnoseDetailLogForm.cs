/*
 * Shows a DiagnoseDetailLogControl as a fixed-size dialog with no taskbar entry and closes itself
 * when the control raises PageClosed. Its three public properties pass straight through to the
 * control, so the form stores no log state of its own. The control's accept and cancel buttons
 * become the form's, so Enter and Esc act on them. The page is entered at Load only for one-shot
 * logs.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// フォーム：詳細ログ画面
    /// </summary>
    public class DiagnoseDetailLogForm : DiagnoseForm
    {
        /// <summary>詳細ログ画面のコントロール</summary>
        private DiagnoseDetailLogControl m_diagnoseDetailLogControl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDetailLogForm()
        {
            this.m_diagnoseDetailLogControl = new DiagnoseDetailLogControl();
            this.SuspendLayout();
            this.m_diagnoseDetailLogControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailLogControl.Name = "m_diagnoseDetailLogControl";
            this.m_diagnoseDetailLogControl.Size = new System.Drawing.Size(850, 730);
            this.m_diagnoseDetailLogControl.PageClosed += new EventHandler(this.PageClosedDiagnoseDetailLogForm);
            this.ClientSize = new System.Drawing.Size(850, 730);
            this.Controls.Add(this.m_diagnoseDetailLogControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseDetailLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.LoadDiagnoseDetailLogForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseFormClosing);
            this.ResumeLayout(false);

            // These are assigned after the control exists, so Enter and Esc in the form trigger
            // the control's own buttons.
            this.AcceptButton = this.m_diagnoseDetailLogControl.AcceptButton;
            this.CancelButton = this.m_diagnoseDetailLogControl.CancelButton;
            this.DiagnosePage = this.m_diagnoseDetailLogControl;
        }

        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Properties.Resources.ResourceManager, this);
        }

        /// <summary>
        /// ロード時：ワンショットの詳細ログは渡されたデータセットをそのまま表示する
        /// </summary>
        private void LoadDiagnoseDetailLogForm(object sender, EventArgs e)
        {
            // ShowDetailLog must be set to OneShot before the form loads for this branch to run;
            // other sources do not enter the page here.
            if (DiagnoseCommon.ShowDetailLog.OneShot == this.ShowDetailLog)
            {
                // The page is entered with null page data, so the control depends on the
                // properties already assigned.
                this.m_diagnoseDetailLogControl.EnterPage(null);
            }
        }

        /// <summary>
        /// ページが閉じられた
        /// </summary>
        private void PageClosedDiagnoseDetailLogForm(object sender, EventArgs e)
        {
            // Close also raises FormClosing, which runs DiagnoseFormClosing.
            this.Close();
        }

        /// <summary>詳細ログID</summary>
        public int DetailLogID
        {
            // The value is read from and written to the control, so it must exist, which the
            // constructor guarantees.
            get { return this.m_diagnoseDetailLogControl.DetailLogID; }
            set { this.m_diagnoseDetailLogControl.DetailLogID = value; }
        }

        /// <summary>詳細ログの表示元</summary>
        public DiagnoseCommon.ShowDetailLog ShowDetailLog
        {
            get { return this.m_diagnoseDetailLogControl.ShowDetailLog; }
            set { this.m_diagnoseDetailLogControl.ShowDetailLog = value; }
        }

        /// <summary>ワンショットの詳細ログのデータセット</summary>
        public DataSet DetailLogDataSet
        {
            get { return this.m_diagnoseDetailLogControl.DetailLogDataSet; }
            set { this.m_diagnoseDetailLogControl.DetailLogDataSet = value; }
        }
    }
}
