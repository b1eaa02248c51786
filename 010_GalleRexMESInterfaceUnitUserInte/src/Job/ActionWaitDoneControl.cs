/*
 * Edits one settings page that binds three checkboxes and two virtual-mode grids to a DataSet
 * exchanged with the ProgramReturnFormIF business interface. EnterPage adds a row to each grid's
 * local DataTable, initialises the business side, then DataToView fetches m_dataSet and copies
 * flags and data from its EXTERNAL_RESULT and EXTERNAL_BASELINE tables into the controls.
 * ViewToData does the reverse and hands the DataSet back through SetData; it runs on the WaitDone
 * and judge checkbox changes, on FlushData and in CanLeavePage. When the page is left, an OK click
 * validates and commits, and any other result confirms unsaved edits and cancels. The
 * m_ignoreCheckedChanged flag keeps the WaitDone and judge checkbox handlers quiet while code sets
 * Checked, and m_dataHelper is recreated before each load, validation or paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// WaitDone設定ページクラス。
    /// </summary>
    public partial class ActionWaitDoneControl : PageControl
    {
        #region コンストラクタ

        /// <summary>
        /// WaitDone設定ページのインスタンスを初期化します。
        /// </summary>
        public ActionWaitDoneControl()
        {
            // Designer setup must run first, because Initialize reads the grids, columns, buttons
            // and menus created there.
            InitializeComponent();

            // Builds the local tables, views and grid assists only; no business data is loaded
            // until EnterPage or LoadData.
            Initialize();
        }

        #endregion

        #region windows

        /// <summary>
        /// ページを初期化します。
        /// </summary>
        private void Initialize()
        {
            // フォームの初期化
            AcceptButton = m_okButton;
            // Both buttons' Click handlers record m_workPageResult before raising the page-closed
            // event, and CanLeavePage branches on that value.
            CancelButton = m_cancelButton;

            // Notice値のヘッダー行の設定
            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Notice値の行ヘッダーの設定
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Notice値のDataソースのDataプロパティ名の初期化
            m_columnActionWaitDoneNoticeData.DataPropertyName = "UI_RESULT_DATA";

            // Notice値のDataソースのDataTypeプロパティ名の初期化
            m_columnActionWaitDoneNoticeDatatype.DataPropertyName = "UI_RESULT_DATA_TYPE";

            // Data欄のDataソースのDataプロパティ名
            m_columnActionWaitDoneData.DataPropertyName = "UI_BASELINE_DATA";

            // Data欄のDataソースのDataTypeプロパティ名
            m_columnActionWaitDoneDataType.DataPropertyName = "UI_BASELINE_DATA_TYPE";

            // 定義書式データを設定
            SetColumnsValue();

            // Notice値のDataTableの初期化
            m_tableNotice = new DataTable();
            // These column names must equal the DataPropertyName values set above, because
            // CellValueNeededGrid and CellValuePushedGrid look up table columns by the grid
            // column's DataPropertyName.
            m_tableNotice.Columns.Add("UI_RESULT_DATA", typeof(Data.Data));
            // Holds the ushort returned by DataHelper.GetDisplayDataType; SetCellNotice rewrites
            // it whenever the Data cell is written.
            m_tableNotice.Columns.Add("UI_RESULT_DATA_TYPE", typeof(ushort));
            // The grids address rows by view index, so m_viewNotice[e.RowIndex] turns a grid row
            // into a table row; no sort or filter is set on this view.
            m_viewNotice = new DataView(m_tableNotice);
            // The assist handles edit, copy, paste and clear for the grid and calls back into this
            // page through the three delegates assigned next.
            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            m_gridAssistNotice.PasteCell = PasteCellNotice;
            m_gridAssistNotice.ClearCell = ClearCellNotice;
            // ClearRowNotice empties only the Data column of the given row and leaves the row
            // itself in the table.
            m_gridAssistNotice.ClearRow = ClearRowNotice;

            // Value設定のDataTableの初期化
            m_tableJudge = new DataTable();
            // Same layout as the notice table, under the baseline column names used by the judge
            // grid's columns.
            m_tableJudge.Columns.Add("UI_BASELINE_DATA", typeof(Data.Data));
            m_tableJudge.Columns.Add("UI_BASELINE_DATA_TYPE", typeof(ushort));
            m_viewJudge = new DataView(m_tableJudge);
            // Second assist, wired to the judge grid and its view, with its own paste and clear
            // callbacks below.
            m_gridAssistJudge = new CustomDataGridViewAssist(m_gridJudge, m_viewJudge);
            m_gridAssistJudge.PasteCell = PasteCellJudge;
            m_gridAssistJudge.ClearCell = ClearCellJudge;
            m_gridAssistJudge.ClearRow = ClearRowJudge;

            // チェックボックスの変更
            m_ignoreCheckedChanged = false;

            // 項目保護
            m_control = new List<ControlField>
            {
                new ControlField("PRG_RTN_FG", m_checkBoxWaitDone),
                new ControlField("RSLT_FG", m_presenceJudgeNoticeValueChk),
                new ControlField("JDGMNT_FG", m_returnValueChk),
                new ControlField(string.Empty, m_gridNotice),
                new ControlField(string.Empty, m_gridJudge),
            };
        }

        /// <summary>
        /// データテーブルフィールドの書式定義を設定します。
        /// </summary>
        private void SetColumnsValue()
        {
            // Both DataType columns are read-only and drawn without a dropdown, so a cell shows
            // its stored ushort only through the items ActionCommon gives each combo column.
            ActionCommon.SetComboDBAllocateValueType(m_columnActionWaitDoneDataType);

            ActionCommon.SetComboDBAllocateValueType(m_columnActionWaitDoneNoticeDatatype);
        }

        /// <summary>
        /// グリッドの値が要求されるときに発生します。
        /// </summary>
        /// <param name="sender">イベントを呼び出したもと。</param>
        /// <param name="e">イベントデータ。</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // One handler serves both grids: the sender selects the view, and any grid other than
            // m_gridNotice is read through m_viewJudge.
            DataGridView grid = (DataGridView)sender;

            DataRowView rowView = null;
            if (grid == m_gridNotice)
            {
                rowView = m_viewNotice[e.RowIndex];
            }
            else
            {
                rowView = m_viewJudge[e.RowIndex];
            }

            // The grid column's DataPropertyName is used as the table column name, so column 0
            // reads UI_RESULT_DATA or UI_BASELINE_DATA and column 1 the matching _TYPE column.
            DataRow row = rowView.Row;

            // データテーブルからプロパティ名を元にデータを取得してグリッドにセットする
            e.Value = row[grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// グリッドの値が設定されるときに発生します。
        /// </summary>
        /// <param name="sender">イベントを呼び出したもと。</param>
        /// <param name="e">イベントデータ。</param>
        private void CellValuePushedGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // Reverse of CellValueNeededGrid: the pushed value goes into the table column named by
            // the grid column's DataPropertyName.
            DataGridView grid = (DataGridView)sender;

            DataRowView rowView = null;
            if (grid == m_gridNotice)
            {
                rowView = m_viewNotice[e.RowIndex];
            }
            else
            {
                rowView = m_viewJudge[e.RowIndex];
            }

            DataRow row = rowView.Row;

            // グリッドから値を取得してデータテーブルにセットする
            row[grid.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // Repaints the whole grid so in virtual mode every cell re-queries
            // CellValueNeededGrid, which also picks up a DataType value changed alongside the Data
            // cell.
            grid.Invalidate();
        }

        #endregion

        #region PageControl

        /// <summary>
        /// 選択できる状態か検査します。
        /// </summary>
        /// <param name="pageData">ページデータ。</param>
        /// <returns>
        /// オブジェクトを次のページに移動することができるならtrue。
        /// オブジェクトを次のページに移動することができないならfalse。
        /// </returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving is allowed unless the OK checks fail or the user declines the cancel
            // confirmation.
            bool ret = true;

            // ビュー⇒データ
            ViewToData();

            // The view is flushed to the DataSet and the business side before either branch, so
            // the OK checks and the commit see the latest edits. Only PageResult.OK takes the
            // commit path; Cancel, None or any other value goes through the cancel branch.
            if (PageResult.OK == m_workPageResult)
            {
                // OKボタンがクリックされた時の検査を行います。
                ret = CanLeavePageOK();
            }
            else
            {
                // 文書が編集されているかを判定します。
                bool edit = IsEditing();
                // The confirmation appears only when m_editing is set; an unedited page is
                // cancelled without asking.
                if (edit)
                {
                    // メッセージを表示して、キャンセルするか確認します。
                    string message = Messages.ActionWaitDoneControl_ConfirmCancel;
                    // Cancel is the default button, so pressing Enter keeps the page open.
                    DialogResult dlgret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    // メッセージボックスでOKボタンがクリックされていなければ、設定しません。
                    if (DialogResult.OK != dlgret)
                    {
                        ret = false;
                    }
                }

                // キャンセル処理を行います。
                if (ret)
                {
                    // The business-side cancel runs only when leaving goes ahead; a declined
                    // confirmation leaves everything in place.
                    ProgramReturnFormIF.Cancel();
                }
            }

            if (!ret)
            {
                // Resetting to None means a later leave attempt without another button click takes
                // the cancel branch, not the OK branch.
                m_workPageResult = PageResult.None;
            }

            return ret;
        }

        /// <summary>
        /// ページを取得します。
        /// </summary>
        /// <returns> 取得したページ情報</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // The first value is formatted as hexadecimal with no padding: an error note value of
            // 255 with JobID 3, RoutineType 1 and ActionID 7 gives "FF_3_1_7", and the second key
            // for the same job is "100_3" because 256 prints as 100 in hex.
            return new List<FormKeys>()
            {
                new FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}",
                    GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)),
                new FormKeys(string.Format("{0,0:X}_{1}", 
                    256, JobID))
            };
        }

        /// <summary>
        /// グリッドで編集中のデータをBizに渡して返却させます。
        /// </summary>
        public override void FlushData()
        {
            // ビュー⇒データ
            ViewToData();
        }

        /// <summary>
        /// データロードします。
        /// </summary>
        public override void LoadData()
        {
            // Unlike EnterPage, this neither adds grid rows nor calls Init, so the local tables
            // must already hold a row from an earlier EnterPage or EraseData will throw.
            DataToView();
        }
        #endregion

        #region フォーム制御処理

        /// <summary>
        /// OKボタンがクリックされた時に選択できる状態か検査します。
        /// </summary>
        /// <returns>
        /// オブジェクトを次のページに移動することができるならtrue。
        /// オブジェクトを次のページに移動することができないならfalse。
        /// </returns>
        private bool CanLeavePageOK()
        {
            // The initial true is replaced at once by the CheckData result.
            bool ret = true;

            // 入力チェック
            ret = CheckData();

            // Commit sends the DataSet that CanLeavePage has just refreshed through ViewToData,
            // and only after all three business checks pass.
            if (ret)
            {
                // 完了結果を発行します。
                ProgramReturnFormIF.Commit(JobID, RoutineType, ActionID, m_dataSet);
            }

            return ret;
        }

        /// <summary>
        /// 入力データをチェックします。
        /// </summary>
        /// <returns>検査結果</returns>
        private bool CheckData()
        {
            // The checks run in a fixed order and stop at the first failure, so one OK click shows
            // at most one error dialog.
            bool ret = true;

            // Receives the error details from whichever check fails; the else-if chain ensures it
            // has been assigned whenever ret is false.
            DataSet message;

            // 結果トリガ判定チェック
            if (!ProgramReturnFormIF.CheckJudgement(JobID, RoutineType, ActionID, out message))
            {
                MessageHelper.ShowError(this, message, 0, Messages.DefaultToolErrorMsg_0068);
                ret = false;
            }
            // トリガ使用状況チェック
            else if (!ProgramReturnFormIF.CheckValidTriggerBuffering(JobID, out message))
            {
                MessageHelper.ShowError(this, message, Messages.DefaultToolErrorMsg_0040);
                ret = false;
            }
            else if (!ProgramReturnFormIF.CheckTriggerAccessTypeCode(JobID, out message))
            {
                MessageHelper.ShowError(this, message, 0, Messages.DefaultToolErrorMsg_0077);
                ret = false;
            }

            //入力項目チェック
            if (!ret)
            {
                // The failing check's message DataSet is passed to SetFocus, which uses it to move
                // focus for that error.
                SetFocus(message);
            }

            return ret;
        }

        #endregion

        #region 便宜値の値setチャック値変更イベント
        /// <summary>
        /// 渡すNoticeValueのチェック値変更
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ChangeNoticeValueCheck(object sender, EventArgs e)
        {
            // 設定グリッドの編集を変更する
            m_gridNotice.Enabled = ((CheckBox)sender).Checked;
            // Only the notice grid follows this box. The handler ignores m_ignoreCheckedChanged
            // and does not call ViewToData, so RSLT_FG reaches the DataSet at the next ViewToData
            // call.
            m_editing = true;
        }

        #endregion

        #region 使用する便宜値チャック値変更イベント
        /// <summary>
        /// 使用するValueのチェック値変更
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ChangeValueCheck(object sender, EventArgs e)
        {
            // Skipped while code sets Checked itself, both in DataToView and when
            // ChangeCheckedUnmatchNotice restores the box after a declined confirmation;
            // DataToView then calls DoChangeValueCheck once on its own.
            if (!m_ignoreCheckedChanged)
            {
                // チェックボックス変更時に呼ばれる共通処理
                DoChangeValueCheck();
            }
        }

        /// <summary>
        /// チェックボックス変更時に呼ばれる共通処理です。
        /// </summary>
        private void DoChangeValueCheck()
        {
            // This resource text names the judge checkbox inside the confirmation shown when
            // unchecking it would drop the unmatch notice setting.
            string changedCheck = Resources.ActionWaitDoneControl_CheckedJudge;
            // Runs before the grid state is set, because a declined confirmation re-checks the box
            // and the grid below must follow the restored value.
            ChangeCheckedUnmatchNotice(m_returnValueChk, changedCheck);
            m_gridJudge.Enabled = m_returnValueChk.Checked;

            // Writes JDGMNT_FG and both grid rows into the DataSet and passes it to the business
            // side through SetData right away.
            ViewToData();

            // Also set when DataToView calls this method; EnterPage clears m_editing afterwards,
            // but LoadData does not.
            m_editing = true;
        }

        #endregion

        #region チャック値変更イベント
        /// <summary>
        /// WaitDoneのチェック値変更
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ChangeWaitDone(object sender, EventArgs e)
        {
            // Same guard as ChangeValueCheck, so loading data or restoring a box does not rerun
            // the panel logic.
            if (!m_ignoreCheckedChanged)
            {
                // チェックボックス変更時に呼ばれる共通処理
                DoChangeWaitDone();
            }
        }

        /// <summary>
        /// チェックボックス変更時に呼ばれる共通処理です。
        /// </summary>
        private void DoChangeWaitDone()
        {
            // The confirmation text names the WaitDone checkbox when unchecking it would drop the
            // unmatch notice setting.
            string changedCheck = Resources.ActionWaitDoneControl_CheckedWaitDone;
            ChangeCheckedUnmatchNotice(m_checkBoxWaitDone, changedCheck);

            // UIの状態設定
            // 各チェック値変更
            m_noticeValuePanel.Enabled = m_checkBoxWaitDone.Checked;
            // A disabled panel disables its checkbox and grid whatever their own Enabled values
            // are, so WaitDone gates both sub-sections.
            m_valuePanel.Enabled = m_checkBoxWaitDone.Checked;

            // Pushes PRG_RTN_FG and the rest of the page state to the business side at once.
            ViewToData();

            m_editing = true;
        }

        /// <summary>
        /// チェックボタンを未設定から設定に変更する前の便宜値通知アクションの未設定確認をします。
        /// </summary>
        /// <param name="checkBox">チェックボタン</param>
        /// <param name="changedCheck">変更するチェックボタン名</param>
        private void ChangeCheckedUnmatchNotice(CustomCheckBox checkBox, string changedCheck)
        {
            // チェックオフの場合
            if (!checkBox.Checked)
            {
                // 未設定を確かめるか？
                bool checkUnmatch = true;
                // 便宜値通知アクション未設定の場合
                DataTable table = m_dataSet.Tables["EXTERNAL_UNMATCH"];
                // Acts only when the box has just been unchecked and EXTERNAL_UNMATCH exists with
                // exactly one row; a missing table or any other row count skips the confirmation.
                if (null != table && 1 == table.Rows.Count)
                {
                    DataRow row = table.Rows[0];
                    // The flag is cast straight to ushort, so the column must hold that type; a
                    // DBNull value would throw here.
                    ushort unmatchFlg = (ushort)row["UNMTCH_NTC_FG"];
                    // Only a value of 1 leads to the question; any other value lets the uncheck go
                    // ahead silently.
                    if (1 == unmatchFlg)
                    {
                        // 確認メッセージを表示する
                        string message = string.Format(Messages.ActionWaitDoneControl_ConfirmChangeReturnValueCheck, changedCheck);
                        // Cancel is the default button, so pressing Enter keeps the box checked.
                        DialogResult dlgRet = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        // On OK the flag is set to 0 in the shared DataSet row, so later unchecks
                        // of either box no longer ask; on Cancel the flag stays 1.
                        if (DialogResult.OK == dlgRet)
                        {
                            // 未設定を確かめない
                            checkUnmatch = false;
                        }
                        else
                        {
                            // The guard stops the CheckedChanged raised by re-checking from
                            // re-entering DoChangeValueCheck or DoChangeWaitDone; the calling
                            // method then carries on with the box checked again.
                            m_ignoreCheckedChanged = true;
                            checkBox.Checked = true;
                            m_ignoreCheckedChanged = false;
                        }
                    }

                    // 未設定を確かめない場合
                    if (!checkUnmatch)
                    {
                        // 未設定ではなくする
                        row["UNMTCH_NTC_FG"] = (ushort)0;
                    }
                }
            }
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// Cancelボタンがクリックされた時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // キャンセルボタンが押された場合
            m_workPageResult = PageResult.Cancel;
            // ページを閉じるイベントを発生させます。
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// OKボタンがクリックされた時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // OKボタンが押された場合
            m_workPageResult = PageResult.OK;

            // ページを閉じるイベントを発生させます。
            OnPageClosed(EventArgs.Empty);
        }

        #endregion

        #region 便宜値値定義制御処理

        /// <summary>
        /// ページの状態を切り替えてフォーカスを移動します。
        /// </summary>
        /// <param name="pageData">移動元のページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // 便宜値の値設定グリッドの値クリアする
            m_gridNotice.Rows.Clear();
            // 使用する便宜値の値設定グリッドの値クリアする
            m_gridJudge.Rows.Clear();

            // データ生成
            // 便宜値の値設定グリッドのデータを作成
            // 使用する便宜値の値設定グリッドのデータを作成
            CreateData();

            // BizからDataSetを取得する
            // 便宜値通知アクションの「プログラム帰値設定」画面入力値を取得する
            DataSet dataSet;
            // The business side is initialised for this job, routine and action before DataToView
            // reads its data through GetData.
            ProgramReturnFormIF.Init(JobID, RoutineType, ActionID, out dataSet);

            // Data⇒ビュー
            DataToView();

            // 文書の編集状態を未編集にします。
            m_editing = false;
        }

        /// <summary>
        /// データ生成
        /// </summary>
        private void CreateData()
        {
            // 便宜値の値設定グリッドのデータを作成
            m_tableNotice.Rows.Add();
            // A virtual-mode grid shows exactly RowCount rows, so the count is taken from the
            // table; each EnterPage adds another table row.
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;

            // 使用する便宜値の値設定グリッドのデータを作成
            m_tableJudge.Rows.Add();
            m_gridJudge.RowCount = m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// 画面表示データを消去します。
        /// </summary>
        private void EraseData()
        {
            // Both first rows are reset to empty Data and type 0, so a table that the DataSet
            // lacks, or that has other than one row, shows empty rather than stale values; this
            // throws if CreateData has not yet added a row.
            m_tableNotice.Rows[0].ItemArray = new object[] { Data.Data.Empty, (ushort)0 };
            m_tableJudge.Rows[0].ItemArray = new object[] { Data.Data.Empty, (ushort)0 };
        }

        /// <summary>
        /// Data⇒ビュー
        /// </summary>
        private void DataToView()
        {
            // 画面表示データを消去する
            EraseData();

            // BizからDataSetを取得する
            // 便宜値通知アクションの「プログラム帰値設定」画面入力値を取得する
            ProgramReturnFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            // 再生成
            if (null != m_dataHelper)
            {
                // A new DataHelper is made for every load; the previous one is disposed first, and
                // the page's Dispose disposes the last one.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // 便宜値通知アクションの結果値テーブルから画面表示
            DataTable table = m_dataSet.Tables["EXTERNAL_RESULT"];
            // Only a single-row EXTERNAL_RESULT table is shown; otherwise the checkboxes keep
            // their current state and the notice row stays empty from EraseData.
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow rowGrid = table.Rows[0];
                // チェックボタンの変更を無視する
                m_ignoreCheckedChanged = true;
                // Only 1 counts as checked; any other value unchecks the box. The guard around it
                // keeps ChangeWaitDone from running before all data is loaded.
                if (1 == (ushort)rowGrid["PRG_RTN_FG"])
                {
                    m_checkBoxWaitDone.Checked = true;
                }
                else
                {
                    m_checkBoxWaitDone.Checked = false;
                }
                // チェックボタンの変更を無視しない
                m_ignoreCheckedChanged = false;
                // RSLT_FG is set outside the guard, and its handler does not check it anyway, so a
                // change here enables or disables the notice grid at once.
                if (1 == (ushort)rowGrid["RSLT_FG"])
                {
                    m_presenceJudgeNoticeValueChk.Checked = true;
                }
                else
                {
                    m_presenceJudgeNoticeValueChk.Checked = false;
                }

                DataRow rowData = m_tableNotice.Rows[0];
                // The notice side stores only category, tag and id, so MakeData gets 0 and an
                // empty string for the constant fields; ViewToData writes the same three fields
                // back from Data.Category, Tag and ID.
                ushort resultClass = (ushort)rowGrid["RSLT_CLS_CD"];
                ushort resultTag = (ushort)rowGrid["RSLT_DT_TG_ID"];
                ushort resultId = (ushort)rowGrid["RSLT_DT_ID"];
                Data.Data data = m_dataHelper.MakeData(resultClass, resultTag, resultId, 0, string.Empty);
                // The display type is derived from the rebuilt Data rather than read from the
                // DataSet.
                ushort dataType = m_dataHelper.GetDisplayDataType(data, 0);
                // Replaces the whole row at once, so the order must match Initialize: Data first,
                // then type.
                rowData.ItemArray = new object[] { data, dataType };
            }

            // 便宜値通知アクションのベースライン値テーブルから画面表示
            table = m_dataSet.Tables["EXTERNAL_BASELINE"];
            // The baseline table follows the same single-row rule; otherwise the judge row stays
            // empty from EraseData.
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow rowGrid = table.Rows[0];
                // チェックボタンの変更を無視する
                m_ignoreCheckedChanged = true;
                // JDGMNT_FG is applied under the guard, so ChangeValueCheck does not fire;
                // DoChangeValueCheck below applies its effects after the baseline data is in
                // place.
                if (1 == (ushort)rowGrid["JDGMNT_FG"])
                {
                    m_returnValueChk.Checked = true;
                }
                else
                {
                    m_returnValueChk.Checked = false;
                }

                // チェックボタンの変更を無視しない
                m_ignoreCheckedChanged = false;

                // ベースライン値の値をセットする
                DataRow rowData = m_tableJudge.Rows[0];
                ushort baseLineClass = (ushort)rowGrid["BSLN_CLS_CD"];
                ushort baseLineTag = (ushort)rowGrid["BSLN_DT_TG_ID"];
                ushort baseLineId = (ushort)rowGrid["BSLN_DT_ID"];
                // The baseline also carries a constant type and text, so MakeData gets all five
                // fields; BSLN_CNST is cast to string, so a DBNull there would throw.
                ushort baseLineConstType = (ushort)rowGrid["BSLN_DT_TYP_CD"];
                string baseLineConst = (string)rowGrid["BSLN_CNST"];
                Data.Data data = m_dataHelper.MakeData(baseLineClass, baseLineTag, baseLineId, baseLineConstType, baseLineConst);
                ushort dataType = m_dataHelper.GetDisplayDataType(data, 0);
                rowData.ItemArray = new object[] { data, dataType };
            }

            // UIの状態設定
            // チェック値変更
            DoChangeValueCheck();
            // WaitDone runs last and sets both panels' Enabled from the WaitDone box.
            DoChangeWaitDone();

            // Repaints both grids so they re-query CellValueNeededGrid for the rewritten rows.
            m_gridNotice.Invalidate();
            m_gridJudge.Invalidate();
        }

        /// <summary>
        /// ビュー⇒データ
        /// </summary>
        private void ViewToData()
        {
            // Requires m_dataSet from an earlier DataToView, since a null DataSet would throw
            // here. Each table is written only if it exists with exactly one row, and SetData at
            // the end is called even when neither table is written.
            DataTable table = m_dataSet.Tables["EXTERNAL_RESULT"];
            // 通知プログラム
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow rowGrid = table.Rows[0];
                // Flags are stored as ushort 1 or 0 to match the ushort casts in DataToView.
                if (m_checkBoxWaitDone.Checked)
                {
                    rowGrid["PRG_RTN_FG"] = (ushort)1;
                }
                else
                {
                    rowGrid["PRG_RTN_FG"] = (ushort)0;
                }
                if (m_presenceJudgeNoticeValueChk.Checked)
                {
                    rowGrid["RSLT_FG"] = (ushort)1;
                }
                else
                {
                    rowGrid["RSLT_FG"] = (ushort)0;
                }

                // 結果値の画面表示データをデータテーブルにセットされる形式に変換する
                DataRow rowData = m_tableNotice.Rows[0];
                // Row 0 holds a Data object from EraseData or a later edit, so the cast succeeds;
                // only category, tag and id are written back for the notice side.
                Data.Data data = (Data.Data)rowData["UI_RESULT_DATA"];
                rowGrid["RSLT_CLS_CD"] = data.Category;
                rowGrid["RSLT_DT_TG_ID"] = data.Tag;
                rowGrid["RSLT_DT_ID"] = data.ID;
            }

            // 使用する項目
            table = m_dataSet.Tables["EXTERNAL_BASELINE"];
            // The judge flag and baseline data follow the same single-row rule as EXTERNAL_RESULT.
            if (null != table && 1 == table.Rows.Count)
            {
                DataRow rowGrid = table.Rows[0];
                if (m_returnValueChk.Checked)
                {
                    rowGrid["JDGMNT_FG"] = (ushort)1;
                }
                else
                {
                    rowGrid["JDGMNT_FG"] = (ushort)0;
                }

                // 使用する項目の画面表示データをベースライン値テーブルにセットされる形式に変換する
                DataRow rowData = m_tableJudge.Rows[0];
                Data.Data data = (Data.Data)rowData["UI_BASELINE_DATA"];
                rowGrid["BSLN_CLS_CD"] = data.Category;
                rowGrid["BSLN_DT_TG_ID"] = data.Tag;
                rowGrid["BSLN_DT_ID"] = data.ID;
                // Unlike the notice side, the baseline also writes the constant text and a
                // constant data type derived from the Data by the static
                // DataHelper.GetConstDataType.
                rowGrid["BSLN_CNST"] = data.Value;
                rowGrid["BSLN_DT_TYP_CD"] = DataHelper.GetConstDataType(data, 0);
            }

            // BizにDataSetを設定する
            // 設定された内容が不正な場合は、メッセージを発行してフォーカスを移動する
            // 便宜値通知アクションの「プログラム帰値設定」画面確定結果を反映する
            ProgramReturnFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }

        #endregion

        #region protected

        /// <summary>
        /// ページの状態を保存して次のページに移ります。
        /// </summary>
        /// <param name="pageData">移動先のページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result the button handlers recorded; after a refused CanLeavePage this
            // is None.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// リソースから値を取得して貼り付けます。
        /// </summary>
        public override void LoadResource()
        {
            // The context menus are not in the page's Controls collection, so each gets its own
            // call; their items have no text set in the designer.
            System.Resources.ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, m_menuNotice);
            ResourceHelper.LoadResource(resources, this, m_menuJudge);
        }

        #endregion

        #region 便宜値値の値設定グリッド制御処理
        /// <summary>
        /// 文書が編集されているかを判定します。
        /// </summary>
        /// <returns>編集されていたらtrue。未編集ならfalse。</returns>
        public override bool IsEditing()
        {
            // Set by any checkbox change or grid write and cleared only by EnterPage.
            return m_editing;
        }

        /// <summary>
        /// セルの値が検証されるときに発生します。
        /// </summary>
        /// <param name="sender">イベントを呼び出したもと。</param>
        /// <param name="e">イベントデータ。</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Acts only on a dirty cell, so leaving an unchanged cell does no parsing or writing.
            if (m_gridNotice.IsCurrentCellDirty)
            {
                // 再生成
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                // A fresh DataHelper is ready before SetCellNotice calls its GetDisplayDataType.
                m_dataHelper = new DataHelper();

                DataGridViewRow row = m_gridNotice.Rows[e.RowIndex];

                // The grid row index is mapped through the view to its table row.
                DataRowView rowView = m_viewNotice[row.Index];
                DataRow rowData = rowView.Row;

                bool ret;

                // データ設定にデータを設定する
                ret = SetCellNotice(e.ColumnIndex, rowData, e.FormattedValue, true);
                // Setting Cancel keeps the cell in edit mode with the rejected text so it can be
                // corrected.
                if (!ret)
                {
                    // エラーになったら編集中のまま
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// データ設定にデータを設定します。
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="withCheck">チェック有無</param>
        /// <returns>設定結果(正常:true、異常:false)
        /// </returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // 設定不要な場合は処理しない
            // 入力可能なセルでない場合は処理しない
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                // Columns other than Data count as success with no write, so paste and clear calls
                // do not report errors for the read-only DataType column.
                return true;
            }

            bool ret;

            // Validation and paste pass true; the clear paths pass false because they always write
            // Data.Data.Empty.
            if (withCheck)
            {
                // 入力チェック
                // 書式定義チェック
                ret = CheckItemGridNotice(formattedValue, columnIndex);
                if (!ret)
                {
                    return false;
                }
            }

            // The row is written only when the value is a Data object, and the DataType cell is
            // recomputed from it so both columns stay consistent.
            ret = true;
            // データ
            if (m_columnActionWaitDoneNoticeData.Index == columnIndex && formattedValue is Data.Data)
            {
                Data.Data data = (Data.Data)formattedValue;
                row["UI_RESULT_DATA"] = data;
                row["UI_RESULT_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
            }

            // Marks the page edited on every call that gets past the column check, clears
            // included.
            m_editing = true;
            return ret;
        }

        /// <summary>
        /// セル入力が可能か判定します。
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <returns>判定結果(入力可能:true、入力不可:false)
        /// </returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            bool ret = false;
            // Only the Data column accepts input; the DataType column is computed from it.
            if (m_columnActionWaitDoneNoticeData.Index == columnIndex)
            {
                // 入力可能
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 入力された書式が正しいか検査します。
        /// </summary>
        /// <param name="value">入力された書式</param>
        /// <param name="columnIndex">グリッドの列番号</param>
        /// <returns>検査結果(正常:true、異常:false)
        /// </returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            // Columns other than Data always pass; for the Data column DataCommon.CheckData is
            // given the column itself together with the value.
            if (m_columnActionWaitDoneNoticeData.Index == columnIndex &&
                !DataCommon.CheckData(m_columnActionWaitDoneNoticeData, value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 仮想モードのデータグリッドビューにキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // Delete clears through ClearNotice; Ctrl+V pastes through PasteNotice, even if Shift
            // or Alt is held too, because only the Control bit is tested.
            if (Keys.Delete == e.KeyCode)
            {
                ClearNotice();
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode)
            {
                PasteNotice();
            }
        }

        /// <summary>
        /// コンテキストメニューを表示するタイミングを検査します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 見出し⾏でない場合は表⽰する
            if (0 <= e.RowIndex && !m_gridNotice.IsCurrentCellInEditMode)
            {
                // Header cells have a negative row index and get no menu; no menu is offered
                // either while the current cell is being edited.
                e.ContextMenuStrip = m_menuNotice;
            }
        }

        /// <summary>
        /// グリッドメニューが開くときのイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void OpeningMenuNotice(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 編集を押すと、編集がアクティブ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Edit();
        }

        /// <summary>
        ///  コピーボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 貼り付けボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        private void PasteNotice()
        {
            // 再生成
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // Recreated before the paste because PasteCellNotice uses TryParse and SetCellNotice
            // uses GetDisplayDataType on this instance.
            m_dataHelper = new DataHelper();

            // PasteCellNotice, registered in Initialize, receives each pasted value and reports
            // its outcome through e.Result.
            m_gridAssistNotice.Paste();

            // Repaints so the virtual grid shows the values written into the table.
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セルに貼り付けられた時に発生します。
        /// </summary>
        /// <param name="e">貼り付けの情報。</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // Cells outside the Data column report success without writing anything.
            if (!IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool ret = true;
            object value = e.Value;

            // 変数からデータに変更します
            if (m_columnActionWaitDoneNoticeData.Index == e.ColumnIndex)
            {
                Data.Data dataNew;
                DataSet message;
                // Pasted text is parsed into a Data object first; on failure the parser's message
                // DataSet is shown and the row is left unchanged.
                if (!m_dataHelper.TryParse(e.Value, out dataNew, out message))
                {
                    MessageHelper.ShowError(this, message, string.Empty);
                    ret = false;
                }
                else
                {
                    value = dataNew;
                }
            }

            // 変換できたら、入力チェックを行います。
            if (ret)
            {
                // The parsed value then goes through the same format check as typed input.
                ret = SetCellNotice(e.ColumnIndex, e.Row, value, true);

                // 失敗したら、エラーメッセージをだして処理終了。
                if (!ret)
                {
                    string errorNote = MessageHelper.MakeErrorNote(m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value);
                    // A separate error set names the column header and the raw pasted value; the
                    // using block disposes it once ShowError returns.
                    DataSet resultSet = MessageHelper.MakeErrorSet(21764, 0, 0, string.Empty, errorNote);
                    using (resultSet)
                    {
                        MessageHelper.ShowError(this, resultSet, string.Empty);
                    }
                }
            }

            // A false result marks this cell's paste as failed to the assist.
            e.Result = ret;
        }

        /// <summary>
        /// クリアを押すと、セルがクリア
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        /// <summary>
        /// 便宜値値の値設定グリッドの値をすべて消去します。
        /// </summary>
        private void ClearNotice()
        {
            // Passes false for a value clear; DeleteRowNotice passes true for row deletion.
            m_gridAssistNotice.Clear(false);

            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セルが消去される時に発生します。
        /// </summary>
        /// <param name="e">クリアの情報。</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            bool ret = true;

            // Dataは入力可能なら空を設定する
            // DataTypeはグリッドでは消去しない
            // Constは消去しない
            // グリッドにデータはViewには表示されない
            if (m_columnActionWaitDoneNoticeData.Index == e.ColumnIndex)
            {
                // Clearing writes Data.Data.Empty without the format check, and SetCellNotice
                // recomputes the DataType for it.
                ret = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = ret;
        }

        /// <summary>
        /// 行削除を押すと、行がクリア
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        /// <summary>
        /// 選択行を削除します。
        /// </summary>
        /// <remarks>
        /// リストに行が存在する場合、アクティブ行またはチェックが行われているすべての行を消去します。
        /// リストに行が存在しない場合、行を削除しません。
        /// </remarks>
        private void DeleteRowNotice()
        {
            // The confirmation appears only when the assist reports something to delete, with
            // Cancel as the default button.
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                string message = Messages.Common_ConfirmDeleteRow;
                DialogResult dlgResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == dlgResult)
                {
                    // ClearRowNotice, registered as this assist's ClearRow callback, empties only
                    // the Data column rather than removing a table row.
                    m_gridAssistNotice.Clear(true);

                    m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// データ行の各セルが消去される時に発生します。
        /// </summary>
        /// <param name="row">条件判定パラメータの行</param>
        /// <returns>クリア結果(成功:true、失敗:false)</returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool ret = true;

            // With the Data column index and no format check this only fails if SetCellNotice
            // does.
            ret = (ret && SetCellNotice(m_columnActionWaitDoneNoticeData.Index, row, Data.Data.Empty, false));

            return ret;
        }
        #endregion

        #region 便宜値設定グリッド制御処理

        /// <summary>
        /// セルの値が検証されるときに発生します。
        /// </summary>
        /// <param name="sender">イベントを呼び出したもと。</param>
        /// <param name="e">イベントデータ。</param>
        private void CellValidatingGridJudge(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Judge-grid counterpart of CellValidatingGridNotice, writing the baseline columns
            // instead of the result columns.
            if (m_gridJudge.IsCurrentCellDirty)
            {
                // 再生成
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                // Fresh DataHelper for GetDisplayDataType in SetCellJudge.
                m_dataHelper = new DataHelper();

                DataGridViewRow row = m_gridJudge.Rows[e.RowIndex];

                DataRowView rowView = m_viewJudge[row.Index];
                DataRow rowData = rowView.Row;

                bool ret;

                // データ設定にデータを設定する
                ret = SetCellJudge(e.ColumnIndex, rowData, e.FormattedValue, true);
                // Cancelling keeps the judge cell in edit mode until the input passes.
                if (!ret)
                {
                    // エラーになったら編集中のまま
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// データ設定にデータを設定します。
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="withCheck">チェック有無</param>
        /// <returns>設定結果(正常:true、異常:false)
        /// </returns>
        private bool SetCellJudge(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // 設定不要な場合は処理しない
            // 入力可能なセルでない場合は処理しない
            if (!IsEnabledCellJudge(columnIndex, row))
            {
                // The DataType column is read-only, so it counts as success with no write.
                return true;
            }

            bool ret;

            if (withCheck)
            {
                // 入力チェック
                // 書式定義チェック
                ret = CheckItemGridJudge(formattedValue, columnIndex);
                if (!ret)
                {
                    return false;
                }
            }

            // Written only for a Data value; UI_BASELINE_DATA_TYPE is recomputed from it.
            ret = true;
            // データ
            if (m_columnActionWaitDoneData.Index == columnIndex && formattedValue is Data.Data)
            {
                // This column shows constants and macros as well, so a stored Data may carry a
                // constant that ViewToData later writes to BSLN_CNST.
                Data.Data data = (Data.Data)formattedValue;
                row["UI_BASELINE_DATA"] = data;
                row["UI_BASELINE_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
            }

            // Any accepted write or clear marks the page edited.
            m_editing = true;
            return ret;
        }

        /// <summary>
        /// セル入力が可能か判定します。
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <returns>判定結果(入力可能:true、入力不可:false)
        /// </returns>
        private bool IsEnabledCellJudge(int columnIndex, DataRow row)
        {
            bool ret = false;
            if (m_columnActionWaitDoneData.Index == columnIndex)
            {
                // 入力可能
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 入力された書式が正しいか検査します。
        /// </summary>
        /// <param name="value">入力された書式</param>
        /// <param name="columnIndex">グリッドの列番号</param>
        /// <returns>検査結果(正常:true、異常:false)
        /// </returns>
        private bool CheckItemGridJudge(object value, int columnIndex)
        {
            // Same check as the notice grid, but the column passed in differs by ColumnType and by
            // also showing constants and macros.
            if (m_columnActionWaitDoneData.Index == columnIndex &&
                !DataCommon.CheckData(m_columnActionWaitDoneData, value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 仮想モードのデータグリッドビューにキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void KeyDownGridJudge(object sender, KeyEventArgs e)
        {
            // Same keys as the notice grid: Delete clears and Ctrl+V pastes.
            if (Keys.Delete == e.KeyCode)
            {
                ClearJudge();
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode)
            {
                PasteJudge();
            }
        }

        /// <summary>
        /// コンテキストメニューを表示するタイミングを検査します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void CellContextMenuStripNeededGridJudge(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 見出し⾏でない場合は表⽰する
            if (0 <= e.RowIndex && !m_gridJudge.IsCurrentCellInEditMode)
            {
                // Header cells and cells in edit mode get no judge menu.
                e.ContextMenuStrip = m_menuJudge;
            }
        }

        /// <summary>
        /// グリッドメニューが開くときのイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">発生したイベントデータ。</param>
        private void OpeningMenuJudge(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 編集を押すと、編集がアクティブ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuEditJudge(object sender, EventArgs e)
        {
            m_gridAssistJudge.Edit();
        }

        /// <summary>
        ///  コピーボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuCopyJudge(object sender, EventArgs e)
        {
            m_gridAssistJudge.Copy();
        }

        /// <summary>
        /// 貼り付けボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuPasteJudge(object sender, EventArgs e)
        {
            PasteJudge();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        private void PasteJudge()
        {
            // 再生成
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // Recreated because PasteCellJudge parses with it and SetCellJudge derives the display
            // type from it.
            m_dataHelper = new DataHelper();

            m_gridAssistJudge.Paste();

            // Repaints so the virtual grid re-reads the pasted values.
            m_gridJudge.Invalidate();
        }

        /// <summary>
        /// セルに貼り付けられた時に発生します。
        /// </summary>
        /// <param name="e">貼り付けの情報。</param>
        private void PasteCellJudge(PasteCellEventArgs e)
        {
            if (!IsEnabledCellJudge(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool ret = true;
            object value = e.Value;

            // 変数からデータに変更します
            if (m_columnActionWaitDoneData.Index == e.ColumnIndex)
            {
                Data.Data dataNew;
                DataSet message;
                // A parse failure shows the parser's message and leaves the baseline row
                // unchanged.
                if (!m_dataHelper.TryParse(e.Value, out dataNew, out message))
                {
                    MessageHelper.ShowError(this, message, string.Empty);
                    ret = false;
                }
                else
                {
                    value = dataNew;
                }
            }

            // 変換できたら、入力チェックを行います。
            if (ret)
            {
                // Parsed input goes through the same format check as typed input.
                ret = SetCellJudge(e.ColumnIndex, e.Row, value, true);

                // 失敗したら、エラーメッセージをだして処理終了。
                if (!ret)
                {
                    string errorNote = MessageHelper.MakeErrorNote(m_gridJudge.Columns[e.ColumnIndex].HeaderText, e.Value);
                    // The error names the judge column header and the raw pasted value; the set is
                    // disposed once the dialog returns.
                    DataSet resultSet = MessageHelper.MakeErrorSet(21764, 0, 0, string.Empty, errorNote);
                    using (resultSet)
                    {
                        MessageHelper.ShowError(this, resultSet, string.Empty);
                    }
                }
            }

            // Reports this cell's outcome to the judge assist.
            e.Result = ret;
        }

        /// <summary>
        /// クリアを押すと、セルがクリア
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuClearJudge(object sender, EventArgs e)
        {
            ClearJudge();
        }

        /// <summary>
        /// 使用するValueの値設定グリッドの値をすべて消去します。
        /// </summary>
        private void ClearJudge()
        {
            // Value clear for the judge grid; DeleteRowJudge passes true instead.
            m_gridAssistJudge.Clear(false);

            m_gridJudge.Invalidate();
        }

        /// <summary>
        /// セルが消去される時に発生します。
        /// </summary>
        /// <param name="e">クリアの情報。</param>
        private void ClearCellJudge(ClearCellEventArgs e)
        {
            bool ret = true;

            // Dataは入力可能なら空を設定する
            // DataTypeはグリッドでは消去しない
            // Constは消去しない
            // グリッドにデータはViewには表示されない
            if (m_columnActionWaitDoneData.Index == e.ColumnIndex)
            {
                // Empty Data is written without a format check; the DataType cell is recomputed
                // from it.
                ret = SetCellJudge(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = ret;
        }

        /// <summary>
        /// 行削除を押すと、行がクリア
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuDeleteJudge(object sender, EventArgs e)
        {
            DeleteRowJudge();
        }

        /// <summary>
        /// 選択行を削除します。
        /// </summary>
        /// <remarks>
        /// リストに行が存在する場合、アクティブ行またはチェックが行われているすべての行を消去します。
        /// リストに行が存在しない場合、行を削除しません。
        /// </remarks>
        private void DeleteRowJudge()
        {
            // Confirms only when the assist reports something to delete, with Cancel as the
            // default.
            if (m_gridAssistJudge.IsDeleteMessage())
            {
                string message = Messages.Common_ConfirmDeleteRow;
                DialogResult dlgResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == dlgResult)
                {
                    // ClearRowJudge empties only the Data column of each row rather than removing
                    // table rows.
                    m_gridAssistJudge.Clear(true);

                    m_gridJudge.Invalidate();
                }
            }
        }

        /// <summary>
        /// データ行の各セルが消去される時に発生します。
        /// </summary>
        /// <param name="row">条件判定パラメータの行</param>
        /// <returns>クリア結果(成功:true、失敗:false)</returns>
        private bool ClearRowJudge(DataRow row)
        {
            bool ret = true;

            // Fails only if SetCellJudge does; for the Data column with no check it returns true.
            ret = (ret && SetCellJudge(m_columnActionWaitDoneData.Index, row, Data.Data.Empty, false));

            return ret;
        }
        #endregion

        /// <summary>
        /// インスタンス生成時に設定されるのタスク番号
        /// </summary>
        public ushort ActionID
        {
            // Must hold the target value before EnterPage, since Init, GetData, SetData, Commit
            // and CheckJudgement all receive it.
            get;
            set;
        }

        /// <summary>
        /// インスタンス生成時に設定されるジョブ番号プロパティ。
        /// </summary>
        public ushort JobID
        {
            // Most business calls pass JobID with RoutineType and ActionID; the trigger buffering
            // and trigger access type checks pass only JobID.
            get;
            set;
        }

        /// <summary>
        /// インスタンス生成時に設定されるルーチン区分プロパティ。
        /// </summary>
        public ushort RoutineType
        {
            // Passed to the business calls and also to GetActionErrorNote when GetErrorFromData
            // builds the first key.
            get;
            set;
        }

        #region private
        /// <summary>
        /// 作業している入力結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet;

        #region 渡すNoticeValue
        /// <summary>
        /// 渡すNoticeValueのDataTable
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// 渡すNoticeValueのDataView
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// 渡すNoticeValueのDataGridView補助機能。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;
        #endregion

        #region Value
        /// <summary>
        /// ReturnValueのDataTable
        /// </summary>
        private DataTable m_tableJudge;

        /// <summary>
        /// ReturnValueのDataView
        /// </summary>
        private DataView m_viewJudge;

        /// <summary>
        /// ReturnValueのDataGridView補助機能。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistJudge;
        #endregion

        /// <summary>
        /// 無視のチェックボックスの変更がアルゴリズム(アクション)
        /// </summary>
        private bool m_ignoreCheckedChanged;

        /// <summary>
        /// エレメント。
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// 文書が編集されているかどうか
        /// </summary>
        private bool m_editing;
        #endregion
    }
}
