/*
 * Hosts one AccessTableSettingControl in a dialog, passes ID, Order, type, form keys and flags
 * straight through to it, and shows a two-part status bar (caption and count) that the control
 * fills through the IStatusManager methods. LoadForm is meant to run once these properties are
 * set: it registers this form as the control's status manager, applies resources (the title
 * includes Order) and enters the page. Closing is gated by the control: CanLeavePage decides
 * whether the close proceeds, PageResult sets DialogResult, and the control may then be disposed.
 * The control's PageClosed event closes the form, and the StatusBarAssist built in the constructor
 * lays out the status items and reports whether all of them fit, which switches item tooltips on
 * or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定画面
    /// </summary>
    public partial class AccessTableSettingForm : DialogForm, IStatusManager
    {
        #region 定数
        /// <summary>ステータスバーのパディング幅</summary>
        private const int PaddingWidth = 10;
        #endregion

        #region メンバ変数
        /// <summary>ステータスバーの生成と制御を行うクラスのインスタンス</summary>
        private StatusBarAssist m_statusBarAssist;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccessTableSettingForm()
        {
            // フォーム初期化
            InitializeComponent();

            // ボタンの登録
            this.AcceptButton = this.m_accessTableSettingControl.AcceptButton;
            // The dialog's Enter and Esc keys are routed to the hosted control's own buttons; this
            // has to follow InitializeComponent, which creates the control.
            this.CancelButton = this.m_accessTableSettingControl.CancelButton;

            // ステータスバーの設定
            m_status.Padding = new Padding(PaddingWidth, m_status.Padding.Top, PaddingWidth, m_status.Padding.Bottom);
            // The designer's placeholder texts are cleared so both labels start empty until
            // SetStatus supplies values.
            m_textStatus.Text       = String.Empty;
            m_textStatusValue.Text  = String.Empty;

            // ステータスアイテム作成
            StatusStripInfo[] items = new StatusStripInfo[]
                {
                    new StatusStripInfo(m_textStatus),
                    new StatusStripInfo(m_textStatusValue)
                };

            // ステータスバー生成フレームワーク作成
            this.m_statusBarAssist = new StatusBarAssist(m_status, this.m_labelBlank, 0, items);
            // LayoutChanged reports whether every status item fits; the handler uses it to toggle
            // item tooltips, and Dispose removes this subscription.
            this.m_statusBarAssist.LayoutChanged += new StatusBarAssist.LayoutChangedEventHandler(LayoutChangedStatusBarAssist);
        }

        #endregion

        #region 仮想関数オーバーライド
        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        /// <remarks>
        /// アセンブリからロードした文字列で、
        /// リソース宣言されたすべてのプロパティにアサインする。
        /// </remarks>
        public override void LoadResource()
        {
            // リソースからテキストをロードしてフィールドに設定
            System.Resources.ResourceManager resources = Resources.ResourceManager;
            // ResourceHelper applies assembly strings to this form's resource-declared properties;
            // the title is assigned afterwards so it is not overwritten, e.g. Order 3 gives
            // "<caption>[3]".
            ResourceHelper.LoadResource(resources, this);

            // アクセステーブル設定情報
            this.Text = String.Format("{0}[{1}]", Resources.AccessTableSettingForm_Text, Order);
        }
        #endregion

        #region イベント
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void LoadAccessTableSettingForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// アクセステーブル設定FormClosingイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormClosingAccessTableSettingForm(object sender, FormClosingEventArgs e)
        {
            // このフォームで保持する制御を開放する
            bool result = this.m_accessTableSettingControl.CanLeavePage(null);
            // When CanLeavePage returns false the else branch cancels the close, so the dialog and
            // its control stay as they were.
            if (result)
            {
                // ページを抜けるときの処理
                this.m_accessTableSettingControl.LeavePage(null);

                // 終了ステータスに合わせてクローズの為のダイアログ結果を設定
                if (PageResult.OK == this.m_accessTableSettingControl.PageResult)
                {
                    // A PageResult of OK maps to DialogResult.OK; any other PageResult maps to
                    // Cancel, which also triggers the disposal check below.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                // チェック処理が失敗した時点で破棄済みなので、存在チェックしてから解放を行う
                // 中断ボタンの場合、取得フラグをOFFにして残るので、ページ情報の解放を行う
                if (this.m_accessTableSettingControl != null
                    && (!this.m_accessTableSettingControl.GetInfo
                    || DialogResult.Cancel == DialogResult))
                {
                    // PageClosedイベントをデタッチ
                    this.m_accessTableSettingControl.PageClosed -= new EventHandler(PageClosedAccessTableSettingControl);

                    // マネージリソースの解放
                    this.m_accessTableSettingControl.Dispose();
                    // Clearing the field lets the null checks here and in the Deactivate handler
                    // skip the disposed control, and detaching this handler next keeps a repeated
                    // close from reaching the control again.
                    this.m_accessTableSettingControl = null;

                    // FormClosing(このイベント)をデタッチ
                    this.FormClosing -= new FormClosingEventHandler(FormClosingAccessTableSettingForm);
                }
            }
            else
            {
                // キャンセル
                e.Cancel = true;
                // Setting e.Cancel keeps the dialog open so the user can stay on the page.
                return;
            }
        }

        /// <summary>
        /// FormClosedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormClosedAccessTableSettingForm(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// PageClosedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void PageClosedAccessTableSettingControl(object sender, EventArgs e)
        {
            // クローズ
            Close();
        }
        #endregion

        #region IStatusManagerメンバ
        /// <summary>
        /// ステータスバーの情報を画面情報に上書き
        /// </summary>
        /// <param name="statusBarKind">ステータスバーの種類</param>
        /// <param name="groupInfoList">グループ情報のリスト</param>
        /// <param name="supportVisibleChange">表示非表示の切替をサポートするか否か</param>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList,
                                      bool supportVisibleChange)
        {
            // 処理なし
            return;
        }

        /// <summary>
        /// ステータスバーを更新
        /// </summary>
        /// <param name="infoArray">ステータス情報</param>
        public void SetStatus(StatusInfo[] infoArray)
        {
            // 件数
            SetStatusValue(0, (0+1), infoArray);

            // 設定した文言をマウスオーバしたときツールチップで表示する
            SetStatusBarToolTipText(infoArray);

            // ステータスアイテムの表示幅を調整する
            this.m_statusBarAssist.ChangeLayout();
        }

        /// <summary>
        /// ステータスバーのツールチップを更新する
        /// </summary>
        /// <param name="infoArray">ステータス情報</param>
        private void SetStatusBarToolTipText(StatusInfo[] infoArray)
        {
            // Every non-empty ContentNum is concatenated in array order with no separator, e.g.
            // entries "Count" and "12" give "Count12"; an array whose entries are all empty yields
            // an empty tooltip.
            string toolTipStr = string.Empty;
            foreach (StatusInfo statusInfo in infoArray)
            {
                if (!string.IsNullOrEmpty(statusInfo.ContentNum))
                {
                    toolTipStr += statusInfo.ContentNum;
                }
            }
            // Both labels get the same text, so hovering over either one shows the full status
            // when the bar is too narrow.
            this.m_textStatus.ToolTipText = toolTipStr;
            this.m_textStatusValue.ToolTipText = toolTipStr;
        }

        /// <summary>
        /// ステータスバーのの文言部分を更新
        /// </summary>
        /// <param name="titleIndex">文言部分のインデックス</param>
        /// <param name="valueIndex">値部分のインデックス</param>
        /// <param name="statusArray">ステータス情報</param>
        private void SetStatusValue(int titleIndex, int valueIndex, StatusInfo[] statusArray)
        {
            // 値の設定
            ToolStripItem titleStrip = this.m_statusBarAssist.GetStripItem(titleIndex);
            // SetStatus passes indices 0 and 1, so infoArray needs at least two entries; the same
            // indices address the strip items in the order given to StatusBarAssist, m_textStatus
            // then m_textStatusValue.
            ToolStripItem valueStrip = this.m_statusBarAssist.GetStripItem(valueIndex);
            StatusInfo titleStatus = statusArray[titleIndex];
            StatusInfo valueStatus = statusArray[valueIndex];
            SetStatusValue(titleStrip, titleStatus);
            SetStatusValue(valueStrip, valueStatus);

            // 非表示部分の設定
            bool existingNo = true;
            
            {
                // 値がない場合は非表示
                if (string.IsNullOrEmpty(titleStatus.ContentNum))
                {
                    // Visibility depends only on the caption entry: a null or empty caption hides
                    // both items even when the value entry has text.
                    existingNo = false;
                }
            } 
            
            // アイテムの表示状態の更新
            titleStrip.Visible = existingNo;
            valueStrip.Visible = existingNo;

            // 表示非表示が可能なアイテムか設定する
            this.m_statusBarAssist.SetVisible(titleIndex, existingNo);
            // StatusBarAssist receives the same visibility as the items themselves, so the
            // ChangeLayout call made by SetStatus afterwards works from the current state.
            this.m_statusBarAssist.SetVisible(valueIndex, existingNo);
        }

        /// <summary>
        /// ステータスバーの値に文言や装飾を設定する 
        /// </summary>
        /// <param name="strip">チェック結果を反映させるアイテム</param>
        /// <param name="status">ステータス</param>
        private void SetStatusValue(ToolStripItem strip, StatusInfo status)
        {
            // 値の設定
            strip.Text = status.ContentNum;

            // チェック結果を反映
            if (!status.CheckResult)
            {
                // NG 赤text
                strip.ForeColor = ColorError;
            }
            else
            {
                // OK 通常color
                strip.ForeColor = ColorStandard;
            }
        }

        /// <summary>
        /// ステータスバーの表示内容の表示幅が変更となった
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void LayoutChangedStatusBarAssist(object sender, StatusBarLayoutChangedEventArgs e)
        {
            // Tooltips default to on and are switched off only when the event reports that every
            // item is fully displayed.
            bool flag = true;

            {
                // アイテム全部が表示されていないならツールチップ表示を行う
                if (e.DisplayedAll)
                {
                    // アイテム全部が表示されている
                    flag = false;
                }
            }

            // ツールチップ表示切り替え
            if (this.m_status.ShowItemToolTips != flag)
            {
                // The property is written only when it differs, so repeated layout events with the
                // same outcome leave the strip untouched.
                this.m_status.ShowItemToolTips = flag;
            }
        }
        #endregion

        /// <summary>
        /// 入力した詳細情報を取得する
        /// </summary>
        /// <returns>入力したデータ</returns>
        public override List<PageControl> GetPageControlList()
        {
            // The entered data is read from the hosted control; the form keeps no copy of its own.
            return this.m_accessTableSettingControl.GetPageData();
        }

        #region パブリックプロパティ
        /// <summary>
        /// ID
        /// </summary>
        public ushort ID
        {
            get
            {
                // ID is held only by the hosted control; this property just forwards reads and
                // writes.
                return this.m_accessTableSettingControl.ID;
            }

            set
            {
                this.m_accessTableSettingControl.ID = value;
            }
        }

        /// <summary>
        /// 処理順
        /// </summary>
        public ushort Order
        {
            get
            {
                // Order also appears in the window title built by LoadResource, so a value set
                // after LoadForm changes the title only when LoadResource runs again.
                return this.m_accessTableSettingControl.Order;
            }

            set
            {
                this.m_accessTableSettingControl.Order = value;
            }
        }

        /// <summary>
        /// アクセステーブルタイプ
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ushort AccessTableType
        {
            get
            {
                // The access table type is stored in the control; the attributes keep it out of
                // the designer's property grid and generated code.
                return this.m_accessTableSettingControl.AccessTableType;
            }

            set
            {
                this.m_accessTableSettingControl.AccessTableType = value;
            }
        }

        /// <summary>
        /// アクセステーブル設定に宣言するフォーム情報を取得・設定する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override List<Common.PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                // The form key list is forwarded as is; the form neither copies nor checks it.
                return this.m_accessTableSettingControl.FormKeyList;
            }
            set
            {
                this.m_accessTableSettingControl.FormKeyList = value;
            }
        }

        /// <summary>
        /// 編集、追加ウィンドウかどうか
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool EditAddWindow
        {
            set
            {
                // Write-only: the form forwards the flag to the control and offers no getter.
                this.m_accessTableSettingControl.EditAddWindow = value;
            }
        }

        /// <summary>
        /// 情報取得フラグの取得と設定
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool GetInfo
        {
            get
            {
                // FormClosing reads this flag: when it is false the control is disposed on close
                // even for an OK result, and when it is true the control is kept unless the result
                // is Cancel.
                return this.m_accessTableSettingControl.GetInfo;
            }

            set
            {
                this.m_accessTableSettingControl.GetInfo = value;
            }
        }
        #endregion

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            // IStatusManager設定
            this.m_accessTableSettingControl.SetStatusManager(this);

            // リソースのロード
            LoadResource();

            // ページを表示するときの処理
            this.m_accessTableSettingControl.EnterPage(null);
        }

        /// <summary>
        /// Moveイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void MoveAccessTableSettingForm(object sender, EventArgs e)
        {
            // ウィンドウが移動したらツールチップを消す
            this.m_accessTableSettingControl.HideBalloon();
        }

        /// <summary>
        /// Deactivateイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DeactivateAccessTableSettingForm(object sender, EventArgs e)
        {
            // ウィンドウが非アクティブになった時にツールチップを消す
            if (this.m_accessTableSettingControl != null)
            {
                // The null check is needed because FormClosing may already have disposed the
                // control and cleared this field.
                this.m_accessTableSettingControl.HideBalloon();
            }
        }

        #region Disposeメンバオーバーライド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing before disposing stops further layout events from reaching this form,
            // and clearing the field makes a second Dispose call skip this block.
            if (disposing && this.m_statusBarAssist != null)
            {
                // イベント解放
                this.m_statusBarAssist.LayoutChanged -= new StatusBarAssist.LayoutChangedEventHandler(LayoutChangedStatusBarAssist);

                // マネージ リソースの解放
                this.m_statusBarAssist.Dispose();
                this.m_statusBarAssist = null;
            }

            // デザイナが作成したコンポーネントのクリーンアップ
            if (disposing && (components != null))
            {
                // Designer-created components live in this container and are released only when
                // disposing managed resources.
                components.Dispose();
            }

            // The base class disposes the remaining controls and the window handle, so it is
            // called last, after this form's own resources have been released.
            base.Dispose(disposing);
        }
        #endregion
    }
}
