/*
 * Edits a job's read-out trigger settings: the access kind, the access interval (whole seconds, or
 * milliseconds with a unit), and a read-only display of the read target. EnterPage loads a DataSet
 * through TriggerJudgementFormIF.GetData, turns its business-layer codes into UI codes with
 * JobCommon, and fills the controls. CanLeavePage writes the view back with SetData, then
 * validates, commits or cancels depending on how the page is being left. Infomation and
 * SettingState must be assigned before EnterPage runs. m_dataSet, m_editing and the text of the
 * two balloon tooltips are the state that the handlers share; a non-empty tooltip text marks an
 * invalid interval and blocks leaving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 読み出しコントロール
    /// </summary>
    public class JobReadOutControl : GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl
    {
        #region デリゲートの定義
        /// <summary>
        /// 吹き出し表示・非表示切り替えイベントデリゲート 
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(
            object sender, System.EventArgs e);

        /// <summary>
        /// 吹き出し非表示イベントデリゲート
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public delegate void HideBalloonJobSettingControlEventHandler(
            object sender, System.EventArgs e);
        #endregion

        #region イベントの定義
        /// <summary>
        /// 吹き出し表示・非表示切り替えイベント
        /// </summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// 吹き出し非表示イベント
        /// </summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;
        #endregion

        #region メンバ変数
        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 編集中フラグ
        /// </summary>
        private bool m_editing;
        #endregion

        #region コントロール名定義
        // コントロール名
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_accessKindOutline;
        private System.Windows.Forms.Label m_accessKind;
        /// <summary>
        /// Holds m_controlCPUPanel and m_universalPanel at the same position and size, so only one
        /// diagram is visible at a time; ChangeAccessKind switches between them.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label m_accessIntervalOutline;
        private System.Windows.Forms.Label m_accessInterval;
        private System.Windows.Forms.Label m_readData;
        private System.Windows.Forms.Button m_change;
        private System.Windows.Forms.Label m_second;
        private System.Windows.Forms.Label m_milliSecond;
        /// <summary>
        /// Items carry UI access-kind codes; the code reads SelectedValue as a ushort. Its
        /// SelectionChanging handler can cancel a change before the selection moves.
        /// </summary>
        private Common.CustomComboBox m_accessKindComboBox;
        private Common.CustomRadioButton m_selectSecond;
        private Common.CustomRadioButton m_selectMillisecond;
        /// <summary>
        /// A CustomTextBox, not a numeric up-down; its text is parsed with ushort.Parse in
        /// ViewToData and in the validating handler.
        /// </summary>
        private Common.CustomTextBox m_secondNumericUpDown;
        private Common.CustomTextBox m_millisecondNumericUpDown;
        private Common.CustomComboBox m_millisecondComboBox;
        private Common.CustomTextBox m_readDataTextBox;
        private System.Windows.Forms.Label m_accessKindExplanationUniversal3;
        private System.Windows.Forms.Label m_accessKindExplanationUniversal2;
        private System.Windows.Forms.Label m_accessKindExplanationUniversal1;
        private System.Windows.Forms.Panel m_universalPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label m_accessDeviceUniversal2;
        private System.Windows.Forms.Label m_networkUniversal;
        private System.Windows.Forms.Label m_mesInterfaceUnitUniversal;
        private System.Windows.Forms.Label m_accessDeviceUniversal;
        private System.Windows.Forms.Panel m_controlCPUPanel;
        private System.Windows.Forms.Label m_accessKindExplanationControlCPU3;
        private System.Windows.Forms.Label m_accessKindExplanationControlCPU2;
        private System.Windows.Forms.Label m_accessKindExplanationControlCPU1;
        private System.Windows.Forms.Label m_networkControlCPU;
        private System.Windows.Forms.Label m_accessDeviceControlCPU2;
        private System.Windows.Forms.Label m_mesInterfaceUnitControlCPU;
        private System.Windows.Forms.Label m_accessDeviceControlCPU;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Common.GroupTitleLabel m_readOutTitle;
        private Common.GroupTitleLabel m_accessIntervalTitle;
        private Common.GroupTitleLabel m_readDataTitle;
        private System.Windows.Forms.Panel m_accessIntervalPanel;
        /// <summary>
        /// Besides showing errors, a non-empty text on this tooltip for m_secondNumericUpDown marks
        /// the seconds value as invalid; CheckData refuses to leave the page while it is set.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipSecond;
        /// <summary>
        /// Same role as m_toolTipSecond, for m_millisecondNumericUpDown.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipMiliSecond;
        #endregion

        #region プロパティー
        /// <summary>
        /// ジョブ情報
        /// </summary>
        public JobInfomation Infomation { get; set; }

        /// <summary>
        /// 値を設定するコントロール　※ControlField参照
        /// </summary>
        public List<Common.PageControl.ControlField> ControlField
        {
            // Write-only, and appends to m_control instead of replacing it, so the five entries
            // registered in the constructor stay in place and every further assignment adds more
            // entries after them.
            set
            {
                this.m_control.AddRange((IEnumerable<GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField>)value);
            }
        }

        /// <summary>
        /// 入力値チェック用
        /// </summary>
        public JobSettingState SettingState { private get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobReadOutControl()
        {
            // Must run first, because every statement below uses controls that it creates.
            InitializeComponent();

            // 汎用ドライバのpictureBox1を親とし、座標変換をかけて配置を調整
            m_mesInterfaceUnitUniversal.Parent = pictureBox1;
            // Once the label is a child of the picture box, Transparent shows the diagram image
            // behind the text rather than the panel's white background.
            m_mesInterfaceUnitUniversal.BackColor = Color.Transparent;
            // Location is relative to the new parent, so the picture box offset is subtracted to
            // keep the label in place: (257,176) minus (153,56) gives (104,120).
            m_mesInterfaceUnitUniversal.Location
                = new Point(m_mesInterfaceUnitUniversal.Left - pictureBox1.Left, m_mesInterfaceUnitUniversal.Top - pictureBox1.Top);

            // コントロールCPUのpictureBox2を親とし、座標変換をかけて配置を調整
            m_mesInterfaceUnitControlCPU.Parent = pictureBox2;
            m_mesInterfaceUnitControlCPU.BackColor = Color.Transparent;
            // The offset is taken from pictureBox1; both picture boxes sit at (153,56), so this
            // label also ends up at (104,120) inside pictureBox2.
            m_mesInterfaceUnitControlCPU.Location
                = new Point(m_mesInterfaceUnitControlCPU.Left - pictureBox1.Left, m_mesInterfaceUnitControlCPU.Top - pictureBox1.Top);

            // 初期表示
            m_universalPanel.Visible = true;
            // Starting state only; ChangeAccessKind, run from DataToView, sets the panel
            // visibility that matches the stored kind.
            m_controlCPUPanel.Visible = false;

            // Fills the access-kind list; this has to come before anything reads
            // m_accessKindComboBox.SelectedValue, as GetItemKeySecond and SetMilliSecond do.
            JobCommon.SetComboTriggerAccessType(m_accessKindComboBox);
            // 入力最大文字数を取得
            m_secondNumericUpDown.Text = "1";
            // Both boxes start at "1" until DataToView overwrites them; MaxLength comes from the
            // item definitions for the two interval keys.
            m_millisecondNumericUpDown.Text = "1";
            m_secondNumericUpDown.MaxLength = Common.ItemHelper.GetMaxLength("MONITORING_INTERVAL_SECOND");
            m_millisecondNumericUpDown.MaxLength = Common.ItemHelper.GetMaxLength("MONITORING_INTERVAL_MILLISECOND");
            // Pairs each TRIGGER_JUDGEMENT column name with the control that edits it; the
            // interval-code column is bound to the seconds radio button only.
            m_control = new List<ControlField>()
            {
                new ControlField("TRG_ACS_TYP_CD", m_accessKindComboBox),
                new ControlField("TRG_INTVL_CD", m_selectSecond),
                new ControlField("TRG_INTVL_TM", m_secondNumericUpDown),
                new ControlField("TRG_INTVL_TM_MSC", m_millisecondNumericUpDown),
                new ControlField("TRG_INTVL_UNT_CD", m_millisecondComboBox),
            };
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// リソースを読み込み
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources
                = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            // Applies the localized texts from the project resources to this control and its
            // children.
            Common.ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// ページを開く
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(Common.PageData pageData)
        {
            // データをビューに設定する
            DataToView();
            // Cleared after DataToView, because setting the radio buttons and texts there fires
            // handlers that set m_editing to true; without this reset a freshly opened page would
            // already count as edited.
            m_editing = false;

            // Records the job setting state that CanLeavePageCancel restores with
            // RollbackCheckPoint.
            SettingState.MakeCheckPoint();
        }

        /// <summary>
        /// データをビューに設定する
        /// </summary>
        private void DataToView()
        {
            // データ取得
            BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.GetData(this.Infomation.ID, out m_dataSet);

            // GetData replaces m_dataSet on every call, so each DataToView starts from the
            // business layer's current data.
            DataTable tbl;
            tbl = m_dataSet.Tables["JOBS_INFO"];
            // Reads the job name and comment only when the table exists with exactly one row;
            // otherwise Infomation keeps its previous values.
            if ((null != tbl) && (1 == tbl.Rows.Count))
            {
                DataRow row = tbl.Rows[0];
                // Both columns must hold strings, since the direct casts do not accept DBNull.
                this.Infomation.JobName = (string)row["JB_NM"];
                this.Infomation.Comment = (string)row["CMMNT"];
            }

            // ビューの更新
            tbl = m_dataSet.Tables["TRIGGER_JUDGEMENT"];
            // With no TRIGGER_JUDGEMENT table, or a row count other than one, the controls keep
            // whatever they showed before.
            if ((null != tbl) && (1 == tbl.Rows.Count))
            {
                DataRow row = tbl.Rows[0];
                // Field<ushort> requires these columns to be typed as ushort.
                ushort blAccessKind = row.Field<ushort>("TRG_ACS_TYP_CD");
                ushort blToriggerInterval = row.Field<ushort>("TRG_INTVL_CD");
                ushort uiAccessKind;
                ushort uiToriggerInterval;

                // BL2UI
                JobCommon.BL2UIToriggerAccessInfo(blAccessKind, blToriggerInterval, out uiAccessKind, out uiToriggerInterval);

                // 各コントロールにデータを設定する
                this.ChangeAccessKind(uiAccessKind);
                // Runs after ChangeAccessKind, so the stored interval choice replaces the
                // millisecond selection that ChangeAccessKind forces for kind 21; the two texts
                // below likewise overwrite the defaults it writes.
                this.SetToriggerInterval(uiToriggerInterval);
                m_secondNumericUpDown.Text = ((ushort)row["TRG_INTVL_TM"]).ToString();
                m_millisecondNumericUpDown.Text = ((ushort)row["TRG_INTVL_TM_MSC"]).ToString();
                // Called after ChangeAccessKind has rebuilt the unit list for the new kind; if the
                // stored unit is not in that list, SetMilliSecond falls back to a default for the
                // kind.
                this.SetMilliSecond(row["TRG_INTVL_UNT_CD"]);

                // A code of 1 picks the first resource text; every other value, including 0, picks
                // the second.
                if (1 == (ushort)row["MNTRNG_TRGT_CD"])
                {
                    m_readDataTextBox.Text = Properties.Resources.JobReadOutDataControl_m_tablejobTargetData_Rows0;
                }
                else
                {
                    m_readDataTextBox.Text = Properties.Resources.JobReadOutDataControl_m_tablejobTargetData_Rows1;
                }
            }
        }

        /// <summary>
        /// ビューのデータを内部データに設定する
        /// </summary>
        private void ViewToData()
        {
            // Mirror of DataToView: user edits are pushed into m_dataSet, and the whole set is
            // then passed to SetData at the end.
            DataTable tbl;

            // BusinessLayerの更新
            tbl = m_dataSet.Tables["JOBS_INFO"];
            // As in DataToView, nothing is written unless the table has exactly one row, although
            // SetData still runs.
            if ((null != tbl) && (1 == tbl.Rows.Count))
            {
                DataRow row = tbl.Rows[0];
                // ユーザ入力値を元データテーブルに設定する
                row["JB_NM"] = this.Infomation.JobName;
                row["CMMNT"] = this.Infomation.Comment;
            }

            tbl = m_dataSet.Tables["TRIGGER_JUDGEMENT"];
            if ((null != tbl) && (1 == tbl.Rows.Count))
            {
                DataRow row = tbl.Rows[0];
                // The direct cast needs a selected item whose value is a boxed ushort.
                ushort uiAccessKind = (ushort)m_accessKindComboBox.SelectedValue;
                // Yields 1 for seconds or 2 for milliseconds; UI2BLToriggerAccessInfo converts
                // this pair back into business-layer codes.
                ushort uiToriggerInterval = this.GetToriggerInterval();
                ushort blAccessKind;
                ushort blToriggerInterval;

                // UI2BLの処理を行う
                JobCommon.UI2BLToriggerAccessInfo(uiAccessKind, uiToriggerInterval, out blAccessKind, out blToriggerInterval);

                row["TRG_ACS_TYP_CD"] = blAccessKind;
                row["TRG_INTVL_CD"] = blToriggerInterval;

                // An empty box leaves the previously stored value unchanged. Text that is present
                // must be digits within 0 to 65535, because ushort.Parse throws on anything else.
                if (false == string.IsNullOrEmpty(m_secondNumericUpDown.Text))
                {
                    row["TRG_INTVL_TM"] = ushort.Parse(m_secondNumericUpDown.Text);
                }
                if (false == string.IsNullOrEmpty(m_millisecondNumericUpDown.Text))
                {
                    row["TRG_INTVL_TM_MSC"] = ushort.Parse(m_millisecondNumericUpDown.Text);
                }
                // Stored as the raw selected object, with no conversion.
                row["TRG_INTVL_UNT_CD"] = m_millisecondComboBox.SelectedValue;
            }

            // 内部データを更新
            BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.SetData(this.Infomation.ID, m_dataSet);
        }

        /// <summary>
        /// 整形してトリガ監視選択情報を設定する
        /// </summary>
        /// <param name="interval"></param>
        private void SetToriggerInterval(ushort interval)
        {
            // Only 1 selects seconds; every other value, including 0, selects milliseconds.
            if (1 == interval)
            {
                // 秒選択
                m_selectSecond.Checked = true;
            }
            else
            {
                // ミリ秒選択
                m_selectMillisecond.Checked = true;
            }
        }

        /// <summary>
        /// 整形して読み出しタイミングを返す
        /// </summary>
        /// <returns></returns>
        private ushort GetToriggerInterval()
        {
            // Always returns 1 or 2, the same two values that SetToriggerInterval tells apart.
            ushort interval = 0;
            if (m_selectSecond.Checked)
            {
                interval = 1;
            }
            else
            {
                interval = 2;
            }
            return interval;
        }

        /// <summary>
        /// ページを抜けてよいか
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>true:抜けてよい false:抜けてはならない</returns>
        public override bool CanLeavePage(Common.PageData pageData)
        {
            // ViewToData runs on every path, cancel included, so the business layer always holds
            // the current view before any check, commit or rollback.
            bool ret = true;

            // ビューのデータを内部データに設定する
            this.ViewToData();

            // A non-null pageData means a tab switch. A null pageData with PageResult OK means the
            // OK button, and anything else is handled as cancel.
            if (null != pageData)
            {
                // ページ切替
                ret = CanLeavePageChange();
            }
            else if (Common.PageResult.OK == PageResult)
            {
                // OKボタン押下
                ret = CanLeavePageOK();
            }
            else
            {
                // キャンセルボタン押下
                ret = CanLeavePageCancel();
            }

            return ret;
        }

        /// <summary>
        /// ページ切替時の内容チェック処理(アクセス頻度)
        /// </summary>
        /// <returns></returns>
        private bool CanLeavePageChange()
        {
            // Validates only and does not commit; on success it marks the ReadOut page as settled
            // and notifies listeners.
            bool canLeave = true;

            // データチェック
            canLeave = CheckData();
            
            // ページの状態を整合に設定する
            if (true == canLeave)
            {
                // The settled flag is set only after CheckData passes, so a failed switch leaves
                // the page's previous state untouched.
                JobPageState state = SettingState.GetPageState(JobCommon.JobPage.ReadOut);
                state.Settled = true;
                SettingState.NotifyJobSettingStateChange();
            }

            return canLeave;
        }

        /// <summary>
        /// OKボタン押下時の内容チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CanLeavePageOK()
        {
            // Status check, data check and commit run in order, and each runs only if the step
            // before it passed, so at most one error dialog appears.
            bool canLeave = true;

            // 状態チェック
            canLeave = CheckStatus();

            // A job status that blocks editing skips the data checks and the commit.
            if (canLeave)
            {
                // データチェック
                canLeave = CheckData();
            }

            // Commit receives the same m_dataSet that ViewToData just pushed through SetData.
            if (canLeave)
            {
                // 内部データを更新
                BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.Commit(this.Infomation.ID, m_dataSet);
            }

            return canLeave;
        }

        /// <summary>
        /// キャンセルボタン押下時の内容チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CanLeavePageCancel()
        {
            // The confirmation appears only when IsEditing reports changes; an unedited page is
            // left without asking.
            bool canLeave = true;

            // 入力状態
            bool editing = this.IsEditing();

            if (editing)
            {
                // 確認メッセージを出す
                string msg = Properties.Messages.JobReadOutControl_ConfirmCancel;
                // Button2, the cancel choice, is the default, so pressing Enter keeps the user on
                // the page.
                DialogResult dr = Common.MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // Any result other than OK, including closing the dialog, keeps the page open.
                if (DialogResult.OK != dr)
                {
                    canLeave = false;
                }
            }

            // Discards the business-layer transaction, restores the checkpoint made in EnterPage,
            // then notifies listeners of the restored state.
            if (canLeave)
            {
                // 内部データを戻す
                BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.Cancel();

                SettingState.RollbackCheckPoint();
                SettingState.NotifyJobSettingStateChange();
            }

            return canLeave;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // The else-if chain stops at the first failed check, so only one error is shown for
            // each attempt to leave.
            bool canLeave = true;

            // In the two tooltip branches es still holds the set returned by
            // CheckJobNameDuplicate, and SetFocus receives that.
            DataSet es;
            // 名称重複チェック
            if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckJobNameDuplicate(out es))
            {
                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0027);
                canLeave = false;
            }
            // 値の不正チェック
            else if (string.Empty != m_toolTipSecond.GetToolTip(m_secondNumericUpDown))
            {
                // A non-empty tooltip means the last validation of the seconds box failed; its
                // balloon text becomes the error message and the box receives focus.
                Common.MessageHelper.ShowError(this, m_toolTipSecond.GetToolTip(m_secondNumericUpDown));
                m_secondNumericUpDown.Focus();
                canLeave = false;
            }
            else if (string.Empty != m_toolTipMiliSecond.GetToolTip(m_millisecondNumericUpDown))
            {
                // Same as the seconds case, for the millisecond box.
                Common.MessageHelper.ShowError(this, m_toolTipMiliSecond.GetToolTip(m_millisecondNumericUpDown));
                m_millisecondNumericUpDown.Focus();
                canLeave = false;
            }
            // 設定値チェック
            else if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckValidTriggerBuffering(this.Infomation.ID, out es))
            {
                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0040);
                canLeave = false;
            }
            // 必須選択未入力チェック
            else if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckTriggerAccessTypeCode(this.Infomation.ID, out es))
            {
                Common.MessageHelper.ShowError(this, es, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                canLeave = false;
            }

            // Runs after any failure, including the tooltip cases that already moved focus.
            if (false == canLeave)
            {
                // ダイアログを表示したら、フォーカスを表示位置にあわせる
                this.SetFocus(es);
            }

            return canLeave;
        }

        /// <summary>
        /// ジョブ状態チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckStatus()
        {
            // STATUS_CONTENT is scanned only when CheckJobStatusInfo reports a problem; if it
            // reports none, the job can be left.
            bool canLeave = true;

            DataSet es;

            // ジョブ状態チェック
            if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckJobStatusInfo(this.Infomation.ID, out es))
            {
                // Only the first row with CHECK_RESULT false and a listed status code (1, 2, 15,
                // 3, 4, 5 or 6) shows a message and stops the scan. Rows with any other code are
                // skipped, so such a failure still returns true.
                using (DataTable tbl = es.Tables["STATUS_CONTENT"])
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        // The cast requires CHECK_RESULT to hold a non-null bool.
                        bool isEditable = (bool)row["CHECK_RESULT"];
                        if (false == isEditable)
                        {
                            if (1 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0022);
                                canLeave = false;
                                break;
                            }
                            else if (2 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0023);
                                canLeave = false;
                                break;
                            }
                            else if (15 == (ushort)row["STATUS_CODE"])
                            {
                                // Code 15 shows the error set with an empty extra message; the
                                // other codes each pass their own resource message.
                                Common.MessageHelper.ShowError(this, es, string.Empty);
                                canLeave = false;
                                break;
                            }
                            else if (3 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0024);
                                canLeave = false;
                                break;
                            }
                            else if (4 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0025);
                                canLeave = false;
                                break;
                            }
                            else if (5 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0021);
                                canLeave = false;
                                break;
                            }
                            else if (6 == (ushort)row["STATUS_CODE"])
                            {
                                Common.MessageHelper.ShowError(this, es, Properties.Messages.DefaultToolErrorMsg_0026);
                                canLeave = false;
                                break;
                            }
                        }
                    }
                }
            }

            return canLeave;
        }

        /// <summary>
        /// ページを閉じる
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(Common.PageData pageData)
        {
            // 何もしない
        }

        /// <summary>
        /// 入力状態を取得する
        /// </summary>
        public override bool IsEditing()
        {
            // The non-short-circuit | evaluates all three operands, so IsUpdatedTransactionData is
            // called every time. The result is true if any of the three reports a change.
            return m_editing
                | Infomation.IsEditingWizard
                | BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// アクセス種別選択状態変更中イベント（アクセス頻度）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChengingAccessKind(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            // Runs before the combo's selection moves, so the new kind comes from
            // e.NextSelectedValue and not from SelectedValue.
            ushort nextUiAccessKind = (ushort)e.NextSelectedValue;
            // 確認メッセージを表示
            if (false == ConfirmChangeAccessKind(nextUiAccessKind))
            {
                // 選択状態に戻す
                e.Cancel = true;
                // アクセス頻度変更前に戻す
                m_dataSet.RejectChanges();
                // ConfirmChangeAccessKind has already written the view and the proposed kind into
                // m_dataSet; RejectChanges reverts them to the state it accepted before doing so.
                return;
            }

            // The selection has not changed yet, so the panels, unit list and interval boxes are
            // rebuilt here for the new kind.
            ChangeAccessKind(nextUiAccessKind);
            OnStatusChanged(EventArgs.Empty);
            m_editing = true;
        }

        /// <summary>
        /// アクセス種別変更の確認メッセージを表示
        /// </summary>
        /// <param name="uiAccessKind"></param>
        /// <returns></returns>
        private bool ConfirmChangeAccessKind(ushort uiAccessKind)
        {
            // Marks the current contents as the baseline that SelectionChengingAccessKind's
            // RejectChanges returns to if the change is refused.
            m_dataSet.AcceptChanges();
            // Pushes the current view, with the old kind, before the kind and interval codes are
            // overwritten below with the proposed kind.
            this.ViewToData();

            DataTable tbl;
            ushort blAccessKind;
            ushort blToriggerInterval;
            ushort uiToriggerInterval;

            // UI2BLの処理を行う
            tbl = m_dataSet.Tables["TRIGGER_JUDGEMENT"];
            // The proposed kind is combined with the current seconds/milliseconds choice, because
            // the conversion to business-layer codes takes both values.
            if ((null != tbl) && (1 == tbl.Rows.Count))
            {
                DataRow row = tbl.Rows[0];
                uiToriggerInterval = this.GetToriggerInterval();
                JobCommon.UI2BLToriggerAccessInfo(uiAccessKind, uiToriggerInterval, out blAccessKind, out blToriggerInterval);

                row["TRG_ACS_TYP_CD"] = blAccessKind;
                row["TRG_INTVL_CD"] = blToriggerInterval;
            }

            // Hands the proposed settings to the business layer, so the checks below see the new
            // kind and not the old one.
            BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.SetData(this.Infomation.ID, m_dataSet);

            bool ret = true;
            DataSet es;
            // If the access-type check fails with an error code 9494 row, the change is refused
            // outright when ERROR_NOTE1 is 272, and otherwise needs confirmation. A failure
            // without such a row lets the change go through without a prompt.
            if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckTriggerAccessTypeCode(this.Infomation.ID, out es))
            {
                // アクセス頻度未選択以外の場合
                if (CheckAccessType(es))
                {
                    // トリガ監視がエラー状態の場合
                    bool isTriggerError = CheckTriggerError(es);
                    if (isTriggerError)
                    {
                        // メッセージを出して、アクセス種別変更の操作を戻す
                        Common.MessageHelper.ShowError(this, es, 1, string.Empty);
                        // Refusing makes the caller cancel the selection change and reject the
                        // dataset changes.
                        ret = false;
                    }
                    else
                    {
                        // 警告メッセージを出す
                        string msg = Properties.Messages.JobReadOutControl_ConfirmChange;
                        // Defaults to Cancel. Any result other than OK or Cancel leaves ret true
                        // without resetting the access-type data.
                        DialogResult ok = Common.MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        if (ok == DialogResult.OK)
                        {
                            // 初期化
                            BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.InitializeAccessTypeData(this.Infomation.ID);

                            // 工程タブの未確定をセットする
                            JobPageState state;
                            state = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                            state.Settled = false;

                            state = SettingState.GetPageState(JobCommon.JobPage.MainProcess);
                            state.Settled = false;

                            state = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                            state.Settled = false;

                            SettingState.NotifyJobSettingStateChange();
                        }
                        else if (ok == DialogResult.Cancel)
                        {
                            // キャンセルされた場合
                            ret = false;
                        }
                    }
                }
            }
            else if (false == BusinessLogicLayer.BLInterface.TriggerJudgementFormIF.CheckConditionTypeDataAccess(this.Infomation.ID, out es))
            {
                // メッセージを出して、アクセス種別変更の操作を戻す
                Common.MessageHelper.ShowError(this, es, string.Empty);
                // Reached only when the access-type check passes but the condition-type data
                // access check fails.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// アクセス種別を判別する
        /// </summary>
        /// <param name="es">エラー設定</param>
        /// <returns>true:アクセス種別 false:判別不可</returns>
        private bool CheckAccessType(DataSet es)
        {
            // Returns false when es has no ERROR table, so a failure with no error table never
            // prompts.
            bool res = false;
            if (es.Tables.Contains("ERROR"))
            {
                using (DataTable tbl = es.Tables["ERROR"])
                {
                    // Builds the filter ERROR_CODE='9494'; the quoted literal is converted to the
                    // column's type when the filter is evaluated.
                    DataRow[] rows = tbl.Select(String.Format("{0}='{1}'", "ERROR_CODE", 9494ul));
                    if (0 < rows.Length)
                    {
                        res = true;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// トリガ監視エラー確認
        /// </summary>
        /// <param name="es">エラー設定</param>
        /// <returns>true:判別可 false:判別不可</returns>
        private bool CheckTriggerError(DataSet es)
        {
            bool res = false;
            if (es.Tables.Contains("ERROR"))
            {
                DataTable tbl = es.Tables["ERROR"];
                // Builds the filter ERROR_CODE='9494' AND ERROR_NOTE1='272'; a match here implies
                // a match in CheckAccessType as well.
                DataRow[] rows = tbl.Select(String.Format("{0}='{1}' AND {2}='{3}'",
                    "ERROR_CODE", 9494ul,
                    "ERROR_NOTE1", (ushort)272));
                if (0 < rows.Length)
                {
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// アクセス種別を変更する（アクセス頻度）
        /// </summary>
        /// <param name="accessKind">アクセス頻度</param>
        private void ChangeAccessKind(ushort accessKind)
        {
            // アクセス頻度選択中の項目を取得
            m_accessKindComboBox.SelectedValue = accessKind;

            // ミリ秒の単位（選択中のアクセス頻度でドロップダウンには含まれないものの場合、選択状態を戻す）
            object oldUnit = m_millisecondComboBox.SelectedValue;
            // SelectedValue was set just above, so this call, the SetMilliSecond fallback and
            // GetItemKeySecond below all see the new kind. The unit list is rebuilt for that kind
            // and its localized texts are reloaded.
            JobCommon.SetComboSetMilliSecond(m_millisecondComboBox, accessKind);
            System.Resources.ResourceManager resources
                = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            Common.ResourceHelper.LoadResource(resources, this, m_millisecondComboBox);
            // Keeps the previous unit if the rebuilt list still contains it; otherwise the unit
            // defaults according to the new kind.
            this.SetMilliSecond(oldUnit);

            // アクセス頻度に応じて設定項目を変更
            if (10 == accessKind)
            {
                // 汎用ドライバ
                m_accessIntervalPanel.Visible = true;
                // Kind 10 shows the interval inputs and the universal diagram. The seconds range
                // comes from the plain seconds key, because GetItemKeySecond returns it for every
                // kind except 20.
                m_universalPanel.Visible = true;
                m_controlCPUPanel.Visible = false;

                // メッセージキー取得
                string settingKeySecond = GetItemKeySecond();
                // 範囲設定
                Common.ItemHelper.SetRange(settingKeySecond, m_secondNumericUpDown);
                // ミリ秒の単位が秒に近い値で表示
                if (null != oldUnit)
                {
                    // When the previous unit was 1 or 2, the millisecond box is given the lower
                    // limit of the seconds key. Any other unit, or none, leaves the box as it is.
                    ushort unit = (ushort)oldUnit;
                    if ((1 == unit) || (2 == unit))
                    {
                        decimal retSec;
                        bool res = Common.ItemHelper.GetLowerLimit(settingKeySecond, out retSec);
                        if (res)
                        {
                            m_millisecondNumericUpDown.Text = retSec.ToString();
                        }
                    }
                }

                // 整合チェック
                if (false == Common.ItemHelper.CheckEdited(settingKeySecond, m_secondNumericUpDown.Text))
                {
                    // The kept seconds text is checked against the new kind's range. A failure
                    // shows a balloon, and its non-empty tooltip text then blocks CheckData; a
                    // pass clears the tooltip.
                    using (DataSet es = GetErrorSecond(settingKeySecond))
                    {
                        string title = Properties.Resources.JobReadOutControl_m_toolTipSecond_Title;
                        Common.MessageHelper.SetBalloon(m_secondNumericUpDown, m_toolTipSecond, es, title);
                        m_toolTipSecond.Tag = (object)false;
                    }
                }
                else
                {
                    m_toolTipSecond.SetToolTip(m_secondNumericUpDown, string.Empty);
                }
            }
            else if (20 == accessKind)
            {
                // コントロールCPU
                m_accessIntervalPanel.Visible = true;
                // Kind 20 shows the interval inputs and the control-CPU diagram with its own
                // explanation texts. The seconds key becomes the control-CPU key, and
                // GetPreferredValue either keeps the current text or replaces it with the key's
                // preferred value.
                m_controlCPUPanel.Visible = true;
                m_universalPanel.Visible = false;
                m_accessKindExplanationControlCPU1.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU1_Text;
                m_accessKindExplanationControlCPU2.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU2_Text;
                m_accessKindExplanationControlCPU3.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU3_Text;

                // メッセージキー取得
                string settingKeySecond = GetItemKeySecond();
                // 入力欄データを前のデータを引継ぐか、初期表示のデータにする
                m_secondNumericUpDown.Text = Common.ItemHelper.GetPreferredValue(settingKeySecond, m_secondNumericUpDown.Text);

                // 整合チェック
                if (false == Common.ItemHelper.CheckEdited(settingKeySecond, m_secondNumericUpDown.Text))
                {
                    // Same range check and balloon as for kind 10, but under the control-CPU key,
                    // which also selects a different error set in GetErrorSecond.
                    using (DataSet es = GetErrorSecond(settingKeySecond))
                    {
                        string title = Properties.Resources.JobReadOutControl_m_toolTipSecond_Title;
                        Common.MessageHelper.SetBalloon(m_secondNumericUpDown, m_toolTipSecond, es, title);
                        m_toolTipSecond.Tag = (object)false;
                    }
                }
                else
                {
                    m_toolTipSecond.SetToolTip(m_secondNumericUpDown, string.Empty);
                }
            }
            else if (21 == accessKind)
            {
                // コントロールCPU(毎スキャン)
                m_accessIntervalPanel.Visible = false;
                // Kind 21 hides the interval inputs and forces milliseconds: the millisecond
                // radio, the millisecond lower limit, unit 1, and no pending millisecond error.
                // Any kind other than 10, 20 or 21 changes only the combo and the unit list.
                m_controlCPUPanel.Visible = true;
                m_universalPanel.Visible = false;
                m_accessKindExplanationControlCPU1.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU1_EachScan_Text;
                m_accessKindExplanationControlCPU2.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU2_EachScan_Text;
                m_accessKindExplanationControlCPU3.Text = Properties.Resources.JobReadOutControl_m_accessKindExplanationControlCPU3_EachScan_Text;

                // ミリ秒選択
                m_selectMillisecond.Checked = true;

                decimal retMsec;
                bool res = Common.ItemHelper.GetLowerLimit("MONITORING_INTERVAL_MILLISECOND", out retMsec);
                if (res)
                {
                    m_millisecondNumericUpDown.Text = retMsec.ToString();
                }
                m_millisecondComboBox.SelectedValue = (ushort)1;

                // Clears the millisecond tooltip, because the box now holds a value set by code
                // and a leftover balloon would otherwise block CheckData.
                m_toolTipMiliSecond.SetToolTip(m_millisecondNumericUpDown, string.Empty);
            }
        }

        /// <summary>
        /// ミリ秒の単位を設定する
        /// </summary>
        /// <param name="accessUnit">「monitoringTimingUnit」または「order1Unit」に対応したアクセス頻度情報単位</param>
        private void SetMilliSecond(object accessUnit)
        {
            // ミリ秒の単位（選択中のアクセス頻度でドロップダウンには含まれないものの場合、選択状態を戻す）
            object intervalUnit = null;
            // A stored unit is kept only if the current list has a row whose VALUE matches, for
            // example the filter VALUE='3'; the cast below requires a boxed ushort.
            if (null != accessUnit)
            {
                DataTable tbl = (DataTable)m_millisecondComboBox.DataSource;
                DataRow[] rows = tbl.Select(String.Format("{0}='{1}'",
                    "VALUE", accessUnit));
                if (0 < rows.Length)
                {
                    intervalUnit = (ushort)accessUnit;
                }
            }

            // 選択中のアクセス頻度により単位を決める
            if (null == intervalUnit)
            {
                // Fallback unit by kind: 20 gives 2, 21 gives 1, and any other kind gives 3.
                ushort uiAccessKind = (ushort)m_accessKindComboBox.SelectedValue;
                if (20 == uiAccessKind)
                {
                    // コントロールCPUの場合
                    intervalUnit = (ushort)2;
                }
                else if (21 == uiAccessKind)
                {
                    // コントロールCPU（毎スキャン）の場合
                    intervalUnit = (ushort)1;
                }
                else
                {
                    // それ以外の場合
                    intervalUnit = (ushort)3;
                }
            }

            m_millisecondComboBox.SelectedValue = intervalUnit;
        }

        /// <summary>
        /// 「読出対象データ」変更ボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickReadDataChangeButton(object sender, System.EventArgs e)
        {
            // 吹き出しを非表示にする
            this.HideBalloon();
            // Clearing both tooltip texts also removes their error marks, so CheckData no longer
            // treats the earlier interval input as invalid.
            m_toolTipSecond.SetToolTip(m_secondNumericUpDown, string.Empty);
            m_toolTipMiliSecond.SetToolTip(m_millisecondNumericUpDown, string.Empty);

            // 変更前に入力情報をコントロールからコレクションに更新しておく
            this.ViewToData();

            using (JobReadOutDataForm dlg = new JobReadOutDataForm())
            {
                // IDを設定する
                dlg.ID = this.Infomation.ID;
                // 状態チェック用
                dlg.JobSettingState = this.SettingState;

                // Everything is reloaded only on OK; after any other result the view and m_editing
                // stay as they were.
                DialogResult dr = dlg.ShowDialogEx(this);
                // 変更ボタンがクリックされた場合
                if (DialogResult.OK == dr)
                {
                    this.DataToView();
                    OnStatusChanged(EventArgs.Empty);
                    m_editing = true;
                }
            }
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// テキストボックス──入力中（時間[秒]）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingSecond(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // メッセージキー取得
            string settingKeySecond = GetItemKeySecond();
            // 入力チェック
            bool res = Common.ItemHelper.CheckEditing(settingKeySecond, e.NextText);
            // Cancelling rejects the change itself, so text that fails the per-keystroke check for
            // the current kind's key never reaches the box.
            if (false == res)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// テキストボックス──入力中（時間[秒]）（アクセス間隔）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingSecond(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // メッセージキー取得
            string settingKeySecond = GetItemKeySecond();
            // 整合チェック
            bool res = Common.ItemHelper.CheckEdited(settingKeySecond, e.NextText);
            // The range key depends on the selected kind. On failure the balloon is shown, and its
            // tooltip text then acts as the error mark CheckData reads; on success the mark is
            // cleared.
            if (false == res)
            {
                using (DataSet es = GetErrorSecond(settingKeySecond))
                {
                    string title = Properties.Resources.JobReadOutControl_m_toolTipSecond_Title;
                    Common.MessageHelper.SetBalloon(m_secondNumericUpDown, m_toolTipSecond, es, title);
                }
            }
            else
            {
                m_toolTipSecond.SetToolTip(m_secondNumericUpDown, string.Empty);
            }

            // Normalizes the text, so "007" becomes "7". The text must already be digits within
            // the ushort range, because ushort.Parse throws otherwise.
            if (string.Empty != e.NextText)
            {
                ((Common.CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }
            // Any validation counts as an edit, even one that leaves the value unchanged.
            m_editing = true;
        }
        /// <summary>
        /// テキストボックス──入力中（時間[秒]）のKey取得
        /// </summary>
        /// <returns></returns>
        private string GetItemKeySecond()
        {
            // Only kind 20 uses the control-CPU key; kind 10, kind 21 and any other kind use the
            // plain seconds key.
            string ret = "MONITORING_INTERVAL_SECOND";

            ushort uiAccessKind = (ushort)m_accessKindComboBox.SelectedValue;
            if (20 == uiAccessKind)
            {
                // コントロールCPUの場合は、前者と少し異なるのでKeyで区別する
                ret = "MONITORING_INTERVAL_SECOND_CONTROLCPU";
            }

            return ret;
        }
        /// <summary>
        /// エラー取得（時間[秒]）
        /// </summary>
        /// <param name="itemKey"></param>
        /// <returns></returns>
        private DataSet GetErrorSecond(string itemKey)
        {
            DataSet es = null;
            if ("MONITORING_INTERVAL_SECOND_CONTROLCPU" == itemKey)
            {
                // The error set follows the key passed in, so the balloon always matches the range
                // that failed; the caller disposes the returned set.
                es = Common.MessageHelper.MakeErrorSet(22035ul, 0ul);
            }
            else
            {
                es = Common.MessageHelper.MakeErrorSet(22034ul, 0ul);
            }

            return es;
        }

        /// <summary>
        /// テキストボックス──入力中（アクセス間隔）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingMillisecond(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // 入力チェック
            bool res = Common.ItemHelper.CheckEditing("MONITORING_INTERVAL_MILLISECOND", e.NextText);
            // Same per-keystroke filter as the seconds box, but with one fixed key for every
            // access kind.
            if (false == res)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// テキストボックス──入力中（時間[ミリ秒]）（アクセス間隔）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingMillisecond(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // 整合チェック
            bool res = Common.ItemHelper.CheckEdited("MONITORING_INTERVAL_MILLISECOND", e.NextText);
            if (false == res)
            {
                // The millisecond error set does not depend on the access kind; the using block
                // disposes it once the balloon is set.
                using (DataSet es = Common.MessageHelper.MakeErrorSet(22036ul, 0ul))
                {
                    string title = Properties.Resources.JobReadOutControl_m_toolTipMiliSecond_Title;
                    Common.MessageHelper.SetBalloon(m_millisecondNumericUpDown, m_toolTipMiliSecond, es, title);
                }
            }
            else
            {
                m_toolTipMiliSecond.SetToolTip(m_millisecondNumericUpDown, string.Empty);
            }

            // Normalizes leading zeros in the same way as the seconds box, with the same ushort
            // range requirement.
            if (string.Empty != e.NextText)
            {
                ((Common.CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }
            m_editing = true;
        }

        /// <summary>
        /// ドロップダウンリスト──選択状態変更中（ミリ秒のフォーカス移動用のダミー項目）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChangingMillisecondComboBox(
            object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            // Records any unit change as an edit and never cancels it.
            m_editing = true;
        }

        /// <summary>
        /// ラジオボタン――入力状態変更（秒選択長さ指定）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChangedSelectSecond(object sender, EventArgs e)
        {
            // Also fires when the code changes the radio, for example in DataToView, which is why
            // EnterPage clears m_editing afterwards.
            m_editing = true;

            // Acts only for the button that becomes checked. Disabling the millisecond box fires
            // its EnabledChanged handler, which resets an invalid value.
            if (m_selectSecond.Checked)
            {
                // 秒の入力欄を有効
                m_secondNumericUpDown.Enabled = true;
                m_second.Enabled = true;
                // ミリ秒の入力欄を無効
                m_millisecondNumericUpDown.Enabled = false;
                m_millisecondComboBox.Enabled = false;
                m_milliSecond.Enabled = false;
            }
        }
        /// <summary>
        /// ラジオボタン――入力状態変更（ミリ秒選択長さ指定）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChangedSelectMillisecond(object sender, EventArgs e)
        {
            m_editing = true;

            // Mirror of the seconds handler. Disabling the seconds box here lets
            // EnabledChangedNumericUpDownSecond replace an invalid seconds value.
            if (m_selectMillisecond.Checked)
            {
                // 秒の入力欄を無効
                m_secondNumericUpDown.Enabled = false;
                m_second.Enabled = false;
                // ミリ秒の入力欄を有効
                m_millisecondNumericUpDown.Enabled = true;
                m_millisecondComboBox.Enabled = true;
                m_milliSecond.Enabled = true;
            }
        }
        #endregion

        #region 吹き出し関係
        /// <summary>
        /// 吹き出しを表示状態切替
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // 共通吹き出し
            Common.MessageHelper.SwitchShowBalloon(m_secondNumericUpDown, m_toolTipSecond);
            // Toggles both balloons, then raises SwitchShowBalloonJobSettingControl so the host
            // can toggle its own. SwitchShowBalloonThis does the same toggling without raising the
            // event.
            Common.MessageHelper.SwitchShowBalloon(m_millisecondNumericUpDown, m_toolTipMiliSecond);
            // イベントハンドラを呼び出す
            EventArgs ev = new EventArgs();
            this.SwitchShowBalloonJobSettingControl(this, ev);
        }

        /// <summary>
        /// このコントロールだけの吹き出しを表示状態切替
        /// </summary>
        public void SwitchShowBalloonThis()
        {
            // 共通吹き出し
            Common.MessageHelper.SwitchShowBalloon(m_secondNumericUpDown, m_toolTipSecond);
            Common.MessageHelper.SwitchShowBalloon(m_millisecondNumericUpDown, m_toolTipMiliSecond);
        }

        /// <summary>
        /// 吹き出し非表示
        /// </summary>
        public override void HideBalloon()
        {
            // Both Tags are set to false before SwitchShowBalloon runs. As a result
            // SwitchShowBalloonJobSettingControl is raised first, then
            // HideBalloonJobSettingControl.
            m_toolTipSecond.Tag = false;
            m_toolTipMiliSecond.Tag = false;
            // 共通吹き出し
            this.SwitchShowBalloon();
            // イベントハンドラを呼び出す
            EventArgs ev = new EventArgs();
            this.HideBalloonJobSettingControl(this, ev);
        }

        /// <summary>
        /// テキストボックス──取消済状態変更（時間[秒]）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnabledChangedNumericUpDownSecond(object sender, EventArgs e)
        {
            // Acts only while the box carries an error mark, on enable and disable alike. The
            // invalid text is replaced with the lower limit for the current kind's key and the
            // mark is cleared, so a disabled box cannot block CheckData.
            if (string.Empty != m_toolTipSecond.GetToolTip(m_secondNumericUpDown))
            {
                // メッセージキー取得
                string settingKeySecond = GetItemKeySecond();
                // 入力欄データを有効値にする
                decimal retSec;
                bool res = Common.ItemHelper.GetLowerLimit(settingKeySecond, out retSec);
                if (res)
                {
                    m_secondNumericUpDown.Text = retSec.ToString();
                }
                // ツールチップは消す
                m_toolTipSecond.SetToolTip(m_secondNumericUpDown, string.Empty);
            }
        }

        /// <summary>
        /// テキストボックス──取消済状態変更（時間[ミリ秒]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnabledChangedNumericUpDownMiliSecond(object sender, EventArgs e)
        {
            // Same reset for the millisecond box, always using the millisecond key's lower limit.
            if (string.Empty != m_toolTipMiliSecond.GetToolTip(m_millisecondNumericUpDown))
            {
                decimal retMsec;
                bool res = Common.ItemHelper.GetLowerLimit("MONITORING_INTERVAL_MILLISECOND", out retMsec);
                if (res)
                {
                    m_millisecondNumericUpDown.Text = retMsec.ToString();
                }
                // ツールチップは消す
                m_toolTipMiliSecond.SetToolTip(m_millisecondNumericUpDown, string.Empty);
            }
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns both tooltips, which InitializeComponent created with it as their
            // container, so disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーにより生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。 このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_accessKindOutline = new System.Windows.Forms.Label();
            this.m_accessKind = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_controlCPUPanel = new System.Windows.Forms.Panel();
            this.m_accessKindExplanationControlCPU3 = new System.Windows.Forms.Label();
            this.m_accessKindExplanationControlCPU2 = new System.Windows.Forms.Label();
            this.m_accessKindExplanationControlCPU1 = new System.Windows.Forms.Label();
            this.m_networkControlCPU = new System.Windows.Forms.Label();
            this.m_accessDeviceControlCPU2 = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitControlCPU = new System.Windows.Forms.Label();
            this.m_accessDeviceControlCPU = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_universalPanel = new System.Windows.Forms.Panel();
            this.m_accessDeviceUniversal2 = new System.Windows.Forms.Label();
            this.m_networkUniversal = new System.Windows.Forms.Label();
            this.m_accessKindExplanationUniversal3 = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitUniversal = new System.Windows.Forms.Label();
            this.m_accessDeviceUniversal = new System.Windows.Forms.Label();
            this.m_accessKindExplanationUniversal2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_accessKindExplanationUniversal1 = new System.Windows.Forms.Label();
            this.m_accessIntervalOutline = new System.Windows.Forms.Label();
            this.m_accessInterval = new System.Windows.Forms.Label();
            this.m_readData = new System.Windows.Forms.Label();
            this.m_change = new System.Windows.Forms.Button();
            this.m_second = new System.Windows.Forms.Label();
            this.m_milliSecond = new System.Windows.Forms.Label();
            this.m_accessKindComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_selectSecond = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
            this.m_selectMillisecond = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
            this.m_secondNumericUpDown = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_millisecondNumericUpDown = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_millisecondComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_readDataTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_readOutTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_accessIntervalTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_readDataTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_accessIntervalPanel = new System.Windows.Forms.Panel();
            this.m_toolTipSecond = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipMiliSecond = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.m_controlCPUPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.m_universalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_accessIntervalPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_accessKindOutline
            // 
            this.m_accessKindOutline.Location = new System.Drawing.Point(10, 30);
            this.m_accessKindOutline.Name = "m_accessKindOutline";
            this.m_accessKindOutline.Size = new System.Drawing.Size(810, 20);
            this.m_accessKindOutline.TabIndex = 0;
            this.m_accessKindOutline.Text = "AccessKindOutline";
            // 
            // m_accessKind
            // 
            this.m_accessKind.AutoSize = true;
            this.m_accessKind.Location = new System.Drawing.Point(60, 60);
            this.m_accessKind.Name = "m_accessKind";
            this.m_accessKind.Size = new System.Drawing.Size(65, 12);
            this.m_accessKind.TabIndex = 0;
            this.m_accessKind.Text = "AccessKind";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_controlCPUPanel);
            this.panel1.Controls.Add(this.m_universalPanel);
            this.panel1.Location = new System.Drawing.Point(65, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 200);
            this.panel1.TabIndex = 0;
            // 
            // m_controlCPUPanel
            // 
            this.m_controlCPUPanel.Controls.Add(this.m_accessKindExplanationControlCPU3);
            this.m_controlCPUPanel.Controls.Add(this.m_accessKindExplanationControlCPU2);
            this.m_controlCPUPanel.Controls.Add(this.m_accessKindExplanationControlCPU1);
            this.m_controlCPUPanel.Controls.Add(this.m_networkControlCPU);
            this.m_controlCPUPanel.Controls.Add(this.m_accessDeviceControlCPU2);
            this.m_controlCPUPanel.Controls.Add(this.m_mesInterfaceUnitControlCPU);
            this.m_controlCPUPanel.Controls.Add(this.m_accessDeviceControlCPU);
            this.m_controlCPUPanel.Controls.Add(this.pictureBox2);
            this.m_controlCPUPanel.Location = new System.Drawing.Point(0, 0);
            this.m_controlCPUPanel.Name = "m_controlCPUPanel";
            this.m_controlCPUPanel.Size = new System.Drawing.Size(700, 200);
            this.m_controlCPUPanel.TabIndex = 0;
            // 
            // m_accessKindExplanationControlCPU3
            // 
            this.m_accessKindExplanationControlCPU3.AutoSize = true;
            this.m_accessKindExplanationControlCPU3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationControlCPU3.Location = new System.Drawing.Point(10, 35);
            this.m_accessKindExplanationControlCPU3.Name = "m_accessKindExplanationControlCPU3";
            this.m_accessKindExplanationControlCPU3.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationControlCPU3.TabIndex = 0;
            this.m_accessKindExplanationControlCPU3.Text = "AccessKindExplanation3";
            // 
            // m_accessKindExplanationControlCPU2
            // 
            this.m_accessKindExplanationControlCPU2.AutoSize = true;
            this.m_accessKindExplanationControlCPU2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationControlCPU2.Location = new System.Drawing.Point(10, 20);
            this.m_accessKindExplanationControlCPU2.Name = "m_accessKindExplanationControlCPU2";
            this.m_accessKindExplanationControlCPU2.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationControlCPU2.TabIndex = 0;
            this.m_accessKindExplanationControlCPU2.Text = "AccessKindExplanation2";
            // 
            // m_accessKindExplanationControlCPU1
            // 
            this.m_accessKindExplanationControlCPU1.AutoSize = true;
            this.m_accessKindExplanationControlCPU1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationControlCPU1.Location = new System.Drawing.Point(10, 5);
            this.m_accessKindExplanationControlCPU1.Name = "m_accessKindExplanationControlCPU1";
            this.m_accessKindExplanationControlCPU1.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationControlCPU1.TabIndex = 0;
            this.m_accessKindExplanationControlCPU1.Text = "AccessKindExplanation1";
            // 
            // m_networkControlCPU
            // 
            this.m_networkControlCPU.AutoSize = true;
            this.m_networkControlCPU.Location = new System.Drawing.Point(417, 187);
            this.m_networkControlCPU.Name = "m_networkControlCPU";
            this.m_networkControlCPU.Size = new System.Drawing.Size(44, 11);
            this.m_networkControlCPU.TabIndex = 0;
            this.m_networkControlCPU.Text = "Network";
            // 
            // m_accessDeviceControlCPU2
            // 
            this.m_accessDeviceControlCPU2.AutoSize = true;
            this.m_accessDeviceControlCPU2.Location = new System.Drawing.Point(433, 168);
            this.m_accessDeviceControlCPU2.Name = "m_accessDeviceControlCPU2";
            this.m_accessDeviceControlCPU2.Size = new System.Drawing.Size(72, 11);
            this.m_accessDeviceControlCPU2.TabIndex = 0;
            this.m_accessDeviceControlCPU2.Text = "AccessDevice";
            // 
            // m_mesInterfaceUnitControlCPU
            // 
            this.m_mesInterfaceUnitControlCPU.AutoSize = true;
            this.m_mesInterfaceUnitControlCPU.Location = new System.Drawing.Point(257, 176);
            this.m_mesInterfaceUnitControlCPU.Name = "m_mesInterfaceUnitControlCPU";
            this.m_mesInterfaceUnitControlCPU.Size = new System.Drawing.Size(67, 22);
            this.m_mesInterfaceUnitControlCPU.TabIndex = 0;
            this.m_mesInterfaceUnitControlCPU.Text = "MES\r\nInterfaceUnit\r\n";
            this.m_mesInterfaceUnitControlCPU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_accessDeviceControlCPU
            // 
            this.m_accessDeviceControlCPU.AutoSize = true;
            this.m_accessDeviceControlCPU.Location = new System.Drawing.Point(192, 166);
            this.m_accessDeviceControlCPU.Name = "m_accessDeviceControlCPU";
            this.m_accessDeviceControlCPU.Size = new System.Drawing.Size(72, 11);
            this.m_accessDeviceControlCPU.TabIndex = 0;
            this.m_accessDeviceControlCPU.Text = "AccessDevice";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerControlCPU;
            this.pictureBox2.Location = new System.Drawing.Point(153, 56);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(413, 144);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // m_universalPanel
            // 
            this.m_universalPanel.Controls.Add(this.m_accessDeviceUniversal2);
            this.m_universalPanel.Controls.Add(this.m_networkUniversal);
            this.m_universalPanel.Controls.Add(this.m_accessKindExplanationUniversal3);
            this.m_universalPanel.Controls.Add(this.m_mesInterfaceUnitUniversal);
            this.m_universalPanel.Controls.Add(this.m_accessDeviceUniversal);
            this.m_universalPanel.Controls.Add(this.m_accessKindExplanationUniversal2);
            this.m_universalPanel.Controls.Add(this.pictureBox1);
            this.m_universalPanel.Controls.Add(this.m_accessKindExplanationUniversal1);
            this.m_universalPanel.Location = new System.Drawing.Point(0, 0);
            this.m_universalPanel.Name = "m_universalPanel";
            this.m_universalPanel.Size = new System.Drawing.Size(700, 200);
            this.m_universalPanel.TabIndex = 0;
            // 
            // m_accessDeviceUniversal2
            // 
            this.m_accessDeviceUniversal2.AutoSize = true;
            this.m_accessDeviceUniversal2.Location = new System.Drawing.Point(433, 168);
            this.m_accessDeviceUniversal2.Name = "m_accessDeviceUniversal2";
            this.m_accessDeviceUniversal2.Size = new System.Drawing.Size(72, 11);
            this.m_accessDeviceUniversal2.TabIndex = 0;
            this.m_accessDeviceUniversal2.Text = "AccessDevice";
            // 
            // m_networkUniversal
            // 
            this.m_networkUniversal.AutoSize = true;
            this.m_networkUniversal.Location = new System.Drawing.Point(417, 187);
            this.m_networkUniversal.Name = "m_networkUniversal";
            this.m_networkUniversal.Size = new System.Drawing.Size(44, 11);
            this.m_networkUniversal.TabIndex = 0;
            this.m_networkUniversal.Text = "Network";
            // 
            // m_accessKindExplanationUniversal3
            // 
            this.m_accessKindExplanationUniversal3.AutoSize = true;
            this.m_accessKindExplanationUniversal3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationUniversal3.Location = new System.Drawing.Point(10, 35);
            this.m_accessKindExplanationUniversal3.Name = "m_accessKindExplanationUniversal3";
            this.m_accessKindExplanationUniversal3.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationUniversal3.TabIndex = 0;
            this.m_accessKindExplanationUniversal3.Text = "AccessKindExplanation3";
            // 
            // m_mesInterfaceUnitUniversal
            // 
            this.m_mesInterfaceUnitUniversal.AutoSize = true;
            this.m_mesInterfaceUnitUniversal.Location = new System.Drawing.Point(257, 176);
            this.m_mesInterfaceUnitUniversal.Name = "m_mesInterfaceUnitUniversal";
            this.m_mesInterfaceUnitUniversal.Size = new System.Drawing.Size(67, 22);
            this.m_mesInterfaceUnitUniversal.TabIndex = 0;
            this.m_mesInterfaceUnitUniversal.Text = "MES\r\nInterfaceUnit";
            this.m_mesInterfaceUnitUniversal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_accessDeviceUniversal
            // 
            this.m_accessDeviceUniversal.AutoSize = true;
            this.m_accessDeviceUniversal.Location = new System.Drawing.Point(192, 166);
            this.m_accessDeviceUniversal.Name = "m_accessDeviceUniversal";
            this.m_accessDeviceUniversal.Size = new System.Drawing.Size(72, 11);
            this.m_accessDeviceUniversal.TabIndex = 0;
            this.m_accessDeviceUniversal.Text = "AccessDevice";
            // 
            // m_accessKindExplanationUniversal2
            // 
            this.m_accessKindExplanationUniversal2.AutoSize = true;
            this.m_accessKindExplanationUniversal2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationUniversal2.Location = new System.Drawing.Point(10, 20);
            this.m_accessKindExplanationUniversal2.Name = "m_accessKindExplanationUniversal2";
            this.m_accessKindExplanationUniversal2.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationUniversal2.TabIndex = 0;
            this.m_accessKindExplanationUniversal2.Text = "AccessKindExplanation2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerUniversal;
            this.pictureBox1.Location = new System.Drawing.Point(153, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(413, 144);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // m_accessKindExplanationUniversal1
            // 
            this.m_accessKindExplanationUniversal1.AutoSize = true;
            this.m_accessKindExplanationUniversal1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_accessKindExplanationUniversal1.Location = new System.Drawing.Point(10, 5);
            this.m_accessKindExplanationUniversal1.Name = "m_accessKindExplanationUniversal1";
            this.m_accessKindExplanationUniversal1.Size = new System.Drawing.Size(130, 12);
            this.m_accessKindExplanationUniversal1.TabIndex = 0;
            this.m_accessKindExplanationUniversal1.Text = "AccessKindExplanation1";
            // 
            // m_accessIntervalOutline
            // 
            this.m_accessIntervalOutline.Location = new System.Drawing.Point(7, 30);
            this.m_accessIntervalOutline.Name = "m_accessIntervalOutline";
            this.m_accessIntervalOutline.Size = new System.Drawing.Size(810, 20);
            this.m_accessIntervalOutline.TabIndex = 0;
            this.m_accessIntervalOutline.Text = "AccessIntervalOutline";
            // 
            // m_accessInterval
            // 
            this.m_accessInterval.AutoSize = true;
            this.m_accessInterval.Location = new System.Drawing.Point(57, 60);
            this.m_accessInterval.Name = "m_accessInterval";
            this.m_accessInterval.Size = new System.Drawing.Size(81, 12);
            this.m_accessInterval.TabIndex = 0;
            this.m_accessInterval.Text = "AccessInterval";
            // 
            // m_readData
            // 
            this.m_readData.AutoSize = true;
            this.m_readData.Location = new System.Drawing.Point(60, 450);
            this.m_readData.Name = "m_readData";
            this.m_readData.Size = new System.Drawing.Size(55, 12);
            this.m_readData.TabIndex = 0;
            this.m_readData.Text = "ReadData";
            // 
            // m_change
            // 
            this.m_change.Location = new System.Drawing.Point(460, 447);
            this.m_change.Name = "m_change";
            this.m_change.Size = new System.Drawing.Size(60, 20);
            this.m_change.TabIndex = 4;
            this.m_change.Text = "Change";
            this.m_change.UseVisualStyleBackColor = true;
            this.m_change.Click += new System.EventHandler(this.ClickReadDataChangeButton);
            // 
            // m_second
            // 
            this.m_second.AutoSize = true;
            this.m_second.Location = new System.Drawing.Point(417, 59);
            this.m_second.Name = "m_second";
            this.m_second.Size = new System.Drawing.Size(42, 12);
            this.m_second.TabIndex = 0;
            this.m_second.Text = "Second";
            // 
            // m_milliSecond
            // 
            this.m_milliSecond.AutoSize = true;
            this.m_milliSecond.Location = new System.Drawing.Point(483, 82);
            this.m_milliSecond.Name = "m_milliSecond";
            this.m_milliSecond.Size = new System.Drawing.Size(63, 12);
            this.m_milliSecond.TabIndex = 0;
            this.m_milliSecond.Text = "MilliSecond";
            // 
            // m_accessKindComboBox
            // 
            this.m_accessKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_accessKindComboBox.FormattingEnabled = true;
            this.m_accessKindComboBox.Location = new System.Drawing.Point(190, 56);
            this.m_accessKindComboBox.Name = "m_accessKindComboBox";
            this.m_accessKindComboBox.Size = new System.Drawing.Size(250, 20);
            this.m_accessKindComboBox.TabIndex = 1;
            this.m_accessKindComboBox.SelectionChanging +=new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChengingAccessKind);
            // 
            // m_selectSecond
            // 
            this.m_selectSecond.AutoSize = true;
            this.m_selectSecond.Location = new System.Drawing.Point(187, 58);
            this.m_selectSecond.Name = "m_selectSecond";
            this.m_selectSecond.Size = new System.Drawing.Size(92, 16);
            this.m_selectSecond.TabIndex = 1;
            this.m_selectSecond.Text = "SelectSecond";
            this.m_selectSecond.UseVisualStyleBackColor = true;
            this.m_selectSecond.CheckedChanged += new System.EventHandler(this.CheckedChangedSelectSecond);
            // 
            // m_selectMillisecond
            // 
            this.m_selectMillisecond.AutoSize = true;
            this.m_selectMillisecond.Location = new System.Drawing.Point(187, 81);
            this.m_selectMillisecond.Name = "m_selectMillisecond";
            this.m_selectMillisecond.Size = new System.Drawing.Size(112, 16);
            this.m_selectMillisecond.TabIndex = 2;
            this.m_selectMillisecond.Text = "SelectMillisecond";
            this.m_selectMillisecond.UseVisualStyleBackColor = true;
            this.m_selectMillisecond.CheckedChanged += new System.EventHandler(this.CheckedChangedSelectMillisecond);
            // 
            // m_secondNumericUpDown
            // 
            this.m_secondNumericUpDown.Location = new System.Drawing.Point(351, 56);
            this.m_secondNumericUpDown.Name = "m_secondNumericUpDown";
            this.m_secondNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.m_secondNumericUpDown.TabIndex = 4;
            this.m_secondNumericUpDown.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingSecond);
            this.m_secondNumericUpDown.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingSecond);
            this.m_secondNumericUpDown.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownSecond);
            // 
            // m_millisecondNumericUpDown
            // 
            this.m_millisecondNumericUpDown.Location = new System.Drawing.Point(351, 79);
            this.m_millisecondNumericUpDown.Name = "m_millisecondNumericUpDown";
            this.m_millisecondNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.m_millisecondNumericUpDown.TabIndex = 5;
            this.m_millisecondNumericUpDown.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingMillisecond);
            this.m_millisecondNumericUpDown.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingMillisecond);
            this.m_millisecondNumericUpDown.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownMiliSecond);
            // 
            // m_millisecondComboBox
            // 
            this.m_millisecondComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_millisecondComboBox.FormattingEnabled = true;
            this.m_millisecondComboBox.Location = new System.Drawing.Point(417, 78);
            this.m_millisecondComboBox.Name = "m_millisecondComboBox";
            this.m_millisecondComboBox.Size = new System.Drawing.Size(60, 20);
            this.m_millisecondComboBox.TabIndex = 6;
            this.m_millisecondComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingMillisecondComboBox);
            // 
            // m_readDataTextBox
            // 
            this.m_readDataTextBox.Location = new System.Drawing.Point(190, 448);
            this.m_readDataTextBox.Name = "m_readDataTextBox";
            this.m_readDataTextBox.ReadOnly = true;
            this.m_readDataTextBox.Size = new System.Drawing.Size(260, 19);
            this.m_readDataTextBox.TabIndex = 3;
            // 
            // m_readOutTitle
            // 
            this.m_readOutTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_readOutTitle.Location = new System.Drawing.Point(10, 0);
            this.m_readOutTitle.Name = "m_readOutTitle";
            this.m_readOutTitle.Size = new System.Drawing.Size(810, 20);
            this.m_readOutTitle.TabIndex = 0;
            this.m_readOutTitle.Text = "ReadOut";
            this.m_readOutTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_accessIntervalTitle
            // 
            this.m_accessIntervalTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_accessIntervalTitle.Location = new System.Drawing.Point(7, 0);
            this.m_accessIntervalTitle.Name = "m_accessIntervalTitle";
            this.m_accessIntervalTitle.Size = new System.Drawing.Size(810, 20);
            this.m_accessIntervalTitle.TabIndex = 0;
            this.m_accessIntervalTitle.Text = "AccessInterval";
            this.m_accessIntervalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_readDataTitle
            // 
            this.m_readDataTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_readDataTitle.Location = new System.Drawing.Point(10, 420);
            this.m_readDataTitle.Name = "m_readDataTitle";
            this.m_readDataTitle.Size = new System.Drawing.Size(810, 20);
            this.m_readDataTitle.TabIndex = 0;
            this.m_readDataTitle.Text = "ReadData";
            this.m_readDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_accessIntervalPanel
            // 
            this.m_accessIntervalPanel.Controls.Add(this.m_accessIntervalTitle);
            this.m_accessIntervalPanel.Controls.Add(this.m_millisecondComboBox);
            this.m_accessIntervalPanel.Controls.Add(this.m_millisecondNumericUpDown);
            this.m_accessIntervalPanel.Controls.Add(this.m_secondNumericUpDown);
            this.m_accessIntervalPanel.Controls.Add(this.m_selectMillisecond);
            this.m_accessIntervalPanel.Controls.Add(this.m_selectSecond);
            this.m_accessIntervalPanel.Controls.Add(this.m_milliSecond);
            this.m_accessIntervalPanel.Controls.Add(this.m_second);
            this.m_accessIntervalPanel.Controls.Add(this.m_accessInterval);
            this.m_accessIntervalPanel.Controls.Add(this.m_accessIntervalOutline);
            this.m_accessIntervalPanel.Location = new System.Drawing.Point(3, 300);
            this.m_accessIntervalPanel.Name = "m_accessIntervalPanel";
            this.m_accessIntervalPanel.Size = new System.Drawing.Size(826, 114);
            this.m_accessIntervalPanel.TabIndex = 2;
            // 
            // m_toolTipSecond
            // 
            this.m_toolTipSecond.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipSecond.IsBalloon = true;
            this.m_toolTipSecond.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipMiliSecond
            // 
            this.m_toolTipMiliSecond.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipMiliSecond.IsBalloon = true;
            this.m_toolTipMiliSecond.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // JobReadOutControl
            //
            this.Controls.Add(this.m_accessIntervalPanel);
            this.Controls.Add(this.m_readDataTitle);
            this.Controls.Add(this.m_readOutTitle);
            this.Controls.Add(this.m_readDataTextBox);
            this.Controls.Add(this.m_accessKindComboBox);
            this.Controls.Add(this.m_change);
            this.Controls.Add(this.m_readData);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_accessKind);
            this.Controls.Add(this.m_accessKindOutline);
            this.Name = "JobReadOutControl";
            this.Size = new System.Drawing.Size(830, 480);
            this.panel1.ResumeLayout(false);
            this.m_controlCPUPanel.ResumeLayout(false);
            this.m_controlCPUPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.m_universalPanel.ResumeLayout(false);
            this.m_universalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_accessIntervalPanel.ResumeLayout(false);
            this.m_accessIntervalPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
