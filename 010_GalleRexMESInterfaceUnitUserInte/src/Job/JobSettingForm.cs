/*
 * Hosts the job setting page in a dialog and adds a status bar below it. The constructor builds a
 * leading blank label and fourteen status labels, then wraps them in StatusBarAssist for layout
 * and StatusBarViewAssist for display. The form acts as the page's IStatusManager: the page calls
 * SetStatusBarInfo and SetStatus, and both are passed on to the view assist. The ID, Order,
 * EditAddWindow and key list properties pass straight through to the page. LoadForm registers the
 * status manager before the base load runs, and key presses are previewed by the form and
 * forwarded to the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ設定画面
    /// </summary>
    public class JobSettingForm : PageHostForm, IStatusManager
    {
        #region 定数
        /// <summary>ステータスバーの項目数</summary>
        private const int StatusItemCount = 14;
        #endregion

        #region フィールド
        /// <summary>設定ページ</summary>
        private JobSettingControl m_jobSettingControl;
        /// <summary>ステータスバー</summary>
        private StatusStrip m_status;
        /// <summary>空白ラベル</summary>
        private ToolStripStatusLabel m_labelBlank;
        /// <summary>ステータスバーの配置を行うクラス</summary>
        private StatusBarAssist m_statusBarAssist;
        /// <summary>ステータスバーへの表示を行うクラス</summary>
        private StatusBarViewAssist m_statusBarViewAssist;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobSettingForm()
        {
            // The page must exist before SetPage, and before the pass-through properties below are
            // used.
            this.m_jobSettingControl = new JobSettingControl();
            this.m_jobSettingControl.Name = "m_jobSettingControl";
            this.Name = "JobSettingForm";
            // The page area is 850 x 675, and the status bar built next is 850 wide to match it.
            SetPage(this.m_jobSettingControl, new Size(850, 675));

            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            // AutoSize is off on the blank label and the strip so their sizes do not follow their
            // text; StatusBarAssist receives them for layout.
            this.m_labelBlank.AutoSize = false;
            this.m_status.AutoSize = false;
            this.m_status.SizingGrip = false;
            this.m_status.Size = new Size(850, 25);
            // The blank label goes into the strip first, ahead of the fourteen item labels.
            this.m_status.Items.Add(this.m_labelBlank);
            // ジョブ設定ページが使う14項目（見出しと値の組）
            StatusStripInfo[] items = new StatusStripInfo[StatusItemCount];
            // Each label is added to the strip and wrapped in the same order, so items[i] matches
            // the strip item at position i + 1, after the blank label.
            for (int i = 0; i < StatusItemCount; i++)
            {
                ToolStripStatusLabel label = new ToolStripStatusLabel();
                label.AutoSize = false;
                label.TextAlign = ContentAlignment.MiddleLeft;
                this.m_status.Items.Add(label);
                items[i] = new StatusStripInfo(label);
            }
            this.Controls.Add(this.m_status);
            // KeyPreview lets the form see key presses before the focused child control, so the
            // page gets the key and Ctrl state from any field.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.KeyDownJobSettingForm);

            // ステータスバー生成
            this.m_statusBarAssist = new StatusBarAssist(this.m_status, this.m_labelBlank, 0, items);
            // This handler is removed again in Dispose.
            this.m_statusBarAssist.LayoutChanged += new StatusBarAssist.LayoutChangedEventHandler(this.LayoutChangedStatusBarAssist);
            this.m_statusBarViewAssist = new StatusBarViewAssist(this.m_statusBarAssist);
        }
        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            // The title shows Order in brackets, e.g. Order 3 gives the resource title followed by
            // [3]; Order is read only at this moment.
            this.Text = String.Format("{0}[{1}]", Resources.JobSettingForm_Title, Order);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            // The page gets this form as its status manager before the base load runs.
            this.m_jobSettingControl.SetStatusManager(this);
            base.LoadForm();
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
                // The key list is stored on the page; the form only exposes it.
                return this.m_jobSettingControl.FormKeyList;
            }
            set
            {
                this.m_jobSettingControl.FormKeyList = value;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// KeyDownイベント：Ctrl+PageUp/PageDownでページを切り替える
        /// </summary>
        private void KeyDownJobSettingForm(object sender, KeyEventArgs e)
        {
            this.m_jobSettingControl.ParentKeyDown(e.KeyCode, e.Control);
        }

        /// <summary>
        /// ステータスバーのレイアウト変更イベント
        /// </summary>
        private void LayoutChangedStatusBarAssist(object sender, StatusBarLayoutChangedEventArgs e)
        {
            // Tooltip visibility follows whether every status item fits, as reported by
            // DisplayedAll.
            this.m_statusBarViewAssist.ChangeToolTipVisible(e.DisplayedAll);
        }

        #endregion

        #region パブリックプロパティ
        /// <summary>ID</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort ID
        {
            get { return this.m_jobSettingControl.ID; }
            set { this.m_jobSettingControl.ID = value; }
        }

        /// <summary>処理順</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort Order
        {
            get { return this.m_jobSettingControl.Order; }
            set { this.m_jobSettingControl.Order = value; }
        }

        /// <summary>編集、追加ウィンドウかどうか</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditAddWindow
        {
            // Write-only, and passed straight to the page.
            set { this.m_jobSettingControl.EditAddWindow = value; }
        }

        #endregion

        #region IStatusManagerメンバ
        /// <summary>
        /// ステータスバーの構成を設定します
        /// </summary>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            // The view assist keeps the bar layout; this form only forwards it.
            this.m_statusBarViewAssist.SetStatusBarInfo(statusBarKind, groupInfoList, supportVisibleChange);
        }

        /// <summary>
        /// ステータスを設定します
        /// </summary>
        public void SetStatus(StatusInfo[] infoArray)
        {
            // Each call replaces the stored array, then redraws the status bar at once.
            this.m_statusBarViewAssist.InfoArray = infoArray;
            this.m_statusBarViewAssist.UpdateStatusBar();
        }
        #endregion

        #region Disposeメンバオーバーライド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check and the reset below mean a second Dispose call skips the unsubscribe
            // and the assist disposal.
            if (disposing && this.m_statusBarAssist != null)
            {
                // Unsubscribing before disposing keeps the assist from calling back into this
                // form.
                this.m_statusBarAssist.LayoutChanged -= new StatusBarAssist.LayoutChangedEventHandler(this.LayoutChangedStatusBarAssist);
                this.m_statusBarAssist.Dispose();
                this.m_statusBarAssist = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
