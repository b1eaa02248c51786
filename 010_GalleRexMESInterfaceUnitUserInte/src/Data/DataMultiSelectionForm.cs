/*
 * Wraps a DataMultiSelectionControl in a fixed-size dialog and maps the control's page lifecycle
 * onto the form's own. LoadForm applies resources and enters the page. When the control raises
 * PageClosed, the form closes itself. FormClosing then asks the control whether it may leave: if
 * so, it calls LeavePage and turns the control's PageResult into OK or Cancel, and otherwise it
 * cancels the close. The remaining properties pass settings through to the embedded control, and
 * GetSelectedData reads the selection back from it.
 */
#region Name Space

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

#endregion Using

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データ複数選択フォームクラスです。
    /// </summary>
    public class DataMultiSelectionForm : DialogForm
    {
        #region Fields

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The single page control filling the 450x450 client area; every public member of the form
        /// delegates to it.
        /// </summary>
        private DataMultiSelectionControl m_dataMultiSelectionControl;

        #endregion Fields

        #region Destructers

        /// <summary>
        /// インスタンスの破棄を行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning Dispose() was
            // called rather than the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Destructers

        #region Methods

        /// <summary>
        /// 必要なデザイナ サポート メソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataMultiSelectionControl = new DataMultiSelectionControl();
            this.SuspendLayout();
            // 
            // dataMultiSelectionControl
            // 
            this.m_dataMultiSelectionControl.Location = new System.Drawing.Point(0, 0);
            this.m_dataMultiSelectionControl.Name = "m_dataMultiSelectionControl";
            this.m_dataMultiSelectionControl.Size = new System.Drawing.Size(450, 450);
            this.m_dataMultiSelectionControl.TabIndex = 0;
            this.m_dataMultiSelectionControl.PageClosed += new System.EventHandler(this.PageClosedDataMultiSelectionForm);
            // 
            // DataMultiSelectionForm
            // 
            this.ClientSize = new System.Drawing.Size(450, 450);
            this.Controls.Add(this.m_dataMultiSelectionControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataMultiSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDataMultiSelectionForm);
            this.Load += new System.EventHandler(this.LoadDataMultiSelectionForm);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// インスタンスの初期化を行います。
        /// </summary>
        public DataMultiSelectionForm()
        {
            // Must come first, because the control is only created inside InitializeComponent and
            // the next two lines read from it.
            InitializeComponent();
            // Enter and Esc on the form trigger the control's own accept and cancel buttons.
            this.AcceptButton = this.m_dataMultiSelectionControl.AcceptButton;
            this.CancelButton = this.m_dataMultiSelectionControl.CancelButton;
        }

        /// <summary>
        /// フォームのリソースをロードします。
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャを生成するを
            ResourceManager resourceManager = Resources.ResourceManager;
            // リソースをロードする
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// フォームの表示処理を行います。
        /// </summary>
        private void LoadDataMultiSelectionForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォーム閉時の処理を行います。
        /// </summary>
        private void FormClosingDataMultiSelectionForm(object sender, FormClosingEventArgs e)
        {
            // ページを終了できるかチェックする
            bool canLeavePage = this.m_dataMultiSelectionControl.CanLeavePage(null);
            // A refused check, such as failed validation on the page, keeps the dialog open.
            if (canLeavePage)
            {
                // ページ終了を通知する
                this.m_dataMultiSelectionControl.LeavePage(null);

                // Any result other than OK, including None, becomes DialogResult.Cancel.
                if (PageResult.OK == this.m_dataMultiSelectionControl.PageResult)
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
                // チェックがＯＫでない場合取消し
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページ終了を契機に呼ばれる時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedDataMultiSelectionForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the leave check runs there whether the form closes
            // through PageClosed or the window's close button.
            this.Close();
        }

        #endregion Methods

        #region Property

        /// <summary>
        /// 選択されたデータを取得します。
        /// </summary>
        /// <returns>データのインスタンスリスト</returns>
        public IList<Data> GetSelectedData()
        {
            // The form keeps no copy, so this reads whatever the control currently holds.
            return this.m_dataMultiSelectionControl.GetSelectedData();
        }

        /// <summary>
        /// フォームの画面初期化処理を行います。
        /// </summary>
        public override void LoadForm()
        {
            this.LoadResource();
            // Resources are applied before the page is entered; null is passed because the form
            // supplies no page data.
            this.m_dataMultiSelectionControl.EnterPage(null);
        }

        /// <summary>
        /// デバイスタグ切替えチェックボックスのチェック状態を取得または設定します。
        /// </summary>
        public bool ShowDeviceTag
        {
            get { return this.m_dataMultiSelectionControl.ShowDeviceTag; }

            set { this.m_dataMultiSelectionControl.ShowDeviceTag = value; }
        }

        /// <summary>
        /// ローカル変数切替えチェックボックスのチェック状態を取得または設定します。
        /// </summary>
        public bool ShowVariableLocal
        {
            get { return this.m_dataMultiSelectionControl.ShowVariableLocal; }

            set { this.m_dataMultiSelectionControl.ShowVariableLocal = value; }
        }

        /// <summary>
        /// グローバル変数切替えチェックボックスのチェック状態を取得または設定します。
        /// </summary>
        public bool ShowVariableGlobal
        {
            get { return this.m_dataMultiSelectionControl.ShowVariableGlobal; }

            set { this.m_dataMultiSelectionControl.ShowVariableGlobal = value; }
        }

        /// <summary>
        /// システム変数切替えチェックボックスのチェック状態を取得または設定します。
        /// </summary>
        public bool ShowVariableSystem
        {
            get { return this.m_dataMultiSelectionControl.ShowVariableSystem; }

            set { this.m_dataMultiSelectionControl.ShowVariableSystem = value; }
        }

        /// <summary>
        /// タグを一意にするかどうかを設定します。
        /// </summary>
        public bool UniqueTag
        {
            // Write-only; the value goes straight to the control.
            set { this.m_dataMultiSelectionControl.UniqueTag = value; }
        }

        /// <summary>
        /// Write-only, forwarded unchanged to the control.
        /// </summary>
        public bool DBComTypeMultiInsert
        {
            set { this.m_dataMultiSelectionControl.DBComTypeMultiInsert = value; }
        }

        #endregion Property
    }
}
