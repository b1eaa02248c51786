/*
 * Shows the label-import device rows of a business-layer dataset in a virtual-mode grid, lets the
 * user edit a row's access device, and returns the chosen device and global label path. EnterPage
 * loads the dataset through LabelProjectSelectFormIF, and DataToView copies the rows that are not
 * deleted and have device type code 1 into m_table. Each m_table row keeps its source DataRow in
 * column ROW. The grid stores no values; CellValueNeededGrid reads them from m_view by row index.
 * OK, Cancel and double-click record a result in m_workPageResult and raise OnPageClosed.
 * CanLeavePage reads that result to commit or cancel the dataset, and LeavePage copies it into
 * PageResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// @brief      共通ラベルインポートするプロジェクトを選択するための画面
    /// 
    ///             画面内でアクセス先デバイスの編集も行う
    /// </summary>
    public partial class LabelImportProjectSelectControl : PageControl
    {
        #region メンバ変数
        /// <summary>
        /// OK/キャンセルのボタン押下情報
        /// </summary>
        private PageResult m_workPageResult = PageResult.None;

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 表示用データテーブル
        /// </summary>
        private DataTable m_table;

        /// <summary>
        /// 表示用データビュー
        /// </summary>
        private DataView m_view;

        /// <summary>
        /// カスタムDataGridViewアシスト
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        /// <summary>
        /// 編集状態フラグ
        /// true:編集中 / false:非編集中
        /// </summary>
        private bool m_editing = false;
        #endregion

        #region 公開プロパティ
        /// <summary>
        /// ラベルの種類
        /// 0:共通ラベル / 1:デバイスコメント
        /// </summary>
        [DefaultValue(0)]
        public ushort LabelType { get; set; }

        /// <summary>
        /// 選択したアクセス先デバイスID
        /// </summary>
        [DefaultValue(0)]
        public ushort SelectAccessDeviceID { get; set; }

        /// <summary>
        /// 選択したアクセス先デバイス名
        /// </summary>
        public string SelectAccessDeviceName { get; set; }

        /// <summary>
        /// 選択した共通ラベルのプロジェクトパス
        /// </summary>
        public string SelectGlobalLabelPath { get; set; }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelImportProjectSelectControl()
        {
            // InitializeComponent has to run before Initialize, because InitializeGrid sets
            // DataPropertyName on column objects that InitializeComponent creates.
            InitializeComponent();

            // Initialize builds m_table, m_view and m_gridAssist; EnterPage and DataToView use
            // m_table and fail if it is missing.
            Initialize();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// OKボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The result is stored before OnPageClosed is raised, so that CanLeavePage takes the
            // OK branch and runs the selection check and commit.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Cancel is recorded before closing, so that CanLeavePage runs the cancel path, which
            // asks for confirmation if the user has made edits.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// グリッドのCellMouseDoubleClickイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            //1項目選択時のみ
            if (MouseButtons.Left == e.Button  &&
                e.ColumnIndex >= 0             &&
                e.RowIndex >= 0                &&
                m_gridLabelImport.Rows[e.RowIndex].Selected) 
            {
                //選択したときのみ
                m_workPageResult = PageResult.OK;
                // A double-click acts as OK only for the left button on a cell of a selected row.
                // Header clicks, where the row or column index is -1, and other buttons are
                // ignored.
                OnPageClosed(EventArgs.Empty);
            }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// IsEditingをオーバーライドするメソッド
        /// </summary>
        /// <returns>
        /// true:編集中 / false:編集中でない
        /// </returns>
        public override bool IsEditing()
        {
            // m_editing is reset in EnterPage and set only after a successful access device edit.
            // CanLeavePageCancel uses it to decide whether to ask for confirmation.
            return m_editing;
        }

        /// <summary>
        /// LoadResourceをオーバーライドするメソッド
        /// </summary>
        public override void LoadResource()
        {
            //リソースをフォーム内のコントロールへ反映する
            System.Resources.ResourceManager resources
                = Properties.Resources.ResourceManager;
            // Resource strings are applied to this control's children. The section title is set
            // again in InitializeResource, because its text depends on LabelType.
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion

        #region protected/privateメソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //OKボタン
            this.AcceptButton = m_buttonOK;

            //キャンセルボタン
            this.CancelButton = m_buttonCancel;

            //ラベルプロジェクト選択リスト
            InitializeGrid();
        }

        /// <summary>
        /// リソースによって動的に変化する文字列を初期表示するメソッド
        /// </summary>
        private void InitializeResource()
        {
            //リソース文字列を初期表示する
            if (0 == LabelType) //共通ラベル
            {
                // LabelType 0 selects the global label title.
                m_labelGlobalLabelSection.Text = Properties.Resources.LabelImportProjectSelectControl_m_labelGlobalLabelSection_Text;
            }
            else
            {
                // Any LabelType other than 0, not only 1, selects the device-comment title.
                m_labelGlobalLabelSection.Text = Properties.Resources.LabelImportProjectSelectControl_m_labelDeviceCommentSection_Text;
            }
        }

        /// <summary>
        /// プロジェクト選択リストを初期化するメソッド
        /// </summary>
        private void InitializeGrid()
        {
            //各列の表示項目を設定する
            m_columnLabelProjectName.DataPropertyName = "UI_GLB_LB_NAME";
            // DataPropertyName links each text column to an m_table column by name.
            // CellValueNeededGrid looks up values with it, so these names must match the columns
            // added below.
            m_columnLabelProjectPath.DataPropertyName = "UI_GLB_LB_PATH";
            m_columnLabelAccessDevice.DataPropertyName = "DEV_NM";

            //表示用テーブルを初期化
            m_table = new DataTable();
            // ROW holds the source row from the business dataset, so that editing and selection
            // can reach DEV_ID, DEV_NM and GLB_LB_PH. No grid column shows it.
            m_table.Columns.Add("ROW", typeof(System.Data.DataRow));
            m_table.Columns.Add("UI_GLB_LB_NAME", typeof(System.String));
            m_table.Columns.Add("UI_GLB_LB_PATH", typeof(System.String));
            m_table.Columns.Add("DEV_NM", typeof(System.String));

            //表示用データビューを初期化
            m_view = new System.Data.DataView(m_table);

            //グリッドのアシストを初期化
            m_gridAssist = new CustomDataGridViewAssist(m_gridLabelImport, m_view);

            //共通の機能を設定
            m_gridLabelImport.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //行ヘッダの表示位置を設定
            m_gridLabelImport.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// ページ遷移後の処理を実施
        /// </summary>
        /// <param name="pageData">引継ぎ情報</param>
        public override void EnterPage(PageData pageData)
        {
            //文字列を再表示する
            InitializeResource();

            //グリッドを初期化
            m_table.Rows.Clear();
            // In virtual mode, RowCount sets how many rows CellValueNeeded is raised for. Setting
            // it to 0 together with clearing the table stops grid indexes from pointing past the
            // end of m_view.
            m_gridLabelImport.RowCount = 0;

            //編集状態をクリア
            m_editing = false;

            //ラベルプロジェクト選択データセットを取得
            LabelProjectSelectFormIF.Init(out m_dataSet);

            //データを表示用に変換
            DataToView();
        }

        /// <summary>
        /// 表示用データテーブルにデータをセットする
        /// </summary>
        private void DataToView()
        {
            // DataToView runs on page entry and again after a successful edit. Each run rebuilds
            // m_table from the dataset that GetData returns, which replaces the m_dataSet obtained
            // from Init.
            DataTable blTable;

            //表示用データテーブルの初期化
            m_table.Rows.Clear();
            m_gridLabelImport.RowCount = 0;

            //データセット情報を取得
            LabelProjectSelectFormIF.GetData(out m_dataSet);

            //表示するラベルデバイス情報テーブルを取得
            blTable = m_dataSet.Tables["LABEL_IMPORT_DEVICES"];

            //表示されている各行の情報
            foreach (DataRow blRow in blTable.Rows)
            {
                // Unboxing to ushort only works when the column holds a boxed ushort. Any other
                // type, or DBNull, throws InvalidCastException.
                ushort delFlag = (ushort)blRow["DLT_FG"];
                if ((0 == delFlag) //削除されていない
                  && (IsVisibleRow(blRow)))  //共通ラベルの場合のみ
                {
                    // Example: a row with DEV_TYP_CD 1, GLB_LB_FG 1 and GLB_LB_PH "C:\proj\a.gxw"
                    // gives the name "a.gxw" and the path "C:\proj". With GLB_LB_FG 0, the name is
                    // the no-setting resource text and the path is "-".
                    string imageName = MakeLabelProjectName(blRow);
                    string labelPath = MakeLabelProjectPath(blRow);

                    DataRow uiRow;
                    uiRow = m_table.NewRow();
                    // The order of the values must match the column order set in InitializeGrid:
                    // ROW, name, path, DEV_NM.
                    uiRow.ItemArray = new object[] { blRow,             //データセットのlabelImportDeviceRow
                                                     imageName,         //共通ラベル名
                                                     labelPath,         //共通ラベルパス
                                                     blRow["DEV_NM"]    //アクセス先デバイス名
                                                   };
                    //データテーブルに設定
                    m_table.Rows.Add(uiRow);
                }
            }

            //表示される行の情報
            m_gridLabelImport.RowCount = m_table.Rows.Count;

            // Rows are added in blTable order, and m_view has no sort or filter here. So a grid
            // row index equals the m_view index and the m_table index, which later lookups rely
            // on.
            m_gridLabelImport.Invalidate();
        }

        /// <summary>
        /// ラベルプロジェクト選択リストで表示する行か？
        /// </summary>
        /// <param name="blRow">
        /// ラベルデバイス情報
        /// ROW:データセットのlabelImportDeviceRow
        /// ※上記以外：真偽値を特定するデバイス種別や共通ラベルフラグ
        /// </param>
        /// <returns>
        /// true:表示する / false:表示しない
        /// </returns>
        private bool IsVisibleRow(DataRow blRow)
        {
            bool isView = false;

            // Only type code 1 makes a row visible; every other code hides it.
            ushort deviceTypeCode = (ushort)blRow["DEV_TYP_CD"];  //アクセス先デバイス種別コード

            //共通ラベルの場合
            if (1 == deviceTypeCode)
            {
                isView = true;
            }

            return isView;
        }

        /// <summary>
        /// 共通ラベル名
        /// </summary>
        /// <param name="blRow">
        /// ラベルデバイス情報
        /// ROW:データセットのlabelImportDeviceRow
        /// ※上記以外：共通ラベル名を取得するデバイス種別や共通ラベルフラグ
        /// </param>
        /// <returns>共通ラベル名</returns>
        private string MakeLabelProjectName(DataRow blRow)
        {
            // Rows with no label are marked by this default text. CellValueNeededGrid and
            // CheckSelectProjectData compare against the same resource text to find such rows.
            string labelProjectName = Properties.Resources.LabelImportProjectSelectControl_NoSettingPath;

            ushort deviceTypeCode = (ushort)blRow["DEV_TYP_CD"];  //アクセス先デバイス種別コード
            ushort globalLabelFlag = (ushort)blRow["GLB_LB_FG"]; //共通ラベルフラグ

            //共通ラベルの場合
            if ((1 == deviceTypeCode) && //共通ラベル
                (1 == globalLabelFlag))        //ラベルを指定
            {
                // GetFileName keeps only the file part of the stored full path.
                labelProjectName = System.IO.Path.GetFileName((string)blRow["GLB_LB_PH"]);
            }

            return labelProjectName;
        }

        /// <summary>
        /// 共通ラベルパス
        /// </summary>
        /// <param name="blRow">
        /// ラベルデバイス情報
        /// ROW:データセットのlabelImportDeviceRow
        /// ※上記以外：共通ラベルパスを取得するデバイス種別や共通ラベルフラグ
        /// </param>
        /// <returns>共通ラベルパス</returns>
        private string MakeLabelProjectPath(DataRow blRow)
        {
            // "-" is shown in the path column when no label is set.
            string labelProjectPath = "-";

            ushort deviceTypeCode = (ushort)blRow["DEV_TYP_CD"];  //アクセス先デバイス種別コード
            ushort globalLabelFlag = (ushort)blRow["GLB_LB_FG"]; //共通ラベルフラグ

            //共通ラベルの場合
            if ((1 == deviceTypeCode) && //共通ラベル
                (1 == globalLabelFlag))        //ラベルを指定
            {
                // GetDirectoryName keeps the folder part, so the name column and the path column
                // split the stored path between them.
                labelProjectPath = System.IO.Path.GetDirectoryName((string)blRow["GLB_LB_PH"]);
            }

            return labelProjectPath;
        }

        /// <summary>
        /// プロジェクト一覧リストのCellValueNeededイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // Every row shows the same resource text on its edit button.
            if (e.ColumnIndex == m_columnLabelAccessDeviceEdit.Index) //編集ボタン
            {
                e.Value = Properties.Resources.LabelImportProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue;
            }
            else if (e.ColumnIndex == m_columnLabelProjectImage.Index) //プロジェクトイメージ
            {
                string labelNonProject = Properties.Resources.LabelImportProjectSelectControl_NoSettingPath;
                // The grid indexer used here raises CellValueNeeded for the name column. The icon
                // therefore appears only when the row's name is not the no-setting text.
                if (labelNonProject == m_gridLabelImport[m_columnLabelProjectName.Index, e.RowIndex].Value.ToString()) //"設定なし"
                {
                    // A null value leaves the image cell blank for rows that have no label.
                    e.Value = null;
                }
                else
                {
                    // Every row that has a label set gets the same icon.
                    e.Value = Properties.Icons.gx3;
                }
            }
            else
            {
                //表示用ビュー内の該当行を取得
                DataRowView uiRow = m_view[e.RowIndex];

                //表示用行からデータテーブルの行を取得
                System.Data.DataRow uiRawRow = uiRow.Row;

                //値を取得
                e.Value = uiRawRow[m_gridLabelImport.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        /// <summary>
        /// ラベルプロジェクト選択リストのCellContentClickイベントのハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CellContentClickGridLabelImport(object sender, DataGridViewCellEventArgs e)
        {
            //ボタン内押下状態でマウスアップが発生したセルがCurrentCellの時
            if ((null != m_gridLabelImport.CurrentCell) &&
                (e.RowIndex == m_gridLabelImport.CurrentCell.RowIndex) &&
                (e.ColumnIndex == m_gridLabelImport.CurrentCell.ColumnIndex))
            {
                //マウスアップ時のセルは行の範囲内か？
                if (e.RowIndex >= 0)
                {
                    //表示用ビュー内の該当行を取得
                    DataRowView uiRow = m_view[e.RowIndex];

                    //表示用行からデータテーブルの行を取得
                    System.Data.DataRow uiRawRow = uiRow.Row;

                    //viewにnullをセットしているので判定
                    if ((System.DBNull.Value != uiRawRow["ROW"]) &&  //nullでない
                        (e.ColumnIndex == m_columnLabelAccessDeviceEdit.Index))   //編集ボタンのセルなら
                    {
                        //各項目の編集ダイアログを表示する
                        EditAccessDevice(e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// ラベルプロジェクト選択リストのアクセス先デバイス選択欄の編集ボタンをクリック
        /// </summary>
        /// <param name="rowIndex">各項目の編集ダイアログを表示した行インデックス</param>
        private void EditAccessDevice(int rowIndex)
        {
            //表示用ビュー内の該当行を取得
            DataRowView uiRow = m_view[rowIndex];

            //表示用行からデータテーブルの行を取得
            DataRow uiRawRow = uiRow.Row;

            //データセットの行
            DataRow rowLabelImportDevice = (DataRow)uiRawRow["ROW"];

            //アクセス先デバイス編集ダイアログを表示
            AccessDeviceEditor accessDeviceEditor = new AccessDeviceEditor(this);
            // DEV_ID comes from the source row kept in ROW. An ID of 0 skips the editor, so
            // editResult stays false and nothing is refreshed.
            ushort deviceID = (ushort)rowLabelImportDevice["DEV_ID"];
            bool editResult = false;
            if (0 < deviceID)
            { 
                editResult = accessDeviceEditor.EditByID(deviceID);
            }

            // This method is reached only from CellContentClickGridLabelImport, when the clicked
            // cell is the current cell in the edit button column of a data row. After a successful
            // edit, DataToView reloads the data so the new device name appears, and m_editing
            // makes a later Cancel ask for confirmation.
            if (editResult)
            {
                //データを表示用に変換
                DataToView();

                //リストの内容を再描画
                m_gridLabelImport.Invalidate();

                //編集中
                m_editing = true;
            }
        }

        /// <summary>
        /// ページからの退場可否を判定する
        /// </summary>
        /// <param name="pageData">引継ぎ情報</param>
        /// <returns>true：退場可能／false：退場不可</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Only OK is tested, so a result of None as well as Cancel goes to the cancel branch.
            bool canLeaveResult = true;

            //OK終了
            if (PageResult.OK == m_workPageResult)
            {
                //OK終了時のページ退場可否判定を行う
                canLeaveResult = CanLeavePageOK();
            }
            else //Cancel終了
            {
                //Cancel終了時のページ退場可否判定を行う
                canLeaveResult = CanLeavePageCancel();
            }

            //退場NGならボタン押下情報をクリアする
            if (!canLeaveResult)
            {
                // A refused exit clears the recorded button, so no old result carries over; the
                // next button press sets it again.
                m_workPageResult = PageResult.None;
            }

            return canLeaveResult;
        }

        /// <summary>
        /// ページからの退場可否（OK終了時）を判定する
        /// </summary>
        /// <returns>true：退場可能／false：退場不可</returns>
        private bool CanLeavePageOK()
        {
            // The dataset is committed only when the check passes. If the check fails, nothing is
            // committed and the page stays open.
            bool okResult = CheckSelectProjectData();

            if (okResult)
            {
                //妥当ならデータを確定する
                LabelProjectSelectFormIF.Commit(m_dataSet);
            }

            return okResult;
        }

        /// <summary>
        /// ページからの退場可否（Cancel終了時）を判定する
        /// </summary>
        /// <returns>true：退場可能／false：退場不可</returns>
        private bool CanLeavePageCancel()
        {
            bool cancelResult = true;

            //ユーザ操作で編集されていた場合は編集終了の確認メッセージを表示する
            bool isEditing = IsEditing();
            // Pages without edits skip the prompt and go straight to
            // LabelProjectSelectFormIF.Cancel.
            if (isEditing)
            {
                //編集終了の確認メッセージを表示する
                string confirmMessage = Properties.Messages.LabelImportProjectSelectControl_ConfirmCancel;
                // Button2 is passed as the default; with OKCancel, Button2 is the Cancel choice.
                DialogResult confirmResult
                    = MessageHelper.ShowConfirm(this, confirmMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                //Cancel選択
                if (DialogResult.OK != confirmResult)
                {
                    // Declining keeps the page open and skips LabelProjectSelectFormIF.Cancel, so
                    // the edits made so far are kept.
                    cancelResult = false;
                }
            }

            //キャンセル時に行われる処理
            if (cancelResult)
            {
                // The final answer comes from LabelProjectSelectFormIF.Cancel; false keeps the
                // page open.
                cancelResult = LabelProjectSelectFormIF.Cancel();
            }

            return cancelResult;
        }

        /// <summary>
        /// ページからの退場時の共通処理
        /// </summary>
        /// <param name="pageData">引継ぎ情報</param>
        public override void LeavePage(PageData pageData)
        {
            // PageResult is set only here, from the value that CanLeavePage accepted.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// ラベルプロジェクト選択チェック
        /// </summary>
        /// <returns>
        /// true:選択した / false:選択してない
        /// </returns>
        private bool CheckSelectProjectData()
        {
            bool checkResult = false;

            //1項目チェック
            if (1 == m_gridLabelImport.SelectedRows.Count)
            {
                // MultiSelect is false and FullRowSelect is on, so at most one row can be
                // selected. Testing for a count of 1 also covers the case where nothing is
                // selected.
                DataGridViewRow gridSelectRow = m_gridLabelImport.SelectedRows[0];
                // The grid row index is used directly as the m_view index, which works because the
                // view is neither sorted nor filtered.
                DataRowView uiRow = m_view[gridSelectRow.Index];

                //表示用行からデータテーブルの行を取得
                DataRow uiRawRow = uiRow.Row;

                //データセットの行
                DataRow rowLabelImportDevice = (DataRow)uiRawRow["ROW"];

                //編集した項目を取得
                SelectAccessDeviceID = rowLabelImportDevice.Field<ushort>("DEV_ID");
                // The Select properties are set before the no-setting check, so they hold the
                // selected row's values even if the check fails.
                SelectAccessDeviceName = rowLabelImportDevice.Field<string>("DEV_NM");
                SelectGlobalLabelPath = rowLabelImportDevice.Field<string>("GLB_LB_PH");

                //"設定なし"でない？
                string labelNonProject = Properties.Resources.LabelImportProjectSelectControl_NoSettingPath;
                // A row counts as chosen only if its name is not the no-setting text. That needs
                // DEV_TYP_CD 1 and GLB_LB_FG 1, as MakeLabelProjectName shows.
                if (labelNonProject != m_gridLabelImport[m_columnLabelProjectName.Index,gridSelectRow.Index].Value.ToString())
                {
                    checkResult = true;
                }
            }

            // The same error message covers both no selection and a selected row that has no
            // label.
            if (!checkResult)
            {
                //1つ選択されてないならメッセージ表示
                MessageHelper.ShowError(this, Properties.Messages.LabelImportProjectSelectControl_ConfirmNonProject);
            }
            else
            {
                //ファイルオープンチェック
                LabelImportCommon labelCommon = new LabelImportCommon();
                DataSet messageDataSet;
                // The chosen path gets a file-open check. On failure, the messages returned in
                // messageDataSet are shown and false is returned, so CanLeavePageOK does not
                // commit.
                checkResult = labelCommon.CheckFileOpen(SelectGlobalLabelPath, out messageDataSet);
                if (! checkResult)
                {
                    MessageHelper.ShowError(this, messageDataSet, string.Empty);
                }
            }

            return checkResult;
        }
        #endregion
    }
}
