/*
 * Edits an action's overflow settings on one page: the overflow behaviour code, a notice flag with
 * a one-row grid of notice target and notice data, and a top-record flag that is shown only when
 * DBComType is 5. EnterPage asks OverflowFormIF to prepare the data, then DataToView loads the
 * form DataSet into the controls; ViewToData writes the controls back into that DataSet and hands
 * it to OverflowFormIF.SetData. The notice grid runs in virtual mode over the private
 * m_tableNotice, reached through m_viewNotice, while CustomDataGridViewAssist drives paste and
 * clear through this control's per-cell callbacks. When the page closes, m_workPageResult picks
 * the path: OK validates and commits, and anything else asks to discard edits and then cancels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// オーバーフロー画面のコントロール。
    /// </summary>
    public partial class ActionOverflowControl : PageControl
    {
        #region constructor

        /// <summary>
        /// The designer layout must exist before Initialize runs, because Initialize fills the
        /// behaviour combo, configures the grid columns and reads the tool tips that
        /// InitializeComponent creates.
        /// </summary>
        public ActionOverflowControl()
        {
            this.InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// ActionOverflowControlクラスのインスタンスを初期化する。
        /// </summary>
        private void Initialize()
        {
            // Enter and Esc are routed to the OK and Cancel buttons, so they reach ClickOKButton
            // and ClickCancelButton like a mouse click does.
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;

            // 変数初期化
            this.ActionID = 0;
            // The IDs and DBComType start at zero here; the owner is expected to set them before
            // EnterPage, since every OverflowFormIF call and SetVisiblePanel reads them.
            this.JobID = 0;
            this.RoutineType = 0;
            this.DBComType = 0;

            // オーバーフローアクションのコンボ作成
            ActionCommon.SetComboOverflowAction(this.m_comboBehavior);

            // 通知先データのグリッドの初期化
            this.InitializeGridNotice();

            // コントロールとDBの項目名を紐付ける。
            this.m_control = new List<ControlField>
            {
                new ControlField("OVFLW_BHVR_CD", this.m_comboBehavior),
                new ControlField("OVFLW_NTC_FG", this.m_checkNotice),
                new ControlField("OVFLW_SLCT_FG", this.m_checkSelect),
                new ControlField("", this.m_gridNotice)
            };
            // The designer stores the string "false" in Tag; it is replaced with a bool here, and
            // HideBalloon writes the same bool later.
            this.m_toolTipBehavior.Tag = false;

            this.m_toolTipOption.Tag = false;
        }
        #endregion

        #region 表示制御

        /// <summary>
        /// 通知先データのグリッドの初期化。
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:SQLクエリのセキュリティを調査", Justification = "引数はSQLクエリではないので問題無し。")]
        private void InitializeGridNotice()
        {
            // Both type columns get the same item list, so the ushort that SetCellNotice and
            // DataToViewNotice store in UI_DST_DATA_TYPE and UI_SRC_DATA_TYPE can be shown as
            // combo text.
            ActionCommon.SetComboDBAllocateValueType(this.m_columnNoticeDstDataType);
            ActionCommon.SetComboDBAllocateValueType(this.m_columnNoticeSrcDataType);

            // The grid is in virtual mode, so these DataPropertyName values are the only link
            // between a grid column and a column of m_tableNotice; CellValueNeededGridNotice and
            // CellValuePushedGridNotice look cells up by them.
            this.m_columnNoticeDstData.DataPropertyName = "UI_DST_DATA";
            this.m_columnNoticeDstDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            this.m_columnNoticeArrow.DataPropertyName = "ARROW";
            this.m_columnNoticeSrcData.DataPropertyName = "UI_SRC_DATA";
            this.m_columnNoticeSrcDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            // The view table holds the notice row as it is displayed: Data objects plus their
            // display types, with ARROW holding only the arrow text. The DB columns are filled
            // from it in ViewToDataNotice.
            this.m_tableNotice = new DataTable();
            this.m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(ushort));
            this.m_tableNotice.Columns.Add("ARROW", typeof(string));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(ushort));

            // The view has no filter or sort here, so grid row index, view index and table index
            // all refer to the same row.
            this.m_viewNotice = new DataView(this.m_tableNotice);

            // The assist routes its paste and clear work back through these three callbacks, one
            // cell or row at a time, so the checks in SetCellNotice also apply to those paths.
            this.m_gridAssistNotice = new CustomDataGridViewAssist(this.m_gridNotice, this.m_viewNotice);
            this.m_gridAssistNotice.PasteCell = this.PasteCellNotice;
            this.m_gridAssistNotice.ClearCell = this.ClearCellNotice;
            this.m_gridAssistNotice.ClearRow = this.ClearRowNotice;

            this.m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // One blank row is added and RowCount is synced to it (1); in virtual mode the grid
            // shows only as many rows as RowCount says, whatever the table holds.
            this.m_tableNotice.Rows.Add();
            this.m_gridNotice.RowCount = this.m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// コントロールのリソース読み込みを行う。
        /// </summary>
        public override void LoadResource()
        {
            // Loads the texts for the control itself and, in a separate call, for the context menu
            // items, which the designer leaves without text.
            System.Resources.ResourceManager resourceManager = Resources.ResourceManager;

            ResourceHelper.LoadResource(resourceManager, this);

            ResourceHelper.LoadResource(resourceManager, this, this.m_menuNotice);
        }

        /// <summary>
        /// ページ遷移時のイベント
        /// </summary>
        /// <param name="pageData">初期データ</param>
        public override void EnterPage(PageData pageData)
        {
            // Visibility is set first so the top-record controls match DBComType before any data
            // is shown.
            SetVisiblePanel();

            // Clearing and then adding one row in CreateDataNotice keeps exactly one view row, the
            // row that NTC_ID 1 maps to.
            m_tableNotice.Rows.Clear();
            // オーバーフロー画面の通知先データ、オプションを作る。
            DataSet workDataSet;
            // Init prepares the form data for this job, routine and action; the DataSet it returns
            // is not read here, as DataToView fetches its own copy with GetData.
            OverflowFormIF.Init(JobID,
                                RoutineType,
                                ActionID,
                                out workDataSet);

            // DataToView comes next and m_editing is cleared after it, because setting the check
            // boxes from the data can raise CheckedChanged, whose handlers set m_editing to true.
            CreateDataNotice();

            // データをDBからビューにコピーする
            DataToView();

            // 編集フラグをクリア
            this.m_editing = false;

            // None means neither OK nor Cancel has been pressed on this visit, so CanLeavePage
            // takes the cancel path until ClickOKButton sets OK.
            this.m_workPageResult = PageResult.None;
        }
        /// <summary>
        /// PanelSeparatorとパーツの再配置。
        /// </summary>
        private void SetVisiblePanel()
        {
            // Only DBComType 5 shows the top-record section; for any other value, including the
            // initial 0, the section stays hidden, but its check state is still saved by
            // ViewToDataOverflow.
            bool dbCommType = false;
            if (5 == DBComType)
            {
                // 同期オーバーフロー
                dbCommType = true;
            }

            m_labelSectionOption.Visible = dbCommType;
            m_checkSelect.Visible = dbCommType;
            m_labelCaptionOption.Visible = dbCommType;
        }

        /// <summary>
        /// Appends one empty row; EnterPage calls it right after clearing the table, so it always
        /// yields a single-row table there.
        /// </summary>
        private void CreateDataNotice()
        {
            this.m_tableNotice.Rows.Add();
        }

        /// <summary>
        /// Resets view row 0 to empty data with type 0, so a load whose DB_NTC_DAT has no matching
        /// row still shows a blank notice with its arrow.
        /// </summary>
        private void EraseDataNotice()
        {
            // Only row 0 is reset, which matches the one-row table that EnterPage builds.
            DataRow viewRow = this.m_tableNotice.Rows[0];
            viewRow.ItemArray = new object[] {Data.Data.Empty,
                                              (ushort)0,
                                              Resources.CommonDefine_Arrow_Left,
                                              Data.Data.Empty,
                                              (ushort)0};
        }

        /// <summary>
        /// データをDBからビューにコピーする。
        /// </summary>
        private void DataToView()
        {
            // 内部データ清掃
            if (this.m_dataHelper != null)
            {
                // The helper is disposed and replaced on every load, so data made in an earlier
                // visit is not reused; Dispose on the control releases the last one.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // フォームデータの取得
            OverflowFormIF.GetData(this.JobID,
                                   this.RoutineType,
                                   this.ActionID,
                                   out this.m_dataSet);

            // The overflow fields go first, so the notice check box, which enables the grid, is in
            // place before the notice row is filled.
            this.DataToViewOverflow();

            this.DataToViewNotice();

        }

        private void DataToViewOverflow()
        {
            // The flags are read only when DB_OVERFLOW has exactly one row; with no table, zero
            // rows or several rows, the controls keep their current state.
            DataTable tableOverflow = this.m_dataSet.Tables["DB_OVERFLOW"];
            if (tableOverflow != null &&
                1 == tableOverflow.Rows.Count)
            {
                // The unboxing casts below need each column to hold a ushort; any other stored
                // type throws InvalidCastException.
                DataRow overflow = tableOverflow.Rows[0];

                // オーバーフローアクションのビューセット
                this.SetOverflowBehavior((ushort)overflow["OVFLW_BHVR_CD"]);

                // 発報発生可否のビューセット
                this.SetOverflowNotice((ushort)overflow["OVFLW_NTC_FG"]);

                // オーバーフロートップレコード有無のビューセット
                this.SetOverflowSelect((ushort)overflow["OVFLW_SLCT_FG"]);
            }
        }

        private void DataToViewNotice()
        {
            // The row is blanked first, so a notice that is absent from the DB leaves no values
            // from an earlier load.
            this.EraseDataNotice();

            DataTable tableNotice = this.m_dataSet.Tables["DB_NTC_DAT"];
            if (null != tableNotice)
            {
                foreach (DataRow notice in tableNotice.Rows)
                {
                    // NTC_ID is 1-based: a notice with NTC_ID 1 fills view row 0.
                    int index = (ushort)notice["NTC_ID"] - 1;
                    DataRow viewRow = this.m_tableNotice.Rows[index];

                    // 比較先データ
                    ushort cDst = (ushort)notice["DST_CLS_CD"];
                    ushort tgDst = (ushort)notice["DST_DT_TG_ID"];
                    ushort idDst = (ushort)notice["DST_DT_ID"];
                    // The target is built with type 0 and an empty constant, because only the
                    // source side carries a data type code and constant text (SRC_DT_TYP_CD,
                    // SRC_CNST).
                    Data.Data dstData = this.m_dataHelper.MakeData(cDst, tgDst, idDst, 0, string.Empty);
                    ushort dstType = this.m_dataHelper.GetDisplayDataType(dstData, 0);

                    // 比較元データ
                    ushort cSrc = (ushort)notice["SRC_CLS_CD"];
                    ushort tgSrc = (ushort)notice["SRC_DT_TG_ID"];
                    ushort idSrc = (ushort)notice["SRC_DT_ID"];
                    ushort typSrc = (ushort)notice["SRC_DT_TYP_CD"];
                    string valSrc = (string)notice["SRC_CNST"];
                    // The source also passes its type code and constant text, so a constant source
                    // keeps its value when shown.
                    Data.Data srcData = this.m_dataHelper.MakeData(cSrc, tgSrc, idSrc, typSrc, valSrc);
                    ushort srcType = this.m_dataHelper.GetDisplayDataType(srcData, 0);

                    // Assigning ItemArray replaces all five columns in order: target data, target
                    // type, arrow text, source data, source type.
                    viewRow.ItemArray = new object[] {dstData,
                                                      dstType,
                                                      Resources.CommonDefine_Arrow_Left,
                                                      srcData,
                                                      srcType};
                }
            }
            // The grid pulls values only through CellValueNeeded, so it has to be invalidated to
            // show the new row.
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// オーバーフローアクションのビューセット。
        /// </summary>
        /// <param name="overflowBehavior">オーバーフローアクション。</param>
        private void SetOverflowBehavior(ushort overflowBehavior)
        {
            // The combo is bound by value, so the stored OVFLW_BHVR_CD picks the entry whose value
            // is equal to it.
            this.m_comboBehavior.SelectedValue = overflowBehavior;
        }

        /// <summary>
        /// 発報発生可否のビューセット
        /// </summary>
        /// <param name="overflowNotice">発報発生可否</param>
        private void SetOverflowNotice(ushort overflowNotice)
        {
            // Only 1 counts as on; 0 or any other value unchecks the box and disables the grid, so
            // notice data cannot be edited while the notice is off.
            if (1 == overflowNotice)
            {
                this.m_checkNotice.Checked = true;
                this.m_gridNotice.Enabled = true;
            }
            else
            {
                this.m_checkNotice.Checked = false;
                this.m_gridNotice.Enabled = false;
            }
        }

        /// <summary>
        /// オーバーフロートップレコード有無のビューセット
        /// </summary>
        /// <param name="overflowSelect">オーバーフロートップレコード有無</param>
        private void SetOverflowSelect(ushort overflowSelect)
        {
            // As with the notice flag, only 1 checks the box; every other value leaves it
            // unchecked.
            if (1 == overflowSelect)
            {
                this.m_checkSelect.Checked = true;
            }
            else
            {
                this.m_checkSelect.Checked = false;
            }
        }
        #endregion

        #region 画面の遷移

        /// <summary>
        /// ビューからデータを確定する。
        /// </summary>
        private void ViewToData()
        {
            // The overflow and notice rows are written into m_dataSet first, and then the whole
            // set goes to SetData with the same three IDs that loaded it.
            this.ViewToDataOverflow();
            this.ViewToDataNotice();

            // フォームデータの確定
            OverflowFormIF.SetData(this.JobID,
                                   this.RoutineType,
                                   this.ActionID,
                                   this.m_dataSet);
        }

        /// <summary>
        /// オーバーフローのデータベースへの設定
        /// </summary>
        private void ViewToDataOverflow()
        {
            // The same single-row rule as DataToViewOverflow applies: with no row, or more than
            // one, nothing is written back.
            DataTable dataOverFlow = this.m_dataSet.Tables["DB_OVERFLOW"];
            if (dataOverFlow != null && 1 == dataOverFlow.Rows.Count)
            {
                DataRow rowOverflow = dataOverFlow.Rows[0];

                // オーバーフローアクションのセット
                rowOverflow["OVFLW_BHVR_CD"] = this.m_comboBehavior.SelectedValue;

                // 発報発生可否のセット
                rowOverflow["OVFLW_NTC_FG"] = this.GetOverflowNotice();

                // オーバーフロートップレコード有無のセット
                rowOverflow["OVFLW_SLCT_FG"] = this.GetOverflowSelect();
            }
        }

        /// <summary>
        /// 通知先データのコントロールからデータベースの値を決定する。
        /// </summary>
        private void ViewToDataNotice()
        {
            // Only notices already present in DB_NTC_DAT are updated; this method never adds or
            // removes rows there.
            DataTable tableNotice = this.m_dataSet.Tables["DB_NTC_DAT"];
            if (null != tableNotice)
            {
                // 通知先データの比較先、比較元データのデータベースへの設定
                foreach (DataRow notice in tableNotice.Rows)
                {
                    // The same 1-based mapping as on load, so NTC_ID 1 reads view row 0.
                    int index = (ushort)notice["NTC_ID"] - 1;
                    DataRow viewRow = this.m_tableNotice.Rows[index];

                    // 比較先データ
                    Data.Data dstData = (Data.Data)viewRow["UI_DST_DATA"];
                    // Each Data object is split back into category, tag and ID, the three key
                    // columns that MakeData took on load.
                    notice["DST_CLS_CD"] = dstData.Category;
                    notice["DST_DT_TG_ID"] = dstData.Tag;
                    notice["DST_DT_ID"] = dstData.ID;

                    // 比較元データ
                    Data.Data srcData = (Data.Data)viewRow["UI_SRC_DATA"];
                    notice["SRC_CLS_CD"] = srcData.Category;
                    notice["SRC_DT_TG_ID"] = srcData.Tag;
                    notice["SRC_DT_ID"] = srcData.ID;
                    notice["SRC_CNST"] = srcData.Value;
                    // The source type code is derived again from the Data object, not from the
                    // view's type column, so it follows the current data even if the displayed
                    // type differs.
                    notice["SRC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(srcData, 0);
                }
            }
        }

        /// <summary>
        /// Converts the check box to the stored flag: checked gives 1, unchecked gives 0, the
        /// reverse of SetOverflowNotice.
        /// </summary>
        private ushort GetOverflowNotice()
        {
            ushort noticeFlag = 0;
            if (this.m_checkNotice.Checked)
            {
                noticeFlag = 1;
            }
            return noticeFlag;
        }

        /// <summary>
        /// Same mapping for the top-record box; CanChangeTopRecord is also fed this value.
        /// </summary>
        private ushort GetOverflowSelect()
        {
            ushort selectFlag = 0;
            if (this.m_checkSelect.Checked)
            {
                selectFlag = 1;
            }
            return selectFlag;
        }

        /// <summary>
        /// ページ遷移確認時に呼ばれる処理
        /// </summary>
        /// <param name="pageData">遷移先のページの情報</param>
        /// <returns>true：処理を続行する、false：処理を終了する</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Balloons are hidden before anything else, so a balloon does not stay up over a
            // confirm or error dialog.
            HideBalloon();

            bool result = true;

            // ビューのデータをDBに上げる
            this.ViewToData();

            // Any result other than OK, including None when the window is closed by other means,
            // goes to the cancel path.
            if (PageResult.OK == this.m_workPageResult)
            {
                // OKを押下した場合はエラーチェック
                result = this.CanLeavePageOK();
            }
            else
            {
                // キャンセル、×ボタンが押された場合はデータを差し替えない
                result = this.CanLeavePageCancel();
            }

            if (!result)
            {
                // When leaving is refused, the result goes back to None, so a later close that
                // does not come from OK takes the cancel path again.
                this.m_workPageResult = PageResult.None;
            }
            return result;
        }

        /// <summary>
        /// DBにあるデータに対してチェックを行う
        /// </summary>
        /// <returns>フォームとそのタブページのキーリスト</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Builds two keys. The first is the hex error note for the routine type followed by
            // the job, routine and action IDs; the second uses 0x100, written in hex as "100", so
            // JobID 3 gives "100_3". The width 0 in {0,0:X} adds no padding.
            return new List<FormKeys>
            {
                new FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}",
                                            GetActionErrorNote(this.RoutineType),
                                            this.JobID,
                                            this.RoutineType,
                                            this.ActionID)),
                new FormKeys(string.Format("{0,0:X}_{1}",
                                            0x100,
                                            this.JobID))
            };
        }

        /// <summary>
        /// コントロールのデータをDBのデータセットにコピーする。
        /// </summary>
        public override void FlushData()
        {
            // Copies the view into the DataSet without any checks or commit; unlike CanLeavePage
            // it does not touch m_workPageResult.
            this.ViewToData();
        }

        /// <summary>
        /// コントロールのデータをDBのデータセットから取得する。
        /// </summary>
        public override void LoadData()
        {
            // Reloads the controls from OverflowFormIF without resetting m_editing, unlike
            // EnterPage.
            this.DataToView();
        }

        /// <summary>
        /// OKを押下した場合のチェック処理。
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can leave page ok] the specified data table check: ページ遷移可能の場合: <c>true</c>.
        /// </returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            // 必須、文字種、日付のチェック
            result = this.CheckData();

            // Commit runs only after every check in CheckData has passed, so an error leaves the
            // pending data uncommitted and the page open.
            if (result)
            {
                // DBにTempファイルの内容を上げる
                OverflowFormIF.Commit(this.JobID,
                                      this.RoutineType,
                                      this.ActionID,
                                      this.m_dataSet);
            }

            return result;
        }

        /// <summary>
        /// 必須、文字種、日付のチェック
        /// </summary>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        private bool CheckData()
        {
            bool result = true;
            // The empty set is passed to SetFocus when a tool-tip check fails; the two
            // OverflowFormIF checks replace it with their own error set.
            DataSet tip = new DataSet();

            // The change handlers clear these tool tips with an empty string when the
            // behaviour/top-record combination is allowed, so non-empty text means a conflict from
            // CanChangeTopRecord is still open.
            if (!string.IsNullOrEmpty(this.m_toolTipBehavior.GetToolTip(m_comboBehavior)))
            {
                // The tool-tip text is reused as the error message, and focus moves to the control
                // that raised it.
                MessageHelper.ShowError(this, this.m_toolTipBehavior.GetToolTip(m_comboBehavior));
                m_comboBehavior.Focus();
                result = false;
            }
            else if (!string.IsNullOrEmpty(this.m_toolTipOption.GetToolTip(m_checkSelect)))
            {
                MessageHelper.ShowError(this, this.m_toolTipOption.GetToolTip(m_checkSelect));
                m_checkSelect.Focus();
                result = false;
            }
            else if (!OverflowFormIF.CheckOverFlow(this.JobID,
                                                   this.RoutineType,
                                                   this.ActionID,
                                                   out tip))
            {
                // オーバーフロー設定の整合性チェック
                MessageHelper.ShowError(this, tip, 0, Messages.DefaultToolErrorMsg_0009);
                result = false;
            }
            else if (!OverflowFormIF.CheckTriggerAccessTypeCode(this.JobID,
                                                               out tip))
            {
                //アクセス方法とトリガのチェックをする。
                MessageHelper.ShowError(this, tip, 0, Messages.DefaultToolErrorMsg_0077);
                result = false;
            }

            if (!result)
            {
                // SetFocus receives the error set of whichever check failed, so focus can move to
                // the place it names.
                this.SetFocus(tip);
            }
            return result;
        }

        /// <summary>
        /// キャンセル、×ボタンが押された場合のチェック処理。
        /// </summary>
        /// <returns>true: 遷移可能, false: 遷移不可</returns>
        private bool CanLeavePageCancel()
        {
            bool result = true;
            // A confirm is shown only when something changed; an unchanged page cancels without
            // asking.
            bool isEditing = IsEditing();
            if (isEditing)
            {
                // 入力・削除・追加があった時だけ、確認メッセージを表示する
                string message = Messages.ActionOverflowControl_ConfirmCancel;
                // Button2 (Cancel) is the default, so pressing Enter on the dialog keeps the page
                // open and the edits kept.
                DialogResult check = MessageHelper.ShowConfirm(this,
                                                               message,
                                                               MessageBoxButtons.OKCancel,
                                                               MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != check)
                {
                    result = false;
                }
            }

            // Cancel is called only once leaving is allowed; when the user declines, the pending
            // data stays for further editing.
            if (result)
            {
                // 戻れる場合はTempファイルを削除する
                OverflowFormIF.Cancel();
            }
            return result;
        }

        /// <summary>
        /// ページ遷移確認後に呼ばれる処理
        /// </summary>
        /// <param name="pageData">遷移先のページの情報</param>
        public override void LeavePage(PageData pageData)
        {
            // The result chosen by the buttons is made public only here, after CanLeavePage has
            // allowed the page to close.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 更新の有無を取得する。
        /// </summary>
        /// <returns>更新有り：true, 更新無し：false</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | always calls IsUpdatedTransactionData, even when m_editing
            // is already true.
            return this.m_editing | OverflowFormIF.IsUpdatedTransactionData();
        }
        #endregion

        #region 画面コントロールイベント

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // CanLeavePage reads m_workPageResult to choose between the OK and cancel paths, so it
            // is set before OnPageClosed is raised.
            this.m_workPageResult = PageResult.OK;
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            this.m_workPageResult = PageResult.Cancel;
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// オーバーフローアクション変更時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void SelectionChangingOverflowActionComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The value the combo is about to take is checked, not the one it holds now.
            ushort overflowbehavior = (ushort)e.NextSelectedValue;
            bool isCanChange = true;
            // The top-record state is read from the check box, not from the data, so an unsaved
            // tick counts.
            ushort topRecord = this.GetOverflowSelect();
            isCanChange = this.CanChangeTopRecord(overflowbehavior, topRecord);

            // When allowed, both balloons are cleared, since one conflict can be flagged on either
            // control depending on which one changed last.
            if (isCanChange)
            {
                // ツールチップをクリアする
                this.m_toolTipBehavior.SetToolTip(this.m_comboBehavior, string.Empty);

                this.m_toolTipOption.SetToolTip(this.m_checkSelect, string.Empty);
            }
            else
            {
                // The conflict is only flagged with a balloon; CheckData reads that tool tip when
                // OK is pressed.
                string message = Messages.ActionOverflowControl_CannotChangetopRecord;
                string title = Resources.ActionOverflowControl_m_toolTipBehavior_Title;
                MessageHelper.SetBalloon(this.m_comboBehavior, this.m_toolTipBehavior, title, message);
            }

            // The new behaviour is applied even when it conflicts; the event is never cancelled,
            // so the user can then fix the conflict on either control.
            this.SetOverflowBehavior(overflowbehavior);
            this.m_editing = true;
        }
        /// <summary>
        /// 「トップレコードを検索する。」のチェックの変更可否。
        /// </summary>
        /// <param name="overflowBehavior">オーバーフローアクション。</param>
        /// <param name="topRecord">トップレコード有無。</param>
        /// <returns>true: 変更可能, false: 変更不能</returns>
        private bool CanChangeTopRecord(ushort overflowBehavior, ushort topRecord)
        {
            // Only one pair is refused: behaviour 2 with top record 1. For example (2, 0) and (1,
            // 1) both give true, while (2, 1) gives false.
            bool result = true;

            if (2 == overflowBehavior && 1 == topRecord)
            {
                // オーバーフローアクションが（CSV取込時は保存処理中止否）で、「トップレコードを検索する。」のチェックがTrueの場合は、チェック不能。
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 通知先CHは配置しているかチェックボックス変更時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ChangeOverflowNotice(object sender, EventArgs e)
        {
            // The grid is enabled exactly while the notice box is checked, the same rule
            // SetOverflowNotice applies on load.
            this.m_gridNotice.Enabled = ((CheckBox)sender).Checked;
            this.m_editing = true;
        }

        /// <summary>
        /// 「トップレコードを検索する。」のチェック変更時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void CheckedChangedCheckTopRecord(object sender, EventArgs e)
        {
            bool isCanChange = true;
            // Unchecking can never conflict, so the behaviour is tested only when the box becomes
            // checked, with topRecord fixed at 1.
            if (this.m_checkSelect.Checked)
            {
                // The unboxing cast needs the combo's SelectedValue to be a boxed ushort, as
                // SetOverflowBehavior stores it.
                ushort behavior = (ushort)this.m_comboBehavior.SelectedValue;
                isCanChange = this.CanChangeTopRecord(behavior, 1);
            }

            // Both tool tips are cleared together, so a conflict first flagged on the combo also
            // goes away once the box is unchecked.
            if (isCanChange)
            {
                // ツールチップをクリアする
                this.m_toolTipBehavior.SetToolTip(this.m_comboBehavior, string.Empty);

                this.m_toolTipOption.SetToolTip(this.m_checkSelect, string.Empty);
            }
            else
            {
                string message;
                string title;
                message = Messages.ActionOverflowControl_CannotChangetopRecord;
                title = Resources.ActionOverflowControl_m_toolTipBehavior_Title;
                // The balloon is placed on the check box with the option tool tip, the one
                // CheckData checks second.
                MessageHelper.SetBalloon(this.m_checkSelect, this.m_toolTipOption, title, message);
            }

            // 編集状態とする
            this.m_editing = true;
        }

        /// <summary>
        /// 通知先データのグリッドのセルの値の変更が必要な時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid stores no values; each cell is read from the view row
            // through the column's DataPropertyName.
            DataRowView view = this.m_viewNotice[e.RowIndex];
            DataRow row = view.Row;
            e.Value = row[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 通知先データのグリッドのセルの値の変更が始まるときの処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // The edited value is written back to the same table column that CellValueNeeded
            // reads, and the grid is redrawn to show it.
            DataRowView view = this.m_viewNotice[e.RowIndex];
            DataRow row = view.Row;
            row[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 通知先データのグリッドのセルの値の検証を行うときの処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a cell the user actually changed is checked; moving through an unchanged cell
            // never reaches SetCellNotice.
            if (m_gridNotice.IsCurrentCellDirty)
            {
                // A fresh DataHelper is created before each check, and SetCellNotice uses it to
                // derive the display type.
                if (null != this.m_dataHelper)
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
                this.m_dataHelper = new DataHelper();

                DataGridViewRow dataRow = this.m_gridNotice.Rows[e.RowIndex];
                DataRowView view = this.m_viewNotice[dataRow.Index];
                DataRow row = view.Row;
                // The check runs on the formatted value, and on success SetCellNotice writes the
                // data and its type straight into the view row.
                bool result = this.SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);

                if (!result)
                {
                    // Cancelling keeps the editor open on the bad value until it is corrected or
                    // the edit is abandoned.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 通知先データのグリッドのセルの値を設定する。
        /// </summary>
        /// <param name="columnIndex">設定する列のインデックス。</param>
        /// <param name="row">設定する行のデータビューから。</param>
        /// <param name="formattedValue">設定する列の書式化された値。</param>
        /// <param name="withCheck">データが正しいかどうかチェックするならtrue、しないならfalse。</param>
        /// <returns>セルの値を設定出来たらtrue、出来なかったらfalse。</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Only the two data columns are handled; the type and arrow columns return true with
            // nothing written, so a paste or clear over a whole row does not fail on them.
            if (!this.IsEnabledCellNotice(columnIndex, row))
            {
                // 他カラムの変更があるので、trueを返して終了。
                return true;
            }

            bool result;

            // チェック
            if (withCheck)
            {
                // withCheck is false for clears, which write Data.Empty and skip
                // DataCommon.CheckData.
                result = this.CheckItemGridNotice(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            result = true;

            // A Data value sets the data column and its display type together, so the two columns
            // stay in step.
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                // A value that is not a Data object is not written, yet the method still returns
                // true and marks the page as edited.
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row["UI_DST_DATA"] = data;
                    row["UI_DST_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(data, 0);
                }
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row["UI_SRC_DATA"] = data;

                    row["UI_SRC_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(data, 0);
                }
            }
            // m_editing is set whenever one of the two data columns gets this far, even when the
            // value written equals the old one.
            this.m_editing = true;
            return result;
        }

        /// <summary>
        /// 通知先データのグリッドのセル処理を行えるかどうかを確認する。
        /// </summary>
        /// <param name="columnIndex">設定する列のインデックス。</param>
        /// <param name="row">設定する行のデータビューから。</param>
        /// <returns>セル処理を行えたらtrue、出来なかったらfalse。</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // The columns are matched by their Index at run time, so reordering them in the
            // designer does not break this.
            bool result = false;
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 通知先データのグリッドのセルの値が正しいかチェックする。
        /// </summary>
        /// <param name="value">設定する列の値。</param>
        /// <param name="columnIndex">設定する列のインデックス。</param>
        /// <returns>正しい値ならtrue、正しい値以外ならfalse。</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                // Each column is checked with its own settings, such as its ColumnType and the
                // Show flags the designer sets.
                if (!DataCommon.CheckData(this.m_columnNoticeDstData, value))
                {
                    return false;
                }
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(this.m_columnNoticeSrcData, value))
                {
                    return false;
                }
            }
            // Columns other than the two data columns always pass.
            return true;
        }

        /// <summary>
        /// 通知先データのグリッドのキー押下時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Delete clears the selected cells, the same as the Clear menu item.
                case Keys.Delete:
                    this.ClearNotice();
                    return;
                default:
                    // The modifier test is a bitmask, so Ctrl+V also matches when Shift or Alt is
                    // held; without Ctrl, V falls through to the grid.
                    if (Keys.Control == (Keys.Control & e.Modifiers))
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.V:
                                this.PasteNotice();
                                return;
                            default:
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 通知先データのグリッドのコンテキストメニューストリップが必要な時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // RowIndex is -1 on the header row, so the menu is offered only on data cells and only
            // when no cell is being edited.
            if (0 <= e.RowIndex &&
                !this.m_gridNotice.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = this.m_menuNotice;
            }
        }

        /// <summary>
        /// メニューを開く時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void OpeningMenuNotice(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 通知先データのコンテキストメニューの表示処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            this.m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// 通知先データのコンテキストメニューのコピー処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            this.m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 通知先データのコンテキストメニューの貼り付け処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            this.PasteNotice();
        }

        /// <summary>
        /// 通知先データのグリッドのセルの貼り付け処理。
        /// </summary>
        private void PasteNotice()
        {
            // A fresh DataHelper is made before the paste, because PasteCellNotice parses each
            // value with it.
            if (null != this.m_dataHelper)
            {
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // The assist calls PasteCellNotice once for each target cell, and the redraw
            // afterwards shows every written value at once.
            this.m_gridAssistNotice.Paste();
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// ペースト処理時の個別のセル処理を行う。
        /// </summary>
        /// <param name="e">ペースト処理時の個別のセル処理イベントの引数。</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // The type and arrow columns are reported as handled, so pasting a full row across
            // them does not fail.
            if (!this.IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // 他カラムの変更があるので、trueを返して終了。
                e.Result = true;
                return;
            }

            bool result = true;
            // Values for other columns go to SetCellNotice unchanged; only the data columns parse
            // the text into a Data object first.
            object value = e.Value;

            if (this.m_columnNoticeDstData.Index == e.ColumnIndex ||
                this.m_columnNoticeSrcData.Index == e.ColumnIndex)
            {
                Data.Data parsedData = null;
                DataSet errorResult = null;
                // A parse failure shows the helper's error set and skips the write for this cell.
                bool isOk = this.m_dataHelper.TryParse(e.Value, out parsedData, out errorResult);
                if (!isOk)
                {
                    MessageHelper.ShowError(this,
                                            errorResult,
                                            string.Empty);
                    result = false;
                }
                else
                {
                    value = parsedData;
                }
            }
            if (result)
            {
                // The parsed value still goes through CheckItemGridNotice, so text that parses but
                // does not suit the column is refused.
                result = this.SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (!result)
                {
                    // A refused cell is reported with the column header and the raw value through
                    // an error set built from errorID, released by the using block once shown.
                    const ulong errorID = 0x00005504;
                    string columnName = MessageHelper.MakeErrorNote(this.m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value);
                    using (DataSet resultData = MessageHelper.MakeErrorSet(errorID, 0, new object[] { 0, string.Empty, columnName }))
                    {
                        MessageHelper.ShowError(this, resultData, string.Empty);
                    }
                }
            }
            // Result reports this cell's outcome to the assist.
            e.Result = result;
        }

        /// <summary>
        /// 「クリア」の処理イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            this.ClearNotice();
        }

        /// <summary>
        /// クリア処理。
        /// </summary>
        private void ClearNotice()
        {
            // false clears only the selected cells, through ClearCellNotice, while DeleteRowNotice
            // passes true.
            this.m_gridAssistNotice.Clear(false);
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// クリア処理時の個別のセル処理を行う。
        /// </summary>
        /// <param name="e">クリア処理時の個別のセル処理イベントの引数。</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            bool result = true;
            if (this.m_columnNoticeDstData.Index == e.ColumnIndex)
            {
                // Clearing writes Data.Empty without a check, and the display type is derived from
                // that empty value.
                result = this.SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (this.m_columnNoticeSrcData.Index == e.ColumnIndex)
            {
                result = this.SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            e.Result = result;
        }

        /// <summary>
        /// 通知先データのコンテキストメニューの削除処理。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベントデータ</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            this.DeleteRowNotice();
        }

        /// <summary>
        /// 行の削除処理。
        /// </summary>
        private void DeleteRowNotice()
        {
            // 選ばれた変数エリアを文字テキストで取得して
            // 削除処理メッセージを生成する。
            if (this.m_gridAssistNotice.IsDeleteMessage())
            {
                string message = Messages.Common_ConfirmDeleteRow;
                DialogResult check = MessageHelper.ShowConfirm(this,
                                                               message,
                                                               MessageBoxButtons.OKCancel,
                                                               MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == check)
                {
                    // Clear(true) is called only after an explicit OK, and the grid is then
                    // redrawn to show the result.
                    this.m_gridAssistNotice.Clear(true);
                    this.m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// クリア処理時の個別の行処理を行う。
        /// </summary>
        /// <param name="row">クリア処理時の行のデータ行ビューから。</param>
        /// <returns>クリア処理を行えたらtrue、出来なかったらfalse。</returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool result = true;

            // Target and source are cleared in turn; if the target fails, the source is left alone
            // and false is returned.
            result = this.SetCellNotice(this.m_columnNoticeDstData.Index, row, Data.Data.Empty, false);
            if (result)
            {
                result = this.SetCellNotice(this.m_columnNoticeSrcData.Index, row, Data.Data.Empty, false);
            }

            return result;
        }

        #endregion

        #region 検証エラー場所の表示。
        /// <summary>
        /// エラーポップアップのオン／オフ
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Both balloons are handled together, each with the control it belongs to, the same
            // pairs that SetBalloon uses in the change handlers.
            MessageHelper.SwitchShowBalloon(this.m_comboBehavior, this.m_toolTipBehavior);
            MessageHelper.SwitchShowBalloon(this.m_checkSelect, this.m_toolTipOption);
        }

        /// <summary>
        /// エラーポップアップを非表示にする。
        /// </summary>
        public override void HideBalloon()
        {
            // Both Tag values are set to false before SwitchShowBalloon runs, so it works from a
            // hidden state for both tool tips.
            this.m_toolTipBehavior.Tag = false;
            this.m_toolTipOption.Tag = false;
            this.SwitchShowBalloon();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 動作ID。
        /// </summary>
        public ushort ActionID
        {
            // Keys the action passed to every OverflowFormIF call and placed at the end of the
            // first error key in GetErrorFromData.
            get;
            set;
        }

        /// <summary>
        /// ジョブID。
        /// </summary>
        public ushort JobID
        {
            // Keys the job; it is also the only key that CheckTriggerAccessTypeCode and the second
            // error key use.
            get;
            set;
        }

        /// <summary>
        /// ルーチンID。
        /// </summary>
        public ushort RoutineType
        {
            // Passed to every OverflowFormIF call and to GetActionErrorNote when the first error
            // key is built.
            get;
            set;
        }

        /// <summary>
        /// DB通信連携。
        /// </summary>
        public ushort DBComType
        {
            // Read only by SetVisiblePanel, where the value 5 shows the top-record section.
            get;
            set;
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// Holds which button closed the page: set by the button handlers, read by CanLeavePage,
        /// reset to None on entry or on a refused leave, and copied to PageResult in LeavePage.
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// オーバーフロー画面の通知先データ、オプションのデータ。
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 通知先データのテーブル。
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// 通知先データのビュー。
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// 通知先のビューの補佐クラス。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>
        /// データヘルパー
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private bool m_editing;
        #endregion
    }
}
