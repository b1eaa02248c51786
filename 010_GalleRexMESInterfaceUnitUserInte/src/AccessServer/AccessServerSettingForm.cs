/*
 * Puts an AccessServerSettingControl into a fixed-size dialog through PageHostForm.SetPage, which
 * handles entering the page, closing the dialog and the dialog result. The form keeps no state of
 * its own: ID, Order and the duplicate-check keys are read from and written to the control.
 * ServerType, IsProcedure, GetInfo and EditAddWindow are write-only, so callers can configure the
 * page before it is shown but cannot read these values back from the form. The title uses the
 * Order value current when LoadResource runs, and LoadForm calls LoadResource as the dialog opens.
 */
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
    public class AccessServerSettingForm : PageHostForm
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
            // The control is created before SetPage, which docks it, hooks its PageClosed event
            // and takes its accept and cancel buttons.
            this.m_accessServerSettingControl = new AccessServerSettingControl();
            this.m_accessServerSettingControl.Name = "m_accessServerSettingControl";
            this.Name = "AccessServerSettingForm";
            // 750 by 660 is the dialog's client size, and the docked page fills all of it.
            SetPage(this.m_accessServerSettingControl, new Size(750, 660));
        }
        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            // With Order 5 the caption is the resource title followed by "[5]". This assignment
            // comes after ResourceHelper, so it is the caption that remains.
            this.Text = String.Format("{0}[{1}]", Resources.AccessServerSettingForm_Text, Order);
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
                // This override replaces DialogForm's stored list, so the keys used for duplicate
                // checks are the ones held by the page control.
                return this.m_accessServerSettingControl.FormKeyList;
            }
            set
            {
                this.m_accessServerSettingControl.FormKeyList = value;
            }
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>ID</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ID
        {
            // ID and Order are plain pass-throughs to the control's properties.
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
            // These setters only forward values. Whether they take effect depends on when the
            // control reads them.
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
