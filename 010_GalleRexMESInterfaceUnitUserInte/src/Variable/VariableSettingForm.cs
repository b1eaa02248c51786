/*
 * Hosts one VariableSettingControl in a fixed-size dialog and shows two caption/value pairs for it
 * in a status bar. Order must be set before LoadForm, which registers this form as the control's
 * status manager, loads resources and enters the page with that order. The control reports back
 * through SetStatus, which writes texts, colours, visibility and tooltips and then asks
 * StatusBarAssist to redo the layout. The assist's LayoutChanged event turns tooltips on only when
 * not every item fits. Closing runs through FormClosing, which asks the control whether the page
 * may be left, maps its PageResult to DialogResult and disposes it; the control's PageClosed event
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    /// <summary>
    /// 変数設定フォーム
    /// </summary>
    public partial class VariableSettingForm :
        DialogForm,
        IStatusManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VariableSettingForm()
        {
            //// フォーム設定
            InitializeComponent();

            #region フォーム設定
            // The control's buttons become the form's Enter and Esc buttons; this must come after
            // InitializeComponent has created the control.
            this.AcceptButton = m_variableSettingControl.AcceptButton;
            this.CancelButton = m_variableSettingControl.CancelButton;
            // Sets PaddingWidth on both the left and right of the status bar and keeps the
            // existing top and bottom padding.
            m_status.Padding = new System.Windows.Forms.Padding(PaddingWidth,
                m_status.Padding.Top, PaddingWidth, m_status.Padding.Bottom);
            // Order stays 0 unless the caller sets it before LoadForm, which passes it into
            // PageData.
            this.Order = 0;
            #endregion

            #region ステータスバー関連の初期化
            #region ステータスバーのアイテム定義
            // Clears the designer placeholder texts so nothing shows before the first SetStatus.
            m_textStatus1.Text = string.Empty;
            m_textStatusValue1.Text = string.Empty;
            m_textStatus2.Text = string.Empty;
            m_textStatusValue2.Text = string.Empty;

            // The array order fixes the indexes used by GetStripItem and SetVisible: 0 caption 1,
            // 1 value 1, 2 caption 2, 3 value 2.
            StatusStripInfo[] stripArray = new StatusStripInfo[]
            {
                new StatusStripInfo(m_textStatus1),
                new StatusStripInfo(m_textStatusValue1),
                new StatusStripInfo(m_textStatus2),
                new StatusStripInfo(m_textStatusValue2)
            };
            #endregion

            // The assist is unsubscribed and disposed in Dispose, so it is owned by this form.
            this.m_statusBarAssist = new StatusBarAssist(
                this.m_status, this.m_labelBlank, 0, stripArray);
            this.m_statusBarAssist.LayoutChanged += this.LayoutChangedStatusBarAssist;
            #endregion
        }

        #region IDialogForm メンバ

        /// <summary>
        /// リソースの読み込み
        /// </summary>
        public override void LoadResource()
        {
            // Uses the general Properties.Resources table, not the message resources.
            var resourceManager = Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        /// <param name="sender">イベントの発生元の、object クラスで表されるオブジェクト</param>
        /// <param name="e">イベントデータを格納している、EventArgs クラスで表されるオブジェクト</param>
        private void LoadVariableSettingForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="sender">イベントの発生元の、object クラスで表されるオブジェクト</param>
        /// <param name="e">イベントデータを格納している、EventArgs クラスで表されるオブジェクト</param>
        private void FormClosingVariableSettingForm(object sender, FormClosingEventArgs e)
        {
            // When the control refuses to leave the page, the close is cancelled and the form
            // stays open.
            bool canLeavePage = m_variableSettingControl.CanLeavePage(null);
            if (canLeavePage == true)
            {
                // 終了処理
                m_variableSettingControl.LeavePage(null);

                // Any PageResult other than OK closes the dialog as Cancel.
                if (PageResult.OK == m_variableSettingControl.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                // 画面のDispose
                if (m_variableSettingControl != null)
                {
                    // PageClosed is detached before disposal so the disposed control no longer
                    // routes back to this form's Close.
                    m_variableSettingControl.PageClosed -=
                        this.PageClosedVariableSettingControl;
                    m_variableSettingControl.Dispose();
                    // After this, m_variableSettingControl is null, so GetFormKeyList must not be
                    // used once the form has closed. The handler then unsubscribes itself, so a
                    // later close skips this logic.
                    m_variableSettingControl = null;

                    // コントロールのDisposeイベントの後に処理を行うこと！
                    // Formのイベントを削除
                    this.FormClosing -= this.FormClosingVariableSettingForm;
                }
            }
            else
            {
                // 移動不可
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Form終了後のリソース開放処理
        /// </summary>
        /// <param name="sender">イベントの発生元の、object クラスで表されるオブジェクト</param>
        /// <param name="e">イベントデータを格納している、EventArgs クラスで表されるオブジェクト</param>
        private void FormClosedVariableSettingForm(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 変数設定コントロール閉じた時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生元の、object クラスで表されるオブジェクト</param>
        /// <param name="e">イベントデータを格納している、EventArgs クラスで表されるオブジェクト</param>
        private void PageClosedVariableSettingControl(object sender, EventArgs e)
        {
            // Close raises FormClosing above, which still asks the control whether the page may be
            // left.
            this.Close();
        }
        #endregion

        #region IStatusManager メンバ

        /// <summary>
        /// ステータスバーの表示状態を設定する
        /// </summary>
        /// <param name="statusBarKind">ステータスバーの種類</param>
        /// <param name="groupInfoList">グループの表示状態を決めるための情報リスト</param>
        /// <param name="supportVisibleChange">表示状態の切り替えに対応する必要があるかどうか</param>
        public void SetStatusBarInfo(
            ushort statusBarKind,
            IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
        }

        /// <summary>
        /// ステータスを表示する
        /// </summary>
        /// <param name="infoArray">ステータスの情報</param>
        public void SetStatus(StatusInfo[] infoArray)
        {
            // 項目数
            const int ItemCount = 2;

            // 表示の反映
            int index = 0;
            // Fills the pairs (0,1) and then (2,3), so infoArray needs at least four entries or
            // the indexing throws.
            SetStatusValue(index, index + 1, infoArray);
            index += ItemCount;
            SetStatusValue(index, index + 1, infoArray);
            this.SetStatusBarToolTipText(infoArray); 

            // 表示の変更
            this.m_statusBarAssist.ChangeLayout();
        }

        /// <summary>
        /// ステータスバーアイテムのツールチップの表示
        /// </summary>
        /// <param name="infoArray">設定情報</param>
        private void SetStatusBarToolTipText(StatusInfo[] infoArray)
        {
            // Joins the ContentNum of every entry with no separator. For example, "Local", "10",
            // "Common" and "20" give "Local10Common20".
            string text = string.Empty;
            foreach (StatusInfo info in infoArray)
            {
                if (!String.IsNullOrEmpty(info.ContentNum))
                {
                    text += info.ContentNum; //項目名
                }
            }

            // All four items share the same combined tooltip.
            this.m_textStatus1.ToolTipText = text;
            this.m_textStatusValue1.ToolTipText = text;
            this.m_textStatus2.ToolTipText = text;
            this.m_textStatusValue2.ToolTipText = text;
        }

        /// <summary>
        /// ステータス項目の表示
        /// </summary>
        /// <param name="titleIndex">項目名の配列のインデックス</param>
        /// <param name="valueIndex">内容の配列のインデックス</param>
        /// <param name="statusArray">ステータスバーに表示する配列</param>
        private void SetStatusValue(int titleIndex, int valueIndex,
            StatusInfo[] statusArray)
        {
            // Items come from the assist by index while statuses come from the array by the same
            // index, so the array order must follow stripArray.
            ToolStripItem titleStrip = this.m_statusBarAssist.GetStripItem(titleIndex);
            ToolStripItem valueStrip = this.m_statusBarAssist.GetStripItem(valueIndex);
            StatusInfo titleStatus = statusArray[titleIndex];
            StatusInfo valueStatus = statusArray[valueIndex];

            // 表示の反映
            this.SetStatusValue(titleStrip, titleStatus);
            this.SetStatusValue(valueStrip, valueStatus);

            // 表示の変更
            bool visible = true;
            // Only the caption decides visibility: an empty caption hides the whole pair even when
            // its value has text.
            if (string.IsNullOrEmpty(titleStatus.ContentNum) == true)
            {
                visible = false;
            }
            titleStrip.Visible = visible;
            valueStrip.Visible = visible;
            // The assist is told as well, so its layout calculation matches the items' Visible
            // state.
            this.m_statusBarAssist.SetVisible(titleIndex, visible);
            this.m_statusBarAssist.SetVisible(valueIndex, visible);
        }

        /// <summary>
        /// ステータス項目の表示値の設定
        /// </summary>
        /// <param name="strip">ステータスバーの表示位置</param>
        /// <param name="status">ステータスの情報</param>
        private void SetStatusValue(
            ToolStripItem strip, StatusInfo status)
        {
            strip.Text = status.ContentNum;
            // A failed check shows the text in red; otherwise the text goes back to the system
            // control-text colour.
            if (status.CheckResult == false)
            {
                strip.ForeColor = ColorError;
            }
            else
            {
                strip.ForeColor = ColorStandard;
            }
        }

        /// <summary>
        /// 各ステータスバーを表示したかどうかの情報を受け取る
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">表示完了時のデータ</param>
        private void LayoutChangedStatusBarAssist(
            object sender, StatusBarLayoutChangedEventArgs e)
        {
            // Tooltips are shown only when the assist reports that not every item could be
            // displayed.
            bool showItemToolTips = true;

            // 表示が切れているかは表示など折り返したかで判定
            if (e.DisplayedAll == true)
            {
                showItemToolTips = false;
            }

            // The property is assigned only when it actually changes.
            if (m_status.ShowItemToolTips != showItemToolTips)
            {
                this.m_status.ShowItemToolTips = showItemToolTips;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示順
        /// </summary>
        public ushort Order { private get; set; }

        /// <summary>
        /// 画面間連携情報
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override List<PageControl.FormKeys> GetFormKeyList
        {
            // Passes straight through to the control, so this is valid only while the control
            // exists.
            get { return m_variableSettingControl.FormKeyList; }
            set { m_variableSettingControl.FormKeyList = value; }
        }
        #endregion

        /// <summary>
        /// フォームの読み込み
        /// </summary>
        public override void LoadForm()
        {
            // ステータスバー呼び出し先情報の設定
            m_variableSettingControl.SetStatusManager(this);
            // リソース読込
            LoadResource();
            // 表示画面の設定
            var pageData = new PageData(PageCategory.VariableSetting, Order);
            // The page is entered last, after the status manager and resources are in place.
            m_variableSettingControl.EnterPage(pageData);
        }
    }
}
