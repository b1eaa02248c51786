/*
 * Hosts one diagnose control that fills a fixed-size 880x485 dialog, and passes the connection ID
 * and monitor state through to that control. The constructor builds the layout, then takes the
 * control's accept and cancel buttons and hands the control to the base form as its diagnose page.
 * When the control raises PageClosed, the form closes itself. The closing handler asks the control
 * whether the page may be left, and either cancels the close or lets the control leave and turns
 * its PageResult into the dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// DBバッファ診断画面
    /// </summary>
    public class DiagnoseDBBufForm : DiagnoseForm
    {
        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード
        private DiagnoseDBBufControl m_diagnoseDBBufControl;

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_diagnoseDBBufControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDBBufControl();
            this.SuspendLayout();

            this.m_diagnoseDBBufControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_diagnoseDBBufControl.Location = new System.Drawing.Point( 0, 0 );
            this.m_diagnoseDBBufControl.Name = "m_diagnoseDBBufControl";
            this.m_diagnoseDBBufControl.Size = new System.Drawing.Size( 880, 485 );
            this.m_diagnoseDBBufControl.TabIndex = 0;
            this.m_diagnoseDBBufControl.PageClosed += new System.EventHandler( this.PageClosedDiagnoseDBBufForm );
            this.ClientSize = new Size( 880, 485 );
            this.Controls.Add(this.m_diagnoseDBBufControl);
            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseDBBufForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FromClosingDiagnoseDBBufForm );
            this.Load += new System.EventHandler( this.LoadDiagnoseDBBufForm );
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDBBufForm()
        {
            // This must run first, because the next lines read the control that it creates.
            InitializeComponent();

            this.AcceptButton = m_diagnoseDBBufControl.AcceptButton;
            this.CancelButton = m_diagnoseDBBufControl.CancelButton;
            this.DiagnosePage = this.m_diagnoseDBBufControl;
        }

        /// <summary>
        /// リソース読み込み処理
        /// </summary>
        public override void LoadResource()
        {
            //言語別リソースファイルから言語毎の文字セットを読み込む
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            // Applies the language-specific strings from the project resources to this form.
            Common.ResourceHelper.LoadResource( resources, this );
        }

        /// <summary>
        /// フォームロード処理
        /// </summary>
        public void LoadDiagnoseDBBufForm(Object sender, System.EventArgs e)
        {
        }

        ///<summary>
        /// フォームクローズ処理
        ///</summary>
        public void FromClosingDiagnoseDBBufForm(Object sender, FormClosingEventArgs e)
        {
            //画面移動ができるか判定
            bool bResult = m_diagnoseDBBufControl.CanLeavePage( null );
            // A false answer sets e.Cancel, so the dialog stays open.
            if ( bResult )
            {
                //画面移動
                m_diagnoseDBBufControl.LeavePage( null );

                // Only PageResult.OK yields DialogResult.OK, and any other result becomes Cancel.
                if ( PageResult.OK == m_diagnoseDBBufControl.PageResult )
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// 画面クローズイベント
        /// </summary>
        private void PageClosedDiagnoseDBBufForm(Object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close that the control requests still goes through
            // the CanLeavePage check.
            this.Close();
        }

        #region プロパティ

        /// <summary>
        /// コネクションID
        /// </summary>
        public ushort ConnectionID
        {
            set
            {
                // The form keeps no copy of the ID, so the getter reads it back from the control.
                m_diagnoseDBBufControl.ConnectionID = value;
            }
            get
            {
                return m_diagnoseDBBufControl.ConnectionID;
            }
        }

        /// <summary>
        /// モニタ状態
        /// </summary>
        public bool MonitorState
        {
            set
            {
                // The control's SetMonitorStatus and GetMonitorStatus methods hold the monitor
                // state.
                m_diagnoseDBBufControl.SetMonitorStatus( value );
            }
            get
            {
                return m_diagnoseDBBufControl.GetMonitorStatus();
            }
        }
        #endregion  // プロパティ
    }
}
