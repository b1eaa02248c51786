/*
 * Shows label-import devices from the business layer in a virtual-mode grid and lets the user pick
 * either all projects or a single row for a label update. EnterPage resets the page and loads
 * data; DataToView copies undeleted type-1 device rows into a local table whose ROW column keeps
 * the source row, and CellValueNeededGrid serves cell values from that table through the view. OK,
 * Cancel and double-click store a work result and raise PageClosed. The host then calls
 * CanLeavePage, which on OK fills SelectGlobalLabelPathList, checks files and related labels and
 * commits, and otherwise confirms discarding edits and cancels. LeavePage finally publishes the
 * stored result as PageResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// LabelUpdateProjectSelectControl.cs
    /// </summary>
    /// <remarks>
    ///  ラベル情報更新 - プロジェクト選択コントロールクラスです。
    /// </remarks>
    public partial class LabelUpdateProjectSelectControl : PageControl
    {
        /// <summary>
        /// Set by the OK, Cancel and double-click handlers before PageClosed is raised, and reset
        /// to None when a leave check fails.
        /// </summary>
        private PageResult m_workPageResult;
        /// <summary>
        /// Filled by the business layer in EnterPage and DataToView; its LABEL_IMPORT_DEVICES rows
        /// are referenced from m_table, and the same set is handed to Commit.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// Display copy of the device rows; its ROW column keeps the source DataRow so grid rows
        /// can be traced back to device data.
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// Grid row indices are used directly as indices into this view, which relies on the view
        /// keeping the table's row order.
        /// </summary>
        private DataView m_view;
        private CustomDataGridViewAssist m_gridAssist;
        /// <summary>
        /// Becomes true only after a successful access-device edit and is cleared on EnterPage; it
        /// decides whether cancelling asks for confirmation.
        /// </summary>
        private bool m_editing;

        #region プロパティ

        /// <summary>
        /// 選択グローバルラベルパスリスト Key：選択したグローバルラベルパス Value：デバイスID
        /// </summary>
        public List<Tuple<String, ushort>> SelectGlobalLabelPathList { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelUpdateProjectSelectControl()
        {
            InitializeComponent();
            // Initialize works on the controls created by InitializeComponent, so it must run
            // second.
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            InitializeGrid();


        }

        /// <summary>
        /// グリッド初期化処理を行います。
        /// </summary>
        private void InitializeGrid()
        {
            // データテーブル列生成
            m_columnLabelProjectName.DataPropertyName = "UI_GLB_LB_NAME";
            // These names must match the m_table column names, because CellValueNeededGrid looks
            // up each cell's value by the column's DataPropertyName.
            m_columnLabelProjectPath.DataPropertyName = "UI_GLB_LB_PATH";
            m_columnLabelAccessDevice.DataPropertyName = "DEV_NM";
            

            // The image and edit-button columns have no table column; their values are computed in
            // CellValueNeededGrid.
            m_table = new DataTable();
            m_table.Columns.Add("ROW", typeof(DataRow));
            m_table.Columns.Add("UI_GLB_LB_NAME", typeof(string));
            m_table.Columns.Add("UI_GLB_LB_PATH", typeof(string));
            m_table.Columns.Add("DEV_NM", typeof(string));

            // ビュー生成
            m_view = new DataView(m_table);

            // グリッドアシスト生成
            m_gridAssist = new CustomDataGridViewAssist(m_gridLabelImport, m_view);

            // ヘッダーテキスト折返し禁止
            m_gridLabelImport.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // 行ヘッダー右端揃え
            m_gridLabelImport.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// リソースの読込を行います。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// このページに入る時に呼び出されます。
        /// </summary>
        /// <param name="pageData">ページ間受渡データ</param>
        public override void EnterPage(PageData pageData)
        {
            m_table.Rows.Clear();
            m_gridLabelImport.RowCount = 0;
            m_editing = false;
            // If this changes the check state, the CheckedChanged handler unchecks the specify
            // option and disables the grid, so each entry starts in all-projects mode.
            m_radioUpdateProject_All.Checked = true;
            // 対象プロジェクトの選択項目：「すべてのプロジェクト」を選択する
            LabelProjectSelectFormIF.Init(out m_dataSet);
            // ☆ 表示処理
            DataToView();
        }

        /// <summary>
        /// データをビューにバインドします。
        /// </summary>
        private void DataToView()
        {
            // RowCount is zeroed together with the clear so the virtual grid does not request
            // values for rows that no longer exist.
            m_table.Rows.Clear();
            m_gridLabelImport.RowCount = 0;
           
            // BLデータをGVデータに詰替える
            LabelProjectSelectFormIF.GetData(out m_dataSet);
            // The flags and IDs below are unboxed as ushort, so these columns must hold ushort
            // values or the casts throw InvalidCastException.
            DataTable dtLabelImportDevice = m_dataSet.Tables["LABEL_IMPORT_DEVICES"];
           
            foreach (DataRow blRow in dtLabelImportDevice.Rows)
            {
                // Only rows with DLT_FG 0 and a visible device type are copied; for example a row
                // with DLT_FG 1 is skipped whatever its type.
                ushort dlt_fg = (ushort)blRow["DLT_FG"];
                if ((0 == dlt_fg) && IsVisibleRow(blRow))
                {
                   
                    string projectName = MakeLabelProjectName(blRow);
                    string projectPath = MakeLabelProjectPath(blRow);
                   
                    DataRow uiRow = m_table.NewRow();
                    // The value order must match the column order created in InitializeGrid:
                    // source row, name, path, device name.
                    uiRow.ItemArray = new object[]{
                        blRow,   // 要求元行参照
                        projectName,  // ラベルインポート対象プロジェクト名
                        projectPath,
                        blRow["DEV_NM"]
                    };

                    m_table.Rows.Add(uiRow);
                   
                }
            }

            // グリッド学習更新
            m_gridLabelImport.RowCount = m_table.Rows.Count;
            // Invalidate makes the virtual grid request every cell again, so refreshed data
            // appears even when the row count is unchanged.
            m_gridLabelImport.Invalidate();
        }

        /// <summary>
        /// 一覧(GV)に表示対象行かを判定します。
        /// </summary>
        /// <param name="blRow">デバイス行</param>
        /// <returns>表示対象行：true</returns>
        private bool IsVisibleRow(DataRow blRow)
        {
            bool isVisible = false;
            ushort devTypeCode = (ushort)blRow["DEV_TYP_CD"];

            // Device type code 1 is the only visible type; every other code hides the row.
            if (1 == devTypeCode)//プロジェクト(GX Works3 ユニットラベル)
            {
                isVisible = true;
            }
            return isVisible;
        }

        /// <summary>
        /// ラベルインポートプロジェクト名を作成します。
        /// </summary>
        /// <param name="blRow">デバイス行</param>
        /// <returns>作成したラベルインポートプロジェクト名</returns>
        private string MakeLabelProjectName(DataRow blRow)
        {
            // The no-setting resource text is both the displayed name and a marker:
            // CellValueNeededGrid and CheckSelectProjectData compare the name cell with it to spot
            // rows without a label path.
            string projectName = Resources.LabelUpdateProjectSelectControl_NoSettingPath;
            ushort devTypeCode = (ushort)blRow["DEV_TYP_CD"];
            ushort globalLabelFlag = (ushort)blRow["GLB_LB_FG"];

            // Rows reaching here are already type 1 by IsVisibleRow, so GLB_LB_FG decides; for a
            // GLB_LB_PH of a\b\c.txt the name is c.txt.
            if ((1 == devTypeCode) && (1 == globalLabelFlag))
            {
                projectName = Path.GetFileName((string)blRow["GLB_LB_PH"]);
            }

            return projectName;
        }


        /// <summary>
        /// ラベルインポートプロジェクトパスを作成します。
        /// </summary>
        /// <param name="blRow">デバイス行</param>
        /// <returns>作成したラベルインポートプロジェクトパス</returns>
        private string MakeLabelProjectPath(DataRow blRow)
        {
            // For a row without a label path the path column shows a dash; with a\b\c.txt the path
            // becomes a\b.
            string projectPath = "-";
            ushort devTypeCode = (ushort)blRow["DEV_TYP_CD"];
            ushort globalLabelFlag = (ushort)blRow["GLB_LB_FG"];

            if ((1 == devTypeCode) && (1 == globalLabelFlag))
            {
                projectPath = Path.GetDirectoryName((string)blRow["GLB_LB_PH"]);
            }

            return projectPath;
        }
        /// <summary>
        /// グリッドセル要求イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // The edit column shows the same resource text on every row, which serves as the
            // button caption.
            if (e.ColumnIndex == m_columnLabelAccessDeviceEdit.Index)
            {
                // アクセスデバイス有無ラベルの表示文言を作成
                e.Value = Resources.LabelUpdateProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue;
            }
            else if (e.ColumnIndex == m_columnLabelProjectImage.Index)
            {
                // ラベルインポートプロジェクト名が登録されていない場合
                string _noSettingPath = Resources.LabelUpdateProjectSelectControl_NoSettingPath;
                // Reading the name cell's Value in virtual mode raises CellValueNeeded for that
                // cell, so the icon appears only when the name came from a real label path.
                if (_noSettingPath == m_gridLabelImport[m_columnLabelProjectName.Index,e.RowIndex].Value.ToString())
                {
                    e.Value = null;
                }
                else
                {
                    e.Value = Icons.gx3;
                }
                
            }
            else
            {
                DataRowView drView = m_view[e.RowIndex];
                DataRow uiRow = drView.Row;
 
                // Name, path and device columns fall through to here and are read from the table
                // by their DataPropertyName.
                e.Value = uiRow[m_gridLabelImport.Columns[e.ColumnIndex].DataPropertyName];
               
            }
        }

        /// <summary>
        /// 一覧(GV)セルクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellContentClickGridLabelImport(object sender, DataGridViewCellEventArgs e)
        {
            // The action runs only when the clicked cell is the current cell; the next check also
            // drops header clicks, whose row index is -1.
            if ((m_gridLabelImport.CurrentCell != null) && (e.RowIndex == m_gridLabelImport.CurrentCell.RowIndex) && (e.ColumnIndex == m_gridLabelImport.CurrentCell.ColumnIndex))
            {
                if (0 <= e.RowIndex)
                {
                    DataRowView drView = m_view[e.RowIndex];
                    DataRow uiRow = drView.Row;
                    if ((DBNull.Value != uiRow["ROW"]))
                    {
                        // プロジェクトダイアログ表示
                        if (e.ColumnIndex == m_columnLabelAccessDeviceEdit.Index)
                        {
                            // Only the edit-button column opens the editor; clicks on other
                            // columns do nothing.
                            EditAccessDevice(e.RowIndex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// アクセスデバイス編集を行います。
        /// </summary>
        /// <param name="rowIndex">いじる行</param>
        private void EditAccessDevice(int rowIndex)
        {
            DataRowView drView = m_view[rowIndex];
            DataRow uiRow = drView.Row;
            DataRow blRow = (DataRow)uiRow["ROW"];
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice.AccessDeviceEditor accessDeviceEditor = new AccessDevice.AccessDeviceEditor(this);
            // A DEV_ID of 0 means no device is linked, so the editor is not opened and editResult
            // stays false.
            int devID = (ushort)blRow["DEV_ID"];
            bool editResult = false;
            if (0 < devID)
            {
                editResult = accessDeviceEditor.EditByID((ushort)devID);
            }
            if (editResult)
            {
                // After a successful edit the data is reloaded from the business layer so the
                // changed device name shows, and m_editing makes a later cancel ask for
                // confirmation.
                DataToView();
                m_gridLabelImport.Invalidate();
                m_editing = true;
            }
        }
        /// <summary>
        /// ページを遷移できるか判定します。
        /// </summary>
        /// <param name="pageData">ページ間受渡データ</param>
        /// <returns>遷移可能：true, 遷移不可：false</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool result = true;
            // Any result other than OK, including None when no button was pressed, takes the
            // cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                result = CanLeavePageOK();
            }
            else
            {
                result = CanLeavePageCancel();
            }

            if (!result)
            {
                // Resetting to None makes a later close attempt without a button press take the
                // cancel path instead of repeating the OK checks.
                m_workPageResult = PageResult.None;
            }

            return result;
        }

        /// <summary>
        /// OKボタン押下時にページを遷移できるか判定します。
        /// </summary>
        /// <returns>遷移可能：true, 遷移不可：false</returns>
        private bool CanLeavePageOK()
        {
            // CheckSelectProjectData fills SelectGlobalLabelPathList, which
            // CheckRelationGlobalLabelData reads, so the order matters; Commit runs only after
            // both checks pass.
            bool result = CheckSelectProjectData();

            // 選択行を未選択でなければ関連データの存在を確認する
            if (result)
            {
                result = CheckRelationGlobalLabelData();
            }

            // チェックOKならBLをコミット
            if (result)
            {
                LabelProjectSelectFormIF.Commit(m_dataSet);
            }

            return result;
        }

        /// <summary>
        /// キャンセルボタン押下時にページを遷移できるか判定します。
        /// </summary>
        /// <returns>遷移可能：true, 遷移不可：false</returns>

        private bool CanLeavePageCancel()
        {
            bool result = true;

            // 編集中なら確認ダイアログ表示
            bool isEdiging = IsEditing();
            if (isEdiging)
            {
                // 変更を保存せずラベル情報更新 - プロジェクト選択に戻りますか？
                string message = Messages.LabelUpdateProjectSelectControl_ConfirmCancel;
                DialogResult confirmResult
                    = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // Any answer other than OK keeps the page open and skips the business-layer
                // cancel.
                if (DialogResult.OK != confirmResult)
                {
                    result = false;
                }
            }

            // キャンセル処理とその結果を受け取る
            if (result)
            {
                // The business-layer cancel can still refuse, and then the page also stays open.
                result = LabelProjectSelectFormIF.Cancel();
            }

            return result;
        }

        /// <summary>
        /// ページから遷移するときに呼び出されます。
        /// </summary>
        /// <param name="pageData">ページ間受渡データ</param>
        public override void LeavePage(PageData pageData)
        {
            // The host reads PageResult after this call, so the button choice becomes visible only
            // here.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 編集中か判定します。
        /// </summary>
        /// <returns>編集中：true, 未編集：false</returns>
        public override bool IsEditing()
        {
            return m_editing;
        }

        /// <summary>
        /// OKボタンクリック処理を行います。
        /// </summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The result is stored before PageClosed is raised because the host's leave check
            // reads it.
            m_workPageResult = PageResult.OK;
            base.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンクリック処理を行います。
        /// </summary>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            base.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// セルのダブルクリックイベント
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 左ダブルクリック
            if ((MouseButtons.Left == e.Button) && (0 <= e.ColumnIndex) && (0 <= e.RowIndex))
            {
                // 選択行
                if (m_gridLabelImport.Rows[e.RowIndex].Selected)
                {
                    // A double-click on a selected row acts like OK; the grid is disabled while
                    // all projects is checked, so this only happens in the single-row mode.
                    m_workPageResult = PageResult.OK;
                    base.OnPageClosed(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// ラジオボタン ・ すべてのプロジェクト_CheckedChangedイベント
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedRadioUpdateProjectAll(object sender, EventArgs e)
        {

            // Each handler sets the other radio, which raises the other's CheckedChanged; the
            // chain stops because the second assignment leaves its value unchanged. Checking
            // specify, for example, unchecks all, whose handler sets specify again without an
            // event.
            if (m_radioUpdateProject_All.Checked)
            {
                m_radioUpdateProject_Specify.Checked = false;
                m_gridLabelImport.Enabled = false;
            }
            else
            {
                m_radioUpdateProject_Specify.Checked = true;
            }
        }
        /// <summary>
        /// ラジオボタン ・ 指定からの表示_CheckedChangedイベント
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedRadioUpdateProjectSpecify(object sender, EventArgs e)
        {
            if (m_radioUpdateProject_Specify.Checked)
            {
                m_radioUpdateProject_All.Checked = false;
                m_gridLabelImport.Enabled = true;
            }
            else
            {
                m_radioUpdateProject_All.Checked = true;
            }
        }

        /// <summary>
        /// [ラベル情報更新]対象プロジェクト選択画面のチェック処理を行います。
        /// </summary>
        /// <returns>チェックOK可否</returns>
        private bool CheckSelectProjectData()
        { 
            bool checkOK = false;

            // The list is rebuilt on every check, so an earlier failed OK leaves no stale entries.
            SelectGlobalLabelPathList = new List<Tuple<string, ushort>>();

            // 選択行を取得
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            // All-projects mode takes every grid row, rows without a path included; otherwise
            // exactly one selected row is needed, and with none the list stays empty and the error
            // below is shown.
            if (m_radioUpdateProject_All.Checked)
            {
                // 全プロジェクトの場合
                foreach (DataGridViewRow _row in m_gridLabelImport.Rows)
                {
                    selectedRows.Add(_row);
                }
            }
            else if (1 == m_gridLabelImport.SelectedRows.Count)
            {
                // 選択行が１行のみの場合
                selectedRows.Add(m_gridLabelImport.SelectedRows[0]);
            }
            
            foreach (DataGridViewRow row in selectedRows)
            {
                DataRowView drView = m_view[row.Index];
                DataRow uiRow = drView.Row;
                DataRow blRow = (DataRow)uiRow["ROW"];

                string globalLabelPath = blRow.Field<string>("GLB_LB_PH");
                ushort accessDeviceID = blRow.Field<ushort>("DEV_ID");

                string _noSettingPath = Resources.LabelUpdateProjectSelectControl_NoSettingPath;
                // Rows showing the no-setting marker are left out; with three rows of which one
                // has a path, the list holds one entry and the check passes.
                if (_noSettingPath != m_gridLabelImport[m_columnLabelProjectName.Index, row.Index].Value.ToString())
                {
                    // 選択したグローバルラベルパスとデバイスIDを保存
                    SelectGlobalLabelPathList.Add(new Tuple<string, ushort>(globalLabelPath, accessDeviceID));

                    // チェックOK
                    checkOK = true;
                }
            }

            if (!checkOK)
            {
                MessageHelper.ShowError(this, Messages.LabelUpdateProjectSelectControl_ConfirmNonProject);
                return checkOK;
            }

            // 「選択プロジェクトメッセージ」のチェック
            LabelImportCommon commonIf = new LabelImportCommon();

            // 選択したグローバルラベルパスファイルを開く
            DataSet entryCheckDataSet = new DataSet();
            // The open check passes when any selected file opens; the error shown afterwards uses
            // the data set returned by the last call.
            checkOK = false;
            foreach (Tuple<string, ushort> globalPath in SelectGlobalLabelPathList)
            {
                checkOK |= commonIf.CheckFileOpen(globalPath.Item1, out entryCheckDataSet);
            }
            
            if (!checkOK)
            {
                MessageHelper.ShowError(this, entryCheckDataSet, string.Empty);
            }

            return checkOK;
        }
            
        /// <summary>
        /// [ラベル情報更新]対象プロジェクト選択画面のチェック処理を行います。
        /// インスペクト先プロジェクトデータに関連するグローバルラベルの存在有無を確認する
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRelationGlobalLabelData()
        {
            bool checkOK = true;

            List<ushort> deviceIDList = new List<ushort>();
            // Device IDs are taken in the same order as the selected paths.
            foreach (Tuple<string, ushort> deviceID in SelectGlobalLabelPathList)
            {
                deviceIDList.Add(deviceID.Item2);
            }

            // インスペクト先プロジェクトに関連するグローバルラベルの存在有無を確認する
            DataSet dataSet;
            checkOK = DeviceFormIF.CheckUseGlobalLabel(deviceIDList.ToArray(), out dataSet);
            // A false result from the business layer shows the no-update message and keeps the
            // page open.
            if (!checkOK)
            {
                MessageHelper.ShowError(this, Messages.LabelUpdateProjectSelectControl_ConfirmNonUpdate);
            }

            return checkOK;
        }

    }
}
