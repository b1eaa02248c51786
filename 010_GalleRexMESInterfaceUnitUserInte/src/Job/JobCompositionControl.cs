/*
 * Drives the composition page of a job-setting wizard. It loads a job's records from the
 * business-layer interface into a DataSet and shows them as a construct choice, two process check
 * boxes and two limit text boxes. Edits are written back before every navigation or confirmation.
 * EnterPage does its one-time setup (creating a new job, or deriving page states for an existing
 * one) and then calls DataToView, while CanLeavePage always calls ViewToData first and then
 * branches into page change, OK commit or cancel. The construct choice and check boxes also update
 * the shared SettingState, opening or closing the pre- and post-process pages and notifying the
 * main window. The ignore flags silence the check-box handlers while the code sets the boxes
 * itself, and m_editing records user edits for the cancel confirmation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System.Resources;
using JobCompositionFormIF = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.JobCompositionFormIF;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// JOB構成画面コントローラクラス
    /// </summary>
    public partial class JobCompositionControl : PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobCompositionControl()
        {
            // コンポーネント初期化
            this.InitializeComponent();

            // フィールド初期化
            m_ignorePreFlag = false;
            // Both ignore flags start cleared so that the first user click on either check box
            // runs its handler; DataToView and the decline branches of the check handlers raise
            // them only briefly.
            m_ignorePostFlag = false;

            // 表示設定
            m_basePanel.Visible = true;
            // The starting layout is the simple construct: the base diagram is shown, and the
            // extended diagram and the limit panel are hidden. ChangeConstructPage swaps these
            // whenever the construct value is applied.
            m_extendPanel.Visible = false;
            m_jobExtendActionPanel.Visible = false;

            // コンボボックス作成
            JobCommon.SetComboJobComposition(m_jobConstructComboBox);

            // プロセス選択上限値の初期値を1に設定
            m_preProcessLimitMax.Text = "1";
            // Both limits start at "1", matching the designer's checked state of both boxes;
            // ChangePreProcess and ChangePostProcess also write "1" when a box is checked and "0"
            // when it is cleared.
            m_postProcessLimitMax.Text = "1";
            // The length caps come from the same item names that the TextChanging and
            // TextValidating handlers check against, so typing limits and validation share one
            // definition per item.
            m_postProcessLimitMax.MaxLength = ItemHelper.GetMaxLength("POST-ROUTINE_NUMBER");
            m_preProcessLimitMax.MaxLength = ItemHelper.GetMaxLength("PRE-ROUTINE_NUMBER");

            // フィールド初期化
            m_control = new List<ControlField>() {
                new ControlField("CMPSTN_CD", m_jobConstructComboBox),
                new ControlField("PR_RTN_FG", m_usePreProcess),
                new ControlField("PR_RTN_NM", m_preProcessLimitMax),
                new ControlField("PST_RTN_FG", m_usePostProcess),
                new ControlField("PST_RTN_NM", m_postProcessLimitMax),
            };
        }

        #region PageControl実装
        /// <summary>
        /// リソース文字列読み込み
        /// </summary>
        public override void LoadResource()
        {
            // ローカライズリソース取得
            ResourceManager resouces = Properties.Resources.ResourceManager;

            // 部品設定
            ResourceHelper.LoadResource(resouces, this);
        }

        /// <summary>
        /// ページ開始時処理
        /// </summary>
        /// <param name="pageData">ページ情報</param>
        public override void EnterPage(PageData pageData)
        {
            // 初回だけ実行
            if (!m_firstFlag)
            {
                // 新規のときは推奨JOB名を取得する
                string preferredJobName = string.Empty;
                // The name and order stay empty and 0 for an existing job; only Init for a new job
                // uses them. m_firstFlag is set to true at the end of this block, so the setup
                // runs on the first EnterPage only and later entries just refresh the view.
                ushort jobOrder = 0;
                // An ID of 0 marks a job that has not been created in the business layer yet.
                if (0 == Infomation.ID)
                {
                    // The suggested name comes from a JobEditor built around this control, and the
                    // new job's order is taken from the shared Infomation.
                    JobEditor jobEditor = new JobEditor(this);
                    preferredJobName = jobEditor.GetPreferredJobName();
                    jobOrder = Infomation.Order;
                }

                // BLメソッドを呼び出しJOB情報を取得
                DataSet dataSet;
                // Init fills the DataSet for the given ID; for ID 0 the branch below reads the ID
                // of the job that Init created from the JOBS_INFO table.
                JobCompositionFormIF.Init(Infomation.ID, out dataSet, preferredJobName, jobOrder);

                // Infomation.ID still holds the value it had before Init, because it is only
                // overwritten inside this branch.
                if (0 == Infomation.ID)
                {
                    // JobIDが0だったら新規で作る
                    SetJobPageStateNew(); // 新規作成
                    // The table is disposed when the using block ends, so only the copied ID
                    // survives. If the table is missing or does not have exactly one row,
                    // Infomation.ID stays 0.
                    using (DataTable jobTbl = dataSet.Tables["JOBS_INFO"])
                    {
                        if (null != jobTbl && 1 == jobTbl.Rows.Count)
                        {
                            // Exactly one row is required; with zero rows or with several rows no
                            // new ID is taken.
                            DataRow jobRow = jobTbl.Rows[0];

                            // JobIDの取得
                            Infomation.ID = (ushort)jobRow["JB_ID"];
                        }
                    }
                }
                else
                {
                    // For an existing job the page states are derived from its stored composition
                    // and access type.
                    SetJobPageStateEdit(); // 編集
                }

                // メインウィンドウに設定状態を変更通知
                SettingState.NotifyJobSettingStateChange();

                // 初回起動フラグをクリア
                m_firstFlag = true;
            }

            // ページ更新通知
            DataToView();

            // 変更無しに設定
            m_editing = false;
        }

        /// <summary>
        /// ジョブページステータスを新規登録状態に設定します
        /// </summary>
        public void SetJobPageStateNew()
        {
            // 構成
            JobPageState state = SettingState.GetPageState(JobCommon.JobPage.Composition);
            // New job: every page except Debug is needed and none is settled. Composition,
            // Trigger, MainProcess and Debug are reachable from the start.
            state.Need = true;
            state.Possible = true;
            state.Settled = false;

            // トリガ・スケジュール
            state = SettingState.GetPageState(JobCommon.JobPage.Trigger);
            state.Need = true;
            state.Possible = true;
            state.Settled = false;

            // 読み出し
            state = SettingState.GetPageState(JobCommon.JobPage.ReadOut);
            // ReadOut starts unreachable for a new job, unlike the edit case, where the access
            // type code decides.
            state.Need = true;
            state.Possible = false;
            state.Settled = false;

            // 事前プロセス
            state = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
            // PreProcess and PostProcess start closed. ChangeJobConstruct, ChangePreProcess and
            // ChangePostProcess open them later when the construct is 2 and the matching box is
            // checked.
            state.Need = true;
            state.Possible = false;
            state.Settled = false;

            // メインプロセス
            state = SettingState.GetPageState(JobCommon.JobPage.MainProcess);
            state.Need = true;
            state.Possible = true;
            state.Settled = false;

            // 事後プロセス
            state = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
            state.Need = true;
            state.Possible = false;
            state.Settled = false;

            // デバッグ
            state = SettingState.GetPageState(JobCommon.JobPage.Debug);
            // Debug is never required but is always reachable, in both the new and the edit state.
            state.Need = false;
            state.Possible = true;
            state.Settled = false;

            // 構成を選択状態にする
            SettingState.CurrentPage = JobCommon.JobPage.Composition;
        }

        /// <summary>
        /// ジョブページステータスを編集状態に設定します
        /// </summary>
        public void SetJobPageStateEdit()
        {
            // 構成
            JobPageState state = SettingState.GetPageState(JobCommon.JobPage.Composition);
            // Edit state: the job already exists, so Composition, Trigger and MainProcess are
            // marked settled from the start.
            state.Need = true;
            state.Possible = true;
            state.Settled = true;

            // トリガ・スケジュール
            state = SettingState.GetPageState(JobCommon.JobPage.Trigger);
            state.Need = true;
            state.Possible = true;
            state.Settled = true;

            // 読み出し
            state = SettingState.GetPageState(JobCommon.JobPage.ReadOut);
            state.Need = true;
            // ReadOut is reachable and settled only when the business layer accepts this job's
            // access type code; otherwise it is both closed and unsettled.
            if (JobCompositionFormIF.IsValidAccessTypeCode(Infomation.ID))
            {
                state.Possible = true;
                state.Settled = true;
            }
            else
            {
                state.Possible = false;
                state.Settled = false;
            }

            // 事前プロセス
            state = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
            state.Need = true;

            // The composition is fetched into a local DataSet here. On the first entry m_dataSet
            // is not filled until DataToView runs after this method returns.
            DataSet ds;
            JobCompositionFormIF.GetData(Infomation.ID, out ds);
            DataTable composition = ds.Tables["JOBS_COMPOSITION"];
            // When the table is missing or does not have exactly one row, only Need is set, and
            // PreProcess keeps whatever Possible and Settled values it already had.
            if (null != composition && 1 == composition.Rows.Count)
            {
                DataRow recordComposition = composition.Rows[0];
                ushort constructCode = (ushort)recordComposition["CMPSTN_CD"];
                ushort useRoutine = (ushort)recordComposition["PR_RTN_FG"];
                // The page opens only for construct 2 (process selection) with PR_RTN_FG equal to
                // 1. For example, construct 1 with a flag of 1 still leaves it closed and
                // unsettled.
                if (2 == constructCode && 1 == useRoutine)
                {
                    state.Possible = true;
                    state.Settled = true;
                }
                else
                {
                    state.Possible = false;
                    state.Settled = false;
                }
            }

            // メインプロセス
            state = SettingState.GetPageState(JobCommon.JobPage.MainProcess);
            state.Need = true;
            state.Possible = true;
            state.Settled = true;

            // 事後プロセス
            state = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
            state.Need = true;

            // The same composition row decides the post-process page, this time using PST_RTN_FG
            // and the same two conditions.
            if (null != composition && 1 == composition.Rows.Count)
            {
                DataRow recordComposition = composition.Rows[0];
                ushort constructCode = (ushort)recordComposition["CMPSTN_CD"];
                ushort useRoutine = (ushort)recordComposition["PST_RTN_FG"];
                if (2 == constructCode && 1 == useRoutine)
                {
                    state.Possible = true;
                    state.Settled = true;
                }
                else
                {
                    state.Possible = false;
                    state.Settled = false;
                }
            }

            // デバッグ
            state = SettingState.GetPageState(JobCommon.JobPage.Debug);
            state.Need = false;
            state.Possible = true;
            state.Settled = false;

            // 構成を選択状態にする
            SettingState.CurrentPage = JobCommon.JobPage.Composition;
        }

        /// <summary>
        /// 内部データを画面へ反映
        /// </summary>
        private void DataToView()
        {
            // JOB情報取得
            JobCompositionFormIF.GetData(Infomation.ID, out m_dataSet);

            // JOB基本情報
            DataTable table = m_dataSet.Tables["JOBS_INFO"];
            // Name and comment are copied into the shared Infomation so that other pages and
            // ViewToData work with the stored values.
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow record = table.Rows[0];
                Infomation.JobName = (string)record["JB_NM"];
                Infomation.Comment = (string)record["CMMNT"];
            }

            // JOB構成
            table = m_dataSet.Tables["JOBS_COMPOSITION"];
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow record = table.Rows[0];
                // ChangeConstructPage selects the stored construct and sets the panel visibility
                // before the check boxes are touched.
                ChangeConstructPage((ushort)record["CMPSTN_CD"]);

                // Setting Checked below raises CheckedChanged. With the flags raised, both
                // handlers return at once, so loading runs no ViewToData, no deletion prompt and
                // no m_editing change.
                m_ignorePreFlag = true;
                m_ignorePostFlag = true;

                // 事前プロセス
                if (0 == (ushort)record["PR_RTN_FG"])
                {
                    m_usePreProcess.Checked = false;
                }
                else
                {
                    m_usePreProcess.Checked = true;
                }
                // The shared update is called directly because the handler is silenced. It enables
                // or disables the limit controls and writes "1" or "0", which the stored limit
                // then overwrites below.
                ChangePreProcess(m_usePreProcess.Checked);

                // 事後プロセス
                if (0 == (ushort)record["PST_RTN_FG"])
                {
                    m_usePostProcess.Checked = false;
                }
                else
                {
                    m_usePostProcess.Checked = true;
                }
                ChangePostProcess(m_usePostProcess.Checked);

                // プロセス選択上限値
                m_preProcessLimitMax.Text = ((ushort)record["PR_RTN_NM"]).ToString();
                // The stored limits replace the defaults that the two update methods just wrote;
                // for example, a stored PR_RTN_NM of 3 ends up as "3" rather than "1".
                m_postProcessLimitMax.Text = ((ushort)record["PST_RTN_NM"]).ToString();

                // The flags are only lowered inside this branch because they are only raised
                // inside it.
                m_ignorePreFlag = false;
                m_ignorePostFlag = false;
            }
        }

        /// <summary>
        /// 画面入力値を内部データへ反映
        /// </summary>
        private void ViewToData()
        {
            // JOB基本情報
            DataTable table = m_dataSet.Tables["JOBS_INFO"];
            // Each table is written only when it has exactly one row, mirroring the reads in
            // DataToView.
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow record = table.Rows[0];
                record["JB_NM"] = Infomation.JobName;
                record["CMMNT"] = Infomation.Comment;
            }

            // JOB構成
            table = m_dataSet.Tables["JOBS_COMPOSITION"];
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow record = table.Rows[0];
                // The combo's SelectedValue is stored as is; the rest of this class reads it back
                // as a ushort construct code.
                record["CMPSTN_CD"] = m_jobConstructComboBox.SelectedValue;

                // 事前プロセス
                if (!m_usePreProcess.Checked)
                {
                    record["PR_RTN_FG"] = (ushort)0;
                }
                else
                {
                    record["PR_RTN_FG"] = (ushort)1;
                }

                // An empty limit box leaves the previously stored number in the record; otherwise
                // the text is parsed as a ushort.
                if (!string.IsNullOrEmpty(m_preProcessLimitMax.Text))
                {
                    record["PR_RTN_NM"] = ushort.Parse(m_preProcessLimitMax.Text);
                }

                // 事後プロセス
                if (!m_usePostProcess.Checked)
                {
                    record["PST_RTN_FG"] = (ushort)0;
                }
                else
                {
                    record["PST_RTN_FG"] = (ushort)1;
                }

                if (!string.IsNullOrEmpty(m_postProcessLimitMax.Text))
                {
                    record["PST_RTN_NM"] = ushort.Parse(m_postProcessLimitMax.Text);
                }
            }

            // 内部データ格納
            JobCompositionFormIF.SetData(Infomation.ID, m_dataSet);
        }

        /// <summary>
        /// ページ終了時処理
        /// </summary>
        /// <param name="pageData">ページ情報</param>
        /// <returns>終了可否</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ViewToData runs before any branch, so every check and the commit see the values now
            // on screen.
            bool res = true;

            // Form情報を内部データへ反映
            ViewToData();

            // ページ移動のみボタン
            if (null != pageData)
            {
                // A non-null pageData means moving to another wizard page without closing: the
                // page is validated and marked settled, but nothing is committed.
                res = CanLeavePageChange();
            }

            // OKボタン
            else if (PageResult.OK == this.PageResult)
            {
                // With no pageData, PageResult decides between the OK path and the cancel path.
                res = CanLeavePageOK();
            }

            // Cancelボタン
            else
            {
                res = CanLeavePageCancel();
            }

            return res;
        }

        /// <summary>
        /// BL呼び出し(ページ移動用)
        /// </summary>
        /// <returns>コミット成否</returns>
        private bool CanLeavePageChange()
        {
            // CheckData runs first, and CheckProcessChecked runs only if it passed, so at most one
            // error dialog appears per attempt.
            bool res = true;

            // 画面の入力内容チェック
            res = CheckData();

            // プロセスのチェックボックスのチェック確認
            if (res)
            {
                res = CheckProcessChecked();
            }

            if (res)
            {
                // Only a fully valid page is marked settled, and the main window is then told to
                // redraw the page states.
                JobPageState state = SettingState.GetPageState(JobCommon.JobPage.Composition);
                state.Settled = true;

                // メインウィンドウに設定状態を変更通知
                SettingState.NotifyJobSettingStateChange();
            }

            return res;
        }

        /// <summary>
        /// BL呼び出し(OK処理用)
        /// </summary>
        /// <returns>コミット成否</returns>
        private bool CanLeavePageOK()
        {
            // OK adds the job status check before the same two page checks, and commits only when
            // all three pass.
            bool res = true;

            // ステータスチェック
            res = CheckStatus();

            // 画面の入力内容チェック
            if (res)
            {
                res = CheckData();
            }

            // プロセスのチェックボックスのチェック確認
            if (res)
            {
                res = CheckProcessChecked();
            }

            // コミット
            if (res)
            {
                // The commit receives m_dataSet as ViewToData just filled it in CanLeavePage.
                JobCompositionFormIF.Commit(Infomation.ID, m_dataSet);
            }

            return res;
        }

        /// <summary>
        /// BL呼び出し(キャンセル用)
        /// </summary>
        /// <returns>コミット成否</returns>
        private bool CanLeavePageCancel()
        {
            // Cancel asks for confirmation only when IsEditing reports changes. The default button
            // is the second one, so pressing Enter keeps the page open. Declining returns false
            // and skips JobCompositionFormIF.Cancel.
            bool res = true;

            // 編集中か
            bool editing = IsEditing();
            if (editing)
            {
                string msg = Properties.Messages.JobCompositionControl_ConfirmCancel;
                DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != rslt)
                {
                    res = false;
                }
            }

            // キャンセル
            if (res)
            {
                JobCompositionFormIF.Cancel();
            }

            return res;
        }

        /// <summary>
        /// プロセスのチェックボックスがチェックされているか確認
        /// </summary>
        /// <returns>プロセスのチェックボックスの確認結果</returns>
        private bool CheckProcessChecked()
        {
            bool ret = true;

            // These checks apply only to construct 2; for any other construct the method returns
            // true without looking at the boxes.
            ushort jobConstruct = (ushort)m_jobConstructComboBox.SelectedValue;
            if (2 == jobConstruct)
            {
                // Under construct 2, at least one of the two process boxes must be checked, or
                // page change and OK are refused.
                if (!m_usePreProcess.Checked && !m_usePostProcess.Checked)
                {
                    // 事前・事後プロセスのチェックボックスどちらもチェックが無いとき
                    string msg = Properties.Messages.JobCompositionControl_CannotChangePage;
                    MessageHelper.ShowError(this, msg);
                    ret = false;
                }
                else
                {
                    // 事前・事後プロセスのプロセス選択上限値のチェック
                    DataSet errorMessages;

                    // Each value stays 0 when its box is unchecked or its text is empty, and
                    // TryParse also writes 0 when the text does not parse. That makes such a side
                    // fail the range check if checked, and count as 0 in the sum check.
                    ushort preProcessLimitMaxValue = 0;
                    ushort postProcessLimitMaxValue = 0;

                    // 事前
                    if (ret && m_usePreProcess.Checked)
                    {
                        // An empty box is not parsed, so the value stays 0 and fails the range
                        // check.
                        if (string.Empty != m_preProcessLimitMax.Text)
                        {
                            ushort.TryParse(m_preProcessLimitMax.Text, out preProcessLimitMaxValue);
                        }

                        // Each checked limit must lie from 1 to 10: "0" or "11" shows the
                        // pre-process error and moves focus to the box.
                        if (1 > preProcessLimitMaxValue || 10 < preProcessLimitMaxValue)
                        {
                            // エラーチェック
                            using (errorMessages = MessageHelper.MakeErrorSet(22032, 0))
                            {
                                // 編集エラー
                                MessageHelper.ShowError(this, errorMessages, string.Empty);
                                m_preProcessLimitMax.Focus();

                                ret = false;
                            }
                        }
                    }

                    // 事後
                    if (ret && m_usePostProcess.Checked)
                    {
                        // The post-process limit follows the same rule, checked only if the pre
                        // side passed.
                        if (string.Empty != m_postProcessLimitMax.Text)
                        {
                            ushort.TryParse(m_postProcessLimitMax.Text, out postProcessLimitMaxValue);
                        }

                        // Range for the post limit is also 1 to 10 inclusive; failing moves focus
                        // to the post box.
                        if (1 > postProcessLimitMaxValue || 10 < postProcessLimitMaxValue)
                        {
                            // エラーチェック
                            using (errorMessages = MessageHelper.MakeErrorSet(22033, 0))
                            {
                                // 編集エラー
                                MessageHelper.ShowError(this, errorMessages, string.Empty);
                                m_postProcessLimitMax.Focus();

                                ret = false;
                            }
                        }
                    }

                    // 事前 + 事後を10以内にする
                    if (ret && !CanChangeSumActionNum(preProcessLimitMaxValue, postProcessLimitMaxValue))
                    {
                        // Reached only when both individual checks passed; the limits must total
                        // 10 or less. For example, pre 6 with post 5 gives 11 and this error,
                        // while 6 with 4 passes. An unchecked side adds 0.
                        using (errorMessages = MessageHelper.MakeErrorSet(20843, 0))
                        {
                            // 編集エラー
                            MessageHelper.ShowError(this, errorMessages, string.Empty);

                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 画面の入力内容チェック
        /// </summary>
        /// <returns>画面の入力内容チェック結果</returns>
        private bool CheckData()
        {
            // The three business-layer checks run in order and stop at the first failure, so only
            // one message appears. Its error set also drives the focus move.
            bool rslt = true;

            DataSet errorMessages;
            // The first check is for a duplicate job name; the trigger buffering and trigger
            // access type checks follow only when it passes.
            if (!JobCompositionFormIF.CheckJobNameDuplicate(out errorMessages))
            {
                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0027);
                rslt = false;
            }
            else if (!JobCompositionFormIF.CheckValidTriggerBuffering(Infomation.ID, ref errorMessages))
            {
                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0040);
                rslt = false;
            }
            else if (!JobCompositionFormIF.CheckTriggerAccessTypeCode(Infomation.ID, ref errorMessages))
            {
                MessageHelper.ShowError(this, errorMessages, 0, Messages.DefaultToolErrorMsg_0077);
                rslt = false;
            }

            // SetFocus receives the error set from whichever check failed, so focus lands on the
            // item that set names.
            if (!rslt)
            {
                // エラーの対象項目にフォーカスを合わせる
                SetFocus(errorMessages);
            }

            return rslt;
        }

        /// <summary>
        /// ステータスチェック
        /// </summary>
        /// <returns>ステータスチェック結果</returns>
        private bool CheckStatus()
        {
            bool rslt = true;

            DataSet errorMessages;

            // On failure the returned set carries a STATUS_CONTENT table with a CHECK_RESULT and a
            // STATUS_CODE per row.
            if (!JobCompositionFormIF.CheckJobStatusInfo(Infomation.ID, out errorMessages))
            {
                // The status table is disposed when the block ends; errorMessages has already been
                // passed to any dialog by then.
                using (DataTable statusTbl = errorMessages.Tables["STATUS_CONTENT"])
                {
                    // Rows are scanned in table order, and the loop stops at the first failed row
                    // whose code is one of 1, 2, 15, 3, 4, 5 or 6, showing one message. A failed
                    // row with any other code is passed over, and rslt stays true if no listed
                    // code fails.
                    foreach (DataRow record in statusTbl.Rows)
                    {
                        if (!(bool)record["CHECK_RESULT"])
                        {
                            // Each listed status code pairs the error set with its own default
                            // text; code 15 passes an empty default instead.
                            if (1 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0022);
                                rslt = false;
                                break;
                            }
                            else if (2 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0023);
                                rslt = false;
                                break;
                            }
                            else if (15 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, string.Empty);
                                rslt = false;
                                break;
                            }
                            else if (3 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0024);
                                rslt = false;
                                break;
                            }
                            else if (4 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0025);
                                rslt = false;
                                break;
                            }
                            else if (5 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0021);
                                rslt = false;
                                break;
                            }
                            else if (6 == (ushort)record["STATUS_CODE"])
                            {
                                MessageHelper.ShowError(this, errorMessages, Messages.DefaultToolErrorMsg_0026);
                                rslt = false;
                                break;
                            }
                        }
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// ページ終了通知
        /// </summary>
        /// <param name="pageData">ページ情報</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// 編集中か確認
        /// </summary>
        /// <returns>Trueの時編集中</returns>
        public override bool IsEditing()
        {
            // Uses the non-short-circuit OR, so all three sources are read each time. The result
            // is true if this page changed, the wizard flagged edits, or the business layer holds
            // updated transaction data.
            return m_editing | Infomation.IsEditingWizard | JobCompositionFormIF.IsUpdatedTransactionData();
        }
        #endregion

        /// <summary>
        /// JOB構成変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void ChangeJobConstruct(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // 画面入力値の内部データ格納
            ViewToData();

            // flag turns false only when the user refuses the switch; the construct-dependent page
            // updates below are then skipped.
            bool flag = true;

            // 現在の設定が簡単シンプルで、かつ、プロセス選択を追加していた場合は通知する
            if ((ushort)this.m_jobConstructComboBox.SelectedValue == 1)
            {
                // SelectedValue is read here as the construct just chosen. Switching to construct
                // 1 deletes every pre and post action, so existing actions or non-default process
                // settings on either side need confirmation first.
                bool preRtn = JobCompositionFormIF.IsDeletePreActionNum(Infomation.ID, 0);
                preRtn &= JobCompositionFormIF.IsPreProcessDefault(Infomation.ID);

                bool postRtn = JobCompositionFormIF.IsDeletePostActionNum(Infomation.ID, 0);
                postRtn &= JobCompositionFormIF.IsPostProcessDefault(Infomation.ID);

                // One prompt covers both sides; confirming deletes pre and post actions together
                // and raises the status-changed event.
                if (!preRtn || !postRtn)
                {
                    string msg = Properties.Messages.JobCompositionControl_ConfirmChangeJobConstruct;
                    DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == rslt)
                    {
                        // 事前プロセスを削除
                        DeletePreProcess(0);

                        // 事後プロセスを削除
                        DeletePostProcess(0);

                        // 編集状態の変更通知
                        OnStatusChanged(EventArgs.Empty);
                    }
                    else
                    {
                        // 変更をキャンセル
                        flag = false;
                        // Declining puts construct 2 back in the combo and leaves the action data
                        // untouched. The state notification and m_editing below still run.
                        m_jobConstructComboBox.SelectedValue = (ushort)2;
                    }
                }
            }

            if (flag)
            {
                // The construct is read again because the decline branch may have just restored 2.
                if ((ushort)this.m_jobConstructComboBox.SelectedValue == 1)
                {
                    // 現在の設定が簡単シンプルの場合

                    // 表示を置き換えて簡単シンプルの表示に変更
                    ChangeConstructPage(1);
                    // Under construct 1 both process pages are closed and unsettled, whatever the
                    // check boxes show.
                    JobPageState preProcessState = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                    preProcessState.Possible = false;
                    preProcessState.Settled = false;

                    JobPageState postProcessState = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                    postProcessState.Possible = false;
                    postProcessState.Settled = false;
                }
                else
                {
                    // 現在の設定がプロセス選択の場合

                    // 表示を置き換えてプロセス選択の表示に変更
                    ChangeConstructPage(2);
                    // Under construct 2 a process page is opened only for a checked box and is not
                    // marked settled; an unchecked box leaves that page's state unchanged.
                    JobPageState preProcessState = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                    if (m_usePreProcess.Checked)
                    {
                        preProcessState.Possible = true;
                    }

                    JobPageState postProcessState = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                    if (m_usePostProcess.Checked)
                    {
                        postProcessState.Possible = true;
                    }
                }
            }

            // 状態更新
            SettingState.NotifyJobSettingStateChange();

            // Marked as edited even when the switch was declined, so a later cancel will ask for
            // confirmation.
            m_editing = true;
        }

        /// <summary>
        /// 構成に応じた表示切り替え
        /// </summary>
        /// <param name="constructType">構成種別</param>
        private void ChangeConstructPage(ushort constructType)
        {
            // The value is written to the combo first and then read back, so any constructType
            // other than 1 shows the process-selection layout.
            m_jobConstructComboBox.SelectedValue = constructType;

            if (1 == (ushort)m_jobConstructComboBox.SelectedValue)
            {
                // 簡単シンプル
                m_basePanel.Visible = true;
                // The base and extended panels sit at the same spot inside panel1, so exactly one
                // of them is visible; the limit panel only appears with the extended layout.
                m_extendPanel.Visible = false;
                m_jobExtendActionPanel.Visible = false;
            }
            else
            {
                // プロセス選択
                m_extendPanel.Visible = true;
                m_basePanel.Visible = false;
                m_jobExtendActionPanel.Visible = true;
            }
        }

        /// <summary>
        /// プロセス削除
        /// </summary>
        /// <param name="delete">選択上限値</param>
        private void DeletePreProcess(ushort delete)
        {
            // 事前アクションの上限超過分を削除
            JobCompositionFormIF.DeletePreAction(Infomation.ID, delete);
            
            // 事前アクションの未採番を初期化
            if (0 == delete)
            {
                // A limit of 0 means every pre action exceeds it. Only in that case are the
                // unnumbered pre actions also initialised; for example, DeletePreProcess(3) trims
                // the actions beyond 3 and skips the initialisation.
                JobCompositionFormIF.InitializePreProccess(Infomation.ID);
            }
        }

        /// <summary>
        /// プロセス削除
        /// </summary>
        /// <param name="delete">選択上限値</param>
        private void DeletePostProcess(ushort delete)
        {
            // 事後アクションの上限超過分を削除
            JobCompositionFormIF.DeletePostAction(Infomation.ID, delete);
            
            // 事後アクションの未採番を初期化
            if (0 == delete)
            {
                // As on the pre side: with limit 0 all post actions go and the post process is
                // also initialised, while a positive limit only trims the actions beyond it.
                JobCompositionFormIF.InitializePostProccess(Infomation.ID);
            }
        }

        /// <summary>
        /// 事前プロセスチェック変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void ChangePreProcessCheck(object sender, EventArgs e)
        {
            // Returns at once while the code sets the box itself (DataToView or the decline
            // below), so those changes neither prompt, store data nor mark the page as edited.
            if (m_ignorePreFlag)
            {
                return;
            }

            // 画面入力値の内部データ格納
            ViewToData();

            bool flag = true;

            // 事前アクションに定義されている場合は通知する
            if (!m_usePreProcess.Checked)
            {
                // Clearing the box under existing pre actions or non-default pre settings asks
                // first, because confirming deletes them all with limit 0.
                bool preRtn = JobCompositionFormIF.IsDeletePreActionNum(Infomation.ID, 0);
                preRtn &= JobCompositionFormIF.IsPreProcessDefault(Infomation.ID);
                
                if (!preRtn)
                {
                    string msg = Properties.Messages.JobCompositionControl_ConfirmChangePreProcessCheck;
                    DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == rslt)
                    {
                        // プロセスを削除
                        DeletePreProcess(0);

                        // 編集状態の変更通知
                        OnStatusChanged(EventArgs.Empty);
                    }
                    else
                    {
                        // 変更をキャンセル
                        flag = false;
                        // Re-checking the box raises CheckedChanged again; the raised flag makes
                        // that nested call return immediately before the flag is lowered.
                        m_ignorePreFlag = true;
                        m_usePreProcess.Checked = true;
                        m_ignorePreFlag = false;
                    }
                }
            }

            if (flag)
            {
                // 共通変更処理
                ChangePreProcess(((CustomCheckBox)sender).Checked);

                m_editing = true;
            }
        }

        /// <summary>
        /// 事前プロセスチェック変更
        /// </summary>
        /// <param name="check">チェックは入っていればtrueで入っていなければfalse</param>
        private void ChangePreProcess(bool check)
        {
            // toolTip非表示
            m_toolTipPreProcessLimitMax.SetToolTip(m_preProcessLimitMax, string.Empty);

            // 有効/無効の切り替え
            m_preProcessLimitMax.Enabled = check;
            // The limit box and its three labels are enabled or disabled as one group.
            m_preProcessLimit.Enabled = check;
            m_preMax.Enabled = check;
            m_prePiece.Enabled = check;

            JobPageState preState = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
            // The construct is read from the combo; the PreProcess page state is only changed
            // under construct 2.
            ushort jobConstruct = (ushort)m_jobConstructComboBox.SelectedValue;

            // Clearing writes "0" so the sum check below counts nothing for this side. Checking
            // always writes "1" rather than restoring an earlier value.
            if (!check)
            {
                // 6843:何も選ばないで切り替えたら消す
                m_preProcessLimitMax.Text = "0";

                // 構成がプロセス選択の場合は事前プロセスを無効化
                if (2 == jobConstruct)
                {
                    preState.Possible = false;
                    preState.Settled = false;
                }
            }
            else
            {
                // 初期値を入れる
                m_preProcessLimitMax.Text = "1";
            }

            // 事前・事後の合計が10を超える場合はtoolTipを表示する
            bool enable = true;
            if (string.Empty != m_postProcessLimitMax.Text)
            {
                // An empty post box counts as 0. For example, pre just reset to "1" with post "10"
                // gives 11, which makes the sum check fail and shows the balloon on the pre box.
                enable = CanChangeSumActionNum(ushort.Parse(m_preProcessLimitMax.Text), ushort.Parse(m_postProcessLimitMax.Text));
            }
            else
            {
                enable = CanChangeSumActionNum(ushort.Parse(m_preProcessLimitMax.Text), 0);
            }

            if (!enable)
            {
                using (DataSet errorMessages = MessageHelper.MakeErrorSet(20843, 0)) 
                {
                    string title = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobCompositionControl_m_toolTipPreProcessLimitMax_Title;
                    MessageHelper.SetBalloon(m_preProcessLimitMax, m_toolTipPreProcessLimitMax, errorMessages, title);
                    // Tag is reset to false after the balloon is set, as HideBalloon does before
                    // switching balloons.
                    m_toolTipPreProcessLimitMax.Tag = false;
                }
            }

            // Checking under construct 2 reopens the PreProcess page without settling it; clearing
            // under construct 2 has already closed and unsettled it above.
            if (check && 2 == jobConstruct)
            {
                // 有効の場合
                preState.Possible = true;
            }

            // 状態更新
            SettingState.NotifyJobSettingStateChange();

            // Both tooltip Tags end as false after every pre-process update, whether or not a
            // balloon was set.
            m_toolTipPostProcessLimitMax.Tag = false;
            m_toolTipPreProcessLimitMax.Tag = false;
        }

        /// <summary>
        /// 事後プロセスチェック変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void ChangePostProcessCheck(object sender, EventArgs e)
        {
            // Returns at once while DataToView or the decline branch sets the post box itself.
            if (m_ignorePostFlag)
            {
                return;
            }

            // 画面入力値の内部データ格納
            ViewToData();

            bool flag = true;

            // 事後アクションに定義されている場合は通知する
            if (!m_usePostProcess.Checked)
            {
                // Clearing the post box asks first when post actions exist or the post settings
                // are not at their defaults, since confirming deletes them with limit 0.
                bool postRtn = JobCompositionFormIF.IsDeletePostActionNum(Infomation.ID, 0);
                postRtn &= JobCompositionFormIF.IsPostProcessDefault(Infomation.ID);

                if (!postRtn)
                {
                    string msg = Properties.Messages.JobCompositionControl_ConfirmChangePostProcessCheck;
                    DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == rslt)
                    {
                        // プロセスを削除
                        DeletePostProcess(0);

                        // 編集状態の変更通知
                        OnStatusChanged(EventArgs.Empty);
                    }
                    else
                    {
                        // 変更をキャンセル
                        flag = false;
                        // Re-checking raises CheckedChanged again; the raised flag turns the
                        // nested call into an immediate return.
                        m_ignorePostFlag = true;
                        m_usePostProcess.Checked = true;
                        m_ignorePostFlag = false;
                    }
                }
            }

            if (flag)
            {
                // 共通変更処理
                ChangePostProcess(((CustomCheckBox)sender).Checked);

                m_editing = true;
            }
        }

        /// <summary>
        /// 事後プロセスチェック変更
        /// </summary>
        /// <param name="check">チェックは入っていればtrueで入っていなければfalse</param>
        private void ChangePostProcess(bool check)
        {
            // toolTip非表示
            m_toolTipPostProcessLimitMax.SetToolTip(m_postProcessLimitMax, string.Empty);

            // 有効/無効の切り替え
            m_postProcessLimitMax.Enabled = check;
            // The post limit box and its three labels are enabled or disabled together.
            m_postProcessLimit.Enabled = check;
            m_postMax.Enabled = check;
            m_postPiece.Enabled = check;

            JobPageState postState = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
            ushort jobConstruct = (ushort)m_jobConstructComboBox.SelectedValue;

            // Clearing writes "0" and, under construct 2, closes and unsettles the PostProcess
            // page; checking writes "1".
            if (!check)
            {
                // 6843:何も選ばないで切り替えたら消す
                m_postProcessLimitMax.Text = "0";

                // 構成がプロセス選択の場合は事後プロセスを無効化
                if (2 == jobConstruct)
                {
                    postState.Possible = false;
                    postState.Settled = false;
                }
            }
            else
            {
                // 初期値を入れる
                m_postProcessLimitMax.Text = "1";
            }

            // 事前・事後の合計が10を超える場合はtoolTipを表示する
            bool enable = true;
            if (string.Empty != m_preProcessLimitMax.Text)
            {
                // An empty pre box counts as 0 in the sum, so pre "10" with post reset to "1"
                // fails the sum check and sets the balloon on the post box.
                enable = CanChangeSumActionNum(ushort.Parse(m_preProcessLimitMax.Text), ushort.Parse(m_postProcessLimitMax.Text));
            }
            else
            {
                enable = CanChangeSumActionNum(0, ushort.Parse(m_postProcessLimitMax.Text));
            }

            if (!enable)
            {
                using (DataSet errorMessages = MessageHelper.MakeErrorSet(20843, 0))
                {
                    string title = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobCompositionControl_m_toolTipPostProcessLimitMax_Title;
                    MessageHelper.SetBalloon(m_postProcessLimitMax, m_toolTipPostProcessLimitMax, errorMessages, title);
                }
            }

            // Under construct 2 a checked box reopens the PostProcess page but leaves it
            // unsettled.
            if (check && 2 == jobConstruct)
            {
                // 有効の場合
                postState.Possible = true;
            }

            // 状態更新
            SettingState.NotifyJobSettingStateChange();

            // Both tooltip Tags end as false after every post-process update.
            m_toolTipPostProcessLimitMax.Tag = false;
            m_toolTipPreProcessLimitMax.Tag = false;
        }

        /// <summary>
        /// テキスト変更前処理(事前プロセス選択上限値)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void TextChangingPreProcessLimitMax(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Runs before each text change: a next text that fails the item's editing rule is
            // rejected with e.Cancel, so the box keeps its previous text.
            bool rslt = ItemHelper.CheckEditing("PRE-ROUTINE_NUMBER", e.NextText);

            if (!rslt)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// テキスト変更後処理(事前プロセス選択上限値)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void TextValidatingPreProcessLimitMax(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // The limit stays 0 for empty text, so an empty box fails the lower-bound check below.
            ushort limit = 0;
            // Non-empty text is normalised by parsing and reformatting (for example "03" becomes
            // "3"), and ViewToData then stores the normalised value.
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();

                // 画面入力値の内部データ格納
                ViewToData();

                // The limit is taken from the validated next text, not from the box, so it matches
                // what the deletion check and the range checks see.
                limit = ushort.Parse(e.NextText);

                // 上限を超えるプロセスが定義されている場合は通知する
                bool preRtn = JobCompositionFormIF.IsDeletePreActionNum(Infomation.ID, limit);
                // If pre actions exist beyond the new limit, confirming deletes them, marks the
                // PreProcess page unsettled and notifies the main window.
                if (!preRtn)
                {
                    string msg = Properties.Messages.JobCompositionControl_ConfirmPreProcessLimitMax_Pre;
                    DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == rslt)
                    {
                        // プロセスを削除
                        DeletePreProcess(limit);

                        // 編集状態の変更通知
                        OnStatusChanged(EventArgs.Empty);

                        JobPageState preState = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                        preState.Settled = false;

                        // 状態更新
                        SettingState.NotifyJobSettingStateChange();
                    }
                    else
                    {
                        // 変更をキャンセル
                        e.Cancel = true;
                        // Declining cancels the validation and returns before any balloon change
                        // or m_editing update.
                        return;
                    }
                }
            }

            DataSet errorMessages = new DataSet();
            // The item's final rule is checked first, and a value that passes it but is below 1 is
            // also rejected; both cases share one error set.
            bool enable = ItemHelper.CheckEdited("PRE-ROUTINE_NUMBER", e.NextText);
            if (enable && 1 > limit)
            {
                enable = false; // 下限チェック
            }

            if (!enable)
            {
                // エラー情報作成
                errorMessages = MessageHelper.MakeErrorSet(22032, 0);
            }

            if (enable)
            {
                // 事前・事後の合計が10を超える場合はtoolTipを表示する
                enable = false;
                // The sum uses the post box's current text, with empty counting as 0. For example,
                // limit 8 with post "3" gives 11 and replaces the error set with the sum error.
                if (string.Empty != m_postProcessLimitMax.Text)
                {
                    enable = CanChangeSumActionNum(limit, ushort.Parse(m_postProcessLimitMax.Text));
                }
                else
                {
                    enable = CanChangeSumActionNum(limit, 0);
                }

                if (!enable)
                {
                    // エラー情報作成
                    errorMessages = MessageHelper.MakeErrorSet(20843, 0);
                    enable = false;
                }
            }

            // バルーン表示切り替え
            if (!enable)
            {
                string title = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobCompositionControl_m_toolTipPreProcessLimitMax_Title;
                MessageHelper.SetBalloon(m_preProcessLimitMax, m_toolTipPreProcessLimitMax, errorMessages, title);
            }
            else
            {
                m_toolTipPreProcessLimitMax.SetToolTip(m_preProcessLimitMax, string.Empty);
                // After a valid pre entry the pre balloon is cleared. The post balloon is cleared
                // only if the post text passes its own rule and is at least 1, so a sum error on
                // the post box clears once the total fits.
                if (ItemHelper.CheckEdited("POST-ROUTINE_NUMBER", m_postProcessLimitMax.Text) && 1 <= ushort.Parse(m_postProcessLimitMax.Text))
                {
                    m_toolTipPostProcessLimitMax.SetToolTip(m_postProcessLimitMax, string.Empty);
                }
            }

            // Every completed validation marks the page as edited, even when the value is
            // unchanged.
            m_editing = true;
        }

        /// <summary>
        /// テキスト変更前処理(事後プロセス選択上限値)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void TextChangingPostProcessLimitMax(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // The post box follows the same rule as the pre box: a next text that fails the
            // editing rule is rejected and the old text stays.
            bool rslt = ItemHelper.CheckEditing("POST-ROUTINE_NUMBER", e.NextText);

            if (!rslt)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// テキスト変更後処理(事後プロセス選択上限値)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void TextValidatingPostProcessLimitMax(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // An empty post box keeps the limit at 0 and so fails the lower-bound check.
            ushort limit = 0;
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();

                // 画面入力値の内部データ格納
                ViewToData();

                limit = ushort.Parse(e.NextText);

                // 上限を超えるプロセスが定義されている場合は通知する
                bool postRtn = JobCompositionFormIF.IsDeletePostActionNum(Infomation.ID, limit);
                // If post actions exist beyond the new limit, confirming deletes them, marks the
                // PostProcess page unsettled and notifies the main window.
                if (!postRtn)
                {
                    string msg = Properties.Messages.JobCompositionControl_ConfirmPostProcessLimitMax_Post;
                    DialogResult rslt = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == rslt)
                    {
                        // プロセスを削除
                        DeletePostProcess(limit);

                        // 編集状態の変更通知
                        OnStatusChanged(EventArgs.Empty);

                        JobPageState postState = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                        postState.Settled = false;

                        // 状態更新
                        SettingState.NotifyJobSettingStateChange();
                    }
                    else
                    {
                        // 変更をキャンセル
                        e.Cancel = true;
                        // Declining cancels the validation and leaves the balloons and m_editing
                        // untouched.
                        return;
                    }
                }
            }

            DataSet errorMessages = new DataSet();
            // The post value must pass its item rule and be at least 1; either failure produces
            // the post-process error set.
            bool enable = ItemHelper.CheckEdited("POST-ROUTINE_NUMBER", e.NextText);
            if (enable && 1 > limit)
            {
                enable = false; // 下限チェック
            }

            if (!enable)
            {
                // エラー情報作成
                errorMessages = MessageHelper.MakeErrorSet(22033, 0);
            }

            if (enable)
            {
                enable = false;
                // The sum takes the pre box's current text, with empty counting as 0. For example,
                // pre "7" with limit 4 gives 11 and sets the sum error.
                if (string.Empty != m_preProcessLimitMax.Text)
                {
                    enable = CanChangeSumActionNum(ushort.Parse(m_preProcessLimitMax.Text), limit);
                }
                else
                {
                    enable = CanChangeSumActionNum(0, limit);
                }

                if (!enable)
                {
                    // エラー情報作成
                    errorMessages = MessageHelper.MakeErrorSet(20843, 0);
                    enable = false;
                }
            }

            // バルーン表示切り替え
            if (!enable)
            {
                string title = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobCompositionControl_m_toolTipPostProcessLimitMax_Title;
                MessageHelper.SetBalloon(m_postProcessLimitMax, m_toolTipPostProcessLimitMax, errorMessages, title);
            }
            else
            {
                m_toolTipPostProcessLimitMax.SetToolTip(m_postProcessLimitMax, string.Empty);
                // The pre balloon is cleared only when the pre text is itself valid and at least
                // 1.
                if (ItemHelper.CheckEdited("PRE-ROUTINE_NUMBER", m_preProcessLimitMax.Text) && 1 <= ushort.Parse(m_preProcessLimitMax.Text))
                {
                    m_toolTipPreProcessLimitMax.SetToolTip(m_preProcessLimitMax, string.Empty);
                }
            }

            // Every completed post validation marks the page as edited.
            m_editing = true;
        }

        /// <summary>
        /// 事前・事後の合計が10を超えないか
        /// </summary>
        /// <param name="preActionNum">変更後の事前の値</param>
        /// <param name="postActionNum">変更後の事後の値</param>
        /// <returns>超えなければtrue</returns>
        private bool CanChangeSumActionNum(ushort preActionNum, ushort postActionNum)
        {
            bool res = true;

            // The limit is inclusive: 4 + 6 = 10 passes, and 4 + 7 = 11 returns false.
            ushort sum = (ushort)(preActionNum + postActionNum);
            if (10 < sum)
            {
                res = false;
            }

            return res;
        }

        #region 共通
        /// <summary>
        /// スイッチバルーン表示
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Toggles the balloons on both limit boxes, then raises
            // SwitchShowBalloonJobSettingControl so that listeners can switch their own balloons.
            MessageHelper.SwitchShowBalloon(m_preProcessLimitMax, m_toolTipPreProcessLimitMax);
            MessageHelper.SwitchShowBalloon(m_postProcessLimitMax, m_toolTipPostProcessLimitMax);

            // バルーン切り替え通知
            EventArgs args = new EventArgs();
            SwitchShowBalloonJobSettingControl(this, args);
        }

        /// <summary>
        /// スイッチバルーン表示
        /// </summary>
        public void SwitchShowBalloonThis()
        {
            // Performs the same toggling as SwitchShowBalloon but raises no event, so listeners
            // are not notified.
            MessageHelper.SwitchShowBalloon(m_preProcessLimitMax, m_toolTipPreProcessLimitMax);
            MessageHelper.SwitchShowBalloon(m_postProcessLimitMax, m_toolTipPostProcessLimitMax);
        }

        /// <summary>
        /// バルーン非表示
        /// </summary>
        public override void HideBalloon()
        {
            // Both Tags are reset before SwitchShowBalloon toggles the balloons. That call also
            // raises the switch event, so listeners get the switch event before the hide event
            // below.
            m_toolTipPreProcessLimitMax.Tag = false;
            m_toolTipPostProcessLimitMax.Tag = false;

            SwitchShowBalloon();

            // バルーン非表示切り替え通知
            EventArgs args = new EventArgs();
            // Raised after the switch event that SwitchShowBalloon already sent, telling listeners
            // that the balloons were hidden.
            HideBalloonJobSettingControl(this, args);
        }
        #endregion
    }
}
