using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// [フロント]フォーム【ジョブ実施状況確認】です。<br/>
    /// [Front]It is a form 'Understand job execution conditions?.
    /// </summary>
    public class DiagnoseJobForm : DiagnoseForm
    {
        // [Front]Designer parameter.
        /// <summary>
        /// Uses it in order to hold the control designed with the designer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        // [Front]Designer parameter.
        private DiagnoseJobControl m_diagnoseJobControl;

        /// <summary>
        /// Releases resource used for component where it is used.
        /// </summary>
        /// <param name="disposing">If managed resource is released true and unmanaged only please indicate false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer has added no components, so only a non-null
            // container is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        // Method for the designer.
        private void InitializeComponent()
        {
            // [Front]Designer initialization.
            this.m_diagnoseJobControl = new DiagnoseJobControl();
            this.SuspendLayout();
            // 
            // m_diagnoseJobControl
            // 
            this.m_diagnoseJobControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseJobControl.Name = "m_diagnoseJobControl";
            this.m_diagnoseJobControl.Size = new System.Drawing.Size(720, 620);
            this.m_diagnoseJobControl.TabIndex = 0;
            this.m_diagnoseJobControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseJobForm);
            // 
            // DiagnoseJobForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 620);
            this.Controls.Add(this.m_diagnoseJobControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseJobForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LoadDiagnoseJobForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseFormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 【DiagnoseJobFormクラス】のインスタンスを初期化します。<br/>
        /// Instance of [DiagnoseJobForm class] is initialized.
        /// </summary>
        public DiagnoseJobForm()
        {
            InitializeComponent();

            // These are read after InitializeComponent because the embedded control must already
            // exist. Enter and Escape on the form then press the control's own OK and Cancel
            // buttons.
            this.AcceptButton = this.m_diagnoseJobControl.AcceptButton;
            this.CancelButton = this.m_diagnoseJobControl.CancelButton;
            // Hands the embedded control to the DiagnoseForm base class as the page this dialog
            // shows.
            this.DiagnosePage = this.m_diagnoseJobControl;
        }

        /// <summary>
        /// Event generated when 'DiagnoseJobForm' of form is loaded.
        /// </summary>
        /// <param name="sender">Event publisher object is set.</param>
        /// <param name="e">Information of event is set.</param>
        public void LoadDiagnoseJobForm(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resources are loaded in each control.
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(rm, this);
        }

        /// <summary>
        /// Event generated when 'PageClosedDiagnoseJobForm' of form is closed.
        /// </summary>
        /// <param name="sender">Event publisher object is set.</param>
        /// <param name="e">Information of event is set.</param>
        private void PageClosedDiagnoseJobForm(object sender, EventArgs e)
        {
            // The embedded control raises PageClosed when its page ends, and the dialog closes in
            // response.
            Close();
        }

        /// <summary>
        /// 【ジョブ実施状況確認画面】（ジョブ実施操作制御情報）のデータ接続装置番号を判定／取得／設定します。<br/>
        /// Data connection device number of [Under-executing job operation control information screen/ID information is done.
        /// </summary>
        public ushort ConnectionID
        {
            get
            {
                // The form keeps no copy of its own. Reads and writes go straight to the embedded
                // control, so a value set at any time reaches it.
                return m_diagnoseJobControl.ConnectionID;
            }
            set
            {
                m_diagnoseJobControl.ConnectionID = value;
            }
        }
    }
}
