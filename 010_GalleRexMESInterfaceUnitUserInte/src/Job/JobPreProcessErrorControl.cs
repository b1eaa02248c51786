/*
 * Edits the pre-assembly error settings of one job, keyed by ID: a next-action combo, a notice
 * check box, and a two-row grid that pairs a notice destination with notice data. EnterPage builds
 * two blank table rows and calls Init on the BL form interface. DataToView then fetches a DataSet
 * from it and fills the controls and m_tableNotice. The grid runs in virtual mode and reads and
 * writes that table through m_viewNotice, while validation, paste and clear callbacks route edits
 * into SetCellNotice. SetCellNotice keeps each data column paired with its display type and raises
 * m_editing. On leave, ViewToData writes the screen back into the same DataSet and hands it to the
 * BL; OK then validates and commits, and any other result confirms unsaved edits and cancels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;            //BLInterfaceクラス
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;    //定数クラス
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;      //DataHelperクラス
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties; //リソース
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ処理エラー通知画面の組み立て前エラー通知設定入力画面。
    /// </summary>
    public partial class JobPreProcessErrorControl : GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl
    {
        #region メンバ変数

        /// <summary>
        /// ページ遷移結線情報
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// テーブル
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// データビュー
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// データグリッドビューの補助クラス
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>
        /// データ操作補助処理
        /// </summary>
        private Data.DataHelper m_dataHelper;

        /// <summary>
        /// 編集状態
        /// </summary>
        private bool m_editing;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobPreProcessErrorControl()
        {
            // Designer setup must run first, because Initialize binds property names and combo
            // items to the grid columns it creates.
            InitializeComponent();
            
            // 初期化
            Initialize();

            //デフォルトボタン
            AcceptButton = m_okButton;
            // The two buttons become the page's default accept and cancel buttons; their click
            // handlers set m_workPageResult, which CanLeavePage and LeavePage read later.
            CancelButton = m_cancelButton;
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            //コンボボックス
            JobCommon.SetComboNextActionPre(m_nextActionComboBox);

            //データグリッド共通設定
            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Row headers are centred to match the four-character right-aligned numbers written by
            // SetRowHeaderNoticeList.
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // コラム－テーブル項目名紐付け
            m_columnJobPreProcessErrorNoticePointData.DataPropertyName = "UI_DST_DATA";
            // The DataPropertyName set on each column is also the column name of m_tableNotice, so
            // cell handlers can find table values by the grid column's DataPropertyName.
            m_columnJobPreProcessErrorNoticePointDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            m_columnJobPreProcessErrorArrow.DataPropertyName = "ARROW";
            m_columnJobPreProcessErrorNoticeDataData.DataPropertyName = "UI_SRC_DATA";
            m_columnJobPreProcessErrorNoticeDataDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            //警告テーブル設定
            m_tableNotice = new DataTable();
            // The column order here fixes the layout that EraseData, DataToView and SwapRow assume
            // for ItemArray: data, type, arrow, data, type, with data cells holding Data.Data and
            // type cells holding ushort.
            m_tableNotice.Columns.Add(m_columnJobPreProcessErrorNoticePointData   .DataPropertyName, typeof(Data.Data));
            m_tableNotice.Columns.Add(m_columnJobPreProcessErrorNoticePointDataType .DataPropertyName, typeof(ushort));
            m_tableNotice.Columns.Add(m_columnJobPreProcessErrorArrow.DataPropertyName, typeof(string));
            m_tableNotice.Columns.Add(m_columnJobPreProcessErrorNoticeDataData   .DataPropertyName, typeof(Data.Data));
            m_tableNotice.Columns.Add(m_columnJobPreProcessErrorNoticeDataDataType .DataPropertyName, typeof(ushort));
            // The view stands between grid row indexes and table rows; every cell handler resolves
            // a grid row through it.
            m_viewNotice = new DataView(m_tableNotice);

            // The assist class drives edit, copy, paste, clear and delete on the grid and calls
            // back into this page for the swap, paste, clear and row-clear steps.
            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            m_gridAssistNotice.SwapRow = SwapRow;
            m_gridAssistNotice.PasteCell = PasteCellNotice;
            m_gridAssistNotice.ClearCell = ClearCellNotice;
            m_gridAssistNotice.ClearRow = ClearRowNotice;

            // The two read-only type columns get the data-type list as combo items, so the ushort
            // type codes stored in the table show as text.
            JobCommon.SetComboDataType(m_columnJobPreProcessErrorNoticeDataDataType);
            JobCommon.SetComboDataType(m_columnJobPreProcessErrorNoticePointDataType);

            //ページコントロール a.設定し忘れ防止のため、本メソッドの最後に設定してください。
            m_control = new List<ControlField>()
            {
                new ControlField("FLD_PR_BHVR_CD", m_nextActionComboBox),
                new ControlField("FLD_PR_NTC_FG", m_preProcessErrorNotice),
                new ControlField("", m_gridNotice),
            };
        }
        #endregion // コンストラクタ

        #region メソッド

        /// <summary>
        /// 表示言語を変更する。
        /// </summary>
        public override void LoadResource()
        {
            // Control texts and context-menu item texts come from the project resources; the
            // top-left header cell is not a control, so its text is set separately.
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);     // コントロール
            ResourceHelper.LoadResource(resources, this, m_menuNotice);  // コントロール付随する要素

            m_gridNotice.TopLeftHeaderCell.Value = Properties.Resources.JobPreProcessErrorControl_m_gridNotice_TopLeft;
        }

        /// <summary>
        /// ページが開かれるときの処理。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // Clearing first means that entering the page again does not stack new rows on old
            // ones; after CreateData the table always holds exactly two rows.
            m_tableNotice.Rows.Clear();

            // データ作成
            CreateData();

            //データ初期化(初期表示、クリアの共通処理)
            DataSet dataSetPre;
            // Init is called before DataToView, which then fetches the data set with GetData.
            BLInterface.PreRoutineErrorFormIF.Init(ID, out dataSetPre);

            // DataToView may change the check box, and through CheckedChanged that sets m_editing,
            // so the flag is reset only after the view has been filled.
            DataToView();
            m_editing = false;
        }

        /// <summary>
        /// データを作成する。
        /// </summary>
        private void CreateData()
        {
            // Two fixed rows, one per notice; NTC_ID 1 and 2 from the BL map to rows 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                m_tableNotice.Rows.Add(new object[] { });
            }
            // In virtual mode the grid holds no data and only knows how many rows to ask
            // CellValueNeeded for, so its count must follow the table.
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// データを削除する
        /// </summary>
        private void EraseData()
        {
            // Assumes CreateData has already added the two rows; reading Rows[i] throws if they
            // are missing.
            ushort rowCountNotice = 2;
            for (int i = 0; i < rowCountNotice; i++)
            {
                DataRow row = m_tableNotice.Rows[i];
                // Each row is reset to empty data on both sides, type code 0 and the left-arrow
                // text, in the column order defined in Initialize.
                row.ItemArray = new object[] {
                    Data.Data.Empty, 0, Properties.Resources.CommonDefine_Arrow_Left, Data.Data.Empty, 0
                };
            }
        }

        /// <summary>
        /// ビューにデータをセットする。
        /// </summary>
        private void DataToView()
        {
            // The helper is disposed and rebuilt on every load, so each fill starts from a fresh
            // DataHelper.
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new Data.DataHelper();

            // m_dataSet is the one DataSet that ViewToData later writes into and CanLeavePage
            // commits.
            BLInterface.PreRoutineErrorFormIF.GetData(ID, out m_dataSet);

            //組立前エラー設定
            DataTable tablePre = m_dataSet.Tables["JOBS_FAILED_PRE"];
            // The combo and check box are set only when the settings table has exactly one row;
            // otherwise they keep their current state.
            if (tablePre != null && 1 == tablePre.Rows.Count)
            {
                DataRow row = tablePre.Rows[0];
                m_nextActionComboBox.SelectedValue = row["FLD_PR_BHVR_CD"];
                // The flag is unboxed as ushort, so the BL column must hold a ushort value, or the
                // cast throws; only 1 means checked.
                if (1 == (ushort)row["FLD_PR_NTC_FG"])
                {
                    m_preProcessErrorNotice.Checked = true;
                }
                else
                {
                    m_preProcessErrorNotice.Checked = false;
                }
            }

            //データの削除
            EraseData();

            //警告データの作成
            DataTable tableNotice = m_dataSet.Tables["JOB_NTC"];
            if (tableNotice != null)
            {
                foreach (DataRow row in tableNotice.Rows)
                {
                    // NTC_ID is one-based: NTC_ID 2 picks m_tableNotice.Rows[1]. A value of 0 or
                    // greater than 2 would index outside the two rows and throw.
                    DataRow rowGrid = m_tableNotice.Rows[(ushort)row["NTC_ID"] - 1];

                    ushort typeNoticePoint = (ushort)row["DST_CLS_CD"];
                    ushort tagNoticePoint = (ushort)row["DST_DT_TG_ID"];
                    ushort idNoticePoint = (ushort)row["DST_DT_ID"];
                    // The destination is rebuilt from class, tag and id alone, with data type 0
                    // and an empty constant, so no constant value or explicit type is kept for it.
                    Data.Data dataNoticePoint = m_dataHelper.MakeData(typeNoticePoint, tagNoticePoint, idNoticePoint, 0, string.Empty); //データなので種別は指定しない
                    ushort dataTypeNoticePoint = m_dataHelper.GetDisplayDataType(dataNoticePoint, 0);

                    ushort typeNoticeData = (ushort)row["SRC_CLS_CD"];
                    ushort tagNoticeData = (ushort)row["SRC_DT_TG_ID"];
                    ushort idNoticeData = (ushort)row["SRC_DT_ID"];
                    string valueNoticeData = (string)row["SRC_CNST"];
                    ushort dataTypeNoticeData = (ushort)row["SRC_DT_TYP_CD"];
                    // The source keeps its constant text and stored type code, so a constant
                    // notice value can be shown again.
                    Data.Data dataNoticeData = m_dataHelper.MakeData(typeNoticeData, tagNoticeData, idNoticeData, dataTypeNoticeData, valueNoticeData);
                    ushort dataTypeNoticeData2 = m_dataHelper.GetDisplayDataType(dataNoticeData, 0);

                    rowGrid.ItemArray = new object[]{
						dataNoticePoint, dataTypeNoticePoint, Properties.Resources.CommonDefine_Arrow_Left, dataNoticeData, dataTypeNoticeData2
					};
                }
            }
            //警告の行ヘッダを取得
            SetRowHeaderNoticeList();
            // The grid does not watch the table, so a repaint is forced to make it pull fresh
            // values through CellValueNeeded.
            m_gridNotice.Invalidate();
            // The grid can be used only while the notice box is checked; this runs after the box
            // has been set from the data.
            ChageGridEnable();
        }

        /// <summary>
        /// ビューからデータにセットする。
        /// </summary>
        private void ViewToData()
        {
            //組立前エラー設定
            DataTable tablePre = m_dataSet.Tables["JOBS_FAILED_PRE"];
            // Mirrors DataToView: the combo and flag are written back only when exactly one
            // settings row exists.
            if (tablePre != null && 1 == tablePre.Rows.Count)
            {
                DataRow row = tablePre.Rows[0];
                row["FLD_PR_BHVR_CD"] = m_nextActionComboBox.SelectedValue;
                if (m_preProcessErrorNotice.Checked)
                {
                    // The flag is written as 1 or 0, matching the test DataToView uses when
                    // reading it.
                    row["FLD_PR_NTC_FG"] = 1;
                }
                else
                {
                    row["FLD_PR_NTC_FG"] = 0;
                }
            }

            //警告をデータセットに戻す
            DataTable tableNotice = m_dataSet.Tables["JOB_NTC"];
            // The loop runs over the BL's JOB_NTC rows, not the grid rows, so a grid row with no
            // matching NTC_ID is never written back.
            foreach(DataRow row in tableNotice.Rows)
            {
                DataRow rowGrid = m_tableNotice.Rows[(ushort)row["NTC_ID"] - 1];

                Data.Data dataNoticePoint = (Data.Data)rowGrid[m_columnJobPreProcessErrorNoticePointData.DataPropertyName];
                row["DST_CLS_CD"] = dataNoticePoint.Category;
                row["DST_DT_TG_ID"] = dataNoticePoint.Tag;
                row["DST_DT_ID"] = dataNoticePoint.ID;

                Data.Data dataNoticeData = (Data.Data)rowGrid[m_columnJobPreProcessErrorNoticeDataData.DataPropertyName];
                row["SRC_CLS_CD"] = dataNoticeData.Category;
                row["SRC_DT_TG_ID"] = dataNoticeData.Tag;
                row["SRC_DT_ID"] = dataNoticeData.ID;
                row["SRC_CNST"] = dataNoticeData.Value;
                // The stored type code is worked out again from the Data value, not taken from the
                // grid's display type column.
                row["SRC_DT_TYP_CD"] = DataHelper.GetConstDataType(dataNoticeData, 0);
            }


            //データセットをBLに送る
            BLInterface.PreRoutineErrorFormIF.SetData(ID, m_dataSet);
        }

        /// <summary>
        /// 画面から遷移可能か。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>遷移可能ならtrue</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool result = true;

            // The screen is written back before either branch, so CheckData and Commit see the
            // current input.
            ViewToData();

            // Only the OK button sets PageResult.OK; every other result, including None, takes the
            // cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                result = CheckData();
                if (result)
                {
                    BLInterface.PreRoutineErrorFormIF.Commit(ID, m_dataSet);
                }
            }
            else
            {
                // The confirmation appears only when the page or the BL reports changes; otherwise
                // cancel goes ahead without asking.
                if (IsEditing())
                {
                    string message = Properties.Messages.JobPreProcessErrorControl_ConfirmCancel;
                    DialogResult confirmResult = MessageHelper.ShowConfirm(this, message,
                        MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != confirmResult)
                    {
                        result = false;
                    }
                }

                if (result)
                {
                    // Cancel on the BL form interface runs only when leaving is allowed, so a
                    // refused confirmation keeps the pending changes.
                    BLInterface.PreRoutineErrorFormIF.Cancel();
                }
            }

            if (!result)
            {
                // A blocked leave resets the result to None, so LeavePage cannot report OK or
                // Cancel for a close that did not happen.
                m_workPageResult = PageResult.None;
            }

            return result;
        }

        /// <summary>
        /// ページから呼び出した画面からエラー情報のキーを取得する。
        /// </summary>
        /// <returns>エラー情報を取得する為のキー情報一覧</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            List<FormKeys> ret = new List<FormKeys>();
            string pagecode;// ページコード
            string subcode; // サブコード
            // ページ情報を16進数に変換する。
            pagecode = string.Format("{0,0:X}", 336);
            // サブコード
            subcode = string.Format("{0}_{1}",
                                                                        pagecode,
                                                                        ID);
            ret.Add(new FormKeys(subcode));

            // ページ情報を16進数に変換する。
            pagecode = string.Format("{0,0:X}", 256);
            // サブコード
            subcode = string.Format("{0}_{1}",
                                                                        pagecode,
                                                                        ID);
            ret.Add(new FormKeys(subcode));

            return ret;

        }

        /// <summary>
        /// データを格納する
        /// </summary>
        public override void FlushData()
        {
            //画面の入力内容をTableに反映
            ViewToData();
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        public override void LoadData()
        {
            //Tableの内容を画面に反映
            DataToView();
        }

        /// <summary>
        /// 入力データのチェック。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckData()
        {
            // The three checks run in order and stop at the first failure, so at most one error
            // message is shown.
            bool result = true;
            DataSet errorSet;

            //組立前通知チェック
            if (!BLInterface.PreRoutineErrorFormIF.CheckPreRoutineNotice(ID, out errorSet))
            {
                // The 0 argument passed here and for the access-type check is absent from the
                // trigger-buffering call, so that check uses a different ShowError overload.
                MessageHelper.ShowError(this, errorSet, 0, Properties.Messages.DefaultToolErrorMsg_0064);
                result = false;
            }
            // トリガバッファリングチェック
            else if (!BLInterface.PreRoutineErrorFormIF.CheckValidTriggerBuffering(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Properties.Messages.DefaultToolErrorMsg_0040);
                result = false;
            }
            // データ区分アクセスタイプチェック
            else if (!BLInterface.PreRoutineErrorFormIF.CheckTriggerAccessTypeCode(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                result = false;
            }

            if (!result)
            {
                // Focus moves to the control named in the failing check's error set.
                SetFocus(errorSet);
            }

            return result;
        }

        /// <summary>
        /// ページが閉じられるとき
        /// </summary>
        /// <param name="pageData">受渡データ</param>
        public override void LeavePage(PageData pageData)
        {
            // 戻り値
            PageResult = m_workPageResult;
        }

        #endregion // メソッド

        #region プロパティ

        /// <summary>
        /// ページ編集状態を取得する。
        /// </summary>
        /// <returns>編集中の場合はtrue、それ以外はfalse</returns>
        public override bool IsEditing()
        {
            // Non-short-circuit OR: the BL is always queried, and the page counts as edited if
            // either side reports changes.
            return (m_editing | BLInterface.PreRoutineErrorFormIF.IsUpdatedTransactionData());
        }

        /// <summary>
        /// The job key passed to every BL call on this page; it must be set before EnterPage runs.
        /// </summary>
        public ushort ID { get; set; }

        #endregion

        #region イベント処理

        /// <summary>
        /// OKボタンクリック時の処理。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // Only records the choice and asks the host to close; saving happens later in
            // CanLeavePage.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // Cancel is recorded the same way; whether unsaved edits are thrown away is decided in
            // CanLeavePage.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 警告グリッドのセル値要求処理。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid row index is turned into a table row through the view, and the column's
            // DataPropertyName chooses the table column.
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;

            e.Value = row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 警告グリッドのセル値更新処理。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;
            // The pushed value is stored as given with no type check; SetCellNotice, called during
            // validation, handles the pairing of data and display type.
            row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            //行ヘッダ番号の取得
            SetRowHeaderNoticeList();
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 行ヘッダ番号の取得
        /// </summary>
        private void SetRowHeaderNoticeList()
        {
            for (int i = 0; i < m_gridNotice.Rows.Count; i++)
            {
                // "{0,4}" right-aligns to four characters, so row 0 shows as "   1".
                m_gridNotice.Rows[i].HeaderCell.Value = string.Format("{0,4}",i+1);
            }
        }

        /// <summary>
        /// 行を入れ替える。
        /// </summary>
        /// <param name="row1">入れ替え元行</param>
        /// <param name="row2">入れ替え先行</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // Each row takes all of the other row's items, including element 0.
            // In this table element 0 is the UI_DST_DATA column, so it moves with its type.
            object[] row2Item = (object[])row2.ItemArray.Clone();
            // Both arrays are taken before either row is overwritten, so assigning row1 does not
            // change what row2 receives.
            object[] row1Item = (object[])row1.ItemArray.Clone();
            row2Item[0] = row2.ItemArray[0]; //表示データ
            row1Item[0] = row1.ItemArray[0]; //表示データ
            row1.ItemArray = row2Item;
            row2.ItemArray = row1Item;
        }

        /// <summary>
        /// 通知チェック変更処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">引数</param>
        private void ChangeNoticeCheck(object sender, EventArgs e)
        {
            // This also fires when DataToView sets the box from loaded data, which is why
            // EnterPage resets m_editing afterwards.
            ChageGridEnable();
            m_editing = true;
        }

        /// <summary>
        /// 警告通知グリッドの操作許可変更処理。
        /// </summary>
        private void ChageGridEnable()
        {
            m_gridNotice.Enabled = m_preProcessErrorNotice.Checked;
        }

        /// <summary>
        /// 警告グリッドのセル値検証処理。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">値の検証イベントに関するデータ</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a cell the user has changed is checked; moving through cells without typing
            // does nothing.
            if (m_gridNotice.IsCurrentCellDirty)
            {
                //データ操作補助
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                // A fresh helper is built before SetCellNotice, which asks it for the display data
                // type.
                m_dataHelper = new Data.DataHelper();

                DataGridViewRow row = m_gridNotice.Rows[e.RowIndex];
                DataRowView rowView = m_viewNotice[row.Index];
                DataRow dataRow = rowView.Row;

                // The formatted value goes through the column check before it is stored.
                bool result = SetCellNotice(e.ColumnIndex, dataRow, e.FormattedValue, true);

                if (!result)
                {
                    // Cancelling keeps the focus in the cell until a valid value is entered.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 警告のセルを設定する。
        /// </summary>
        /// <param name="columnIndex">カラムの添字</param>
        /// <param name="row">行のデータ</param>
        /// <param name="formattedValue">設定値</param>
        /// <param name="withCheck">チェックするか</param>
        /// <returns>true…成功</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Read-only columns (the two types and the arrow) report success without storing
            // anything, so paste and clear move on past them.
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                return true;
            }
            bool result;
            if (withCheck)
            {
                // With withCheck false, used by clear, Data.Data.Empty is stored without
                // DataCommon.CheckData.
                result = CheckItemGridNotice(formattedValue,columnIndex);
                if (!result)
                {
                    return false;
                }
            }
            result = true;
            // Each data column stores the Data value and its display type together, so the two
            // cells never disagree; a value that is not Data.Data stores nothing but still returns
            // true.
            if (m_columnJobPreProcessErrorNoticePointData.Index == columnIndex)
            {
                //表示データ変更時のデータ型取得
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row[m_columnJobPreProcessErrorNoticePointData.DataPropertyName] = data;
                    row[m_columnJobPreProcessErrorNoticePointDataType.DataPropertyName] = m_dataHelper.GetDisplayDataType(data, 0); //データなので種別は指定しない
                }
            }
            else if (m_columnJobPreProcessErrorNoticeDataData.Index == columnIndex)
            {
                //表示データ変更時のデータ型取得
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row[m_columnJobPreProcessErrorNoticeDataData.DataPropertyName] = data;
                    row[m_columnJobPreProcessErrorNoticeDataDataType.DataPropertyName] = m_dataHelper.GetDisplayDataType(data, 0); //データなので種別は指定しない
                }
            }
            // Any call that reaches here marks the page as edited, including clears of empty
            // cells.
            m_editing = true;

            return result;
        }

        /// <summary>
        /// 警告のセルの入力可否判定。
        /// </summary>
        /// <param name="columnIndex">カラムの添字</param>
        /// <param name="row">行のデータ</param>
        /// <returns>true…入力可能</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // Only the two data-selection columns take input; the row argument does not affect the
            // result.
            bool result = false;

            if (m_columnJobPreProcessErrorNoticePointData.Index == columnIndex)
            {
                result = true;
            }
            else if (m_columnJobPreProcessErrorNoticeDataData.Index == columnIndex)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 警告の項目チェック
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="columnIndex">カラムの添字</param>
        /// <returns>true…正常</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            if (m_columnJobPreProcessErrorNoticePointData.Index == columnIndex)
            {
                // The column itself is passed, so the check can use that column's settings when
                // judging the value.
                if (!DataCommon.CheckData(m_columnJobPreProcessErrorNoticePointData, value))
                {
                    return false;
                }
            }
            else if (m_columnJobPreProcessErrorNoticeDataData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnJobPreProcessErrorNoticeDataData, value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// キー入力時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells, not whole rows; row deletion goes through the menu
            // and its confirmation.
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
        /// コンテキストメニュー表示時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // No menu for the header row, index -1, or while a cell is being edited.
            if (0 <= e.RowIndex && !m_gridNotice.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuNotice;
            }
        }

        /// <summary>
        /// コンテキストメニュー表示開始時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // なし
        }

        /// <summary>
        /// 編集メニューをクリックした時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            // Edit and Copy are handled wholly by the assist class, with no page callback.
            m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// コピーメニューをクリックした時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 貼り付けメニューをクリックした時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        /// <summary>
        /// 貼り付けを行う。
        /// </summary>
        private void PasteNotice()
        {
            //データ操作補助
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // PasteCellNotice parses text with m_dataHelper during the paste, so a fresh helper is
            // built first.
            m_dataHelper = new Data.DataHelper();

            // The assist calls PasteCellNotice for each target cell and reads e.Result from it.
            m_gridAssistNotice.Paste();
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 貼り付け時の処理を行う。
        /// </summary>
        /// <param name="e">引数</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            if (!IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // Read-only cells report success so that a multi-column paste keeps going over
                // them.
                e.Result = true;
                return;
            }

            //表示データはTryParseする
            bool result = true;
            object value = e.Value;
            if ((m_columnJobPreProcessErrorNoticePointData.Index == e.ColumnIndex)
                || (m_columnJobPreProcessErrorNoticeDataData.Index == e.ColumnIndex))
            {
                Data.Data data;
                DataSet error;
                // Clipboard text is parsed into a Data value first; on failure the parse error set
                // is shown and nothing is stored.
                if (!m_dataHelper.TryParse(e.Value, out data, out error))
                {
                    MessageHelper.ShowError(this, error, string.Empty);
                    result = false;
                }
                else
                {
                    value = data;
                }
            }

            if (result)
            {
                // The parsed value still goes through the column check, so clipboard input meets
                // the same rule as typed input.
                result = SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (!result)
                {
                    // The error note joins the column header text with the raw pasted value, not
                    // the parsed one.
                    string format = MessageHelper.MakeErrorNote(m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value);

                    DataSet errorSet = MessageHelper.MakeErrorSet(
                        21764,
                        0,
                        0, string.Empty, format);

                    // The error set built here is disposed even if showing the message throws.
                    try
                    {
                        MessageHelper.ShowError(this, errorSet, string.Empty);
                    }
                    finally
                    {
                        if (null != errorSet)
                        {
                            errorSet.Dispose();
                        }
                    }
                }
            }
            e.Result = result;
        }

        /// <summary>
        /// クリアメニューをクリックした時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        /// <summary>
        /// クリア処理を行う。
        /// </summary>
        private void ClearNotice()
        {
            // false chooses the cell-level clear, which calls ClearCellNotice for each selected
            // cell.
            m_gridAssistNotice.Clear(false);
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// クリア時の処理を行う。
        /// </summary>
        /// <param name="e">引数</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            bool result = true;
            if (m_columnJobPreProcessErrorNoticePointData.Index == e.ColumnIndex)
            {
                // Clearing stores Data.Data.Empty without the column check, and the paired type
                // cell is reset with it.
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (m_columnJobPreProcessErrorNoticeDataData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = result;

        }

        /// <summary>
        /// 削除メニューをクリックした時の処理を行う。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        /// <summary>
        /// 行削除を行う。
        /// </summary>
        private void DeleteRowNotice()
        {
            // The assist decides whether a delete needs confirming; with no confirmation step
            // nothing is deleted.
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                //メッセージ設定
                string message = Properties.Messages.Common_ConfirmDeleteRow;
                DialogResult confirmResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == confirmResult)
                {
                    // true chooses the row-level clear, which calls ClearRowNotice; rows are
                    // emptied, not removed, so the grid keeps two rows.
                    m_gridAssistNotice.Clear(true);
                    m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行クリア時の処理を行う。
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>処理結果(エラーの場合にfalse)</returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool result = true;

            // The source side is cleared only if the destination clear succeeded; both skip the
            // check, so in practice both run.
            result = SetCellNotice(m_columnJobPreProcessErrorNoticePointData.Index, row, Data.Data.Empty, false);

            if (result)
            {
                result = SetCellNotice(m_columnJobPreProcessErrorNoticeDataData.Index, row, Data.Data.Empty, false);
            }

            return result;
        }

        /// <summary>
        /// 実行コードコンボの選択変更イベントハンドラ。
        /// </summary>
        /// <param name="sender">送り元のオブジェクト</param>
        /// <param name="e">選択変更イベントに関するデータ</param>
        private void SelectionChangingNextActionComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Any selection change counts as an edit, even one that returns to the original value.
            m_editing = true;
        }

        #endregion // イベント処理
    }
}
