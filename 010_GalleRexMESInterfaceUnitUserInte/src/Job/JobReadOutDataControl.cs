/*
 * Edits a job's data-access setting: a combo box picks the code stored in column MNTRNG_TRGT_CD of
 * the single row of table TRIGGER_MONITORING_TARGET, and an explanation label follows the choice.
 * EnterPage initializes MonitoringTargetFormIF for page ID, loads m_dataSet through DataToView and
 * clears the edit flag. The OK and Cancel buttons only record m_workPageResult and raise the
 * page-closed event; CanLeavePage is the gate, always writing the combo back with SetData, then on
 * OK confirming any access-kind reset, validating and committing, and on Cancel confirming the
 * discard of edits before cancelling. LeavePage copies the working result into PageResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ編集 - データアクセス設定
    /// </summary>
    public partial class JobReadOutDataControl :PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobReadOutDataControl()
        {
            // コンポーネント初期化.
            InitializeComponent();

            // コンボボックス抽出対象
            JobCommon.SetComboTargetData(m_targetDataComboBox);

            // ボタン制御
            AcceptButton = m_okButton;
            // The list below ties column MNTRNG_TRGT_CD to the combo box for this page's field
            // handling.
            CancelButton = m_cancelButton;

            // 画面項目管理情報
            m_control = new List<ControlField>() { new ControlField("MNTRNG_TRGT_CD", m_targetDataComboBox) };
        }

        /// <summary>
        /// ジョブ設定状態保持
        /// </summary>
        public JobSettingState SettingState { private get; set; }

        #region ページID

        /// <summary>
        /// ページID
        /// </summary>
        public ushort ID { get; set; }

        #endregion

        #region リソース

        /// <summary>
        /// 初期化共通 リソース
        /// </summary>
        public override void LoadResource()
        {           
            // リソース
            System.Resources.ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);

            // The label starts with the text for code 1; DataToView then replaces it with the text
            // matching the stored code.
            m_dataAccessSettingExplanation.Text = Resources.JobReadOutDataControl_m_dataAccessSettingExplanationTriggerData_Text;
        }

        #endregion

        #region 画面制御

        /// <summary>
        /// 初期化共通 画面制御
        /// </summary>
        /// <param name="pageData">引継ぎデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // 初期化
            DataSet work = null;
            // The data set Init gives back is not used here; DataToView reads the page data again
            // with GetData.
            MonitoringTargetFormIF.Init(ID, out work);

            // 表示
            DataToView();

            // 未編集
            m_editing = false;
        }

        /// <summary>
        /// 表示
        /// </summary>
        private void DataToView()
        {
            // 取得
            MonitoringTargetFormIF.GetData(ID, out m_dataSet);
            // Only a table with exactly one row is shown; otherwise the combo keeps its current
            // selection. The (ushort) cast unboxes, so the column must hold a ushort or an
            // InvalidCastException is thrown.
            DataTable tableA = m_dataSet.Tables["TRIGGER_MONITORING_TARGET"];

            // データ
            if (tableA != null && 1 == tableA.Rows.Count)
            {
                // データ行
                DataRow rowA = tableA.Rows[0];

                // データアクセス設定 表示
                ChangemDataAccessSettingExplanation((ushort)rowA["MNTRNG_TRGT_CD"]);
            }
        }

        /// <summary>
        /// 変更
        /// </summary>
        private void ViewToData()
        {
            // m_dataSet comes from DataToView, so EnterPage must have run before this is called.
            DataTable tableA = m_dataSet.Tables["TRIGGER_MONITORING_TARGET"];

            if (tableA != null && 1 == tableA.Rows.Count)
            {
                // データ行
                DataRow rowA = tableA.Rows[0];

                // データアクセス設定
                rowA["MNTRNG_TRGT_CD"] = m_targetDataComboBox.SelectedValue;
            }

            // SetData runs even when no row was written, passing the data set on unchanged.
            MonitoringTargetFormIF.SetData(ID, m_dataSet);
        }

        /// <summary>
        /// 離脱可能確認
        /// </summary>
        /// <param name="pageData">引継ぎデータ</param>
        /// <returns>可能か否か</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ViewToData runs first on both paths, so the form interface holds the current combo
            // value before it is committed or cancelled.
            bool enabled = true;

            // 取り込み
            ViewToData();

            // OK
            if (PageResult.OK == m_workPageResult)
            {
                // アクセス種別変更確認
                enabled = this.ConfirmChangeAccessKind();

                // アクセス種別OK
                if (enabled)
                {
                    // 確認
                    enabled = this.CheckData();
                    // 反映
                    if (enabled)
                    {
                        // 確定
                        MonitoringTargetFormIF.Commit(ID, m_dataSet);
                    }
                }
            }
            // Cancel
            else
            {
                // 編集中判定
                bool editing = this.IsEditing();

                // 編集中
                if (editing)
                {
                    // 編集中で抜ける場合は確認
                    string message = Messages.JobReadOutDataControl_ConfirmCancel;
                    // Button2 (Cancel) is the default, so pressing Enter keeps the page open with
                    // its edits.
                    DialogResult answer = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != answer)
                    {
                        enabled = false;
                    }
                }

                // キャンセル
                if (enabled)
                {
                    // The edits are discarded only when leaving is allowed, either because nothing
                    // was edited or because the user answered OK.
                    MonitoringTargetFormIF.Cancel();
                }
            }

            if (!enabled)
            {
                // Resetting to None stops a later close from reusing this choice; for example,
                // after a failed OK, closing the window by other means takes the Cancel branch
                // instead of committing.
                m_workPageResult = PageResult.None;
            }

            return enabled;
        }

        /// <summary>
        /// アクセス種別変更確認
        /// </summary>
        /// <returns>OKか否か</returns>
        private bool ConfirmChangeAccessKind()
        {
            bool enabled = true;

            // 対象データ取得
            DataSet changeData;
            // The data set this check returns is not used here; false means the access kinds are
            // out of balance and a reset must be confirmed.
            bool balance = MonitoringTargetFormIF.CheckTriggerAccessTypeCode(ID, out changeData);

            // アクセス種別がのアンバランスがある場合
            if (!balance)
            {
                // 確認（変更の場合）
                string message = Messages.JobReadOutDataControl_ConfirmChange;
                // Cancel is the default button, so Enter declines the reset and blocks leaving.
                DialogResult answer = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // OK
                if (answer == DialogResult.OK)
                {
                    // 監視対象の情報を設定状態、トリガー情報、ジョブ条件移行情報の設定状態を初期化する
                    MonitoringTargetFormIF.InitializeAccessTypeData(ID);
                    // 各ページの設定状態リセット
                    JobPageState state;
                    // SettingState is only assigned from outside, so it must be set before this
                    // path runs; the pre-, main- and post-process pages all become unsettled.
                    state = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                    state.Settled = false;
                    state = SettingState.GetPageState(JobCommon.JobPage.MainProcess);
                    state.Settled = false;
                    state = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                    state.Settled = false;
                    // Listeners are notified once, after all three flags have been cleared.
                    SettingState.NotifyJobSettingStateChange();
                }
                // いいえ
                else if (answer == DialogResult.Cancel)
                {
                    // Only Cancel blocks leaving; with OK the reset has already been applied and
                    // true is returned.
                    enabled = false;
                }
            }

            return enabled;
        }

        /// <summary>
        /// 確認
        /// </summary>
        /// <returns>確認可能か否か</returns>
        private bool CheckData()
        {
            DataSet work;
            bool enabled = true;

            // アクセス種別構成整合
            if (!MonitoringTargetFormIF.CheckTriggerAccessTypeCode(ID, out work))
            {
                // The data set from the failing check goes to ShowError here and to SetFocus
                // below, so the message and the focus both use what that check returned.
                MessageHelper.ShowError(this, work, 0, "管理CPU高速アクセス時のジョブ構成の不整合");
                enabled = false;
            }
            // 無し指定データアクセス条件種別コード
            else if (!MonitoringTargetFormIF.CheckConditionTypeDataAccess(ID, out work))
            {
                // This check runs only when the access-kind check passed, so at most one error is
                // shown per attempt.
                MessageHelper.ShowError(this, work, string.Empty);
                enabled = false;
            }

            if (!enabled)
            {
                this.SetFocus(work);
            }

            return enabled;
        }

        /// <summary>
        /// 離脱共通
        /// </summary>
        /// <param name="pageData">引継ぎデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // 結果
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 編集中判定
        /// </summary>
        /// <returns>編集中か</returns>
        public override bool IsEditing()
        {
            // EnterPage clears the flag after DataToView, so setting the stored selection while
            // displaying never counts as an edit; only a later combo selection change sets it.
            return m_editing;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // Only the choice is recorded here; commit or cancel happens when CanLeavePage runs.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタン押下
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        #endregion

        #region テーブル制御

        /// <summary>
        /// 対象データコンボボックス選択変更時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void SelectionChangingTargetDataComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // データアクセス設定 表示
            this.ChangemDataAccessSettingExplanation((ushort)m_targetDataComboBox.SelectedValue);

            // 編集中
            m_editing = true;
        }

        /// <summary>
        /// データアクセス設定 変更
        /// </summary>
        /// <param name="readTarget">データアクセス設定</param>
        private void ChangemDataAccessSettingExplanation(ushort readTarget)
        {
            // アクセス情報有りの場合
            m_targetDataComboBox.SelectedValue = readTarget;
            // The combo is set first so that, when called from DataToView, it shows the stored
            // code. Code 1 selects the trigger-data explanation; any other value, such as 0 or 2,
            // gets the all-data text.
            if (1 == readTarget)
            {
                m_dataAccessSettingExplanation.Text = Resources.JobReadOutDataControl_m_dataAccessSettingExplanationTriggerData_Text;
            }
            // アクセス情報無しの場合
            else
            {
                m_dataAccessSettingExplanation.Text = Resources.JobReadOutDataControl_m_dataAccessSettingExplanationAllData_Text;
            }
        }

        #endregion

        #region 宣言

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 編集中か否か
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// 結果の作業用
        /// </summary>
        private PageResult m_workPageResult;

        #endregion
    }
}
