using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>
    /// アクセスサーバ設定画面
    /// </summary>
    public class AccessServerSettingForm : DialogForm
    {
        #region フィールド
        /// <summary>設定ページ</summary>
        private AccessServerSettingControl m_accessServerSettingControl;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccessServerSettingForm()
        {
            this.m_accessServerSettingControl = new AccessServerSettingControl();
            this.SuspendLayout();
            this.m_accessServerSettingControl.Dock = DockStyle.Fill;
            this.m_accessServerSettingControl.Name = "m_accessServerSettingControl";
            this.m_accessServerSettingControl.PageClosed += new EventHandler(this.PageClosedAccessServerSettingControl);
            this.ClientSize = new Size(750, 660);
            this.Controls.Add(this.m_accessServerSettingControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessServerSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FormClosingAccessServerSettingForm);
            this.Move += new EventHandler(this.MoveAccessServerSettingForm);
            this.Deactivate += new EventHandler(this.DeactivateAccessServerSettingForm);
            this.ResumeLayout(false);

            // ボタンの登録
            this.AcceptButton = this.m_accessServerSettingControl.AcceptButton;
            this.CancelButton = this.m_accessServerSettingControl.CancelButton;
        }
        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            this.Text = String.Format("{0}[{1}]", Resources.AccessServerSettingForm_Text, Order);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            LoadResource();
            this.m_accessServerSettingControl.EnterPage(null);
        }

        /// <summary>
        /// 入力した詳細情報を取得する
        /// </summary>
        public override List<PageControl> GetPageControlList()
        {
            return this.m_accessServerSettingControl.GetPageData();
        }

        /// <summary>
        /// 重複チェックに用いるキー項目のリスト
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override List<PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                return this.m_accessServerSettingControl.FormKeyList;
            }
            set
            {
                this.m_accessServerSettingControl.FormKeyList = value;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// FormClosingイベント：ページが抜けられる時だけ閉じ、ページの結果をダイアログ結果にする
        /// </summary>
        private void FormClosingAccessServerSettingForm(object sender, FormClosingEventArgs e)
        {
            if (IsClosingBeforeClick())
            {
                e.Cancel = true;
                return;
            }
            if (!this.m_accessServerSettingControl.CanLeavePage(null))
            {
                e.Cancel = true;
                return;
            }
            this.m_accessServerSettingControl.LeavePage(null);
            DialogResult = (PageResult.OK == this.m_accessServerSettingControl.PageResult) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// PageClosedイベント
        /// </summary>
        private void PageClosedAccessServerSettingControl(object sender, EventArgs e)
        {
            ClosePage();
        }

        /// <summary>
        /// Moveイベント：ツールチップを消す
        /// </summary>
        private void MoveAccessServerSettingForm(object sender, EventArgs e)
        {
            this.m_accessServerSettingControl.HideBalloon();
        }

        /// <summary>
        /// Deactivateイベント：ツールチップを消す
        /// </summary>
        private void DeactivateAccessServerSettingForm(object sender, EventArgs e)
        {
            this.m_accessServerSettingControl.HideBalloon();
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>ID</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ID
        {
            get { return this.m_accessServerSettingControl.ID; }
            set { this.m_accessServerSettingControl.ID = value; }
        }

        /// <summary>処理順</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort Order
        {
            get { return this.m_accessServerSettingControl.Order; }
            set { this.m_accessServerSettingControl.Order = value; }
        }

        /// <summary>編集、追加ウィンドウかどうか</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditAddWindow
        {
            set { this.m_accessServerSettingControl.EditAddWindow = value; }
        }

        /// <summary>サーバ種別</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ServerType
        {
            set { this.m_accessServerSettingControl.ServerType = value; }
        }

        /// <summary>手順（プロシージャ）のサーバか</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsProcedure
        {
            set { this.m_accessServerSettingControl.IsProcedure = value; }
        }

        /// <summary>情報取得フラグ</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool GetInfo
        {
            set { this.m_accessServerSettingControl.GetInfo = value; }
        }
        #endregion
    }
}
