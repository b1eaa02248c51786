/*
 * Wraps an AccessDeviceSettingControl in a fixed-size dialog by handing it to
 * PageHostForm.SetPage, which handles showing, closing and the dialog result. Every public
 * property passes straight through to that control, so ID, Order and the key list are held by the
 * control and not by the form. EditAddWindow and IsEditLabel are write-only and only push flags
 * into the control. The window title shows whatever Order holds when LoadResource runs, and
 * PageHostForm.LoadForm triggers that when the dialog is shown.
 */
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
    public class AccessDeviceSettingForm : PageHostForm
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
            // The control is created first because SetPage docks it and reads its AcceptButton and
            // CancelButton.
            this.m_accessDeviceSettingControl = new AccessDeviceSettingControl();
            this.m_accessDeviceSettingControl.Name = "m_accessDeviceSettingControl";
            this.Name = "AccessDeviceSettingForm";
            // 840 by 730 becomes the client size, and the page fills it because SetPage docks it
            // with Fill.
            SetPage(this.m_accessDeviceSettingControl, new Size(840, 730));
        }
        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            // With Order 3 the caption becomes the resource title followed by "[3]". Setting Text
            // after ResourceHelper runs keeps this caption even if the helper also assigns Text.
            this.Text = String.Format("{0}[{1}]", Resources.AccessDeviceSettingForm_Text, Order);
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
                // This override bypasses DialogForm's own key list field, which this form never
                // uses, and reads and writes the page control's keys instead.
                return this.m_accessDeviceSettingControl.FormKeyList;
            }
            set
            {
                this.m_accessDeviceSettingControl.FormKeyList = value;
            }
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>ID</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ID
        {
            // ID has no storage in the form. Reads and writes go to the control.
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
            // Write-only: the flag is pushed into the control and cannot be read back through the
            // form.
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
