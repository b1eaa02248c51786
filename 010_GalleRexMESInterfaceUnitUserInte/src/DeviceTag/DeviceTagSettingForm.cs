/*
 * Hosts a device tag settings control that fills the dialog, with a small status strip below it.
 * ID, Order, EditAddWindow, the form key list and the page data are all read from and written to
 * that control. Closing runs in one loop: the control raises PageClosed, the form calls Close, and
 * FormClosing asks the control whether it may leave. It then maps the control's PageResult to
 * DialogResult and disposes the control unless an edit/add window is closing with OK. LoadForm
 * registers the form as the control's status manager, and SetStatus then fills two title/value
 * label pairs through StatusBarAssist, which also turns item tooltips on or off.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    /// <summary>
    /// Acts as the status manager for the hosted control; SetStatusBarInfo has an empty body, so
    /// only SetStatus changes what the strip shows.
    /// </summary>
    public class DeviceTagSettingForm : DialogForm, IStatusManager
    {
        /// <summary>
        /// 標準色
        /// </summary>
        private static readonly Color ColorStandard = SystemColors.ControlText;

        /// <summary>
        /// 異常色
        /// </summary>
        private static readonly Color ColorError = Color.Red;

        /// <summary>
        /// ステータスバーの余白
        /// </summary>
        private const int PaddingWidth = 10;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Set to null once FormClosing disposes it; the Deactivate handler checks for that.
        /// </summary>
        private DeviceTagSettingControl m_deviceTagSettingControl;
        private StatusStrip m_status;
        /// <summary>
        /// Zero-width label placed first in the strip and passed to StatusBarAssist separately from
        /// the four text labels.
        /// </summary>
        private ToolStripStatusLabel m_labelBlank;
        /// <summary>
        /// The strip lists the labels as blank, pair 2, pair 1, but StatusBarAssist indexes them as
        /// title1=0, value1=1, title2=2, value2=3.
        /// </summary>
        private ToolStripStatusLabel m_textStatus1;
        /// <summary>
        /// Title labels draw left, top and bottom borders, and value labels draw right, top and
        /// bottom with a -1 left margin, so each title/value pair shares one bordered box.
        /// </summary>
        private ToolStripStatusLabel m_textStatusValue1;
        private ToolStripStatusLabel m_textStatus2;
        private ToolStripStatusLabel m_textStatusValue2;

        /// <summary>
        /// ステータスバー機能のサポートクラス
        /// </summary>
        private StatusBarAssist m_statusBarAssist = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before disposing the assist and then clears the field, so a second
            // Dispose call skips this block.
            if (disposing && (m_statusBarAssist != null))
            {
                m_statusBarAssist.LayoutChanged -= LayoutChangedStatusBarAssist;
                m_statusBarAssist.Dispose();
                m_statusBarAssist = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_deviceTagSettingControl = new DeviceTagSettingControl();
            this.m_status = new StatusStrip();
            this.m_labelBlank = new ToolStripStatusLabel();
            this.m_textStatus2 = new ToolStripStatusLabel();
            this.m_textStatusValue2 = new ToolStripStatusLabel();
            this.m_textStatus1 = new ToolStripStatusLabel();
            this.m_textStatusValue1 = new ToolStripStatusLabel();
            this.m_status.SuspendLayout();
            this.SuspendLayout();
            //
            // m_deviceTagSettingControl
            //
            this.m_deviceTagSettingControl.Dock = DockStyle.Fill;
            this.m_deviceTagSettingControl.EditAddWindow = false;
            this.m_deviceTagSettingControl.ID = 0;
            this.m_deviceTagSettingControl.Location = new Point(0, 0);
            this.m_deviceTagSettingControl.Name = "m_deviceTagSettingControl";
            this.m_deviceTagSettingControl.Order = 0;
            this.m_deviceTagSettingControl.Size = new Size(890, 602);
            this.m_deviceTagSettingControl.TabIndex = 0;
            this.m_deviceTagSettingControl.PageClosed += PageClosedDeviceTagSettingControl;
            // 
            // m_status
            // 
            this.m_status.Items.AddRange(new ToolStripItem[] { m_labelBlank,m_textStatus2,m_textStatusValue2,m_textStatus1,m_textStatusValue1 });
            this.m_status.Location = new Point(0, 602);
            this.m_status.Name = "m_status";
            this.m_status.Size = new Size(890, 23);
            this.m_status.SizingGrip = false;
            this.m_status.TabIndex = 1;
            this.m_status.Text = "statusStrip1";
            // 
            // m_labelBlank
            // 
            this.m_labelBlank.AutoSize = false;
            this.m_labelBlank.Name = "m_labelBlank";
            this.m_labelBlank.Size = new Size(0, 18);
            // 
            // m_textStatus2
            // 
            this.m_textStatus2.AutoSize = false;
            this.m_textStatus2.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom;
            this.m_textStatus2.Name = "m_textStatus2";
            this.m_textStatus2.Size = new Size(72, 18);
            this.m_textStatus2.Text = "XXXXXXXX";
            this.m_textStatus2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue2
            // 
            this.m_textStatusValue2.AutoSize = false;
            this.m_textStatusValue2.BorderSides = ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom;
            this.m_textStatusValue2.Margin = new Padding(-1, 3, 0, 2);
            this.m_textStatusValue2.Name = "m_textStatusValue2";
            this.m_textStatusValue2.Size = new Size(72, 18);
            this.m_textStatusValue2.Text = "XXXXXXXX";
            this.m_textStatusValue2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_textStatus1
            // 
            this.m_textStatus1.AutoSize = false;
            this.m_textStatus1.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom;
            this.m_textStatus1.Name = "m_textStatus1";
            this.m_textStatus1.Size = new Size(72, 18);
            this.m_textStatus1.Text = "XXXXXXXX";
            this.m_textStatus1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_textStatusValue1
            // 
            this.m_textStatusValue1.AutoSize = false;
            this.m_textStatusValue1.BorderSides = ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom;
            this.m_textStatusValue1.Margin = new Padding(-1, 3, 0, 2);
            this.m_textStatusValue1.Name = "m_textStatusValue1";
            this.m_textStatusValue1.Size = new Size(72, 18);
            this.m_textStatusValue1.Text = "XXXXXXXX";
            this.m_textStatusValue1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeviceTagSettingForm
            //
            this.ClientSize = new Size(890, 625);
            this.Controls.Add(this.m_deviceTagSettingControl);
            this.Controls.Add(this.m_status);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceTagSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += FormClosingDeviceTagForm;
            this.FormClosed += FormClosedDeviceTagForm;
            this.Load += LoadDeviceTagSettingForm;
            this.Move += MoveDeviceTagSettingForm;
            this.Deactivate += DeactivateDeviceTagSettingForm;
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagSettingForm()
        {
            // Must run first, because the next lines read buttons from the control it creates.
            this.InitializeComponent();

            // Enter and Escape on the dialog trigger the control's own accept and cancel buttons.
            this.AcceptButton = m_deviceTagSettingControl.AcceptButton;
            this.CancelButton = m_deviceTagSettingControl.CancelButton;

            // Sets 10 pixels of left and right padding and keeps the designer's top and bottom
            // padding.
            m_status.Padding = new Padding(PaddingWidth, m_status.Padding.Top, PaddingWidth, m_status.Padding.Bottom);
            // Clears the "XXXXXXXX" placeholder text set by the designer, so nothing shows until
            // SetStatus supplies values.
            m_textStatus1.Text = string.Empty;
            m_textStatusValue1.Text = string.Empty;
            m_textStatus2.Text = string.Empty;
            m_textStatusValue2.Text = string.Empty;
            // The order of this array fixes the indices that SetStatus passes: pair (0,1) and pair
            // (2,3).
            StatusStripInfo[] stripArray = new StatusStripInfo[4]
            {
                new StatusStripInfo(m_textStatus1),
                new StatusStripInfo(m_textStatusValue1),
                new StatusStripInfo(m_textStatus2),
                new StatusStripInfo(m_textStatusValue2),
            };
            m_statusBarAssist = new StatusBarAssist(m_status, m_labelBlank, 0, stripArray);
            // Removed again in Dispose before the assist is disposed.
            m_statusBarAssist.LayoutChanged += LayoutChangedStatusBarAssist;
        }

        /// <summary>
        /// リソースをロードする
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager manager = Resources.ResourceManager;
            ResourceHelper.LoadResource(manager, this);
            // The title appends the control's Order in brackets; with Order 3 it becomes the
            // resource text followed by "[3]".
            this.Text = string.Format("{0}[{1}]", Resources.DeviceTagSettingForm_Text, this.Order);
        }
        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        public void LoadDeviceTagSettingForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// FormClosingイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">FormClosingEventArgs</param>
        public void FormClosingDeviceTagForm(object sender, FormClosingEventArgs e)
        {
            // 閉じてよいかを判定
            bool result = m_deviceTagSettingControl.CanLeavePage(null);

            // 閉じてもよい場合
            if (result)
            {
                // ページ領域終了イベント
                m_deviceTagSettingControl.LeavePage(null);

                // ダイアログ結果を設定
                if (PageResult.OK == m_deviceTagSettingControl.PageResult)
                {
                    // Only PageResult.OK yields DialogResult.OK; any other page result closes as
                    // Cancel.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                if (null != m_deviceTagSettingControl)
                {
                    // The control is disposed unless EditAddWindow is true and the result is OK.
                    // For example, an edit/add window closed with OK keeps its control, while the
                    // same window closed with Cancel disposes it.
                    if (!m_deviceTagSettingControl.EditAddWindow || (DialogResult.Cancel == DialogResult))
                    {
                        // Detached first so the disposed control can no longer call Close on this
                        // form.
                        m_deviceTagSettingControl.PageClosed -= PageClosedDeviceTagSettingControl;
                        // 画面を閉じる場合のみ破棄
                        m_deviceTagSettingControl.Dispose();
                        m_deviceTagSettingControl = null;
                        // After this, later close requests no longer run this handler, which reads
                        // the control that has just been set to null.
                        this.FormClosing -= FormClosingDeviceTagForm;
                    }
                }
            }
            // 閉じてはならない場合キャンセル
            else
            {
                // Keeps the form open; LeavePage is not called and DialogResult is left unchanged.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// FormClosedイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void FormClosedDeviceTagForm(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// ページ終了イベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void PageClosedDeviceTagSettingControl(object sender, EventArgs e)
        {
            // Starts the normal close sequence, so FormClosing above still decides whether the
            // form actually closes.
            base.Close();
        }

        /// <summary>
        /// ステータスバーの設定を行います。
        /// 親ウィンドウの設定に関わらず、DialogFormにステータスバーは表示されません。
        /// </summary>
        /// <param name="statusBarKind">状態表示バーの種別</param>
        /// <param name="groupInfoList">状態表示バーに表示する情報のリスト</param>
        /// <param name="supportVisibleChange">可視状態の変更をサポートするかどうか</param>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
        }

        /// <summary>
        /// 子ウィンドウ側からの要求に従い、ステータスバーのテキストを変更します。
        /// </summary>
        /// <param name="infoArray">表示を行う文字列</param>
        public void SetStatus(StatusInfo[] infoArray)
        {
            // Fills the two title/value pairs using indices 0–3 of infoArray, so the array needs
            // at least four entries. ChangeLayout is called last so it sees the new texts and
            // visibility.
            SetStatusValue(0, 1, infoArray);
            SetStatusValue(2, 3, infoArray);
            SetStatusBarToolTipText(infoArray);
            m_statusBarAssist.ChangeLayout();
        }

        /// <summary>
        /// ステータスバー情報がすべて表示されない場合のツールチップの表示のための処理。
        /// </summary>
        /// <param name="infoArray">表示を行う文字列</param>
        private void SetStatusBarToolTipText(StatusInfo[] infoArray)
        {
            // Joins every non-empty ContentNum in the whole array with no separator; for "A", "",
            // "B" the tooltip becomes "AB".
            string toolTipText = string.Empty;
            foreach (StatusInfo status in infoArray)
            {
                if (!string.IsNullOrEmpty(status.ContentNum))
                {
                    toolTipText += status.ContentNum;
                }
            }

            // All four labels get the same combined tooltip, so hovering any of them shows the
            // full status.
            m_textStatus1.ToolTipText = toolTipText;
            m_textStatusValue1.ToolTipText = toolTipText;
            m_textStatus2.ToolTipText = toolTipText;
            m_textStatusValue2.ToolTipText = toolTipText;
        }

        /// <summary>
        /// 親ウィンドウ側からの要求に従い、ステータスバーのテキストを変更します。
        /// </summary>
        /// <param name="titleIndex">ステータスバーに表示する文字列のインデックス</param>
        /// <param name="valueIndex">ステータスバーに表示する文字列のインデックス</param>
        /// <param name="statusArray">表示を行う文字列</param>
        private void SetStatusValue(int titleIndex, int valueIndex, StatusInfo[] statusArray)
        {
            // Looks up the labels by the index order given to StatusBarAssist in the constructor,
            // not by their position in the strip.
            ToolStripItem titleStripItem = m_statusBarAssist.GetStripItem(titleIndex);
            ToolStripItem valueStripItem = m_statusBarAssist.GetStripItem(valueIndex);

            // ステータスバーに出力する情報を取得する
            StatusInfo statusTitle = statusArray[titleIndex];
            StatusInfo statusValue = statusArray[valueIndex];

            SetStatusValue(titleStripItem, statusTitle);
            SetStatusValue(valueStripItem, statusValue);

            // Visibility depends only on the title entry: an empty title hides the pair even when
            // its value has text.
            bool visibleFlag = true;
            // 出力する情報がない場合は非表示とする
            if (string.IsNullOrEmpty(statusTitle.ContentNum))
            {
                visibleFlag = false;
            }

            titleStripItem.Visible = visibleFlag;
            valueStripItem.Visible = visibleFlag;

            // Keeps StatusBarAssist's own visibility record in step with the labels, so the next
            // ChangeLayout accounts for hidden pairs.
            m_statusBarAssist.SetVisible(titleIndex, visibleFlag);
            m_statusBarAssist.SetVisible(valueIndex, visibleFlag);
        }

        /// <summary>
        /// ステータスバーを更新する
        /// </summary>
        /// <param name="strip">ToolStripItemの参照</param>
        /// <param name="status">出力するステータス情報</param>
        private void SetStatusValue(ToolStripItem strip, StatusInfo status)
        {
            // A failed CheckResult shows the text in red; a passing one uses the system control
            // text colour.
            strip.Text = status.ContentNum;

            // 結果によって文字表示色を変える
            if (!status.CheckResult)
            {
                // チェックNGの場合は赤色
                strip.ForeColor = ColorError;
            }
            else
            {
                // チェックOKの場合は標準色
                strip.ForeColor = ColorStandard;
            }
        }

        /// <summary>
        /// ステータスバーのレイアウトの更新の通知を受けた場合の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ステータスバーレイアウト変更時のイベント</param>
        private void LayoutChangedStatusBarAssist(object sender, StatusBarLayoutChangedEventArgs e)
        {
            // 全て表示の場合はToolTipを表示しない。
            bool displayFlag = true;
            // Tooltips are switched off when every item fits and switched on when some text may be
            // cut off, so the full status can still be read.
            if (e.DisplayedAll)
            {
                displayFlag = false;
            }

            // Assigns only on a real change, which avoids setting the strip property again on
            // every layout notification.
            if (m_status.ShowItemToolTips != displayFlag)
            {
                m_status.ShowItemToolTips = displayFlag;
            }
        }

        /// <summary>
        /// IDFormのPageControl取得処理
        /// </summary>
        /// <returns>データが格納されたPageControl</returns>
        public override List<PageControl> GetPageControlList()
        {
            // Returns whatever the hosted control reports, so it relies on the control not yet
            // being disposed.
            return m_deviceTagSettingControl.GetPageData();
        }

        /// <summary>
        /// IDのプロパティ
        /// </summary>
        public ushort ID
        {
            get
            {
                return m_deviceTagSettingControl.ID;
            }

            set
            {
                m_deviceTagSettingControl.ID = value;
            }
        }

        /// <summary>
        /// Orderのプロパティ
        /// </summary>
        public ushort Order
        {
            get
            {
                return m_deviceTagSettingControl.Order;
            }

            set
            {
                m_deviceTagSettingControl.Order = value;
            }
        }

        /// <summary>
        /// EditAddWindowのプロパティ
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditAddWindow
        {
            get
            {
                return m_deviceTagSettingControl.EditAddWindow;
            }

            set
            {
                m_deviceTagSettingControl.EditAddWindow = value;
            }
        }

        /// <summary>
        /// GetFormKeyListのプロパティ
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override List<PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                return m_deviceTagSettingControl.FormKeyList;
            }

            set
            {
                m_deviceTagSettingControl.FormKeyList = value;
            }
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        public override void LoadForm()
        {
            // Registers the status manager before EnterPage, so any status the control reports
            // from then on is routed here. LoadResource runs before EnterPage and reads Order into
            // the title.
            m_deviceTagSettingControl.SetStatusManager(this);
            this.LoadResource();
            m_deviceTagSettingControl.EnterPage(null);
        }
        /// <summary>
        /// フォームが移動した場合の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void MoveDeviceTagSettingForm(object sender, EventArgs e)
        {
            m_deviceTagSettingControl.HideBalloon();
        }

        /// <summary>
        /// フォームが非アクティブになった場合の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void DeactivateDeviceTagSettingForm(object sender, EventArgs e)
        {
            // FormClosing may already have disposed and cleared the control by the time the form
            // deactivates.
            if (null != m_deviceTagSettingControl)
            {
                m_deviceTagSettingControl.HideBalloon();
            }
        }
    }
}
