/*
 * Binds the Job debug settings page to a job's DataSet. EnterPage loads the DataSet through
 * DebugFormIF into m_dataSet, copies its JOBS_INFO and JOBS_DEBUG rows into the combo boxes and
 * check boxes, then clears the edit flag that the control event handlers set. CanLeavePage writes
 * the controls back into m_dataSet and passes it to DebugFormIF.SetData. It then picks a path: a
 * page switch runs the data checks, OK runs the status and data checks and commits, and any other
 * result asks for confirmation and cancels. EnterPage must run before CanLeavePage, because
 * ViewToData reads the m_dataSet that DataToView loads.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// Job[デバッグ設定]タブのユーザコントロールを提供します。
    /// </summary>
    public partial class JobDebugControl : PageControl
    {
        /// <summary>ジョブ情報を取得、設定します。</summary>
        public JobInfomation Infomation { get; set; }

        /// <summary>Jobタブのデバック画面で使用するコントロールリストを設定します。</summary>
        public List<ControlField> ControlField
        {
            // Appends rather than replaces, so the five mappings built in Initialize stay, and
            // each later assignment adds its entries after them.
            set { m_control.AddRange(value); }
        }

        /// <summary>ジョブ情報</summary>
        private DataSet m_dataSet;

        /// <summary>編集中判定</summary>
        private bool m_editing;

        // JobSettingControlで使用するイベントハンドラの定義
        /// <summary>[デバッグ設定]タブを表示するためのイベントハンドラ定義</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, EventArgs e);
        /// <summary>[デバッグ設定]タブをの表示を抑止するためのイベントハンドラ定義</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>[デバッグ設定]タブを表示するためのイベントハンドラ</summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;
        /// <summary>[デバッグ設定]タブを表示を抑止するためのイベントハンドラ</summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;

        #region コンストラクタ

        /// <summary>デバッグ設定画面のコンストラクタです。(コンストラクタ)</summary>
        public JobDebugControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the combo boxes created there.
            Initialize();
        }

        /// <summary>デバッグ設定画面のイニシャライザです。(メソッド)</summary>
        private void Initialize()
        {
            // Fills both combo boxes with their item lists before they are registered, so their
            // SelectedValue can later be set from the ushort flag columns.
            JobCommon.SetComboDetailLog(this.m_detailLogComboBox);
            JobCommon.SetComboActionLog(this.m_actionLogComboBox);

            // Pairs each JOBS_DEBUG column name with the control that shows it; these are the same
            // five columns that DataToView and ViewToData read and write by hand.
            m_control = new List<ControlField>()
               {new ControlField("PT_EVNT_LG_FG", m_actionLogComboBox)
               , new ControlField("PT_DTL_LG_FG", m_detailLogComboBox)
               , new ControlField("INHBT_DEV_OTPT_FG", m_outputDataStopDeviceMemory)
               , new ControlField("INHBT_DB_OTPT_FG", m_outputDataStopDB)
               , new ControlField("INHBT_JB_ACTVTN_FG", m_jobStartingStopTrigger)
               };
        }
        #endregion

        /// <summary>リソースの読み込み処理です。</summary>
        public override void LoadResource()
        {
            // Applies this assembly's resource strings to the control tree through the shared
            // ResourceHelper.
            ResourceManager resMan = Resources.ResourceManager;
            ResourceHelper.LoadResource(resMan, this);
        }

        #region イベントハンドラ

        /// <summary>JobManagerFormを閉じる処理を行います。(メソッド)</summary>
        /// <param name="pageData">ページ遷移時のデータ</param>
        public override bool CanLeavePage(PageData pageData)
        {
            bool result = true;
            // Runs before every branch, so even a cancelled leave pushes the current control
            // values to DebugFormIF.SetData.
            ViewToData();

            // ページ遷移終了時の処理
            if (pageData != null)
            {
                // A non-null pageData means a move to another page: only the data checks run, with
                // no status check and no commit.
                result = CanLeavePageChange();
            }
            // OK時の処理
            else if (PageResult.OK == PageResult)
            {
                result = CanLeavePageOK();
            }
            // Cancel時の処理
            else
            {
                // Cancel時の処理
                result = CanLeavePageCancel();
            }
            return result;
        }

        /// <summary>CanLeavePageChangeメソッド</summary>
        /// <returns>結果</returns>
        private bool CanLeavePageChange()
        {
            bool result = true;
            result = CheckData();
            return result;
        }

        /// <summary>CanLeavePageOKメソッド</summary>
        /// <returns>結果</returns>
        private bool CanLeavePageOK()
        {
            bool result = true;
            // Each step runs only if the previous one passed, so a failing status check skips the
            // data checks, and any failure keeps the page open without committing.
            result = CheckStatus();
            if (result)
            {
                result = CheckData();
            }
            if (result)
            {
                // Commits the m_dataSet that ViewToData has just refreshed from the controls.
                DebugFormIF.Commit(Infomation.ID, m_dataSet);
            }
            return result;
        }

        /// <summary>CanLeavePageCancelメソッド</summary>
        /// <returns>結果</returns>
        private bool CanLeavePageCancel()
        {
            bool result = true;
            // Counts as edited if this page, the wizard or the transaction data reports a change;
            // with no edits, cancel goes ahead without asking.
            bool isEditing = IsEditing();
            if (isEditing)
            {
                // 【キャンセルの確認】モーダレスダイアログを表示
                string cancelMessage = Messages.JobDebugControl_ConfirmCancel;
                DialogResult dialogResult =
                    MessageHelper.ShowConfirm(this, cancelMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // Any answer other than OK, including closing the dialog, keeps the page open.
                if (DialogResult.OK != dialogResult)
                {
                    result = false;
                }
            }
            if (result)
            {
                // Reached only when nothing was edited or the user confirmed.
                DebugFormIF.Cancel();
            }
            return result;
        }

        #endregion

        /// <summary>ページ終了時の処理です。</summary>
        /// <param name="pageData">ページ遷移時のデータ</param>
        public override void LeavePage(PageData pageData)
        {

        }

        /// <summary>ページ開始時の処理です。</summary>
        /// <param name="pageData">ページ遷移時のデータ</param>
        public override void EnterPage(PageData pageData)
        {
            DataToView();
            // Cleared after DataToView, so any edit flag raised by handlers while the stored
            // values are loaded into the controls is dropped, and the page starts as unedited.
            m_editing = false;
        }

        /// <summary>データチェックです。</summary>
        /// <returns>チェックの良し悪し</returns>
        private bool CheckData()
        {
            bool result = true;


            // Shared by all three checks; the else-if chain stops at the first failure, so ds
            // holds that check's result for the error message and for SetFocus.
            DataSet ds;

            // 重複チェック
            if (!DebugFormIF.CheckJobNameDuplicate(out ds))
            {
                // 重複あり
                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0019);
                result = false;
            }
            // 連動バッファリングのトリガアクセス種別整合性チェック
            else if (!DebugFormIF.CheckValidTriggerBuffering(this.Infomation.ID, out ds))
            {
                // 不整合あり
                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0040);
                result = false;
            }
            // トリガのアクセス種別整合性チェック。
            else if (!DebugFormIF.CheckTriggerAccessTypeCode(this.Infomation.ID, out ds))
            {
                // 不整合あり
                MessageHelper.ShowError(this, ds, 0, Messages.DefaultToolErrorMsg_0077);
                result = false;
            }
            if (!result)
            {
                // Called once, with the DataSet of whichever check failed.
                SetFocus(ds);
            }

            return result;
        }

        /// <summary>データ状況チェックです。</summary>
        /// <returns>チェックの良し悪し</returns>
        private bool CheckStatus()
        {
            bool result = true;

            DataSet ds;

            // ジョブ状態情報チェック
            if (!DebugFormIF.CheckJobStatusInfo(Infomation.ID, out ds))
            {
                // Scans STATUS_CONTENT only when the overall job status check failed.
                using (DataTable dt = ds.Tables["STATUS_CONTENT"])
                {
                    // Reports only the first failed row whose code is handled, then stops. For
                    // example, failed rows with codes 3 and then 1 show only message 0024. A
                    // failed row with a code not listed here shows nothing and leaves result true.
                    foreach (DataRow row in dt.Rows)
                    {
                        // 不整合あり
                        if (!(bool)row["CHECK_RESULT"])
                        {
                            // STATUS_CODE is unboxed straight to ushort, so the column must hold
                            // ushort values or the cast throws InvalidCastException.
                            if ((ushort)1 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0022);
                                result = false;
                                break;
                            }
                            else if ((ushort)2 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0023);
                                result = false;
                                break;
                            }
                            else if ((ushort)15 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, string.Empty);
                                result = false;
                                break;
                            }
                            else if ((ushort)3 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0024);
                                result = false;
                                break;
                            }
                            else if ((ushort)4 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0025);
                                result = false;
                                break;
                            }
                            else if ((ushort)5 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0021);
                                result = false;
                                break;
                            }
                            else if ((ushort)6 == (ushort)row["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0026);
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>データから画面に設定します。</summary>
        private void DataToView()
        {
            // Replaces m_dataSet on every page entry, so edits from an earlier visit that were not
            // committed are reloaded from DebugFormIF.
            DebugFormIF.GetData(Infomation.ID, out m_dataSet);

            DataTable table;
            // 情報
            table = m_dataSet.Tables["JOBS_INFO"];
            // Copies only when the table holds exactly one row; with zero or several rows,
            // Infomation keeps its previous name and comment.
            if (table != null && 1 == table.Rows.Count)
            {
                DataRow row = table.Rows[0];
                Infomation.JobName = (string)row["JB_NM"];
                Infomation.Comment = (string)row["CMMNT"];
            }
            // デバック
            table = m_dataSet.Tables["JOBS_DEBUG"];
            if (table != null && 1 == table.Rows.Count)
            {
                DataRow row = table.Rows[0];
                // Goes through SetActionLogComboBox so the detail-log panel is enabled or disabled
                // to match the stored action-log value.
                SetActionLogComboBox((ushort)row["PT_EVNT_LG_FG"]);
                // Set directly; whether it can be changed is governed by the panel state chosen on
                // the line above.
                m_detailLogComboBox.SelectedValue = (ushort)row["PT_DTL_LG_FG"];

                // Any nonzero stored value checks the box; ViewToData writes back only 0 or 1, so
                // a stored 2 is saved as 1 after a round trip.
                if ((ushort)row["INHBT_DEV_OTPT_FG"] == 0)
                {
                    m_outputDataStopDeviceMemory.Checked = false;
                }
                else
                {
                    m_outputDataStopDeviceMemory.Checked = true;
                }

                if ((ushort)row["INHBT_DB_OTPT_FG"] == 0)
                {
                    m_outputDataStopDB.Checked = false;
                }
                else
                {
                    m_outputDataStopDB.Checked = true;
                }

                if ((ushort)row["INHBT_JB_ACTVTN_FG"] == 0)
                {
                    m_jobStartingStopTrigger.Checked = false;
                }
                else
                {
                    m_jobStartingStopTrigger.Checked = true;
                }
            }
        }

        /// <summary>
        /// 動作ログの設定
        /// </summary>
        /// <param name="actionLog">動作ログ</param>
        private void SetActionLogComboBox(ushort actionLog)
        {
            m_actionLogComboBox.SelectedValue = actionLog;
            // Only the value 1 enables the panel here; any other value, such as 0 or 2, leaves it
            // disabled.
            if (1 == actionLog)
            {
                m_detailLogPanel.Enabled = true;
            }
            else
            {
                m_detailLogPanel.Enabled = false;
            }
        }

        /// <summary>画面からデータに設定します。</summary>
        private void ViewToData()
        {
            DataTable table;

            // 情報
            table = m_dataSet.Tables["JOBS_INFO"];
            // Same one-row rule as DataToView; the job name and comment come from Infomation,
            // which other tabs may have changed.
            if (table != null && 1 == table.Rows.Count)
            {
                DataRow row = table.Rows[0];
                row["JB_NM"] = Infomation.JobName;
                row["CMMNT"] = Infomation.Comment;
            }

            // デバック
            table = m_dataSet.Tables["JOBS_DEBUG"];
            if (table != null && 1 == table.Rows.Count)
            {
                DataRow row = table.Rows[0];
                // Stores the combo boxes' SelectedValue objects as they are, without conversion.
                row["PT_EVNT_LG_FG"] = m_actionLogComboBox.SelectedValue;
                row["PT_DTL_LG_FG"] = m_detailLogComboBox.SelectedValue;
                if(m_outputDataStopDeviceMemory.Checked)
                {
                    row["INHBT_DEV_OTPT_FG"] = 1;
                }
                else
                {
                    row["INHBT_DEV_OTPT_FG"] = 0;
                }
                if(m_outputDataStopDB.Checked)
                {
                    row["INHBT_DB_OTPT_FG"] = 1;
                }
                else
                {
                    row["INHBT_DB_OTPT_FG"] = 0;
                }
                if(m_jobStartingStopTrigger.Checked)
                {
                    row["INHBT_JB_ACTVTN_FG"] = 1;
                }
                else
                {
                    row["INHBT_JB_ACTVTN_FG"] = 0;
                }
            }

            // Hands the updated DataSet to DebugFormIF each time, before any check or commit.
            DebugFormIF.SetData(this.Infomation.ID, m_dataSet);
        }

        #region イベントハンドラ

        /// <summary>DetailLog値変更の処理です。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingActionLogComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // SelectionChanging carries the value about to be selected. Choosing 0 forces the
            // detail log to 0 and locks its panel, so detail logging cannot stay on while action
            // logging is off.
            if ((ushort)e.NextSelectedValue == 0)
            {
                m_detailLogComboBox.SelectedValue = (ushort)0;
                m_detailLogPanel.Enabled = false;
            }
            else
            {
                m_detailLogPanel.Enabled = true;
            }
            // Set for every selection change, even one that picks the current value again.
            m_editing = true;
        }

        /// <summary>ジョブ起動停止トリガ値変更の処理です。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedJobStartingStopTrigger(object sender, EventArgs e)
        {
            // Also fires when DataToView sets Checked; EnterPage clears the flag afterwards.
            m_editing = true;
        }

        /// <summary>DetailLog値変更の処理です。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingDetailLogComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            m_editing = true;
        }

        /// <summary>デバイスメモリ出力停止値変更の処理です。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedOutputDataStopDeviceMemory(object sender, EventArgs e)
        {
            m_editing = true;
        }
        /// <summary>DB出力停止値変更の処理です。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedOutputDataStopDB(object sender, EventArgs e)
        {
            m_editing = true;
        }

        /// <summary>
        /// 編集中か判定します。
        /// </summary>
        /// <returns>true:編集中,false:未編集</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | evaluates all three operands, so IsUpdatedTransactionData is
            // called every time.
            return this.m_editing | Infomation.IsEditingWizard | DebugFormIF.IsUpdatedTransactionData();
        }

        #endregion

        /// <summary>[デバッグ設定]タブを表示します。</summary>
        public override void SwitchShowBalloon()
        {
            EventArgs e = new System.EventArgs();
            // Invoke on an event with no subscribers throws NullReferenceException, so the owning
            // JobSettingControl must subscribe before this runs.
            SwitchShowBalloonJobSettingControl.Invoke(this, e);
        }
        /// <summary>[デバッグ設定]タブの表示を抑止します。</summary>
        public override void HideBalloon()
        {
            EventArgs e = new System.EventArgs();
            // Same rule: a HideBalloonJobSettingControl handler must be attached first.
            HideBalloonJobSettingControl.Invoke(this, e);
        }
    }
}
