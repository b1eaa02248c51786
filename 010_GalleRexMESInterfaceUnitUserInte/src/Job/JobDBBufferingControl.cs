using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブビルダのDBバッファリングコントロールです。
    /// </summary>
    public partial class JobDBBufferingControl : Common.PageControl
    {
        #region フィールド
        /// <summary>
        /// 押されたボタンの結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// 編集対象のデータセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 通知欄のデータテーブル
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// 通知欄のデータビュー
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// 通知欄グリッドの補助
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>
        /// データヘルパー
        /// </summary>
        private Data.DataHelper m_dataHelper;

        /// <summary>
        /// 編集ありの場合true
        /// </summary>
        private bool m_editing;
        #endregion

        #region プロパティ
        /// <summary>
        /// IDを取得または設定します。
        /// </summary>
        public ushort ID
        {
            // ID is the key passed to every DBBufferingRoutineFormIF call (Init, GetData, SetData,
            // Commit and the checks) and is appended to the keys from GetErrorFromData, so it must
            // be set before EnterPage runs.
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// JobDBBufferingControlクラスのインスタンスを生成します。
        /// </summary>
        public JobDBBufferingControl()
        {
            // InitializeComponent must run first because Initialize configures the grid columns
            // and comboboxes it creates.
            this.InitializeComponent();
            this.Initialize();

            // ENTERキー、ESCキーの押下時に押されるボタンを設定する
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;
        }
        #endregion        
 
        #region メソッド
        /// <summary>
        /// 初期化します。
        /// </summary>
        private void Initialize()
        {
            // 次に行う動作コンボボックス(DB込み)のセットを行う
            JobCommon.SetComboNextActionDB(this.m_nextActionComboBox);

            // 通知欄グリッドのスタイルを設定する。
            this.m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 列にデータをセット
            m_columnJobDBBufOrder.DataPropertyName = "ODR";
            // Each grid column's DataPropertyName is the name of a column added to m_tableNotice
            // below; CellValueNeededGridNotice and CellValuePushedGridNotice look cell values up
            // by that name, so renaming only one side breaks the grid.
            m_columnJobDBBufSort.DataPropertyName = "VALID";
            this.m_columnJobDBBufNoticePointData.DataPropertyName = "UI_DST_DATA";
            this.m_columnJobDBBufNoticePointDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            this.m_columnJobDBBufArrow.DataPropertyName = "ARROW";
            this.m_columnJobDBBufNoticeDataData.DataPropertyName = "UI_SRC_DATA";
            this.m_columnJobDBBufNoticeDataDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            // 通知ギャップテーブルを作成する
            this.m_tableNotice = new DataTable();
            // EraseData and DataToView write whole rows positionally in exactly this order (ODR,
            // ROW, VALID, UI_DST_DATA, UI_DST_DATA_TYPE, ARROW, UI_SRC_DATA, UI_SRC_DATA_TYPE),
            // and SwapRow relies on ODR being element 0, so adding or reordering columns means
            // updating all of them. ROW holds the JOB_NTC DataRow a notice came from, or DBNull.
            this.m_tableNotice.Columns.Add("ODR", typeof(UInt16));
            this.m_tableNotice.Columns.Add("ROW", typeof(DataRow));
            this.m_tableNotice.Columns.Add("VALID", typeof(UInt16));
            this.m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(UInt16));
            this.m_tableNotice.Columns.Add("ARROW", typeof(string));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(UInt16));
            
            // 通知ギャップデータビューを作成する
            this.m_viewNotice = new DataView(this.m_tableNotice);

            // 通知欄のデータグリッドビューにデータテーブルを割り当てる
            this.m_gridAssistNotice = new CustomDataGridViewAssist(this.m_gridNotice, this.m_viewNotice);
            // 順番列を指定
            this.m_gridAssistNotice.ColumnOrder = this.m_columnJobDBBufOrder;
            // 行入替処理に通知ギャップ行入替処理を登録する
            this.m_gridAssistNotice.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(this.SwapRow);
            // セル貼り付け処理に通知ギャップセル貼り付け処理を登録する
            this.m_gridAssistNotice.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(this.PasteCellNotice);
            // セル消去処理に通知ギャップセル消去処理を登録する
            this.m_gridAssistNotice.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(this.ClearCellNotice);
            // 行消去処理に通知ギャップ行消去処理を登録する
            this.m_gridAssistNotice.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(this.ClearRowNotice);

            // データ種別のドロップダウンリストを設定する。
            JobCommon.SetComboDataType(this.m_columnJobDBBufNoticePointDataType);
            JobCommon.SetComboDataType(this.m_columnJobDBBufNoticeDataDataType);

           // m_control pairs dataset field names with the controls that edit them; the grid's
           // entry has an empty name because its values span several JOB_NTC columns.
           this.m_control = new List<ControlField> 
                { 
                    new ControlField("DB_BUF_CD", this.m_dbBufferingComboBox),
                    new ControlField("DB_BUF_BHVR_CD", this.m_nextActionComboBox),
                    new ControlField("DB_BUF_NTC_FG", this.m_dbBufferingNotice),
                    new ControlField("", this.m_gridNotice),
                };
        }

        /// <summary>
        /// 画面の表示を更新します。
        /// </summary>
        public override void LoadResource()
        {
            // リソース値 + 固有設定
            ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            // コンテキストメニューにもリソース情報を適用する
            ResourceHelper.LoadResource(resources, this, this.m_menuNotice);

            // 左上セルに表示する文字
            this.m_gridNotice.TopLeftHeaderCell.Value = Properties.Resources.JobDBBufferingControl_m_gridNotice_TopLeft;
        }

        /// <summary>
        /// ページに移動します。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // 通知ギャップテーブルを初期化する
            this.m_tableNotice.Rows.Clear();
            // 通知ギャップグリッドをソートする
            this.m_gridAssistNotice.Sort(this.m_columnJobDBBufOrder, System.ComponentModel.ListSortDirection.Ascending);

            // データベースから画面変数に情報を取得する
            this.CreateData();

            // 画面コンポーネント制御取得
            DataSet ds;
            // Init for this ID runs after the local notice table is rebuilt and before
            // ComponentRelayout and DataToView query the business layer for the same ID.
            BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.Init(ID, out ds);

            // パーツを再配置する
            this.ComponentRelayout();
            // 画面表示する
            this.DataToView();

            // m_editing is cleared last because DataToView sets m_dbBufferingNotice.Checked, which
            // raises CheckedChanged into ChangeNoticeCheck and sets m_editing to true; clearing it
            // earlier would make a freshly loaded page count as edited.
            this.m_editing = false;
        }

        /// <summary>
        /// バインディングしているデータを生成します。
        /// </summary>
        private void CreateData()
        {
            // The loop runs once, so the notice table holds a single row with ODR 1. Only ODR, ROW
            // (DBNull) and VALID (0) are given; the remaining columns stay DBNull until EraseData
            // fills them during DataToView.
            for (UInt16 i = 0; i < 1; i++)
            {
                UInt16 ID = (UInt16)(i + 1);
                // リストに登録
                this.m_tableNotice.Rows.Add(new object[] { ID, System.DBNull.Value, 0 });
            }

            // データグリッドビューの行数を変更する
            this.m_gridNotice.RowCount = this.m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// バインディングしているデータを初期化します。
        /// </summary>
        private void EraseData()
        {
                // 通知
                for (UInt16 i = 0; i < 1; i++)
                {
                    // Expects the row at index i to exist from CreateData. Every column is reset
                    // to its empty default: ODR stays i + 1, ROW DBNull, VALID 0, both data cells
                    // Data.Data.Empty with type 0, and ARROW the left-arrow resource text.
                    UInt16 ID = (UInt16)(i + 1);
                // 取得する行を取得
                DataRow row = this.m_tableNotice.Rows[i];
                // 行内容を全部変更する
                row.ItemArray = new object[] { ID, System.DBNull.Value, 0, 
                        Data.Data.Empty, 0, Properties.Resources.CommonDefine_Arrow_Left, Data.Data.Empty, 0 };
            }
        }

        /// <summary>
        /// パーツを再配置する
        /// </summary>
        private void ComponentRelayout()
        {
            // When the business layer reports a standard composition for this ID, the next-action
            // label and combobox are hidden and the notice panel moves up inside m_nextActionPanel
            // from y 106 to y 73 (31 + 42), taking the space they left.
            bool compositionStandard = BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.IsCompositionStandard(this.ID);
            if (compositionStandard)
            {
                m_nextAction.Visible = false;
                m_nextActionComboBox.Visible = false;
                m_panelNotice.Location = new System.Drawing.Point(35, 31 + 42);
            }
        }

        /// <summary>
        /// データを表に表示する
        /// </summary>
        private void DataToView()
        {
            // The helper is disposed and recreated so each load works with a new DataHelper;
            // CellValidatingGridNotice and PasteNotice do the same before they use it.
            if (this.m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // ヘルパー作成
            this.m_dataHelper = new Data.DataHelper();

            // データビューからデータセットを取得する
            BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.GetData(this.ID, out this.m_dataSet);

            // DBバッファリングのコンボボックスにアイテムを表示させる
            this.DataToViewDBBufferingType();     

            // ビューにDBバッファリングのデータを表示させる
            DataTable table = this.m_dataSet.Tables["JOBS_DB_BUFFERING"];
            // The three upper controls are filled only when JOBS_DB_BUFFERING exists and has
            // exactly one row; with zero or several rows they keep whatever they showed before.
            if (table != null)
            {
                if (1 == table.Rows.Count)
                {
                    DataRow dbBuffering = table.Rows[0];
                    // DataToViewDBBufferingType has just filled the combobox items, so DB_BUF_CD
                    // can match one of their values here.
                    this.m_dbBufferingComboBox.SelectedValue = dbBuffering["DB_BUF_CD"];
                        
                    // 次の行う動作にDBバッファリングのデータを表示させる
                    this.m_nextActionComboBox.SelectedValue = dbBuffering["DB_BUF_BHVR_CD"];
                    
                    // DBバッファリング通知チェックボックスに、DBバッファリング通知フラグを表示させる
                    if (1 == (UInt16)(dbBuffering["DB_BUF_NTC_FG"]))
                    {
                        // DB_BUF_NTC_FG is unboxed as UInt16, so the dataset column must hold
                        // UInt16; 1 checks the box and any other value clears it. Changing Checked
                        // raises CheckedChanged, which runs ChangeNoticeCheck.
                        this.m_dbBufferingNotice.Checked = true;
                    }
                    else
                    {
                        this.m_dbBufferingNotice.Checked = false;
                    }
                }
            }

            // 通知ギャップをデフォルトの値で初期化しておく
            EraseData();

            // ビューに通知ギャップの情報を表示させる
            table = this.m_dataSet.Tables["JOB_NTC"];
            // EraseData has just reset the notice row, so a notice missing from JOB_NTC shows
            // empty data with VALID 0, while each row found here is written with VALID 1 and a
            // reference to its JOB_NTC row in ROW.
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    // NTC_ID is 1-based and selects row NTC_ID - 1 of m_tableNotice; with the
                    // single row built by CreateData, only NTC_ID 1 has a row, at index 0.
                    int index = (UInt16)(row["NTC_ID"]) - 1;

                    // 変更する行を取得
                    DataRow updateRow = this.m_tableNotice.Rows[index];

                    UInt16 dstCls = (UInt16)(row["DST_CLS_CD"]);
                    UInt16 dstTag = (UInt16)(row["DST_DT_TG_ID"]);
                    UInt16 dstId = (UInt16)(row["DST_DT_ID"]);
                    UInt16 srcCls = (UInt16)(row["SRC_CLS_CD"]);
                    UInt16 srcTag = (UInt16)(row["SRC_DT_TG_ID"]);
                    UInt16 srcId = (UInt16)(row["SRC_DT_ID"]);
                    string srcCnst = (string)row["SRC_CNST"];
                    UInt16 srcType = (UInt16)(row["SRC_DT_TYP_CD"]);

                    // The destination is built with type 0 and an empty constant, while the source
                    // carries its stored type code and constant text; GetDisplayDataType then
                    // derives the value shown in each DataType column.
                    Data.Data uiDstData = m_dataHelper.MakeData(dstCls, dstTag, dstId, 0, string.Empty);
                    UInt16 dstUiDataType = m_dataHelper.GetDisplayDataType(uiDstData, 0);
                    Data.Data uiSrcData = m_dataHelper.MakeData(srcCls, srcTag, srcId, srcType, srcCnst);
                    UInt16 srcUiDataType = m_dataHelper.GetDisplayDataType(uiSrcData, 0);

                    // 一括して行の内容を変更を行う
                    updateRow.ItemArray = new object[] { row["NTC_ID"], row, 1, 
                        uiDstData, dstUiDataType, Properties.Resources.CommonDefine_Arrow_Left, uiSrcData, srcUiDataType };
                 }
            }

            // ヘッダセルに通知箇所IDを表示させる
            this.SetRowHeaderNoticeList();
            // 通知ギャップ
            this.m_gridNotice.Invalidate();

            // Panel and grid enabled states are recomputed after loading, since both depend on the
            // combobox value and checkbox just set.
            this.ChageGridEnable();
        }

        /// <summary>
        /// DBバッファリングのコンボボックスにアイテムを表示させる。
        /// </summary>
        void DataToViewDBBufferingType()
        {
            // DBバッファリングのコンボボックスにアイテムを表示させる
            JobCommon.SetComboDBBufferingType(this.m_dbBufferingComboBox);

            // リソース情報を取得する
            ResourceManager resources = Properties.Resources.ResourceManager;

            // 翻訳したリソース情報をコンボボックスに反映する
            ResourceHelper.LoadResource(resources, this, this.m_dbBufferingComboBox);
        }

        /// <summary>
        /// 画面の内容をデータに反映する
        /// </summary>
        private void ViewToData()
        {
            // 編集したビューの変更を(オリジナルの)データに反映する
            DataTable table = this.m_dataSet.Tables["JOBS_DB_BUFFERING"];
            // Mirrors DataToView: only a single JOBS_DB_BUFFERING row is written back, and the
            // notice flag is stored as 1 when the box is checked and 0 otherwise.
            if (table != null)
            {
                if (1 == table.Rows.Count)
                {
                    DataRow dbBufferingRow = table.Rows[0];
                    dbBufferingRow["DB_BUF_CD"] = this.m_dbBufferingComboBox.SelectedValue;

                    dbBufferingRow["DB_BUF_BHVR_CD"] = this.m_nextActionComboBox.SelectedValue;

                    if (this.m_dbBufferingNotice.Checked)
                    {
                        dbBufferingRow["DB_BUF_NTC_FG"] = 1;
                    }
                    else
                    {
                        dbBufferingRow["DB_BUF_NTC_FG"] = 0;
                    }
                }
            }

            // 画面から取得した通知ギャップの内容を(オリジナルの)データに反映する
            // データベースにあらかじめJOB_NTCテーブルは(入力データ数分)作成されているので、
            // 以下のループで取得できなくなることはない
            table = this.m_dataSet.Tables["JOB_NTC"];
            // JOB_NTC rows are matched to notice rows by position, not by NTC_ID: the n-th JOB_NTC
            // row takes row n of m_tableNotice, so JOB_NTC must not have more rows than
            // m_tableNotice (one here). SwapRow moves contents rather than rows, so these
            // positions stay in ODR order.
            int index = 0;
            foreach (DataRow updateRow in table.Rows)
            {
                DataRow row = this.m_tableNotice.Rows[index];
                index++;

                // These casts need UI_DST_DATA and UI_SRC_DATA to hold Data.Data; EraseData and
                // DataToView ensure that by writing Data.Data.Empty wherever nothing was loaded.
                Data.Data dstData = (Data.Data)row["UI_DST_DATA"];
                updateRow["DST_CLS_CD"] = dstData.Category;
                updateRow["DST_DT_TG_ID"] = dstData.Tag;
                updateRow["DST_DT_ID"] = dstData.ID;

                Data.Data srcData = (Data.Data)row["UI_SRC_DATA"];
                updateRow["SRC_CLS_CD"] = srcData.Category;
                updateRow["SRC_DT_TG_ID"] = srcData.Tag;
                updateRow["SRC_DT_ID"] = srcData.ID;
                updateRow["SRC_CNST"] = srcData.Value;
                // Each Data.Data is split back into class, tag and id columns; the constant and
                // its type code exist only on the source side, and the type code is recomputed
                // with GetConstDataType rather than taken from the displayed DataType.
                updateRow["SRC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(srcData, 0);
            }

            // SYSCALLパラメータテーブルにデータをセットする
            BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.SetData(this.ID, this.m_dataSet);
        }
        #endregion
        #region

        /// <summary>
        /// ページを離れます。<br />
        /// falseを返すと、ページ遷移がキャンセルされます。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>true:ページを離れる false:ページに留まる</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ViewToData runs on every attempt to leave, OK or Cancel, so the business layer
            // always receives the current screen values through SetData before Commit or Cancel is
            // called.
            bool ret = true;

            // 入力されたデータを登録準備
            this.ViewToData();

            // Outcomes: OK with passing checks commits and returns true; OK with a failed check
            // returns false; Cancel with edits where the user declines returns false; any other
            // cancel notifies the business layer and returns true.
            if (PageResult.OK == this.m_workPageResult)
            {
                ret = this.CheckData();
                if (ret)
                {
                    BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.Commit(ID, this.m_dataSet);
                }
            }
            else
            {
                // キャンセル時は編集されていないかチェック
                if (this.IsEditing())
                {
                    // 編集ありの場合
                    string errorMessage = Properties.Messages.JobDBBufferingControl_ConfirmCancel;
                    // Button2 (Cancel) is the default, so pressing Enter at this prompt keeps the
                    // page open.
                    System.Windows.Forms.DialogResult result = MessageHelper.ShowConfirm(this, errorMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    // Cancelの場合、ページから離れない
                    if (result != DialogResult.OK)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    // Componentエディタに編集破棄を通知
                    BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.Cancel();
                }
            }

            // Resetting to None keeps LeavePage from later publishing a stale OK or Cancel; the
            // next button press sets the result again.
            if (!ret)
            {
                // falseの場合はこちらで開始処理に戻して終了のページ送りを元に戻す
                this.m_workPageResult = PageResult.None;
            }

            return ret;
        }

        /// <summary>
        /// Builds three keys from a hexadecimal prefix and the ID: "{0,0:X}" prints the number in
        /// uppercase hex without padding, so for ID 5 the keys are "180_5", "190_5" and "100_5".
        /// </summary>
        public override List<FormKeys> GetErrorFromData()
        {
            return new List<FormKeys>()
                {
                    new FormKeys(String.Format("{0,0:X}_{1}", 0x180, ID)),
                    new FormKeys(String.Format("{0,0:X}_{1}", 0x190, ID)),
                    new FormKeys(String.Format("{0,0:X}_{1}", 0x100, ID)),
                };
        }

        /// <summary>
        /// 画面入力データを格納先に反映します。
        /// </summary>
        public override void FlushData()
        {
            // FlushData and LoadData expose ViewToData and DataToView to the page host; LoadData
            // therefore also recreates the helper and fetches the dataset again through GetData.
            this.ViewToData();
        }

        /// <summary>
        /// 格納先からデータを読み込みます。
        /// </summary>
        public override void LoadData()
        {
            this.DataToView();
        }

        /// <summary>
        /// 値の妥当性をチェックします
        /// </summary>
        /// <returns>true:エラーなし false:エラー有り</returns>
        private bool CheckData()
        {
            // The four business-layer checks form an else-if chain, so only the first failing
            // check shows its message, and errors then holds that check's result for SetFocus to
            // place the focus.
            bool check = true;
            DataSet errors;

            // DBバッファリング種別
            if (!BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.CheckValidDbBuffering(this.ID, out errors))
            {
                MessageHelper.ShowError(this, errors, 1, Properties.Messages.DefaultToolErrorMsg_0081);
                check = false;
            }
            // 通知DB
            else if (!BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.CheckDbBufferingNotice(this.ID, out errors))
            {
                MessageHelper.ShowError(this, errors, 0, Properties.Messages.DefaultToolErrorMsg_0080);
                check = false;
            }
            // トリガー種別
            else if (!BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.CheckValidTriggerBuffering(this.ID, out errors))
            {
                MessageHelper.ShowError(this, errors, Properties.Messages.DefaultToolErrorMsg_0040);
                check = false;
            }
            // トリガーアクセス種別
            else if (!BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.CheckTriggerAccessTypeCode(this.ID, out errors))
            {
                MessageHelper.ShowError(this, errors, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                check = false;
            }

            if (!check)
            {
                this.SetFocus(errors);
            }

            return check;
        }


        /// <summary>
        /// ページを離れます。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // The button result reaches the public PageResult only here, after CanLeavePage has
            // allowed the transition.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// データの編集を行っているかを返します。
        /// </summary>
        /// <returns>true：編集あり、false：編集なし</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | calls IsUpdatedTransactionData even when m_editing is
            // already true; a change recorded on either side counts as editing.
            return (this.m_editing | BusinessLogicLayer.BLInterface.DBBufferingRoutineFormIF.IsUpdatedTransactionData());
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// OKボタンを処理します。
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // 呼出し元の制御用に、OKボタンが押されたことをセットする
            this.m_workPageResult = PageResult.OK;

            // ページが閉じられたことを親コントロールに通知する
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタンを処理します。
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // 呼出し元の制御用に、Cancelボタンが押されたことをセットする
            this.m_workPageResult = PageResult.Cancel;

            // ページが閉じられたことを親コントロールに通知する
            this.OnPageClosed(EventArgs.Empty);
        }
        #endregion
        #region

        /// <summary>
        /// 値要求イベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // 列とデータのバインド名を同じにして、列名をそのまま任意のデータプロパティにする
            DataRowView v = this.m_viewNotice[e.RowIndex];
            // e.RowIndex indexes the DataView rather than the table, so grid rows follow the
            // view's ODR sort set in EnterPage; the column's DataPropertyName names the table
            // column to read.
            DataRow data = v.Row;
            // データグリッドビューセルの値にデータテーブルのセルの値を設定する。
            e.Value = data[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 値プッシュイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // 列とデータのバインド名を同じにして、列名をそのまま任意のデータプロパティにする
            DataRowView v = this.m_viewNotice[e.RowIndex];
            // The pushed value goes into the underlying DataRow found through the view, then the
            // row headers are rebuilt and the grid repainted so every cell reflects the table.
            DataRow data = v.Row;
            // データテーブルのセルの値にデータグリッドビューのセルの値を設定する。
            data[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // ヘッダセルに通知箇所IDを表示させる
            this.SetRowHeaderNoticeList();
            // 通知ギャップ
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 通知ギャップヘッダセルに通知箇所IDを表示させる
        /// </summary>
        private void SetRowHeaderNoticeList()
        {
            // Each row header shows the value of column 0, the hidden ODR column, right-aligned to
            // width 4, so ODR 1 becomes "   1". In virtual mode that value is supplied through
            // CellValueNeededGridNotice.
            for (int row = 0; row < m_gridNotice.Rows.Count; row++)
            {
                m_gridNotice.Rows[row].HeaderCell.Value =
                    String.Format("{0,4}", m_gridNotice.Rows[row].Cells[0].Value);
            }
        }

        /// <summary>
        /// 行交換処理を行います。
        /// </summary>
        /// <param name="row1">交換する行１</param>
        /// <param name="row2">交換する行２</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // Both rows' values are copied before either is overwritten, so the second assignment
            // still uses the original contents. Element 0 (ODR) is then crossed back, so each row
            // keeps its own order number and only its data moves: rows with ODR 1 and 2 still have
            // ODR 1 and 2 afterwards, holding each other's contents.
            object[] work2 = (object[])row2.ItemArray.Clone();
            object[] work1 = (object[])row1.ItemArray.Clone();

            // 順序列は交換しない
            work2[0] = row1.ItemArray[0];
            work1[0] = row2.ItemArray[0];

            row1.ItemArray = work2;
            row2.ItemArray = work1;
        }
        #endregion
        #region パーツ

        #region gridNotice
        /// <summary>
        /// 選択コントロールが変更される前に発生するイベントです。（DBバッファリングコンボボックス）
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントデータ</param>
        private void SelectionChangingDBBufferingComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // グリッドの表示を制御する
            this.ChageGridEnable();

            // 編集ありを設定
            this.m_editing = true;
        }

        /// <summary>
        /// グリッドに対する表示制御を行う
        /// </summary>
        private void ChageGridEnable()
        {
            // DBバッファリングコンボボックスが「使用しない」ならば無効にする
            if ((UInt16)(this.m_dbBufferingComboBox.SelectedValue) == 0)
            {
                // SelectedValue is unboxed as UInt16, so it must be set when this runs. Value 0
                // disables the whole next-action panel, notice grid included; any other value
                // enables it. The grid is further enabled only while the notice box is checked, so
                // it accepts input only when both hold.
                this.m_nextActionPanel.Enabled = false;
            }
            else
            {
                this.m_nextActionPanel.Enabled = true;
            }

            // 通知欄グリッド
            this.m_gridNotice.Enabled = this.m_dbBufferingNotice.Checked;
        }

        /// <summary>
        /// DBバッファリング通知欄チェック時に通知欄グリッドの有効状態を切り替える。
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントデータ</param>
        private void ChangeNoticeCheck(object sender, EventArgs e)
        {
            // グリッドの表示を制御する
            this.ChageGridEnable();

            // 編集ありを設定
            this.m_editing = true;
        }

        #endregion
        #region createSchedule

        /// <summary>
        /// DBバッファリング設定画面を開くボタンを押した時の処理
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントデータ</param>
        private void ClickOpenDBSettingFormButton(object sender, EventArgs e)
        {
            // 一時的にデータを保存しておく
            this.ViewToData();

            // ページモードを編集にする
            UInt16 pageMode = 1;
            // ViewToData has just pushed the screen values to the business layer, so the editor
            // opens on them. A combobox value of 2 opens the editor in mode 2 and any other value
            // in mode 1; the value is unboxed as UInt16.
            UInt16 comboBoxValue = (UInt16)(this.m_dbBufferingComboBox.SelectedValue);
            // 選択している方法が引数渡し（JOBSレコード参照）の場合
            if (2 == comboBoxValue)
            {
                // ページモードを新規作成にする
                pageMode = 2;
            }

            // DBバッファリング設定画面を生成して開く
            DBBuffer.DBBufferEditor pageControl = new DBBuffer.DBBufferEditor(this);
            // When Edit returns true, DataToView reloads the whole page from a freshly fetched
            // dataset; when it returns false the screen is left unchanged.
            bool result = pageControl.Edit(pageMode);
            if (result)
            {
                // DBバッファリングの表示もセットする
                this.DataToView();
            }
        }
        #endregion

        #region comboNextAction
        /// <summary>
        /// 選択コントロールが変更される前に発生するイベントです。<br />始めに行う動作コンボボックス
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントデータ</param>
        private void SelectionChangingNextActionComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // 編集ありを設定
            this.m_editing = true;
        }
        #endregion

        #region gridNotice
        /// <summary>
        /// セルの検証時に発生するイベントを処理します。<br />通知欄グリッドの検証を行います。
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントデータ</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // テキストボックスの検証を行う
            if (this.m_gridNotice.IsCurrentCellDirty)
            {
                // ヘルパーを作り直し
                if (this.m_dataHelper != null)
                {
                    // Only a dirty current cell is validated; the helper is recreated before
                    // SetCellNotice may call GetDisplayDataType on it.
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                this.m_dataHelper = new Data.DataHelper();

                // 編集中のRowを取得
                DataGridViewRow gridRow = this.m_gridNotice.Rows[e.RowIndex];

                // 編集行にバインドされているデータを行ビューを介して取得
                DataRowView v = this.m_viewNotice[gridRow.Index];
                // The grid row is mapped to its DataRow through m_viewNotice, the same mapping
                // CellValueNeededGridNotice uses.
                DataRow row = v.Row;

                // 値をセット
                bool result = this.SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);

                // エラーの場合はキャンセルする
                if (!result)
                {
                    // Cancelling the validation keeps the cell in edit with the rejected value
                    // instead of committing it.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 指定したセルに値を入力します。<br />（通知欄）
        /// </summary>
        /// <param name="columnIndex">Index番号</param>
        /// <param name="row">Row</param>
        /// <param name="formattedValue">フォーマットされた画面の値</param>
        /// <param name="withCheck">画面値チェックを行う場合:true 行わない場合:false</param>
        /// <returns>true:パス false:エラー</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // 変更可能でない場合はスルー
            if (!this.IsEnabledCellNotice(columnIndex, row))
            {
                // Cells outside the two data columns are accepted as they are, without changing
                // the row or marking the page edited.
                return true;
            }

            // 画面上での値の形式チェック
            if (withCheck)
            {
                // Callers that clear cells pass withCheck false, so Data.Data.Empty is written
                // without going through DataCommon.CheckData.
                bool check = this.CheckItemGridNotice(formattedValue, columnIndex);
                if (!check)
                {
                    return false;
                }
            }

            // 貼り付け結果
            bool result = true;
            // UIデータの変更
            if (this.m_columnJobDBBufNoticePointData.Index == columnIndex)
            {
                // Only a Data.Data value is stored; a value of another type leaves the row
                // unchanged, yet the page is still marked edited and true is returned. Storing
                // data also rewrites the matching DataType column, which needs m_dataHelper to
                // have been created by DataToView, validation or paste.
                if (formattedValue is Data.Data)
                {
                    Data.Data tmpData = (Data.Data)formattedValue;
                    row["UI_DST_DATA"] = tmpData;
                    row["UI_DST_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(tmpData, 0);
                }
            }
            // UIソースの変更
            else if (this.m_columnJobDBBufNoticeDataData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    Data.Data tmpData = (Data.Data)formattedValue;
                    row["UI_SRC_DATA"] = tmpData;
                    row["UI_SRC_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(tmpData, 0);
                }
            }

            // 編集ありを設定
            this.m_editing = true;

            // Once the format check has passed, the result is always true.
            return result;
        }

        /// <summary>
        /// 指定したセルが編集可能かを確認します。（通知欄）
        /// </summary>
        /// <param name="columnIndex">Index番号</param>
        /// <param name="row">Row</param>
        /// <returns>true:編集可能 false:編集不可</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // The row argument is not consulted; whether a cell can be edited depends only on its
            // column.
            bool ret = false;
            if (this.m_columnJobDBBufNoticePointData.Index == columnIndex)
            {
                ret = true;
            }
            else if (this.m_columnJobDBBufNoticeDataData.Index == columnIndex)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 入力された値を確認します。（通知欄）
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="columnIndex">編集中のColumnIndex</param>
        /// <returns>true:OK false:NG</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            // Values for any other column pass without a check.
            if (this.m_columnJobDBBufNoticePointData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(this.m_columnJobDBBufNoticePointData, value))
                {
                    return false;
                }
            }
            else if (this.m_columnJobDBBufNoticeDataData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(this.m_columnJobDBBufNoticeDataData, value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// キー押下イベントを処理します。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // 削除キー押下では行を削除しない。
            if (Keys.Delete == e.KeyCode)
            {
                // Delete clears the selected cells through ClearNotice with Clear(false); removing
                // a row's contents needs the context menu's delete, which calls Clear(true).
                this.ClearNotice();
                return;
            }
            // Ctrl+V押下では行を挿入しない。
            if ((Keys.Control == (Keys.Control & e.Modifiers)) && (Keys.V == e.KeyCode))
            {
                // The mask test matches whenever Control is among the modifiers, so Ctrl+Shift+V
                // also pastes.
                this.PasteNotice();
                return;
            }
        }


        /// <summary>
        /// コンテキストメニューが要求されるときにCellContextMenuStripNeededイベントを処理します。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 行不定除外
            if (0 <= e.RowIndex)
            {
                // RowIndex is -1 for the column header row, which gets no menu; a cell currently
                // in edit mode gets none either.
                if (!this.m_gridNotice.IsCurrentCellInEditMode)
                {
                    e.ContextMenuStrip = this.m_menuNotice;
                }
            }
        }

        /// <summary>
        /// コンテキストメニューが表示される前に発生するイベントを処理します。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 編集処理を行います。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            this.m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// コピー処理を行います。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            this.m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 貼り付け処理を行います。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            this.PasteNotice();
        }

        /// <summary>
        /// 貼り付け処理を行います。（通知欄）
        /// </summary>
        private void PasteNotice()
        {
            // ヘルパーを作り直し
            if (this.m_dataHelper != null)
            {
                // The helper is recreated before pasting because PasteCellNotice, registered on
                // the assist as PasteCell, parses text with m_dataHelper.TryParse.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            this.m_dataHelper = new Data.DataHelper();

            this.m_gridAssistNotice.Paste();
            // 再表示
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 貼り付けを行う（通知欄）
        /// </summary>
        /// <param name="e">貼り付けセルイベント</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // 変更可能でない場合はスルー
            if (!this.IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // Cells outside the two data columns report success without changing the row.
                e.Result = true;
                return;
            }

            // 値セット
            bool result = true;
            // チェック用値設定
            object temp = e.Value;
            // UIデータの貼り付け
            if ((this.m_columnJobDBBufNoticePointData.Index == e.ColumnIndex) ||
                 (this.m_columnJobDBBufNoticeDataData.Index == e.ColumnIndex))
            {
                // テキストをデータ型に変換する
                Data.Data tmpData;
                DataSet argErrors;
                // Pasted text is parsed into Data.Data for either data column; on failure the
                // parser's own errors are shown and SetCellNotice is skipped.
                bool valid = this.m_dataHelper.TryParse(e.Value, out tmpData, out argErrors);
                if (!valid)
                {
                    // エラー出力
                    MessageHelper.ShowError(this, argErrors, string.Empty);
                    result = false;
                }
                else
                {
                    temp = tmpData;
                }
            }

            // エラーが無いならセット
            if (result)
            {
                // The parsed value then passes through the same check as typed input; a rejection
                // shows a message built from the column header and the original pasted value.
                result = this.SetCellNotice(e.ColumnIndex, e.Row, temp, true);
                if (!result)
                {
                    // エラーメッセージ
                    string errorMessage = MessageHelper.MakeErrorNote(
                        this.m_gridNotice.Columns[e.ColumnIndex].HeaderText,
                        e.Value);
                    // The error set is created in a using block so it is disposed once the message
                    // has been shown.
                    using (DataSet errors = MessageHelper.MakeErrorSet(21764, 0,
                        0, string.Empty, errorMessage))
                    {
                        MessageHelper.ShowError(this, errors, string.Empty);
                    }
                }
            }

            // e.Result hands the outcome back to the assist.
            e.Result = result;
        }

        /// <summary>
        /// 消去処理を行います。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            this.ClearNotice();
        }

        /// <summary>
        /// 指定されたセルを初期化する（通知欄）
        /// </summary>
        private void ClearNotice()
        {
            // 編集箇所をクリア
            this.m_gridAssistNotice.Clear(false);
            // 再表示
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 行をクリアします（通知欄）
        /// </summary>
        /// <param name="e">Cellクリアイベント</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            // Clearing writes Data.Data.Empty without the format check, so for the two data
            // columns it always succeeds and also resets their DataType; other columns are left
            // alone and report true.
            bool result = true;

            // UIデータのクリア
            if (this.m_columnJobDBBufNoticePointData.Index == e.ColumnIndex)
            {
                result = this.SetCellNotice(e.ColumnIndex, e.Row,
                        Data.Data.Empty, false);
            }
            // UIソースのクリア
            else if (this.m_columnJobDBBufNoticeDataData.Index == e.ColumnIndex)
            {
                result = this.SetCellNotice(e.ColumnIndex, e.Row,
                        Data.Data.Empty, false);
            }

            e.Result = result;
        }

        /// <summary>
        /// 削除処理を行います。（通知欄）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            this.DeleteRowNotice();
        }

        /// <summary>
        /// 行を削除する（通知欄）
        /// </summary>
        private void DeleteRowNotice()
        {
            // 削除確認メッセージを表示するか確認する
            if (this.m_gridAssistNotice.IsDeleteMessage())
            {
                // 確認メッセージ表示
                string message = Properties.Messages.Common_ConfirmDeleteRow;
                // The confirmation defaults to Cancel; only OK runs Clear(true), the row form of
                // clearing, and repaints the grid.
                DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == result)
                {
                    // 行を消去する
                    this.m_gridAssistNotice.Clear(true);
                    // 再表示
                    this.m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 指定した行のセルを初期化します（通知欄）
        /// </summary>
        /// <param name="row">Row</param>
        /// <returns>true:OK false:NG</returns>
        private bool ClearRowNotice(DataRow row)
        {
            // Resets the destination first and the source only if that succeeded; both calls skip
            // the check, so each returns true and the row ends with both data cells Empty.
            bool result = true;

            // 編集箇所パーツ
            result = this.SetCellNotice(
                            this.m_columnJobDBBufNoticePointData.Index,
                            row,
                            Data.Data.Empty,
                            false);

            if (result)
            {
                // 編集データパーツ
                result = this.SetCellNotice(
                                this.m_columnJobDBBufNoticeDataData.Index,
                                row,
                                Data.Data.Empty,
                                false);
            }

            return result;
        }
        #endregion
        #endregion
    }
}
