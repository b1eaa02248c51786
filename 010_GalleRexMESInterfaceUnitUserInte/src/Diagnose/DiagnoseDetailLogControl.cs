/*
 * Shows one detail log as a page: a header with job name, time and result, a grid of fixed size
 * listing the log's actions, and a detail page for the selected action. On entry, EnterPage clears
 * and rebuilds a private 30-row DataTable. In action-log mode it loads the DataSet through the
 * business layer; in one-shot mode it takes DetailLogDataSet as given. SetView then copies the
 * ACTION_LIST rows into the slots, and the grid reads those slots in virtual mode through
 * CellValueNeeded. When the current row changes, ChangeActionResult shows whichever of the three
 * stacked detail pages matches the row's action type code (1, 2 or 3). The Create File path picks
 * a folder, makes a subfolder, and passes title and value DataSets built from this page and all
 * three detail pages to the business layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断詳細ログコントロール
    /// </summary>
    public class DiagnoseDetailLogControl : DiagnosePage
    {
        /// <summary>
        /// WM_SETREDRAW定数
        /// </summary>
        public const int WM_SETREDRAW = 11;

        //--------------------------------
        // Dllメソッド
        //--------------------------------
        #region Dllメソッド

        /// <summary>
        /// SendMessage関数
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="msg">メッセージID</param>
        /// <param name="wParam">パラメーター</param>
        /// <param name="IParam">パラメーター</param>
        /// <returns>処理結果</returns>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int IParam);
        #endregion

        //--------------------------------
        // メンバ変数
        //--------------------------------
        #region メンバ変数

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet;

        #region ビューの設定用の変数

        /// <summary>
        /// ビュー設定用のDataTable
        /// </summary>
        private DataTable m_tableDetailLogActionList;

        /// <summary>
        /// 作業結果一覧用DataView
        /// </summary>
        private DataView m_viewDetailLogActionList;

        /// <summary>
        /// 作業結果ページ制御リスト
        /// </summary>
        private SortedList<ushort, PageControl> m_pageList;
        #endregion

        /// <summary>
        /// 作業結果一覧選択行番号
        /// </summary>
        private int m_currentRowIndex;

        /// <summary>
        /// デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コントロール
        private System.Windows.Forms.Label m_detailLogActionOutline;
        private System.Windows.Forms.Label m_jobName;
        private System.Windows.Forms.Label m_actionTime;
        private CustomTextBox m_jobNameTextBox;
        private CustomTextBox m_actionTimeTextBox;
        /// <summary>
        /// Runs in virtual mode, so it holds no data of its own; every cell value comes from
        /// CellValueNeeded, which reads m_viewDetailLogActionList by row index.
        /// </summary>
        private CustomDataGridView m_detailLogActionListDataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// This control and the two below sit at the same spot inside panel1, and
        /// ChangeActionResult makes at most one of them visible at a time; m_pageList maps action
        /// type codes 1, 2 and 3 to them.
        /// </summary>
        private DiagnoseDetailActionDBComControl m_diagnoseDetailActionDBComControl;
        private DiagnoseDetailActionExternalComControl m_diagnoseDetailActionExternalComControl;
        private DiagnoseDetailActionOperationControl m_diagnoseDetailActionOperationControl;
        private System.Windows.Forms.Button m_errorInformationButton;
        private System.Windows.Forms.Label m_actionResult;
        private CustomTextBox m_actionResultTextBox;
        private GroupTitleLabel m_detailLogActionTitle;
        private GroupTitleLabel m_actionResultTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDetailLogOrder;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDetailLogProcess;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDetailLogAction;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDetailLogKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDetailLogAccessSever;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDetailLogAccessTable;
        private System.Windows.Forms.Button m_logCreate;
        #endregion

        #endregion

        //--------------------------------
        // プロパティ
        //--------------------------------
        #region プロパティ

        /// <summary>
        /// 詳細ログID
        /// </summary>
        public int DetailLogID { get; set; }

        /// <summary>
        /// 表示詳細ログ選択
        /// </summary>
        public DiagnoseCommon.ShowDetailLog ShowDetailLog { get; set; }

        /// <summary>
        /// 詳細ログデータセット
        /// </summary>
        public DataSet DetailLogDataSet { get; set; }
        #endregion

        //================================
        // コンストラクタ，
        //================================
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDetailLogControl()
        {
            // Must run before Initialize, which uses the grid columns and detail pages that this
            // call creates.
            InitializeComponent();

            // Sets up the combo columns, the page map and the backing table; the table starts with
            // no rows until EnterPage fills it.
            Initialize();
        }

        /// <summary>
        /// 内部情報初期化
        /// </summary>
        private void Initialize()
        {
            // Both the accept and the cancel role go to the close button, so either one ends up in
            // ClickOKButton and raises PageClosed.
            this.AcceptButton = m_closeButton;
            this.CancelButton = m_closeButton;

            // 種別のコンボボックスアイテムの値を設定
            DiagnoseCommon.SetComboActionType(m_columnDiagnoseDetailLogAction);

            // 通信種別のコンボボックスアイテムの値を設定
            DiagnoseCommon.SetComboDBComKind(m_columnDiagnoseDetailLogKind);

            // 処理種別のコンボボックスアイテムの値を設定
            DiagnoseCommon.SetComboRoutineType(m_columnDiagnoseDetailLogProcess);

            // 表示を制御するためのリストを作成
            m_pageList = new SortedList<ushort, PageControl>();

            // (ページの内容が同じだと表示できないため、違うページを代用する)
            // (DB通信)
            m_pageList.Add(1, m_diagnoseDetailActionDBComControl);

            // (外部通信)
            m_pageList.Add(2, m_diagnoseDetailActionExternalComControl);

            // (処理)
            m_pageList.Add(3, m_diagnoseDetailActionOperationControl);

            // 作業結果一覧の設定
            m_detailLogActionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Each DataPropertyName below must match a column name in m_tableDetailLogActionList,
            // because CellValueNeeded uses it as the key into the backing row and
            // GetCreateFileValueData uses it as the key into the report table.
            m_detailLogActionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The ODR column is hidden in the grid, but SetRowHeaderDetailLogActionList reads cell
            // 0 to build the row header text, so this column must stay first.
            m_columnDiagnoseDetailLogOrder.DataPropertyName = "ODR";
            m_columnDiagnoseDetailLogProcess.DataPropertyName = "RTN_TYP_CD";
            m_columnDiagnoseDetailLogAction.DataPropertyName = "ACT_TYP_CD";
            m_columnDiagnoseDetailLogKind.DataPropertyName = "COM_TYP_CD";
            m_columnDiagnoseDetailLogAccessSever.DataPropertyName = "SRV_NM";
            m_columnDiagnoseDetailLogAccessTable.DataPropertyName = "TBL_NM";

            // (ビュー設定用のDataTable)
            m_tableDetailLogActionList = new DataTable();
            // ODR holds the slot number, 1 to 30, and it is what the row header shows.
            m_tableDetailLogActionList.Columns.Add("ODR", typeof(ushort)); // 行数
            // ROW holds a reference to the source ACTION_LIST row and is not bound to any grid
            // column; a DBNull here marks an empty slot, which ChangeActionResult and
            // GetCreateFileValueData both skip.
            m_tableDetailLogActionList.Columns.Add("ROW", typeof(DataRow)); // テーブルデータベース行
            // The three ushort code columns feed combo columns whose items come from
            // DiagnoseCommon, so the grid shows the item text that matches each code.
            m_tableDetailLogActionList.Columns.Add("RTN_TYP_CD", typeof(ushort)); // 処理種別コード
            m_tableDetailLogActionList.Columns.Add("ACT_TYP_CD", typeof(ushort)); // 種別コード
            m_tableDetailLogActionList.Columns.Add("COM_TYP_CD", typeof(ushort)); // 通信種別コード
            m_tableDetailLogActionList.Columns.Add("SRV_NM", typeof(string)); // アクセスサーバ
            m_tableDetailLogActionList.Columns.Add("TBL_NM", typeof(string)); // アクセステーブル

            // (ビュー設定用のDataView)
            m_viewDetailLogActionList = new DataView(m_tableDetailLogActionList);

            // 作業結果一覧選択行
            m_currentRowIndex = -1;
        }
        #endregion

        //================================
        // コントロールイベントプロシージャ
        //================================
        #region コントロールイベントプロシージャ

        #region 作業結果一覧

        /// <summary>
        /// 作業結果一覧用表データの読込要求処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededDetailLogActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // ビュー
            DataRowView row = m_viewDetailLogActionList[e.RowIndex];
            // The view has no sort or filter in this file, so grid row index i maps straight to
            // table row i.
            DataRow row1 = row.Row;

            // カラム名
            string columnName = m_detailLogActionListDataGridView.Columns[e.ColumnIndex].DataPropertyName;

            // The column's DataPropertyName picks the field; for example, column 4 (AccessSever)
            // reads SRV_NM from the slot.
            e.Value = row1[columnName];
        }

        /// <summary>
        /// 作業結果一覧用行ヘッダーセット
        /// </summary>
        private void SetRowHeaderDetailLogActionList()
        {
            // In virtual mode the value of cell 0 comes from the ODR field, and {0,4} pads it on
            // the left to width 4, so ODR 7 becomes "   7".
            for (int i = 0; i < m_detailLogActionListDataGridView.Rows.Count; i++)
            {
                m_detailLogActionListDataGridView.Rows[i].HeaderCell.Value =
                    String.Format("{0,4}", m_detailLogActionListDataGridView.Rows[i].Cells[0].Value);
            }
        }
        #endregion

        #region ボタン
        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // ページを閉じる
            this.OnPageClosed (EventArgs.Empty);
        }
        #endregion
        #endregion

        //================================
        // 自ページの個別処理
        //================================
        #region 自ページの個別処理

        /// <summary>
        /// ページ入場
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // CreateData always appends 30 rows, so clearing first keeps the table at exactly 30
            // rows on each entry instead of adding 30 more every time.
            m_tableDetailLogActionList.Rows.Clear();

            // データ作成
            CreateData();

            // データをビューへ設定
            DataToView();

            // 直前貼付表示時
            if (DiagnoseCommon.ShowDetailLog.OneShot == ShowDetailLog)
            {
                // エラーのボタン元にもどす
                m_errorInformationButton.Visible = true;
            }
            // 直前貼付表示以外の時
            else if (DiagnoseCommon.ShowDetailLog.ActionLog == ShowDetailLog)
            {
                // エラーのボタンを非表示
                m_errorInformationButton.Visible = false;
            }
        }

        /// <summary>
        /// データ作成
        /// </summary>
        private void CreateData()
        {
            // 最大操作数分作成
            for (int i = 0; i < 30; i++)
            {
                // データは、Nullを設定
                m_tableDetailLogActionList.Rows.Add();
            }

            // ゲリッドに行数を伝える
            m_detailLogActionListDataGridView.RowCount = m_tableDetailLogActionList.Rows.Count;
        }

        /// <summary>
        /// データ消去
        /// </summary>
        private void EraseData()
        {
            // 最大操作数分削除
            for (int i = 0; i < 30; i++)
            {
                // データを削除
                DataRow row = m_tableDetailLogActionList.Rows[i];
                // Slot numbers start at 1, so slot index 0 gets ODR 1 and index 29 gets ODR 30.
                ushort odr = (ushort)(i + 1);
                // The values follow the table's column order (ODR, ROW, RTN_TYP_CD, ACT_TYP_CD,
                // COM_TYP_CD, SRV_NM, TBL_NM); ROW is set to DBNull, which marks the slot as
                // empty.
                row.ItemArray = new object[] { odr, DBNull.Value, (ushort)0, (ushort)0, (ushort)0, string.Empty, string.Empty };
            }
        }

        /// <summary>
        /// データをビューへ設定
        /// </summary>
        private void DataToView()
        {
            // m_dataSet stays null unless one of the branches below assigns it; in that case
            // SetView skips the copy, and both ChangeActionResult and the error dialog get nothing
            // to show.
            m_dataSet = null;

            // 種別がアクションログのとき
            if (DiagnoseCommon.ShowDetailLog.ActionLog == ShowDetailLog)
            {
                // 詳細ログ情報を取得
                GetJobDetailLogData();
            }
            // 種別が直前貼付のとき
            else if (DiagnoseCommon.ShowDetailLog.OneShot == ShowDetailLog)
            {
                // データセットの取得
                m_dataSet = DetailLogDataSet;
                // データセットをテーブルに設定
                SetView();
            }
        }

        /// <summary>
        /// 通信種別を設定
        /// </summary>
        /// <param name="blRow">アクション情報</param>
        /// <returns>通信種別</returns>
        private ushort SetCommunicationType(DataRow blRow)
        {
            // The result goes into the COM_TYP_CD slot that the Kind combo column displays. For
            // example: ACT_TYP_CD 1 with COM_TYP_CD 4 gives 4; ACT_TYP_CD 2 gives 99; ACT_TYP_CD 3
            // gives 65535; any other action type gives 0.
            ushort commType = 0;
            // Both casts need the source columns to hold boxed ushort values; a value of any other
            // type throws InvalidCastException.
            ushort actID = (ushort)blRow["ACT_TYP_CD"];
            ushort commTypeCD = (ushort)blRow["COM_TYP_CD"];

            // DB通信の場合
            if (1 == actID)
            {
                commType = commTypeCD;
            }
            // 外部通信の場合
            else if (2 == actID)
            {
                commType = 99;
            }
            // 処理の場合
            else if (3 == actID)
            {
                commType = 65535;
            }

            return commType;
        }

        /// <summary>
        /// サーバ名を設定
        /// </summary>
        /// <param name="blRow">アクション情報</param>
        /// <returns>サーバ名</returns>
        private string SetServerName(DataRow blRow)
        {
            // When ACT_TYP_CD is 3 the result is "-"; for every other action type it is the row's
            // SRV_NM.
            string srvNM = "-";
            ushort actID = (ushort)blRow["ACT_TYP_CD"];
            string srvName = (string)blRow["SRV_NM"];

            // 処理以外の場合
            if (3 != actID)
            {
                srvNM = srvName;
            }

            return srvNM;
        }

        /// <summary>
        /// テーブル名を設定
        /// </summary>
        /// <param name="blRow">アクション情報</param>
        /// <returns>テーブル名</returns>
        private string SetTableName(DataRow blRow)
        {
            // Only ACT_TYP_CD 1 shows the row's TBL_NM; every other action type shows "-".
            string tblNM = "-";
            ushort actID = (ushort)blRow["ACT_TYP_CD"];
            string tableNM = (string)blRow["TBL_NM"];

            // DB通信の場合
            if (1 == actID)
            {
                tblNM = tableNM;
            }

            return tblNM;
        }

        /// <summary>
        /// ビュー設定
        /// </summary>
        private void SetView()
        {
            // With no DataSet, the header boxes keep their old text and the slots keep whatever
            // CreateData or an earlier pass left in them; the grid refresh below still runs.
            if (null != m_dataSet)
            {
                DataTable detailLogTable = m_dataSet.Tables["DETAIL_LOG_INFO"];
                // The header fields are filled only when DETAIL_LOG_INFO has exactly one row; if
                // it has zero rows or more than one, the boxes keep their earlier text.
                if ((null != detailLogTable) && (1 == detailLogTable.Rows.Count))
                {
                    // 作業名称
                    DataRow detailLogRow = detailLogTable.Rows[0];
                    m_jobNameTextBox.Text = detailLogRow.Field<string>("JB_NM");

                    // 処理日時
                    m_actionTimeTextBox.Text = DiagnoseCommon.SetDateTime(detailLogRow, "DATETIME");

                    // 処理結果
                    m_actionResultTextBox.Text = DiagnoseCommon.SetEventResult(detailLogRow);
                }

                // テーブルデータ消去
                EraseData();

                //------------------------
                // 作業結果一覧
                //------------------------
                // 作業結果一覧表用テーブル取得
                DataTable blTable = m_dataSet.Tables["ACTION_LIST"];
                if (null != blTable)
                {
                    int i = 0;

                    // Source row n goes into slot n with ODR n+1. This relies on ACTION_LIST
                    // holding no more than the 30 slots that Rows[i] can reach.
                    foreach (DataRow blRow in blTable.Rows)
                    {
                        // 新規行
                        DataRow newRow = m_tableDetailLogActionList.Rows[i];
                        ushort oder = (ushort)(i + 1);
                        // The values follow the backing table's column order; the source row
                        // itself goes into ROW so that ChangeActionResult can later read ACT_ID
                        // and the raw codes from it.
                        newRow.ItemArray = new object[] { oder, blRow, blRow["RTN_TYP_CD"],
                            blRow["ACT_TYP_CD"], this.SetCommunicationType(blRow),
                            this.SetServerName(blRow), this.SetTableName(blRow) };
                        i++;
                    }
                }
            }

            // 作業結果一覧用テーブルからビューへセット
            this.ChangeActionResult();

            // 作業結果一覧用行ヘッダーセット
            this.SetRowHeaderDetailLogActionList();

            // 表示更新
            m_detailLogActionListDataGridView.Invalidate();
        }
        #endregion

        //================================
        // 親と同じ処理
        //================================
        #region 親と同じ

        /// <summary>
        /// ページ退場
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// 表示リソースの読込
        /// </summary>
        public override void LoadResource()
        {
            //
            // リソースを設定する
            //
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);

            m_detailLogActionListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseDetailLogControl_m_detailLogActionListDataGridView_TopLeft;
        }

        /// <summary>
        /// エラー情報ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void ClickErrorInformationButton(object sender, EventArgs e)
        {
            // フォーム
            using (DiagnoseDetailErrorForm form = new DiagnoseDetailErrorForm())
            {
                // データセット
                form.DataSet = m_dataSet;

                // 表示
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 画面移動（現在選択行の解除も同時に発生する）
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void CurrentCellChangedDetailLogActionList(object sender, EventArgs e)
        {
            // 現在操作セル
            DataGridViewCell cell = m_detailLogActionListDataGridView.CurrentCell;
            // A null current cell means the selection was cleared; ChangeActionResult then hides
            // all pages and resets m_currentRowIndex to -1.
            if (null == cell)
            {
                // 選択解除された場合には、詳細ページを非表示にする
                this.ChangeActionResult();
                return;
            }

            // 前の行から行番号が変わっている
            if (cell.RowIndex != m_currentRowIndex)
            {
                // 行変更時の処理
                this.ChangeActionResult();
            }
        }

        /// <summary>
        /// 行変更時の処理
        /// </summary>
        private void ChangeActionResult()
        {
            // ページを非表示にする
            m_diagnoseDetailActionDBComControl.Visible = false;
            // All pages are hidden first, so an empty slot, a missing DataSet or a missing
            // ACTION_LIST leaves none of them shown.
            m_diagnoseDetailActionExternalComControl.Visible = false;
            m_diagnoseDetailActionOperationControl.Visible = false;

            // 明細が選択されている場合
            if (null != m_detailLogActionListDataGridView.CurrentCell)
            {
                // 現在の選択行番号
                m_currentRowIndex = m_detailLogActionListDataGridView.CurrentCell.RowIndex;

                // m_currentRowIndex is updated above, before these checks, so it tracks the grid
                // even when no page can be shown.
                if (null != m_dataSet)
                {
                    DataTable blTable = m_dataSet.Tables["ACTION_LIST"];
                    if (null != blTable)
                    {
                        // 行を取得
                        DataRowView drv = m_viewDetailLogActionList[m_currentRowIndex];
                        DataRow row = drv.Row;

                        // データ行を取得
                        if (false == row.IsNull("ROW"))
                        {
                            // ページからDataRowに変更
                            DataRow dr = row.Field<DataRow>("ROW");

                            // The codes here come from the source row, not from the slot; for a
                            // type 2 action this reads the raw COM_TYP_CD, not the 99 shown in the
                            // grid.
                            ushort actType = (ushort)dr["ACT_TYP_CD"];
                            ushort commType = (ushort)dr["COM_TYP_CD"];
                            ushort recivedID = (ushort)dr["ACT_ID"];

                            // 指定された種別のページを表示
                            PageControl pageControl = m_pageList[actType];
                            // Only the page that matches the action type becomes visible, but all
                            // three get the same ActionID and DataSet below.
                            pageControl.Visible = true;

                            // DB通信種別情報
                            m_diagnoseDetailActionDBComControl.CommunicationType = commType;

                            // アクションID
                            m_diagnoseDetailActionDBComControl.ActionID = recivedID;
                            m_diagnoseDetailActionExternalComControl.ActionID = recivedID;
                            m_diagnoseDetailActionOperationControl.ActionID = recivedID;

                            // 表示データセット
                            m_diagnoseDetailActionDBComControl.DetailDataSet = m_dataSet;
                            m_diagnoseDetailActionExternalComControl.DetailDataSet = m_dataSet;
                            m_diagnoseDetailActionOperationControl.DetailDataSet = m_dataSet;

                            // ページ入場（ロジックは呼び出し先で処理するため、データは未設定<null>）
                            pageControl.EnterPage(null);
                        }
                    }
                }
            }
            else
            {
                // -1 means no row is selected, so the next current cell always counts as a row
                // change.
                m_currentRowIndex = -1;
            }
        }

        //------------------------------
        // ジョブ詳細ログデータ取得
        //------------------------------
        #region ジョブ詳細ログデータ取得
        /// <summary>
        /// 指定された詳細ログ情報を取得する
        /// </summary>
        public void GetJobDetailLogData()
        {
            // The control object carries the caption, the business-layer call and the success
            // callback into DiagnoseProcess.AsyncProecess.
            AsyncProcessControl control = new AsyncProcessControl();

            control.doNextPrrocess = true;
            control.page = this;
            control.caption = Properties.Messages.DiagnoseDetailActionDBComControl_GetJobDetailLogData_Executing;
            control.blIf = new BLInterfaceCall(BLInterfaceCall_GetJobDetailLogData);
            control.successAfterProcess = new DelegateAsyncSuccessAfterProcess(AsyncSuccessProcess_GetJobDetailLogData);

            // The call takes control by ref and runs again for as long as doNextPrrocess stays
            // true after it returns.
            while (control.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref control, false);
            }
        }

        /// <summary>
        /// ビジネスロジック呼出
        /// ジョブ詳細ログデータ取得
        /// </summary>
        /// <param name="control">処理コントロール情報</param>
        /// <param name="ds">返却データセット</param>
        /// <returns>処理結果</returns>
        private bool BLInterfaceCall_GetJobDetailLogData(AsyncProcessControl control, out DataSet ds)
        {
            // 直前貼付からの起動の場合
            if (DiagnoseCommon.ShowDetailLog.OneShot == ShowDetailLog)
            {
                // In one-shot mode ID 0 is requested in place of the stored ID, and DetailLogID
                // itself is overwritten with 0.
                DetailLogID = 0;
            }

            // ds is an out parameter and comes back through control.ds to
            // AsyncSuccessProcess_GetJobDetailLogData.
            return DetailLogFormIF.GetJobDetailLogData(this.ConnectionID, DetailLogID, 1, out ds);
        }

        /// <summary>
        /// 非同期成功後処理
        /// ジョブ詳細ログデータ取得
        /// </summary>
        /// <param name="control">処理コントロール情報</param>
        /// <returns>無し</returns>
        private void AsyncSuccessProcess_GetJobDetailLogData(AsyncProcessControl control)
        {
            // データセットの取得
            m_dataSet = control.ds;

            // データセットをテーブルに設定
            SetView();
        }

        #endregion

        //------------------------------
        // ファイル作成
        //------------------------------
        #region ファイル作成

        /// <summary>
        /// ファイル作成ボタンをクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void ClickCreateFileButton(object sender, EventArgs e)
        {
            // 報告ファイル保存フォルダパス
            this.FilePath = string.Empty;

            // ファイル作成先パス取得
            if (true == this.GetCreateFilePath())
            {
                // ファイル作成処理
                this.DoCreateFile();
            }
        }

        /// <summary>
        /// ファイル作成先のパスを取得する。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool GetCreateFilePath()
        {
            // ret stays false when the dialog is cancelled or any check fails; each failure shows
            // its own error message set before returning.
            bool ret = false;

            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // ダイアログの説明
                dialog.Description = Properties.Resources.DiagnoseDetailLogControl_LogCreateDialog_Description;

                // 新しいフォルダーを作成できるか
                dialog.ShowNewFolderButton = true;

                // フォルダ選択ダイアログを表示
                DialogResult result = dialog.ShowDialog(this);
                // FilePath is set before the checks, so after a failed check it still holds the
                // chosen folder; ClickCreateFileButton clears it again at the start of the next
                // attempt.
                if (DialogResult.OK == result)
                {
                    // ファイルパス
                    this.FilePath = dialog.SelectedPath;

                    // パス存在チェック
                    if (false == Directory.Exists(this.FilePath))
                    {
                        // 指定パスが存在しない旨のメッセージを表示する。
                        using (DataSet messageSet = MessageHelper.MakeErrorSet(
                            17407, 0))
                        {
                            MessageHelper.ShowError(this, messageSet, string.Empty);
                        }
                        return ret;
                    }

                    // ファイルパス長チェック
                    if (false ==
                        MainCommon.CheckPathLengthDetailedLog(this.FilePath))
                    {
                        using (DataSet messageSet = MessageHelper.MakeErrorSet(
                            20891, 0))
                        {
                            MessageHelper.ShowError(this, messageSet, string.Empty);
                        }
                        return ret;
                    }

                    // ファイル名禁則文字種チェック
                    if (false ==
                        MainCommon.CheckDirectoryPathChar(this.FilePath))
                    {
                        using (DataSet messageSet = MessageHelper.MakeErrorSet(
                            20892, 0))
                        {
                            MessageHelper.ShowError(this, messageSet, string.Empty);
                        }
                        return ret;
                    }

                    // サブフォルダ作成
                    if (false == CreateFolder())
                    {
                        using (DataSet messageSet = MessageHelper.MakeErrorSet(
                            17186, 0))
                        {
                            MessageHelper.ShowError(this, messageSet, string.Empty);
                        }
                        return ret;
                    }

                    // At this point FilePath points to the new subfolder that CreateFolder made,
                    // not to the folder the user picked.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// ファイルを作成する
        /// </summary>
        /// <returns>処理結果</returns>
        private bool DoCreateFile()
        {
            // ret and messageSet are filled from the dialog's Result array, in the order that
            // DoWorkCreateFile writes it.
            bool ret = false;
            DataSet messageSet = null;

            // Redraw of the three detail pages is suspended, because file creation sets their
            // ActionID and DataSet once for every filled slot.
            SendMessage(m_diagnoseDetailActionDBComControl.Handle, WM_SETREDRAW, 0, 0);
            SendMessage(m_diagnoseDetailActionExternalComControl.Handle, WM_SETREDRAW, 0, 0);
            SendMessage(m_diagnoseDetailActionOperationControl.Handle, WM_SETREDRAW, 0, 0);

            using (ProgressForm frm = new ProgressForm())
            {
                frm.Text = Properties.Resources.DiagnoseDetailLogControl_LogCreateDialog_Text;
                frm.Caption = Properties.Messages.DiagnoseCommon_CreateFile_Executing;
                frm.DoWork += new DoWorkEventHandler(DoWorkCreateFile);
                // The check is turned off while the dialog runs the handler that reads this
                // control's text boxes and grid, and turned back on once the dialog closes.
                Control.CheckForIllegalCrossThreadCalls = false;
                frm.ShowDialog(this);
                object[] outData = (object[])frm.Result;
                ret = (bool)outData[0];
                messageSet = (DataSet)outData[1];
                Control.CheckForIllegalCrossThreadCalls = true;
            }

            SendMessage(m_diagnoseDetailActionDBComControl.Handle, WM_SETREDRAW, 1, 0);
            SendMessage(m_diagnoseDetailActionExternalComControl.Handle, WM_SETREDRAW, 1, 0);
            SendMessage(m_diagnoseDetailActionOperationControl.Handle, WM_SETREDRAW, 1, 0);
            // File creation leaves the detail pages set up for the last filled slot, so this
            // restores the page for the row that is actually selected.
            this.ChangeActionResult();

            if (true == ret)
            {
                // FilePath has no trailing separator, so GetFileName returns the subfolder name;
                // for example, a path ending in \AB_CDE gives AB_CDE.
                string success = String.Format(Properties.Messages.DiagnoseDetailLogForm_LogCreateFileSuccess, Path.GetFileName(this.FilePath));
                MessageHelper.ShowInformation(this, success);
            }
            else
            {
                // On failure, the DataSet that the worker returned, possibly replaced through the
                // ref argument, is shown as the error message set.
                MessageHelper.ShowError(this, messageSet, string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// ファイル作成処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void DoWorkCreateFile(object sender, DoWorkEventArgs e)
        {
            // 引数取得
            object[] parameters = (object[])e.Argument;

            bool ret = false;

            // Title data is built first, then values; both come from this control and its three
            // detail pages.
            DataSet created = GetFileData();

            ret = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.UnitDiagnosisFormIF.CreateDiagnoseFile(this.FilePath, ref created);

            // The array order is the outcome, then the DataSet; DoCreateFile reads index 0 as bool
            // and index 1 as DataSet.
            e.Result = (new object[] { ret, created });
        }

        /// <summary>
        /// サブフォルダを作成する
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        private bool CreateFolder()
        {
            bool result = false;

            try
            {
                // 処理日時表記から不正文字列を除外する。
                string folderName = m_actionTimeTextBox.Text.Replace("/", "");
                folderName = folderName.Replace(":", "");
                folderName = folderName.Replace(".", "");
                folderName = folderName.Replace(" ", "_");

                string adjustment = string.Empty;
                ulong number = 2;
                // A numeric suffix starting at _2 is added until the name is free; if AB_CDE and
                // AB_CDE_2 both exist, AB_CDE_3 is used.
                while (true == Directory.Exists(this.FilePath + @"\" + folderName + adjustment))
                {
                    adjustment = String.Format("_{0}", number++);
                }

                folderName += adjustment;

                Directory.CreateDirectory(this.FilePath + @"\" + folderName);

                // FilePath now includes the new subfolder; this happens only when the directory
                // was created.
                FilePath = FilePath = FilePath + @"\" + folderName;

                // Any exception in the steps above skips this line, so the method returns false
                // and GetCreateFilePath shows its folder-creation error.
                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 作成対象データを取得する。
        /// </summary>
        /// <returns>作成対象データ</returns>
        private DataSet GetFileData()
        {
            DataSet created = new DataSet();

            // Merging into one DataSet puts the title tables and the value tables side by side,
            // for CreateDiagnoseFile to consume.
            created.Merge(this.GetCreateFileTitleData());
            string actionResult;
            // The result text that this control's own override returns is not used here.
            created.Merge(this.GetCreateFileValueData(out actionResult));

            return created;
        }

        /// <summary>
        /// 広域帳票出力値ページデータ取得
        /// </summary>
        /// <param name="actionResult">実施結果</param>
        /// <returns>ページデータ</returns>
        public override DataSet GetCreateFileValueData(out string actionResult)
        {
            // This override always returns an empty result text; each row's result goes into
            // repTable's RESULT column instead.
            actionResult = string.Empty;

            DataSet fileData = new DataSet();

            //------------------------
            // 作業詳細ログ表作成
            //------------------------
            DataTable fiexTable = new DataTable("DETAILED_JOB_FIX_VALUE");
            fiexTable.Columns.Add("JB_NM", typeof(string));
            fiexTable.Columns.Add("DATETIME", typeof(string));
            fiexTable.Columns.Add("RESULT", typeof(string));
            // 新規行
            DataRow fiexRow = fiexTable.NewRow();
            fiexRow["JB_NM"] = m_jobNameTextBox.Text;
            fiexRow["DATETIME"] = m_actionTimeTextBox.Text;
            fiexRow["RESULT"] = m_actionResultTextBox.Text;
            fiexTable.Rows.Add(fiexRow);

            //------------------------
            // 作業詳細ログ表作成
            //------------------------
            DataTable repTable = new DataTable("DETAILED_JOB_REP_VALUE");
            repTable.Columns.Add("ACT_ID", typeof(string));
            repTable.Columns.Add("UI_ACTION_TYPE", typeof(ushort));

            // 可変印刷要領用
            repTable.Columns.Add("ODR", typeof(string));
            repTable.Columns.Add("RTN_TYP_CD", typeof(string));
            repTable.Columns.Add("ACT_TYP_CD", typeof(string));
            repTable.Columns.Add("COM_TYP_CD", typeof(string));
            repTable.Columns.Add("SRV_NM", typeof(string));
            repTable.Columns.Add("TBL_NM", typeof(string));
            repTable.Columns.Add("RESULT", typeof(string));

            // 作業結果一覧行数ループ
            for (ushort i = 0; i < m_detailLogActionListDataGridView.RowCount; i++)
            {
                // 新規行
                DataRow actionRow = repTable.NewRow();

                // 作業結果一覧列数ループ
                for (ushort j = 0; j < m_detailLogActionListDataGridView.ColumnCount; j++)
                {
                    // Only grid columns whose DataPropertyName exists in repTable are copied;
                    // FormattedValue turns the combo columns' codes into their displayed item
                    // text.
                    if (true == repTable.Columns.Contains(m_detailLogActionListDataGridView.Columns[j].DataPropertyName))
                    {
                        DataGridViewCell cell = this.m_detailLogActionListDataGridView[j, i];
                        actionRow[m_detailLogActionListDataGridView.Columns[j].DataPropertyName] = cell.FormattedValue;
                    }
                }

                // 行を取得
                DataRowView drv = m_viewDetailLogActionList[i];
                DataRow row = drv.Row;

                // 結果データ
                string detailActionResult = string.Empty;

                // データ行を取得
                DataRow dr = row.Field<DataRow>("ROW");
                if (null != dr)
                {
                    ushort actType = (ushort)dr["ACT_TYP_CD"];
                    ushort commType = (ushort)dr["COM_TYP_CD"];
                    ushort recivedID = (ushort)dr["ACT_ID"];

                    // 指定された種別のページ
                    PageControl pageControl = m_pageList[actType];

                    actionRow["ACT_ID"] = recivedID.ToString();
                    actionRow["UI_ACTION_TYPE"] = (ushort)actType;

                    // DB通信種別情報
                    m_diagnoseDetailActionDBComControl.CommunicationType = commType;

                    // アクションID
                    m_diagnoseDetailActionDBComControl.ActionID = recivedID;
                    m_diagnoseDetailActionExternalComControl.ActionID = recivedID;
                    m_diagnoseDetailActionOperationControl.ActionID = recivedID;

                    // 表示データセット
                    m_diagnoseDetailActionDBComControl.DetailDataSet = m_dataSet;
                    m_diagnoseDetailActionExternalComControl.DetailDataSet = m_dataSet;
                    m_diagnoseDetailActionOperationControl.DetailDataSet = m_dataSet;

                    // Each filled slot merges its page's value tables into fileData; DataSet.Merge
                    // appends rows to any table with the same name that is already there.
                    fileData.Merge(pageControl.GetCreateFileValueData(out detailActionResult));
                    // 操作結果
                    actionRow["RESULT"] = detailActionResult;
                }

                repTable.Rows.Add(actionRow);
            }

            // This control's own two tables are added last, after all the page data has been
            // merged in.
            fileData.Tables.Add(fiexTable);
            fileData.Tables.Add(repTable);

            return fileData;
        }

        /// <summary>
        /// 広域帳票出力タイトルページデータ取得
        /// </summary>
        /// <returns>ページデータ</returns>
        public override DataSet GetCreateFileTitleData()
        {
            // This mirrors GetCreateFileValueData, using the same table shapes but caption text in
            // place of values.
            DataSet fileData = new DataSet();

            //------------------------
            // 作業詳細ログ表作成
            //------------------------
            DataTable fiexTable = new DataTable("DETAILED_JOB_FIX_TITLE");
            fiexTable.Columns.Add("JB_NM", typeof(string));
            fiexTable.Columns.Add("DATETIME", typeof(string));
            fiexTable.Columns.Add("RESULT", typeof(string));
            DataRow fiexRow = fiexTable.NewRow();
            // DiagnoseCommon.SetCreateFileTitle formats each label resource into a title cell.
            fiexRow["JB_NM"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_jobName_Text);
            fiexRow["DATETIME"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_actionTime_Text);
            fiexRow["RESULT"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_actionResult_Text);
            fiexTable.Rows.Add(fiexRow);

            //------------------------
            // 作業詳細ログ表作成
            //------------------------
            DataTable repTable = new DataTable("DETAILED_JOB_REP_TITLE");
            repTable.Columns.Add("ACT_ID", typeof(string));
            repTable.Columns.Add("UI_ACTION_TYPE", typeof(ushort));

            // 可変印刷要領用
            repTable.Columns.Add("ODR", typeof(string));
            repTable.Columns.Add("RTN_TYP_CD", typeof(string));
            repTable.Columns.Add("ACT_TYP_CD", typeof(string));
            repTable.Columns.Add("COM_TYP_CD", typeof(string));
            repTable.Columns.Add("SRV_NM", typeof(string));
            repTable.Columns.Add("TBL_NM", typeof(string));
            repTable.Columns.Add("RESULT", typeof(string));

            DataRow actionRow = repTable.NewRow();
            // The ODR caption uses the grid's top-left header resource, which matches how the row
            // headers show ODR on screen.
            actionRow["ODR"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_detailLogActionListDataGridView_TopLeft);
            actionRow["RTN_TYP_CD"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_columnDiagnoseDetailLogProcess_HeaderText);
            actionRow["ACT_TYP_CD"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAction_HeaderText);
            actionRow["COM_TYP_CD"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_columnDiagnoseDetailLogKind_HeaderText);
            actionRow["SRV_NM"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessSever_HeaderText);
            actionRow["TBL_NM"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessTable_HeaderText);
            actionRow["RESULT"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailLogControl_m_actionResult_Text);
            repTable.Rows.Add(actionRow);

            fileData.Tables.Add(fiexTable);
            fileData.Tables.Add(repTable);

            // SortedList enumerates by key, so the pages' title data is merged in order 1, 2, 3,
            // and each page's titles are included whether or not any slot uses that type.
            foreach (PageControl pageControl in m_pageList.Values)
            {
                fileData.Merge(pageControl.GetCreateFileTitleData());
            }

            return fileData;
        }

        /// <summary>
        /// ファイル作成先パスを取得、設定する。
        /// </summary>
        private string FilePath { get; set; }
        #endregion
        #endregion


        //================================
        // 破棄処理
        //================================
        #region 後始末

        /// <summary>
        /// リソースが破棄されるときに呼び出されます。
        /// </summary>
        /// <param name="disposing">true の場合はマネージ リソースを破棄し、false の場合はアンマネージ リソースを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_detailLogActionTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_detailLogActionOutline = new System.Windows.Forms.Label();
            this.m_jobName = new System.Windows.Forms.Label();
            this.m_actionTime = new System.Windows.Forms.Label();
            this.m_jobNameTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionTimeTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_detailLogActionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_diagnoseDetailActionDBComControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDetailActionDBComControl();
            this.m_diagnoseDetailActionExternalComControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDetailActionExternalComControl();
            this.m_diagnoseDetailActionOperationControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDetailActionOperationControl();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_actionResultTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_errorInformationButton = new System.Windows.Forms.Button();
            this.m_actionResult = new System.Windows.Forms.Label();
            this.m_actionResultTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_columnDiagnoseDetailLogOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDetailLogProcess = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDetailLogAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDetailLogKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDetailLogAccessSever = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDetailLogAccessTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_logCreate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailLogActionListDataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_detailLogActionTitle
            // 
            this.m_detailLogActionTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_detailLogActionTitle.Location = new System.Drawing.Point(15, 15);
            this.m_detailLogActionTitle.Name = "m_detailLogActionTitle";
            this.m_detailLogActionTitle.Size = new System.Drawing.Size(820, 19);
            this.m_detailLogActionTitle.TabIndex = 0;
            this.m_detailLogActionTitle.Text = "DetailLogAction";
            this.m_detailLogActionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_detailLogActionOutline
            // 
            this.m_detailLogActionOutline.AutoSize = true;
            this.m_detailLogActionOutline.Location = new System.Drawing.Point(15, 45);
            this.m_detailLogActionOutline.Name = "m_detailLogActionOutline";
            this.m_detailLogActionOutline.Size = new System.Drawing.Size(122, 12);
            this.m_detailLogActionOutline.TabIndex = 0;
            this.m_detailLogActionOutline.Text = "DetailLogActionOutline";
            // 
            // m_jobName
            // 
            this.m_jobName.AutoSize = true;
            this.m_jobName.Location = new System.Drawing.Point(25, 80);
            this.m_jobName.Name = "m_jobName";
            this.m_jobName.Size = new System.Drawing.Size(53, 12);
            this.m_jobName.TabIndex = 0;
            this.m_jobName.Text = "JobName";
            // 
            // m_actionTime
            // 
            this.m_actionTime.AutoSize = true;
            this.m_actionTime.Location = new System.Drawing.Point(25, 115);
            this.m_actionTime.Name = "m_actionTime";
            this.m_actionTime.Size = new System.Drawing.Size(63, 12);
            this.m_actionTime.TabIndex = 0;
            this.m_actionTime.Text = "ActionTime";
            // 
            // m_jobNameTextBox
            // 
            this.m_jobNameTextBox.Location = new System.Drawing.Point(170, 77);
            this.m_jobNameTextBox.Name = "m_jobNameTextBox";
            this.m_jobNameTextBox.ReadOnly = true;
            this.m_jobNameTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_jobNameTextBox.TabIndex = 1;
            // 
            // m_actionTimeTextBox
            // 
            this.m_actionTimeTextBox.Location = new System.Drawing.Point(170, 112);
            this.m_actionTimeTextBox.Name = "m_actionTimeTextBox";
            this.m_actionTimeTextBox.ReadOnly = true;
            this.m_actionTimeTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_actionTimeTextBox.TabIndex = 2;
            // 
            // m_detailLogActionListDataGridView
            // 
            this.m_detailLogActionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_detailLogActionListDataGridView.ColumnHeadersHeight = 20;
            this.m_detailLogActionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_detailLogActionListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseDetailLogOrder,
            this.m_columnDiagnoseDetailLogProcess,
            this.m_columnDiagnoseDetailLogAction,
            this.m_columnDiagnoseDetailLogKind,
            this.m_columnDiagnoseDetailLogAccessSever,
            this.m_columnDiagnoseDetailLogAccessTable});
            this.m_detailLogActionListDataGridView.Location = new System.Drawing.Point(315, 77);
            this.m_detailLogActionListDataGridView.Name = "m_detailLogActionListDataGridView";
            this.m_detailLogActionListDataGridView.ReadOnly = true;
            this.m_detailLogActionListDataGridView.RowHeadersWidth = 60;
            this.m_detailLogActionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_detailLogActionListDataGridView.RowTemplate.Height = 20;
            this.m_detailLogActionListDataGridView.Size = new System.Drawing.Size(510, 159);
            this.m_detailLogActionListDataGridView.TabIndex = 5;
            this.m_detailLogActionListDataGridView.VirtualMode = true;
            this.m_detailLogActionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDetailLogActionListDataGridView);
            this.m_detailLogActionListDataGridView.CurrentCellChanged += new System.EventHandler(this.CurrentCellChangedDetailLogActionList);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_diagnoseDetailActionDBComControl);
            this.panel1.Controls.Add(this.m_diagnoseDetailActionExternalComControl);
            this.panel1.Controls.Add(this.m_diagnoseDetailActionOperationControl);
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 360);
            this.panel1.TabIndex = 35;
            // 
            // m_diagnoseDetailActionDBComControl
            // 
            this.m_diagnoseDetailActionDBComControl.ActionID = ((ushort)(0));
            this.m_diagnoseDetailActionDBComControl.CommunicationType = ((ushort)(0));
            this.m_diagnoseDetailActionDBComControl.DetailDataSet = null;
            this.m_diagnoseDetailActionDBComControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailActionDBComControl.Name = "m_diagnoseDetailActionDBComControl";
            this.m_diagnoseDetailActionDBComControl.Size = new System.Drawing.Size(850, 360);
            this.m_diagnoseDetailActionDBComControl.TabIndex = 0;
            // 
            // m_diagnoseDetailActionExternalComControl
            // 
            this.m_diagnoseDetailActionExternalComControl.ActionID = ((ushort)(0));
            this.m_diagnoseDetailActionExternalComControl.DetailDataSet = null;
            this.m_diagnoseDetailActionExternalComControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailActionExternalComControl.Name = "m_diagnoseDetailActionExternalComControl";
            this.m_diagnoseDetailActionExternalComControl.Size = new System.Drawing.Size(850, 280);
            this.m_diagnoseDetailActionExternalComControl.TabIndex = 1;
            // 
            // m_diagnoseDetailActionOperationControl
            // 
            this.m_diagnoseDetailActionOperationControl.ActionID = ((ushort)(0));
            this.m_diagnoseDetailActionOperationControl.DetailDataSet = null;
            this.m_diagnoseDetailActionOperationControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailActionOperationControl.Name = "m_diagnoseDetailActionOperationControl";
            this.m_diagnoseDetailActionOperationControl.Size = new System.Drawing.Size(850, 280);
            this.m_diagnoseDetailActionOperationControl.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(740, 680);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 1002;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_actionResultTitle
            // 
            this.m_actionResultTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_actionResultTitle.Location = new System.Drawing.Point(15, 260);
            this.m_actionResultTitle.Name = "m_actionResultTitle";
            this.m_actionResultTitle.Size = new System.Drawing.Size(820, 19);
            this.m_actionResultTitle.TabIndex = 0;
            this.m_actionResultTitle.Text = "ActionResult";
            this.m_actionResultTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 670);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(830, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_errorInformationButton
            // 
            this.m_errorInformationButton.Location = new System.Drawing.Point(170, 182);
            this.m_errorInformationButton.Name = "m_errorInformationButton";
            this.m_errorInformationButton.Size = new System.Drawing.Size(100, 40);
            this.m_errorInformationButton.TabIndex = 4;
            this.m_errorInformationButton.Text = "ErrorInformation";
            this.m_errorInformationButton.UseVisualStyleBackColor = true;
            this.m_errorInformationButton.Click += new System.EventHandler(this.ClickErrorInformationButton);
            // 
            // m_actionResult
            // 
            this.m_actionResult.AutoSize = true;
            this.m_actionResult.Location = new System.Drawing.Point(25, 150);
            this.m_actionResult.Name = "m_actionResult";
            this.m_actionResult.Size = new System.Drawing.Size(71, 12);
            this.m_actionResult.TabIndex = 0;
            this.m_actionResult.Text = "ActionResult";
            // 
            // m_actionResultTextBox
            // 
            this.m_actionResultTextBox.Location = new System.Drawing.Point(170, 147);
            this.m_actionResultTextBox.Name = "m_actionResultTextBox";
            this.m_actionResultTextBox.ReadOnly = true;
            this.m_actionResultTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_actionResultTextBox.TabIndex = 3;
            // 
            // m_columnDiagnoseDetailLogOrder
            // 
            this.m_columnDiagnoseDetailLogOrder.HeaderText = "Order";
            this.m_columnDiagnoseDetailLogOrder.Name = "m_columnDiagnoseDetailLogOrder";
            this.m_columnDiagnoseDetailLogOrder.ReadOnly = true;
            this.m_columnDiagnoseDetailLogOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDiagnoseDetailLogOrder.Visible = false;
            // 
            // m_columnDiagnoseDetailLogProcess
            // 
            this.m_columnDiagnoseDetailLogProcess.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseDetailLogProcess.FillWeight = 90F;
            this.m_columnDiagnoseDetailLogProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseDetailLogProcess.HeaderText = "Process";
            this.m_columnDiagnoseDetailLogProcess.Name = "m_columnDiagnoseDetailLogProcess";
            this.m_columnDiagnoseDetailLogProcess.ReadOnly = true;
            this.m_columnDiagnoseDetailLogProcess.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseDetailLogProcess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseDetailLogProcess.Width = 110;
            // 
            // m_columnDiagnoseDetailLogAction
            // 
            this.m_columnDiagnoseDetailLogAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseDetailLogAction.FillWeight = 90F;
            this.m_columnDiagnoseDetailLogAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseDetailLogAction.HeaderText = "Action";
            this.m_columnDiagnoseDetailLogAction.Name = "m_columnDiagnoseDetailLogAction";
            this.m_columnDiagnoseDetailLogAction.ReadOnly = true;
            this.m_columnDiagnoseDetailLogAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseDetailLogAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseDetailLogAction.Width = 110;
            // 
            // m_columnDiagnoseDetailLogKind
            // 
            this.m_columnDiagnoseDetailLogKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseDetailLogKind.FillWeight = 90F;
            this.m_columnDiagnoseDetailLogKind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseDetailLogKind.HeaderText = "Kind";
            this.m_columnDiagnoseDetailLogKind.Name = "m_columnDiagnoseDetailLogKind";
            this.m_columnDiagnoseDetailLogKind.ReadOnly = true;
            this.m_columnDiagnoseDetailLogKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseDetailLogKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseDetailLogKind.Width = 110;
            // 
            // m_columnDiagnoseDetailLogAccessSever
            // 
            this.m_columnDiagnoseDetailLogAccessSever.FillWeight = 90F;
            this.m_columnDiagnoseDetailLogAccessSever.HeaderText = "AccessSever";
            this.m_columnDiagnoseDetailLogAccessSever.Name = "m_columnDiagnoseDetailLogAccessSever";
            this.m_columnDiagnoseDetailLogAccessSever.ReadOnly = true;
            this.m_columnDiagnoseDetailLogAccessSever.Width = 110;
            // 
            // m_columnDiagnoseDetailLogAccessTable
            // 
            this.m_columnDiagnoseDetailLogAccessTable.FillWeight = 90F;
            this.m_columnDiagnoseDetailLogAccessTable.HeaderText = "AccessTable";
            this.m_columnDiagnoseDetailLogAccessTable.Name = "m_columnDiagnoseDetailLogAccessTable";
            this.m_columnDiagnoseDetailLogAccessTable.ReadOnly = true;
            this.m_columnDiagnoseDetailLogAccessTable.Width = 160;
            // 
            // m_logCreate
            // 
            this.m_logCreate.Location = new System.Drawing.Point(17, 680);
            this.m_logCreate.Name = "m_logCreate";
            this.m_logCreate.Size = new System.Drawing.Size(120, 40);
            this.m_logCreate.TabIndex = 1001;
            this.m_logCreate.Text = "Create File";
            this.m_logCreate.UseVisualStyleBackColor = true;
            this.m_logCreate.Click += new System.EventHandler(this.ClickCreateFileButton);
            // 
            // DiagnoseDetailLogControl
            // 
            this.Controls.Add(this.m_logCreate);
            this.Controls.Add(this.m_actionResultTextBox);
            this.Controls.Add(this.m_actionResult);
            this.Controls.Add(this.m_errorInformationButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_actionResultTitle);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_detailLogActionListDataGridView);
            this.Controls.Add(this.m_actionTimeTextBox);
            this.Controls.Add(this.m_jobNameTextBox);
            this.Controls.Add(this.m_actionTime);
            this.Controls.Add(this.m_jobName);
            this.Controls.Add(this.m_detailLogActionOutline);
            this.Controls.Add(this.m_detailLogActionTitle);
            this.Name = "DiagnoseDetailLogControl";
            this.Size = new System.Drawing.Size(850, 730);
            ((System.ComponentModel.ISupportInitialize)(this.m_detailLogActionListDataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
