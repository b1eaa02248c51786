/*
 * Edits the mismatch settings of one action: a behaviour code combo box, a notice on/off check box
 * and a single-row grid that pairs a destination data item with a source data item. EnterPage
 * rebuilds the grid row, calls ReturnUnmatchFormIF.Init and then DataToView, which loads m_dataSet
 * through GetData and copies its EXTERNAL_UNMATCH and EXT_NTC_DAT tables into the controls and
 * into the in-memory table m_tableNotice. The grid runs in virtual mode, so its cell handlers read
 * and write m_tableNotice through m_viewNotice, and typed, pasted and cleared values all pass
 * through SetCellNotice, which also sets m_editing. The OK and Cancel buttons store
 * m_workPageResult and raise the page-closed notification. CanLeavePage then writes the screen
 * back with ViewToData and either checks and commits, or asks for confirmation and cancels, and
 * LeavePage publishes the stored result. JobID, RoutineType and ActionID key the BL calls, so they
 * must be set before EnterPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// [概  要]
    /// 各アクション条件不一致処理(外部端子)で使用する画面切替部品を提供するクラスです。
    /// <para/>
    /// [解  説]
    /// 各アクション条件不一致処理(外部端子)で使用する画面切替部品を提供するクラスです。
    /// </summary>
    public partial class ActionMismatchControl : PageControl
    {
        /// <summary>
        /// 作業中のページ処理結果です。
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// 戻り値用のシートデータです。
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 外部端子不一致時条件通知情報テーブルです。
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// 外部端子不一致時条件通知情報ビューです。
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// 外部端子不一致時条件通知情報データグリッドアシストです。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>
        /// データ補助クラスです。
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// 画面が編集状態かどうかを示します。
        /// </summary>
        private bool m_editing;

        #region プロパティの定義
        /// <summary>
        /// 表示するジョブIDを 取得/設定 します。
        /// </summary>
        public ushort JobID
        {
            // A plain auto-property. Together with RoutineType and ActionID it selects the
            // transaction data that the ReturnUnmatchFormIF Init, GetData, SetData, CheckUnmatch
            // and Commit calls work on, and it is part of the error form keys.
            get;
            set;
        }

        /// <summary>
        /// 表示するアクションIDを 取得/設定 します。
        /// </summary>
        public ushort ActionID
        {
            get;
            set;
        }

        /// <summary>
        /// 表示するルーチンタイプを 取得/設定 します。
        /// </summary>
        public ushort RoutineType
        {
            get;
            set;
        }
        #endregion

        #region 表示データの初期化・設定処理
        /// <summary>
        /// [機  能] 
        /// コンボボックス、グリッドビューの初期化、コントロールの設定をします。
        /// <para/>
        /// [備  考]
        /// アクション詳細を展開するたびにインスタンス化されます。
        /// </summary>
        private void Initialize()
        {
            // 不一致時動作コードコンボボックス設定
            ActionCommon.SetComboUnmatchBehavoir(m_zeroNumberActionComboBox);

            #region "外部端子条件不一致時条件通知グリッド"
            // Header text stays on one line because the header height is fixed at 20 and cannot be
            // resized.
            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The virtual-mode handlers use each grid column's DataPropertyName as the column name
            // into the DataRow. These strings must therefore match the m_tableNotice column names
            // added below exactly, or reading a cell throws.
            m_columnActionWaitDoneDestinationData.DataPropertyName = "UI_DST_DATA";
            m_columnActionWaitDoneDestinationDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            m_columnActionWaitDoneArrow.DataPropertyName = "ARROW";
            m_columnActionWaitDoneSourceData.DataPropertyName = "UI_SRC_DATA";
            m_columnActionWaitDoneSourceDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            // The table is meant to hold one row. DataToView, EraseDataNotice and ViewToData all
            // address Rows[0] directly.
            m_tableNotice = new DataTable();

            // The two data columns hold Data.Data objects. The two type columns hold UInt16 codes
            // from DataHelper.GetDisplayDataType, which the combo box columns display from the
            // item lists set in SetColumnsValue.
            m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(UInt16));
            m_tableNotice.Columns.Add("ARROW", typeof(string));
            m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(UInt16));

            // The handlers map a grid row index to a table row through this view. With no sort or
            // filter applied, view order follows table order.
            m_viewNotice = new DataView(m_tableNotice);

            // The assist carries out copy, paste, clear and edit, and calls back into these three
            // handlers for per-cell and per-row work. This keeps pasted and cleared values on the
            // same SetCellNotice path as typed input.
            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            m_gridAssistNotice.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellNotice);
            m_gridAssistNotice.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellNotice);
            m_gridAssistNotice.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowNotice);

            // The combo box columns need their item lists before any UInt16 type code is shown in
            // them.
            SetColumnsValue();

            // 初期行を設定
            m_tableNotice.Rows.Add();
            // A virtual-mode grid is not bound to the table, so its row count has to be set by
            // hand after every change to the table's rows. Without this the grid shows no rows.
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
            #endregion

            // キー選択によってOKボタン、キャンセルボタンの動作に変化する
            this.AcceptButton = m_okButton;
            this.CancelButton = m_cancelButton;

            // データを 取得/設定 する項目を登録する。
            m_control = new List<PageControl.ControlField>
                (
                    new PageControl.ControlField[]
                    {
                        new PageControl.ControlField("UNMTCH_BHVR_CD", m_zeroNumberActionComboBox),	// 不一致時動作コード
                        new PageControl.ControlField("UNMTCH_NTC_FG", m_presenceExceptionNotice), 	// 不一致時条件通知有無フラグ
                        new PageControl.ControlField("", m_gridNotice)        						// 不一致時条件通知データ
                    }
                );
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// [機  能] 
        /// デザイナによるコントロールの初期化と、コンボボックスの初期化等を行います。
        /// <para/>
        /// [備  考]
        /// </summary>
        public ActionMismatchControl()
        {
            // InitializeComponent must run first, because Initialize works on the designer-created
            // combo box, grid and columns.
            this.InitializeComponent();

            this.Initialize();
        }
        #endregion

        #region 設定処理
        /// <summary>
        /// [機  能] 
        /// 列項目のデータ設定環境を設定をします。
        /// <para/>
        /// [備  考]
        /// </summary>
        private void SetColumnsValue()
        {
            // コンボボックスの項目設定
            ActionCommon.SetComboDBAllocateValueType(m_columnActionWaitDoneDestinationDataType);
            // Both type columns get the same list of value type codes from ActionCommon.
            ActionCommon.SetComboDBAllocateValueType(m_columnActionWaitDoneSourceDataType);
        }
        #endregion
        #region CellValueNeededイベントハンドラ
        /// <summary>
        /// [機  能] 
        /// DataGridViewのセルの値が表示される際に動的に値を指定します。
        /// <para/>
        /// [備  考]
        /// CellValueNeeded イベントを利用し、値を取得。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している DataGridViewCellValueEventArgs</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // Maps the grid row to the DataRow, then reads the column named by the grid column's
            // DataPropertyName. For example, a request for row 0, column Data(Source) reads
            // "UI_SRC_DATA" and returns the stored Data.Data object.
            DataRowView view;
            view = m_viewNotice[e.RowIndex];

            DataRow Row;
            Row = view.Row;

            e.Value = Row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }
        #endregion

        #region CellValuePushedイベントハンドラ
        /// <summary>
        /// [機  能] 
        /// ユーザーのコードに従って DataGridViewCellValuePusheds を送信します。
        /// <para/>
        /// [備  考]
        /// CellValuePusheds イベントを利用し、値を取得。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している DataGridViewCellValueEventArgs</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // This is the reverse of CellValueNeededGridNotice: the committed value is written
            // into the column named by the grid column's DataPropertyName.
            DataRowView view;
            view = m_viewNotice[e.RowIndex];

            DataRow Row;
            Row = view.Row;

            // 変更
            Row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // 描画を無効化する
            m_gridNotice.Invalidate();
        }
        #endregion
        #region ページ離脱&処理結果の確認処理

        /// <summary>
        /// [機  能] 
        /// 当該ページで変更した情報を反映させます。
        /// </summary>
        /// <param name="pageData">ページから返ってくるデータが格納されているオブジェクト（ 使用しません ）</param>
        /// <returns>
        /// true  … ページの移動を許可
        /// false … ページの移動を拒否
        /// </returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving stays allowed unless the OK checks fail or the user declines the cancel
            // confirmation.
            bool okAction = true;

            // 画面の入力内容をデータに反映
            this.ViewToData();

            // ViewToData has already run at this point, so the current screen reaches
            // ReturnUnmatchFormIF.SetData on both paths. Any stored result other than OK,
            // including None, takes the cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                //  判定
                okAction = CanLeavePageOK();
            }
            else
            {
                //  キャンセル時画面
                bool isEdit = this.IsEditing();

                // The prompt appears only when the page flagged its own edit or the BL reports
                // updated transaction data. An untouched page is cancelled without asking.
                if (isEdit)
                {
                    string msg;
                    msg = Properties.Messages.ActionMismatchControl_ConfirmCancel;

                    DialogResult result;
                    result = MessageHelper.ShowConfirm(this,
                        msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                    // Button2, Cancel, is the default button. Any answer other than OK keeps the
                    // user on the page and skips the BL cancel.
                    if (DialogResult.OK != result)
                    {
                        okAction = false;
                    }
                }

                if (okAction)
                {
                    // BL層 キャンセル 実行
                    ReturnUnmatchFormIF.Cancel();
                }
            }

            // Resetting to None drops the stored button choice when leaving is refused, so the
            // next attempt depends on a fresh OK or Cancel click.
            if (false == okAction)
            {
                m_workPageResult = PageResult.None;
            }

            return okAction;
        }

        /// <summary>
        /// [機  能] 
        /// エラー発生時に対象となるフォームのキー一覧を取得します。
        /// </summary>
        /// <returns>フォームのキー一覧</returns>
        public override List<PageControl.FormKeys> GetErrorFromData()
        {
            // The first key formats GetActionErrorNote(RoutineType) in hex, followed by the three
            // IDs. The second formats 256 in hex, which is "100", so for JobID 3 it reads "100_3".
            return new List<PageControl.FormKeys>
                (
                    new PageControl.FormKeys[]
                    {
                        new PageControl.FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)),
                        new PageControl.FormKeys(string.Format("{0,0:X}_{1}", 256, JobID))
                    }
                );
        }

        /// <summary>
        /// [機  能] 
        /// 画面の内容をデータに反映します。
        /// </summary>
        public override void FlushData()
        {
            // Writes the controls into m_dataSet and hands the set to the BL through SetData.
            this.ViewToData();
        }

        /// <summary>
        /// [機  能] 
        /// データを画面に読み込みます。
        /// </summary>
        public override void LoadData()
        {
            // Reloads from the BL and overwrites the combo box, the check box and the grid row, so
            // unsaved grid values are lost.
            this.DataToView();
        }

        /// <summary>
        /// [機  能] 
        /// OK 実行時の 画面離脱確認処理
        /// </summary>
        /// <returns>
        /// true  … ページの移動を許可
        /// false … ページの移動を拒否
        /// </returns>
		private bool CanLeavePageOK()
		{
			// Commit is reached only when CheckData passes. A failed check leaves the transaction
			// uncommitted and returns false to CanLeavePage.
			bool isContinue = true;

			// 入力チェック
			isContinue = CheckData();

			//  入力内容を確定
			if (isContinue)
			{
				// m_dataSet is the set that ViewToData has just filled in CanLeavePage.
				ReturnUnmatchFormIF.Commit(JobID, RoutineType, ActionID, m_dataSet);
            }

			return isContinue;
		}

		/// <summary>
		/// [機  能] 
		/// 入力チェック
		/// </summary>
		/// <returns>
		/// true  … 判定処理続行
		/// false … 判定処理中止
		/// </returns>
		private bool CheckData()
		{
			// The two checks run in order, and the trigger access type check runs only after the
			// mismatch check passes. Each failure shows its own default message, and the message
			// set of the failing check drives the focus call.
			bool isContinue = true;
			DataSet messageSet;

			// 外部端子条件不一致のチェック
			isContinue = ReturnUnmatchFormIF.
                CheckUnmatch(JobID, RoutineType, ActionID, out messageSet);
			if (!isContinue)
			{
				// 入力不正
				MessageHelper.ShowError(this, messageSet, 0, Properties.Messages.DefaultToolErrorMsg_0069);
			}
            // トリガアクセス種別コードのチェック
            else
            {
                // This check takes only the job ID, unlike the mismatch check, which also takes
                // the routine type and action ID.
                isContinue = ReturnUnmatchFormIF.
                    CheckTriggerAccessTypeCode(JobID, out messageSet);
                if (!isContinue)
                {
                    // 入力不正
                    MessageHelper.ShowError(this, messageSet, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                }
            }

			// エラーフォーカスを設定
			if (!isContinue)
			{
				// The message set returned by the failing check is passed on, so SetFocus works
				// from that check's result.
				SetFocus(messageSet);
			}

			return isContinue;
		}

        /// <summary>
        /// [機  能]
        /// ページを離脱する際の設定処理
        /// <para/>
        /// [備  考]
        /// 返り値の設定です
        /// </summary>
        /// <param name="pageData">ページから返ってくるデータが格納されているオブジェクト（ 使用しません ）</param>
        public override void LeavePage(PageData pageData)
        {
            // 結果設定
            PageResult = m_workPageResult;
        }
        #endregion

        #region 追加イベントハンドラ

        private void ClickCancelButton(object sender, EventArgs e)
        {
            // Stores the choice that CanLeavePage and LeavePage read, then raises the page-closed
            // notification.
            m_workPageResult = PageResult.Cancel;

            OnPageClosed(EventArgs.Empty);
        }

        private void ClickOKButton(object sender, EventArgs e)
        {
            // Stores the choice that CanLeavePage and LeavePage read, then raises the page-closed
            // notification.
            m_workPageResult = PageResult.OK;

            OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #region ページナビゲーター処理

        /// <summary>
        /// ページを初期化する処理を行います。
        /// </summary>
        /// <param name="pageData">ページから送信するデータが格納されたオブジェクト</param>
        public override void EnterPage(PageData pageData)
        {
            // 表示データの初期化 
            m_tableNotice.Rows.Clear();
            // After the clear this adds back exactly one blank row and resyncs RowCount. The blank
            // row holds DBNull values until DataToView calls EraseDataNotice.
            this.CreateDataNotice();

            // トランザクション情報取得
            DataSet dataSet;
            // Init must come before DataToView, because DataToView reads through GetData. Setting
            // the combo box and check box in DataToView raises the handlers that set m_editing,
            // which is why the flag is cleared after loading, so a freshly loaded page does not
            // count as edited.
            ReturnUnmatchFormIF.Init(JobID, ActionID, RoutineType, out dataSet);

            //データの反映
            this.DataToView();
            // 編集状態を解除
            this.m_editing = false;
        }
        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッド用データを生成による初期化
        /// </summary>
        private void CreateDataNotice()
        {
            // The row count is set by hand because the grid is in virtual mode.
            m_tableNotice.Rows.Add();
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知データの情報を消去
        /// </summary>
        private void EraseDataNotice()
        {
            // Resets the single row to empty data, type code 0 and the left-arrow text. Because
            // DataToView calls this first, a set with no EXT_NTC_DAT rows shows an empty pair
            // rather than values from an earlier page.
            m_tableNotice.Rows[0].ItemArray = new Object[] { Data.Data.Empty, 0, Resources.CommonDefine_Arrow_Left, Data.Data.Empty, 0 };
        }

        //  初期化処理=======================================================

        /// <summary>
        /// データをビューに表示させます。
        /// </summary>
        private void DataToView()
        {
            // 表示データ取得
            ReturnUnmatchFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            // 外部端子不一致時情報データをセットする
            DataTable dt = m_dataSet.Tables["EXTERNAL_UNMATCH"];

            // The combo box and check box are loaded only when EXTERNAL_UNMATCH exists and has
            // exactly one row; otherwise they keep whatever they showed before.
            if (dt != null && 1 == dt.Rows.Count)
            {
                //  テーブルから デフォルト行 に値を設定
                DataRow dr;
                dr = dt.Rows[0];

                // These are unboxing casts, so the columns must hold boxed ushort values; any
                // other stored type throws InvalidCastException.
                m_zeroNumberActionComboBox.SelectedValue = (ushort)dr["UNMTCH_BHVR_CD"];

                //  テーブルから カレントパラメータ行 に値を設定
                if ((ushort)1 == (ushort)dr["UNMTCH_NTC_FG"])
                {
                    // Only a flag of exactly 1 checks the box. For example, 0 or 2 both leave it
                    // unchecked.
                    m_presenceExceptionNotice.Checked = true;
                }
                else
                {
                    // Assigning Checked raises CheckedChanged only when the state changes. The
                    // SetGridEnable call that follows therefore makes sure the grid's Enabled
                    // matches even when the loaded flag equals the current state.
                    m_presenceExceptionNotice.Checked = false;
                }

                // Gridの有効／無効設定
                SetGridEnable(m_presenceExceptionNotice.Checked);
            }

            // グリッド初期化
            this.EraseDataNotice();

            // The notice data is read even when EXTERNAL_UNMATCH was missing or had a row count
            // other than one.
            dt = m_dataSet.Tables["EXT_NTC_DAT"];

            // データ補助クラスのインスタンスを作成しなおす
            if (this.m_dataHelper != null)
            {
                // A new DataHelper replaces the old one before each batch of MakeData calls. The
                // old one is disposed here, and the last one is disposed in Dispose.
                // CellValidatingGridNotice and PasteNotice use the same pattern.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // 対象行分ループ
            if (dt != null)
            {
                // Every source row writes into Rows[0], so with several rows the last one wins,
                // and with none the erased defaults remain.
                foreach (DataRow dr in dt.Rows)
                {
                    // 外部端子不一致時条件通知情報データグリッド行
                    DataRow row = m_tableNotice.Rows[0];

                    // 外部端子不一致時条件通知情報：不一致時処理終了待ちデータ
                    UInt16 dstClassCode = (ushort)dr["DST_CLS_CD"];
                    // The destination is built with data type 0 and an empty constant string,
                    // while the source below passes its stored type code and constant.
                    UInt16 dstDataTagID = (ushort)dr["DST_DT_TG_ID"];
                    UInt16 dstDataID = (ushort)dr["DST_DT_ID"];
                    Data.Data dstData = this.m_dataHelper.MakeData(dstClassCode, dstDataTagID, dstDataID, 0, string.Empty);

                    // The type column shows a display type worked out from the built data, not a
                    // stored code. For the source this means SRC_DT_TYP_CD feeds MakeData but is
                    // not shown directly.
                    UInt16 dstDataType = this.m_dataHelper.GetDisplayDataType(dstData, 0);

                    UInt16 srcClassCode = (ushort)dr["SRC_CLS_CD"];
                    UInt16 srcDataTagID = (ushort)dr["SRC_DT_TG_ID"];
                    UInt16 srcDataID = (ushort)dr["SRC_DT_ID"];
                    UInt16 srcDataType = (ushort)dr["SRC_DT_TYP_CD"];
                    string srcConst = (string)dr["SRC_CNST"];
                    Data.Data srcData = this.m_dataHelper.MakeData(srcClassCode, srcDataTagID, srcDataID, srcDataType, srcConst);

                    UInt16 srcDataType2;
                    srcDataType2 = this.m_dataHelper.GetDisplayDataType(srcData, 0);
                    // 外部端子不一致時条件通知情報データ行の各項目に値を設定
                    row.ItemArray = new Object[]
                    {	
                        dstData,					// UI_DST_DATA											
						dstDataType,				// UI_DST_DATA_TYPE						
						Resources.CommonDefine_Arrow_Left,   // ARROW					
						srcData,					// UI_SRC_DATA						
						srcDataType2,				// UI_SRC_DATA_TYPE							
					};
                }
            }
            // Gridを再描画
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// [機  能]
        /// グリッドの読み取り専用属性の設定処理
        /// <para/>
        /// [解  説]
        /// チェックボックスのオンオフによりグリッドの入力可否制御
        /// </summary>
        /// <param name="check">チェック指定</param>
        private void SetGridEnable(bool check)
        {
            // 有効／無効設定
            m_gridNotice.Enabled = check;

        }
        /// <summary>
        /// データをモデルに表示させます。
        /// </summary>
        private void ViewToData()
        {
            // This mirrors DataToView: the controls go back into m_dataSet, which is then handed
            // to the BL.
            DataTable dt = m_dataSet.Tables["EXTERNAL_UNMATCH"];
            DataRow dr;

            if (dt != null && 1 == dt.Rows.Count)
            {
                dr = dt.Rows[0];

                //  値 を カレントパラメータ行 にセット
                dr["UNMTCH_BHVR_CD"] = m_zeroNumberActionComboBox.SelectedValue;

                if (m_presenceExceptionNotice.Checked)
                {
                    // The flag is stored as ushort 1 or 0, matching the unboxing cast in
                    // DataToView.
                    dr["UNMTCH_NTC_FG"] = (ushort)1;
                }
                else
                {
                    dr["UNMTCH_NTC_FG"] = (ushort)0;
                }

            }

            dt = m_dataSet.Tables["EXT_NTC_DAT"];

            // Every row of EXT_NTC_DAT receives the values of the single grid row.
            foreach (DataRow dr2 in dt.Rows)
            {
                // 外部端子不一致時条件通知情報データグリッド行
                DataRow row = m_tableNotice.Rows[0];

                // 外部端子不一致時条件通知情報：不一致時処理終了待ちが対象
                Object ui_Data = row["UI_DST_DATA"];
                Data.Data dataDst;
                // The cell holds a Data.Data because DataToView always erases or fills the row and
                // SetCellNotice stores only Data.Data values.
                dataDst = (Data.Data)ui_Data;
                dr2["DST_CLS_CD"] = dataDst.Category;
                dr2["DST_DT_TG_ID"] = dataDst.Tag;
                dr2["DST_DT_ID"] = dataDst.ID;

                ui_Data = row["UI_SRC_DATA"];
                Data.Data dataSrc;
                dataSrc = (Data.Data)ui_Data;
                dr2["SRC_CLS_CD"] = dataSrc.Category;
                dr2["SRC_DT_TG_ID"] = dataSrc.Tag;
                dr2["SRC_DT_ID"] = dataSrc.ID;
                // The source value is written back as the constant. Its type code comes from the
                // static GetConstDataType, not from the display type shown in the grid.
                dr2["SRC_CNST"] = dataSrc.Value;
                dr2["SRC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(dataSrc, 0);
            }
            // 返却値を設定
            ReturnUnmatchFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }
        /// <summary>
        /// リソースをロードしなおす
        /// </summary>
        public override void LoadResource()
        {
            // 画面のリソースをすべてロードする。
            ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // The first call covers the control tree.
            ResourceHelper.LoadResource(resources, this);
            // The second call is needed because the context menu is not among the control's
            // children, so its items would keep their unlocalised state.
            ResourceHelper.LoadResource(resources, this, m_menuNotice);
        }
        /// <summary>
        /// 画面が編集状態かどうか
        /// </summary>
        /// <returns></returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | means IsUpdatedTransactionData is called even when m_editing
            // is already true.
            return this.m_editing | ReturnUnmatchFormIF.IsUpdatedTransactionData();
        }
        /// <summary>
        /// 不一致時条件通知有無チェックボックスの
        /// チェック状態変化イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void CheckedChangedPresenceJudgeValue(object sender, EventArgs e)
        {
            // 外部端子条件不一致時条件通知情報のグリッドの有効／無効を切替
            m_gridNotice.Enabled = m_presenceExceptionNotice.Checked;
            // Setting Enabled here keeps grid input in step with the check box. The flag is set on
            // any change, including the assignment in DataToView, which EnterPage then clears.
            m_editing = true;
        }
        /// <summary>
        /// 不一致時動作コンボボックスの
        /// 選択変更中イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">CustomComboBoxSelectionChangingEventArgs</param>
        private void SelectionChangingZeroNumberActionComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Any selection change marks the page as edited, and CanLeavePage's cancel prompt
            // relies on this flag.
            m_editing = true;
        }
        #endregion

        #region  コントロールイベント

        #region DataGridView 関連 (m_gridNotice := 外部端子不一致時条件通知グリッド)
        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッドにてセルの値が検証されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a changed cell is checked. Moving through unchanged cells neither rebuilds the
            // helper nor runs validation.
            if (m_gridNotice.IsCurrentCellDirty)
            {
                // データ補助クラスのインスタンスを作成しなおす
                if (this.m_dataHelper != null)
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
                // A fresh helper is used for GetDisplayDataType inside SetCellNotice.
                this.m_dataHelper = new DataHelper();

                DataGridViewRow gridrow;
                gridrow = m_gridNotice.Rows[e.RowIndex];

                DataRowView dataview;
                // The grid row index is mapped through the view, as in the value handlers.
                dataview = m_viewNotice[gridrow.Index];

                DataRow row;
                row = dataview.Row;

                 //更新チェック。
                bool bRes = SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);
                // Setting Cancel keeps focus in the cell being edited until a valid value is
                // entered or the edit is abandoned.
                if (false == bRes)
                {
                    e.Cancel = true;
                    return;
                }

            }
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッドのセルの値を設定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">得テーブルの行</param>
        /// <param name="formattedValue">変更するValue</param>
        /// <param name="withCheck">チェック指定</param>
        /// <returns>
        /// true … 値の更新 成功
        /// false… 値の更新 失敗
        /// </returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Type and arrow columns are not editable and report success without changing
            // anything. This lets a paste or clear that spans them go on.
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                return true;
            }

            // Typed and pasted input is checked. The clear paths pass false, because they store
            // Data.Data.Empty.
            if (withCheck)
            {
                // 入力チェック
                bool bInputcheck = CheckItemGridNotice(formattedValue, columnIndex);
                if (false == bInputcheck)
                {
                    return false;
                }
            }

            //メッセージセットを作成する
            bool bRes = true;

            //　外部端子不一致時条件通知グリッドの列に対する処理
            if (this.m_columnActionWaitDoneDestinationData.Index == columnIndex)
            {
                // A value that is not a Data.Data is stored nowhere, yet the method still sets
                // m_editing and returns true.
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    if (null != data)
                    {
                        row["UI_DST_DATA"] = data;
                        // The type column is recomputed with the data, so the displayed type
                        // always follows the chosen data.
                        row["UI_DST_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(data, 0);
                    }
                }
            }
            else if (m_columnActionWaitDoneSourceData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    if (null != data)
                    {
                        row["UI_SRC_DATA"] = data;
                        row["UI_SRC_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(data, 0);
                    }
                }
            }

            //        編集フラグを立てる
            this.m_editing = true;

            // The only false result comes from a failed input check above.
            return bRes;
        }

        /// <summary>
        /// 選択されたセルを編集できるか?
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">得テーブルの行</param>
        /// <returns>
        /// true … 編集可能
        /// false… 編集不可能
        /// </returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // Only the destination and source data columns accept edits, pastes and clears.
            if (m_columnActionWaitDoneDestinationData.Index == columnIndex)
            {
                return true;
            }
            else if (m_columnActionWaitDoneSourceData.Index == columnIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// [機  能]
        /// 入力チェックをする
        /// </summary>
        /// <param name="value">出力値</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <returns>
        /// true … 値の更新 成功
        /// false… 値の更新 失敗
        /// </returns>
        private bool CheckItemGridNotice(Object value, int columnIndex)
        {
            if (m_columnActionWaitDoneDestinationData.Index == columnIndex)
            {
                // Each data column is checked by DataCommon.CheckData against that column's own
                // settings, so the two columns can accept different values.
                if (!DataCommon.CheckData(m_columnActionWaitDoneDestinationData, value))
                {
                    return false;
                }
            }
            else if (m_columnActionWaitDoneSourceData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnActionWaitDoneSourceData, value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッド操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している KeyEventArgs</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // グリッドのセルの値を消す
            if (Keys.Delete == e.KeyCode)
            {
                // Delete clears the selection. The Ctrl test masks the modifiers, so Ctrl+Shift+V
                // also pastes.
                ClearNotice();
            }
            // Ctrlキーが押されていて、なおかつVキーが押されている場合
            else if (Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode)
            {
                // 貼り付ける
                PasteNotice();
            }
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッドにてコンテキストメニューの動的作成イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している DataGridViewCellContextMenuStripNeededEventArgs</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // ヘッダ以外なら
            if (0 <= e.RowIndex)
            {
                // コンテキストメニューをセットする
                if (!m_gridNotice.IsCurrentCellInEditMode)
                {
                    // The menu is offered only for body cells, because header cells have row index
                    // -1. It is also withheld while a cell is being edited.
                    e.ContextMenuStrip = m_menuNotice;
                }
            }
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッドのコンテキストメニューを開く直前
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している CancelEventArgs</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #region メニューイベント処理
        /// <summary>
        /// [機  能]
        /// メニュー「編集」が選択されたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// [機  能]
        /// メニュー「コピー」が選択されたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// [機  能]
        /// メニュー「貼り付け」が選択されたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        /// <summary>
        /// [機  能]
        /// 外部端子不一致時条件通知グリッドへの貼り付け
        /// </summary>
        private void PasteNotice()
        {
            // データ補助クラスのインスタンスを作成しなおす
            if (this.m_dataHelper != null)
            {
                // The helper is rebuilt before pasting because PasteCellNotice calls TryParse on
                // it, and SetCellNotice calls GetDisplayDataType on it.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // Paste関数を介してPasteCell()が必要に応じて呼ばれる。
            m_gridAssistNotice.Paste();

            // Gridを再描画
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="e">PasteCellEventArgs</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // 貼り付け先
            if (!this.IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // Pasting into a non-data column succeeds without change, so a pasted block that
                // spans several columns is not stopped.
                e.Result = true;
                return;
            }

            //メッセージセットを作成する
            bool bRes = true;
            Object value = e.Value;
            if (this.m_columnActionWaitDoneDestinationData.Index == e.ColumnIndex
                    || this.m_columnActionWaitDoneSourceData.Index == e.ColumnIndex)
            {
                Data.Data data;
                DataSet messageSet;
                // The clipboard value is parsed into a Data.Data. On failure the BL's message set
                // is shown and the cell keeps its old value.
                bool res = m_dataHelper.TryParse(e.Value, out data, out messageSet);
                if (false == res)
                {
                    MessageHelper.ShowError(this, messageSet, string.Empty);
                    bRes = false;
                }
                else
                {
                    value = data;
                }
            }
            if (bRes)
            {
                // The parsed value is then checked like typed input. On failure an error note is
                // built from the column header and the raw pasted value, and the resulting error
                // set is shown and then disposed.
                bRes = SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (false == bRes)
                {
                    // エラーを出し処理中断
                    String edit = MessageHelper.MakeErrorNote(
                        new Object[]{
						m_gridNotice.Columns[e.ColumnIndex].HeaderText,
						e.Value });
                    DataSet errSet = MessageHelper.MakeErrorSet(
                        21764, 0, new Object[] { 0, string.Empty, edit });
                    using (errSet)
                    {
                        MessageHelper.ShowError(this, errSet, string.Empty);
                    }
                }
            }
            // Reports success or failure back to the assist for this cell.
            e.Result = bRes;
        }
        #endregion

        #region クリア関連

        /// <summary>
        /// [機  能]
        /// メニュー「クリア」が選択されたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        /// <summary>
        /// 入力内容をクリアする
        /// </summary>
        private void ClearNotice()
        {
            // The assist calls back the ClearCell and ClearRow handlers registered in Initialize.
            // DeleteRowNotice uses the same call with true.
            m_gridAssistNotice.Clear(false);

            // Gridを再描画
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="e">ClearCellEventArgs</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            //メッセージセットを作成する
            bool bRes = true;

            // Only the two data columns are reset, to Data.Data.Empty and without input checks,
            // and their type columns are recomputed from the empty data. Other columns leave the
            // result true.
            if (this.m_columnActionWaitDoneDestinationData.Index == e.ColumnIndex)
            {
                bRes = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (this.m_columnActionWaitDoneSourceData.Index == e.ColumnIndex)
            {
                bRes = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            e.Result = bRes;
        }

        /// <summary>
        /// メニュー「削除」が選択されたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        private void DeleteRowNotice()
        {
            // 削除メッセージを表示のときだけ、確認メッセージを表示する
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                // When IsDeleteMessage returns false, nothing is cleared at all; the row is
                // cleared only after an OK answer.
                string msg = Properties.Messages.Common_ConfirmDeleteRow;
                DialogResult dlgRes = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == dlgRes)
                {
                    // Grid rows are not removed, because the table keeps its single row; the row's
                    // data columns are cleared instead.
                    m_gridAssistNotice.Clear(true);

                    // Gridを再描画
                    m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 選択クリア
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>
        /// true  … 処理完了
        /// false … 処理中断
        /// </returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool bRes = true;

            // 外部端子不一致時条件通知情報 - 不一致時処理終了待ちデータクリア
            bRes = SetCellNotice(m_columnActionWaitDoneDestinationData.Index, row, Data.Data.Empty, false);
            // The source is cleared only after the destination succeeds. With checks off,
            // SetCellNotice returns true for both columns, so both are cleared.
            if (bRes)
            {
                // 外部端子不一致時条件通知情報 - UI_SRC_DATAクリア
                bRes = SetCellNotice(m_columnActionWaitDoneSourceData.Index, row, Data.Data.Empty, false);
            }

            return bRes;
        }
        #endregion

        #endregion

        #endregion
    }
}
