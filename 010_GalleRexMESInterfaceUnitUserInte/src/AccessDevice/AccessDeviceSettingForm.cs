using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// アクセス機器設定画面
    /// </summary>
    public class AccessDeviceSettingForm : DialogForm
    {
        #region フィールド
        /// <summary>設定ページ</summary>
        private AccessDeviceSettingControl m_accessDeviceSettingControl;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccessDeviceSettingForm()
        {
            this.m_accessDeviceSettingControl = new AccessDeviceSettingControl();
            this.SuspendLayout();
            this.m_accessDeviceSettingControl.Dock = DockStyle.Fill;
            this.m_accessDeviceSettingControl.Name = "m_accessDeviceSettingControl";
            this.m_accessDeviceSettingControl.PageClosed += new EventHandler(this.PageClosedAccessDeviceSettingControl);
            this.ClientSize = new Size(840, 730);
            this.Controls.Add(this.m_accessDeviceSettingControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessDeviceSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FormClosingAccessDeviceSettingForm);
            this.Move += new EventHandler(this.MoveAccessDeviceSettingForm);
            this.Deactivate += new EventHandler(this.DeactivateAccessDeviceSettingForm);
            this.ResumeLayout(false);

            // ボタンの登録
            this.AcceptButton = this.m_accessDeviceSettingControl.AcceptButton;
            this.CancelButton = this.m_accessDeviceSettingControl.CancelButton;
        }
        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            this.Text = String.Format("{0}[{1}]", Resources.AccessDeviceSettingForm_Text, Order);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            LoadResource();
            this.m_accessDeviceSettingControl.EnterPage(null);
        }

        /// <summary>
        /// 入力した詳細情報を取得する
        /// </summary>
        public override List<PageControl> GetPageControlList()
        {
            return this.m_accessDeviceSettingControl.GetPageData();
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
                return this.m_accessDeviceSettingControl.FormKeyList;
            }
            set
            {
                this.m_accessDeviceSettingControl.FormKeyList = value;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// FormClosingイベント：ページが抜けられる時だけ閉じ、ページの結果をダイアログ結果にする
        /// </summary>
        private void FormClosingAccessDeviceSettingForm(object sender, FormClosingEventArgs e)
        {
            if (IsClosingBeforeClick())
            {
                e.Cancel = true;
                return;
            }
            if (!this.m_accessDeviceSettingControl.CanLeavePage(null))
            {
                e.Cancel = true;
                return;
            }
            this.m_accessDeviceSettingControl.LeavePage(null);
            DialogResult = (PageResult.OK == this.m_accessDeviceSettingControl.PageResult) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// PageClosedイベント
        /// </summary>
        private void PageClosedAccessDeviceSettingControl(object sender, EventArgs e)
        {
            ClosePage();
        }

        /// <summary>
        /// Moveイベント：ツールチップを消す
        /// </summary>
        private void MoveAccessDeviceSettingForm(object sender, EventArgs e)
        {
            this.m_accessDeviceSettingControl.HideBalloon();
        }

        /// <summary>
        /// Deactivateイベント：ツールチップを消す
        /// </summary>
        private void DeactivateAccessDeviceSettingForm(object sender, EventArgs e)
        {
            this.m_accessDeviceSettingControl.HideBalloon();
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>ID</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ID
        {
            get { return this.m_accessDeviceSettingControl.ID; }
            set { this.m_accessDeviceSettingControl.ID = value; }
        }

        /// <summary>処理順</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort Order
        {
            get { return this.m_accessDeviceSettingControl.Order; }
            set { this.m_accessDeviceSettingControl.Order = value; }
        }

        /// <summary>編集、追加ウィンドウかどうか</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditAddWindow
        {
            set { this.m_accessDeviceSettingControl.EditAddWindow = value; }
        }

        /// <summary>グローバルラベルを編集する画面から開いたか</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEditLabel
        {
            set { this.m_accessDeviceSettingControl.IsEditLabel = value; }
        }
        #endregion
    }
}
