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
    public class JobSettingForm : DialogForm, IStatusManager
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
            this.m_jobSettingControl = new JobSettingControl();
            this.SuspendLayout();
            this.m_jobSettingControl.Dock = DockStyle.Fill;
            this.m_jobSettingControl.Name = "m_jobSettingControl";
            this.m_jobSettingControl.PageClosed += new EventHandler(this.PageClosedJobSettingControl);
            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            this.m_labelBlank.AutoSize = false;
            this.m_status.AutoSize = false;
            this.m_status.SizingGrip = false;
            this.m_status.Size = new Size(850, 25);
            this.m_status.Items.Add(this.m_labelBlank);
            // ジョブ設定ページが使う14項目（見出しと値の組）
            StatusStripInfo[] items = new StatusStripInfo[StatusItemCount];
            for (int i = 0; i < StatusItemCount; i++)
            {
                ToolStripStatusLabel label = new ToolStripStatusLabel();
                label.AutoSize = false;
                label.TextAlign = ContentAlignment.MiddleLeft;
                this.m_status.Items.Add(label);
                items[i] = new StatusStripInfo(label);
            }
            this.ClientSize = new Size(850, 675);
            this.Controls.Add(this.m_jobSettingControl);
            this.Controls.Add(this.m_status);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.KeyDownJobSettingForm);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FormClosingJobSettingForm);
            this.Move += new EventHandler(this.MoveJobSettingForm);
            this.Deactivate += new EventHandler(this.DeactivateJobSettingForm);
            this.ResumeLayout(false);

            // ボタンの登録
            this.AcceptButton = this.m_jobSettingControl.AcceptButton;
            this.CancelButton = this.m_jobSettingControl.CancelButton;

            // ステータスバー生成
            this.m_statusBarAssist = new StatusBarAssist(this.m_status, this.m_labelBlank, 0, items);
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
            this.Text = String.Format("{0}[{1}]", Resources.JobSettingForm_Title, Order);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            LoadResource();
            this.m_jobSettingControl.SetStatusManager(this);
            this.m_jobSettingControl.EnterPage(null);
        }

        /// <summary>
        /// 入力した詳細情報を取得する
        /// </summary>
        public override List<PageControl> GetPageControlList()
        {
            return this.m_jobSettingControl.GetPageData();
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
        /// FormClosingイベント：ページが抜けられる時だけ閉じ、ページの結果をダイアログ結果にする
        /// </summary>
        private void FormClosingJobSettingForm(object sender, FormClosingEventArgs e)
        {
            if (IsClosingBeforeClick())
            {
                e.Cancel = true;
                return;
            }
            if (!this.m_jobSettingControl.CanLeavePage(null))
            {
                e.Cancel = true;
                return;
            }
            this.m_jobSettingControl.LeavePage(null);
            DialogResult = (PageResult.OK == this.m_jobSettingControl.PageResult) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// PageClosedイベント
        /// </summary>
        private void PageClosedJobSettingControl(object sender, EventArgs e)
        {
            ClosePage();
        }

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
            this.m_statusBarViewAssist.ChangeToolTipVisible(e.DisplayedAll);
        }

        /// <summary>
        /// Moveイベント：ツールチップを消す
        /// </summary>
        private void MoveJobSettingForm(object sender, EventArgs e)
        {
            this.m_jobSettingControl.HideBalloon();
        }

        /// <summary>
        /// Deactivateイベント：ツールチップを消す
        /// </summary>
        private void DeactivateJobSettingForm(object sender, EventArgs e)
        {
            this.m_jobSettingControl.HideBalloon();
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
            set { this.m_jobSettingControl.EditAddWindow = value; }
        }

        #endregion

        #region IStatusManagerメンバ
        /// <summary>
        /// ステータスバーの構成を設定します
        /// </summary>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            this.m_statusBarViewAssist.SetStatusBarInfo(statusBarKind, groupInfoList, supportVisibleChange);
        }

        /// <summary>
        /// ステータスを設定します
        /// </summary>
        public void SetStatus(StatusInfo[] infoArray)
        {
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
            if (disposing && this.m_statusBarAssist != null)
            {
                this.m_statusBarAssist.LayoutChanged -= new StatusBarAssist.LayoutChangedEventHandler(this.LayoutChangedStatusBarAssist);
                this.m_statusBarAssist.Dispose();
                this.m_statusBarAssist = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
