/*
 * Edits the matrix LED settings: one default display mode choice and two on/off flags, all held in
 * the MTRX_LED table that MatrixLedFormIF supplies. EnterPage initializes the interface, copies
 * the table into the controls and clears the editing flag. The OK and Cancel buttons and Esc
 * record the intended result in m_workPageResult and request a page change. CanLeavePage then
 * writes the controls back and commits or cancels through MatrixLedFormIF, and LeavePage publishes
 * the recorded result as PageResult. Any change to a control marks the page as edited, which
 * decides whether leaving by cancel asks for confirmation.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.MatrixLED
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    public partial class MatrixLEDSettingControl : PageControl
    {
        /// <summary>ページ遷移元に戻すためのワーク変数(OK/Cancel制御のため)。</summary>
        private PageResult m_workPageResult = PageResult.None;
        /// <summary>ビジネスルールで作成されるデータセット。</summary>
        private System.Data.DataSet m_dataSet;
        /// <summary>編集中かどうか。true：編集中、false：編集されていない。</summary>
        private bool m_editing = false;

        /// <summary>
        /// Initializes a new instance of the MatrixLEDSettingControl class.
        /// </summary>
        public MatrixLEDSettingControl()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        #region 初期設定
        /// <summary>
        /// Runs once from the constructor. The combo items are filled first, then each MTRX_LED
        /// column name is paired with the control that shows it.
        /// </summary>
        private void Initialize()
        {
            // ビューの項目の初期化
            MatrixLEDCommon.SetComboDefaultDisplayMode(this.m_comboDefaultDisplayMode);

            // ビューとビジネスロジック上の列との設定
            // 同じ名称のキーが先に入っていたらExceptionになるので
            // 追加はしないで代入にしておく
            m_control = new List<ControlField>()
            {
                { new ControlField("DFLT_DISP_CD", m_comboDefaultDisplayMode) },
                { new ControlField("FRC_SWTCHNG_FG", m_checkForceChange) },
                { new ControlField("HILGHT_DISP_FG", m_checkHighlightDisplay) },
            };
        }
        #endregion 初期設定

        #region 言語切換
        /// <summary>
        /// リソースデータの読み込みを行います。
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion 言語切換

        #region ページ遷移
        /// <summary>
        /// このページに移るときに呼ばれます。
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            System.Data.DataSet retDataSet;
            MatrixLedFormIF.Init(out retDataSet);

            this.DataToView();

            // The flag is cleared after DataToView because setting a check box to a new state
            // there raises CheckedChanged, and that handler sets m_editing to true.
            this.m_editing = false;
        }

        /// <summary>
        /// このページに戻ってきたときに呼ばれます。
        /// </summary>
        public override void ReEnterPage(PageData pageData)
        {
            // Re-entering repeats Init and the reload, so the controls show the interface's data
            // again and the editing flag is cleared.
            this.EnterPage(pageData);
        }

        /// <summary>
        /// このページでキャンセル処理を行います。
        /// </summary>
        public override void CancelPage()
        {
            // Cancels through the interface directly, with no editing check or confirmation,
            // unlike CanLeavePageCancel.
            MatrixLedFormIF.Cancel();
        }

        /// <summary>
        /// データからビューの表示を変更する。
        /// </summary>
        private void DataToView()
        {
            // GetData replaces m_dataSet. ViewToData later writes into this same data set, so
            // DataToView must have run before it.
            MatrixLedFormIF.GetData(out this.m_dataSet);

            System.Data.DataTable table = this.m_dataSet.Tables["MTRX_LED"];
            // Every row is copied into the same controls, so with several rows the last row wins.
            // With no rows the controls keep their current values.
            foreach (System.Data.DataRow row in table.Rows)
            {
                // Each column must hold a boxed ushort. Any other type, or DBNull, makes the
                // unboxing cast throw InvalidCastException.
                this.m_comboDefaultDisplayMode.SelectedValue = (ushort)row["DFLT_DISP_CD"];
                this.SetForceChange((ushort)row["FRC_SWTCHNG_FG"]);
                this.SetHighlightDisplay((ushort)row["HILGHT_DISP_FG"]);
            }
        }

        /// <summary>
        /// ビューの表示をデータに反映する。
        /// </summary>
        private void ViewToData()
        {
            System.Data.DataTable table = this.m_dataSet.Tables["MTRX_LED"];
            // All rows receive the same three values, and then the whole data set goes back
            // through SetData. Nothing is committed until CanLeavePageOK runs.
            foreach (System.Data.DataRow row in table.Rows)
            {
                // SelectedValue must be a boxed ushort. A null selection or a value of another
                // type makes the unboxing cast throw.
                row["DFLT_DISP_CD"] = (ushort)this.m_comboDefaultDisplayMode.SelectedValue;
                row["FRC_SWTCHNG_FG"] = this.GetForceChange();
                row["HILGHT_DISP_FG"] = this.GetHighlightDisplay();
            }

            MatrixLedFormIF.SetData(this.m_dataSet);
        }

        /// <summary>
        /// 画面の強制的な表示切替のチェックを設定する。
        /// </summary>
        /// <param name="value">データ上の値</param>
        private void SetForceChange(ushort value)
        {
            // Only exactly 1 checks the box. A value of 0, 2 or anything else leaves it unchecked,
            // so a stored 2 is written back as 0 by GetForceChange.
            if (1 == value)
            {
                this.m_checkForceChange.Checked = true;
            }
            else
            {
                this.m_checkForceChange.Checked = false;
            }
        }

        /// <summary>
        /// 画面の強制的な表示切替のチェックを取得する。
        /// </summary>
        /// <returns>チェックに応じたデータ上の値。</returns>
        private ushort GetForceChange()
        {
            // Returns 1 when the box is checked and 0 otherwise, which is the reverse of the
            // mapping in SetForceChange.
            ushort ret = 0;
            if (this.m_checkForceChange.Checked)
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// ハイライト表示を行うのチェックを設定する。
        /// </summary>
        /// <param name="value">データ上の値</param>
        private void SetHighlightDisplay(ushort value)
        {
            // Uses the same rule as SetForceChange: 1 checks the box and every other value
            // unchecks it.
            if (1 == value)
            {
                this.m_checkHighlightDisplay.Checked = true;
            }
            else
            {
                this.m_checkHighlightDisplay.Checked = false;
            }
        }

        /// <summary>
        /// ハイライト表示を行うのチェックを取得する。
        /// </summary>
        /// <returns>チェックに応じたデータ上の値。</returns>
        private ushort GetHighlightDisplay()
        {
            // Maps checked to 1 and unchecked to 0 for the HILGHT_DISP_FG column.
            ushort ret = 0;
            if (this.m_checkHighlightDisplay.Checked)
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// 画面遷移するかどうかを判定する。
        /// </summary>
        /// <returns>true：「OK」、「Apply」ボタンのときにそのまま移る、false：ViewからDataに反映不可。</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool ret = true;

            // The view is written back before either branch runs. Even the cancel path first
            // stores the current control values in m_dataSet and passes them to SetData.
            this.ViewToData();

            // A None result takes the cancel branch, for example when the page is left without
            // using the OK or Cancel button.
            if (PageResult.OK == this.m_workPageResult)
            {
                ret = this.CanLeavePageOK();
            }
            else
            {
                ret = this.CanLeavePageCancel(pageData);
            }

            if (false == ret)
            {
                // Resetting to None means that a later attempt to leave, one not started by a
                // button, is again handled as a cancel.
                this.m_workPageResult = PageResult.None;
            }

            return ret;
        }

        /// <summary>
        /// OKで画面遷移出来るかどうかを判定する。
        /// </summary>
        /// <returns>true：画面遷移可能、false：画面出来ない。</returns>
        private bool CanLeavePageOK()
        {
            bool ret = true;

            // CanLeavePageOK returns true after Commit, so leaving by OK always succeeds as far as
            // this method is concerned.
            MatrixLedFormIF.Commit(this.m_dataSet);

            return ret;
        }

        /// <summary>
        /// Cancelで画面遷移出来るかどうかを判定する。
        /// </summary>
        /// <param name="pageData">変更理由。</param>
        /// <returns>true：画面遷移可能、false：画面出来ない。</returns>
        private bool CanLeavePageCancel(PageData pageData)
        {
            bool ret = true;

            // Confirmation is considered only when pageData is null or its reason is not Cancel. A
            // PageReason.Cancel goes straight to MatrixLedFormIF.Cancel.
            if ((null == pageData) || (PageReason.Cancel != pageData.Reason))
            {
                bool isEditing = this.IsEditing();
                if (isEditing)
                {
                    string errorMessage = Messages.MatrixLEDSettingControl_ConfirmCancel;
                    // Button2 (Cancel) is the default button on the prompt, so pressing Enter
                    // keeps the page open.
                    DialogResult result = MessageHelper.ShowConfirm(this, errorMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != result)
                    {
                        ret = false;
                    }
                }
            }

            if (ret)
            {
                // Edits are discarded only once leaving is allowed. When the user declines, the
                // data set stays as ViewToData wrote it.
                MatrixLedFormIF.Cancel();
            }

            return ret;
        }

        /// <summary>
        /// 画面を離れる前に呼ばれる。
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            // ワーク変数に格納しておいた値を収める。
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 編集中かどうか判断します。
        /// </summary>
        /// <returns>true:編集中、false:編集されていない</returns>
        public override bool IsEditing()
        {
            // The flag is set by any control change and cleared only in EnterPage. Changing a
            // value and then changing it back still counts as editing.
            return this.m_editing;
        }
        #endregion ページ遷移

        #region ボタン押下時の処理
        /// <summary>
        /// OKボタンを押したときの処理
        /// </summary>
        private void ClickButtonOK(object sender, System.EventArgs e)
        {
            // ワーク変数に値を保持しておき、別メソッドで値を格納する
            // CanLeavePage、LeavePageでタイミングが違うため
            this.m_workPageResult = PageResult.OK;

            // PageClosedで制御される画面へ次に移る画面、アクションを指定
            PageData nextPageData = new PageData(PageCategory.Home, (ushort)2);
            // The target page and the value 2 are passed unchanged to ChangePage, and the cancel
            // path passes the same pair.
            this.ChangePage(nextPageData);
        }

        /// <summary>
        /// Cancelボタンを押したときの処理
        /// </summary>
        private void ClickButtonCancel(object sender, System.EventArgs e)
        {
            // The Cancel button and Esc share ChangePageCancel, so both record Cancel and request
            // the same next page.
            this.ChangePageCancel();
        }

        /// <summary>
        /// Cancelボタン押下処理。
        /// </summary>
        private void ChangePageCancel()
        {
            // ワーク変数に値を保持しておき、別メソッドで値を格納する
            // CanLeavePage、LeavePageでタイミングが違うため
            this.m_workPageResult = PageResult.Cancel;

            // PageClosedで制御される画面へ次に移る画面、アクションを指定
            PageData nextPageData = new PageData(PageCategory.Home, (ushort)2);
            this.ChangePage(nextPageData);
        }

        /// <summary>
        /// ESCキーで画面を閉じたときの処理
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            // Esc takes the same path as the Cancel button.
            this.ChangePageCancel();
        }
        #endregion ボタン押下時の処理

        #region 編集中フラグの制御
        /// <summary>
        /// 表示切替方向が変更されたときのイベント
        /// </summary>
        private void SelectionChangingComboDefaultDisplayMode(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Any combo selection change marks the page as edited, whatever value is chosen.
            this.m_editing = true;
        }

        /// <summary>
        /// 強制的に表示切替を行うがチェック変更になったときのイベント
        /// </summary>
        private void CheckedChangedCheckErrorCode(object sender, System.EventArgs e)
        {
            // This handler is wired to m_checkForceChange in InitializeComponent. Any change in
            // its check state sets the flag, including one made by DataToView.
            this.m_editing = true;
        }

        /// <summary>
        /// ハイライト表示を行うがチェック変更になったときのイベント
        /// </summary>
        private void CheckedChangedCheckHighlight(object sender, System.EventArgs e)
        {
            // This handler is wired to m_checkHighlightDisplay. Like the other handlers, it only
            // sets the flag and never clears it.
            this.m_editing = true;
        }

        #endregion 編集中フラグの制御
    }
}
