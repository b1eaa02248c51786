/*
 * Hosts a device tag array setting control as a fixed-size modal dialog and passes the dialog's
 * data through to it. The caller sets ID and GetFormKeyList, then LoadForm loads resources and
 * enters the control's page. Closing runs through FormClosing: the control decides whether its
 * page may be left, its PageResult becomes the DialogResult, and the control is then unhooked and
 * disposed. The control's PageClosed event calls Close, so closing from inside the control goes
 * through the same path as closing the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    /// <summary>
    /// [デバイスタグ配列設定]ダイアログフォーム
    /// </summary>
    public partial class DeviceTagArraySettingForm : Common.DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagArraySettingForm()
        {
            InitializeComponent();

            // Set after InitializeComponent because the control and its buttons exist only from
            // then on; Enter and Esc then press the control's own buttons.
            AcceptButton = m_deviceTagArraySettingControl.AcceptButton;
            CancelButton = m_deviceTagArraySettingControl.CancelButton;
        }

        #region メソッド
        /// <summary>
        /// リソースの読込みを行います
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resource = Properties.Resources.ResourceManager;
            Common.ResourceHelper.LoadResource(resource, this);
        }

        /// <summary>
        /// [デバイスタグ配列設定]ダイアログフォームLoadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LoadDeviceTagArraySettingForm(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// [デバイスタグ配列設定]ダイアログフォームClosingイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormClosingDeviceTagArraySettingForm(object sender, FormClosingEventArgs e)
        {
            // Null is passed as the argument; a false result keeps the dialog open through
            // e.Cancel below.
            bool pageResult = m_deviceTagArraySettingControl.CanLeavePage(null);
            if (true == pageResult)
            {
                m_deviceTagArraySettingControl.LeavePage(null);
                // Any result other than OK, including one never set, maps to Cancel.
                if (Common.PageResult.OK == m_deviceTagArraySettingControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                // Runs on every allowed close, OK or Cancel; afterwards the field is null, and
                // unhooking FormClosing keeps a later closing pass from calling the disposed
                // control again.
                if (null != m_deviceTagArraySettingControl)
                {
                    m_deviceTagArraySettingControl.PageClosed -= PageClosedDeviceTagArraySettingForm;
                    m_deviceTagArraySettingControl.Dispose();
                    m_deviceTagArraySettingControl = null;
                    this.FormClosing -= FormClosingDeviceTagArraySettingForm;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// [デバイスタグ配列設定]ダイアログフォーム画面終了要求イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void PageClosedDeviceTagArraySettingForm(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so the control's leave check and result mapping also apply
            // when the control itself asks to close.
            Close();
        }
        #endregion
        #region プロパティ

        /// <summary>
        /// Getパラメータブロック番号
        /// </summary>
        /// <returns>パラメータブロック番号</returns>
        public ushort ID
        {
            get
            {
                // Forwarded to the control; the form keeps no value of its own.
                return m_deviceTagArraySettingControl.ID;
            }
            set
            {
                m_deviceTagArraySettingControl.ID = value;
            }
        }

        /// <summary>
        /// 引継ぎ項目のリストを保持する
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override List<FormKeys> GetFormKeyList
        {
            get
            {
                return m_deviceTagArraySettingControl.FormKeyList;
            }
            set
            {
                m_deviceTagArraySettingControl.FormKeyList = value;
            }
        }

        /// <summary>
        /// 受け取ったパラメータに応じて、画面表示のパラメータ情報を設定する
        /// </summary>
        public override void LoadForm()
        {
            //リソースを読み込む
            LoadResource();
            // Resources are loaded before EnterPage so the page is entered with the form's texts
            // already applied.
            m_deviceTagArraySettingControl.EnterPage(null);
        }
        #endregion
        #region イベント
        /// <summary>
        /// Device Tag Settingウィンドウ移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDeviceTagSettingForm(object sender, EventArgs e)
        {
            m_deviceTagArraySettingControl.HideBalloon();
        }
        /// <summary>
        /// Device Tag Settingウィンドウが非アクティブになるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeactivateDeviceTagSettingForm(object sender, EventArgs e)
        {
            // The field is null once a close has gone through, so the check skips the control in
            // that case.
            if (null != m_deviceTagArraySettingControl)
            {
                m_deviceTagArraySettingControl.HideBalloon();
            }
        }
        #endregion
    }
}
