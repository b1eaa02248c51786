/*
 * Builds a security settings page: an authentication on/off checkbox and a grid of up to 16
 * ordered user accounts, loaded from and written back to BLInterface.SecurityFormIF. GetData fills
 * m_dataSet, and DataToView copies its user rows into m_tableAccount, a fixed table of 16 slots in
 * which table row i always carries order i+1 and a ROW reference to its source data row. The
 * virtual-mode grid reads each cell through m_viewAccount in CellValueNeededGridAccount, so
 * sorting the view reorders the display without touching the slots. Edits, deletions and moves are
 * written into the source rows and pushed with ViewToData; leaving with OK commits them, and any
 * other exit cancels. The m_ignore flags mute event handlers during programmatic changes, and
 * m_editing together with the business layer's update state decides whether cancelling asks for
 * confirmation.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

#endregion Using Directives

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Constructors

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SecuritySettingControl()
        {
            // The designer controls must exist before Initialize reads and configures them.
            InitializeComponent();
            Initialize();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        private void Initialize()
        {
            // Both suppression flags start cleared so that user-driven checkbox and selection
            // events are handled from the start.
            m_ignoreChangedUseAuth = false;
            m_ignoreSelectionChanged = false;
            // Fields map a data key to the control that shows it; the checkbox is tied to AUTH_FG,
            // and the grid is listed under an empty key.
            InitializeGridAssist();
            m_control = new List<ControlField>()
            {
                new ControlField("AUTH_FG", m_checkUseAuth),
                new ControlField("", m_gridAccount),
            };
        }

        /// <summary>
        /// データグリッドビュー補助を初期化します。
        /// </summary>
        private void InitializeGridAssist()
        {
            // DataPropertyName is the key CellValueNeededGridAccount uses to pick the table column
            // for each grid column, so these names must match the columns added below.
            m_columnAccountOrder.DataPropertyName = "ODR";
            m_columnAccountValid.DataPropertyName = "VALID";
            m_columnAccountUserName.DataPropertyName = "USR_NM";

            m_tableAccount = new System.Data.DataTable();
            m_tableAccount.Columns.Add("ODR", typeof(ushort));
            // ROW holds the source USERS_LIST data row for an occupied slot and DBNull for an
            // empty one; deletion and reordering write through this reference.
            m_tableAccount.Columns.Add("ROW", typeof(System.Data.DataRow));
            // VALID is 1 for a slot filled from the data set and 0 for an empty slot.
            m_tableAccount.Columns.Add("VALID", typeof(ushort));
            m_tableAccount.Columns.Add("USR_NM", typeof(string));
            m_tableAccount.Columns.Add("USR_ID", typeof(ushort));

            // The grid reads through this view rather than the table, so a view sort changes which
            // slot each grid row shows while table row indexes stay fixed.
            m_viewAccount = new System.Data.DataView(m_tableAccount);

            m_gridAssistAccount = new CustomDataGridViewAssist(m_gridAccount, m_viewAccount);
            m_gridAssistAccount.ColumnOrder = m_columnAccountOrder;
            // The assist calls SwapRowAccount when moving a row up or down, and uses the order
            // column to decide which rows to exchange.
            m_gridAssistAccount.SwapRow = SwapRowAccount;

            m_gridAccount.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridAccount.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// アカウントの表示データを作成します。
        /// </summary>
        private void CreateDataAccount()
        {
            // Creates exactly 16 slots with orders 1 to 16; DataToView and EraseDataAccount rely
            // on the table holding these rows in this order.
            for (int index = 0; index < 16; index++)
            {
                ushort order = (ushort)(index + 1);
                // Only the first three columns are given, so USR_NM and USR_ID keep their column
                // defaults until EraseDataAccount sets them to empty text and 0.
                m_tableAccount.Rows.Add(new object[] { order, DBNull.Value, (ushort)0 });
            }
            // In virtual mode the grid holds no data, so its row count must be set to match the
            // slot table, here 16.
            m_gridAccount.RowCount = m_tableAccount.Rows.Count;
        }

        /// <summary>
        /// アカウントの表示データを消去します。
        /// </summary>
        private void EraseDataAccount()
        {
            // Resets every slot to empty while keeping its order, so table row index stays equal
            // to order minus one; for example, row 4 is reset to order 5.
            for (int index = 0; index < 16; index++)
            {
                ushort order = (ushort)(index + 1);
                System.Data.DataRow row = m_tableAccount.Rows[index];
                row.ItemArray = new object[] { order, DBNull.Value, (ushort)0, string.Empty, (ushort)0 };
            }
        }

        /// <summary>
        /// データを画面に反映します。
        /// </summary>
        private void DataToView()
        {
            // Slots are cleared first, so any user that is deleted or absent from the new data
            // leaves its slot empty.
            EraseDataAccount();

            // Replaces m_dataSet with fresh data from the business layer; every later write goes
            // into this data set.
            BLInterface.SecurityFormIF.GetData(out m_dataSet);

            // 認証使用／非使用
            System.Data.DataTable tableSecurity = m_dataSet.Tables["SCRTY"];
            // If SCRTY has several rows, the last one decides the checkbox state; if it has none,
            // the checkbox keeps its current state.
            foreach (System.Data.DataRow securityRow in tableSecurity.Rows)
            {
                // The unboxing cast requires AUTH_FG to hold a ushort value.
                SetUseAuth((ushort)securityRow["AUTH_FG"]);
            }

            // アカウント
            System.Data.DataTable tableUsers = m_dataSet.Tables["USERS_LIST"];
            foreach (System.Data.DataRow userRow in tableUsers.Rows)
            {
                // Users with a nonzero deletion flag are skipped, so a deleted account disappears
                // from the grid on the next load.
                ushort deleted = (ushort)userRow["DLT_FG"];
                if (deleted == 0)
                {
                    // The slot is found by order: a user with ODR 3 lands in table row 2. ODR is
                    // expected to lie between 1 and 16.
                    int index = (ushort)userRow["ODR"] - 1;
                    System.Data.DataRow accountRow = m_tableAccount.Rows[index];
                    // The slot keeps a reference to the source row so that later edits such as
                    // DLT_FG and ODR can be written straight into m_dataSet.
                    accountRow.ItemArray = new object[] { userRow["ODR"], userRow, (ushort)1, userRow["USR_NM"], userRow["USR_ID"] };
                }
            }
            // Row headers are stored values rather than virtual values, so they must be rebuilt
            // after every reload.
            SetRowHeaderAccount();
            // Button states are recomputed because the reload may have changed which rows exist
            // and are selected.
            m_buttonEditAccount.Enabled = CanEditRowAccount();
            m_buttonDeleteAccount.Enabled = CanDeleteRowAccount();
            m_buttonUpAccount.Enabled = m_gridAssistAccount.CanUpRow();
            m_buttonDownAccount.Enabled = m_gridAssistAccount.CanDownRow();
            // Forces the virtual grid to request all cell values again through
            // CellValueNeededGridAccount.
            m_gridAccount.Invalidate();
        }

        /// <summary>
        /// 画面の内容をデータに反映します。
        /// </summary>
        private void ViewToData()
        {
            // Copies the checkbox state into every SCRTY row before handing the whole data set
            // back; account changes are already in m_dataSet through the ROW references.
            System.Data.DataTable tableSecurity = m_dataSet.Tables["SCRTY"];
            foreach (System.Data.DataRow securityRow in tableSecurity.Rows)
            {
                securityRow["AUTH_FG"] = GetUseAuth();
            }
            BLInterface.SecurityFormIF.SetData(m_dataSet);
        }

        /// <summary>
        /// 認証使用／非使用を画面に設定します。
        /// </summary>
        /// <param name="value">値(使用：1, 非使用：それ以外)</param>
        private void SetUseAuth(ushort value)
        {
            // Raising this flag keeps CheckedChangedCheckBoxUseAuth from treating the programmatic
            // change as a user edit or showing its confirmation.
            m_ignoreChangedUseAuth = true;
            // Only 1 checks the box; any other value, such as 0 or 2, unchecks it.
            if (1 == value)
            {
                m_checkUseAuth.Checked = true;
            }
            else
            {
                m_checkUseAuth.Checked = false;
            }
            m_ignoreChangedUseAuth = false;
        }

        /// <summary>
        /// 画面から認証使用／非使用を取得します。
        /// </summary>
        /// <returns>値(使用：1, 非使用：0)</returns>
        private ushort GetUseAuth()
        {
            // Maps the checkbox back to the same encoding: checked gives 1, unchecked gives 0.
            ushort value = 0;
            if (m_checkUseAuth.Checked)
            {
                value = 1;
            }
            return value;
        }

        #endregion Private Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Public Methods

        /// <summary>
        /// 各種リソースを適用します。
        /// </summary>
        public override void LoadResource()
        {
            // Applies resource strings to this control and, separately, to the context menu.
            var srcManager = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(srcManager, this);
            ResourceHelper.LoadResource(srcManager, this, m_menuAccount);

            // The top-left header cell is set on its own, apart from the rest of the resources.
            m_gridAccount.TopLeftHeaderCell.Value = Properties.Resources.SecuritySettingControl_m_gridAccount_TopLeft;
        }

        /// <summary>
        /// ページに入った時の処理を実行します。
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        public override void EnterPage(PageData pageData)
        {
            // The table must be emptied before CreateDataAccount adds its 16 slots; otherwise a
            // re-entry would produce 32 rows and break the order-to-index mapping.
            m_tableAccount.Rows.Clear();

            // Sorting by order ascending makes grid row i show slot i, so the page opens in order
            // 1 to 16 whatever sort was last applied.
            m_gridAssistAccount.Sort(m_columnAccountOrder, System.ComponentModel.ListSortDirection.Ascending);

            System.Data.DataSet returnDataSet;
            // The business layer is initialized before DataToView asks it for data.
            BLInterface.SecurityFormIF.Init(out returnDataSet);

            CreateDataAccount();
            DataToView();

            // A freshly loaded page counts as unedited; only user actions set this flag again.
            m_editing = false;
        }

        /// <summary>
        /// ページを再入した時の処理を実行します。
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        public override void ReEnterPage(PageData pageData)
        {
            // Re-entering reloads everything, which drops any unsaved state shown on the page.
            EnterPage(pageData);
        }

        /// <summary>
        /// ページをキャンセルする前の処理を実行します。
        /// </summary>
        public override void CancelPage()
        {
            BLInterface.SecurityFormIF.Cancel();
        }

        /// <summary>
        /// ページを移動する前の処理を実行します。
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        /// <returns>結果(移動する：true, 移動しない：false)</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            var result = true;
            // The screen state is pushed to the business layer before either path runs, so both
            // commit and the cancel check see the current checkbox value.
            ViewToData();
            // m_workPageResult is set to OK only by ClickButtonOK; any other value, including None
            // after a refused exit, takes the cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                result = CanLeavePageOK();
            }
            else
            {
                result = CanLeavePageCancel(pageData);
            }
            if (result == false)
            {
                // Clearing the pending result means a later exit that does not come from a button
                // is treated as a cancel rather than reusing an old OK.
                m_workPageResult = PageResult.None;
            }
            return result;
        }

        /// <summary>
        /// OKボタン押下時にページを移動する前の処理を実行します。
        /// </summary>
        /// <returns>結果(移動する：true, 移動しない：false)</returns>
        private bool CanLeavePageOK()
        {
            var result = true;

            // Committing always allows the page to be left; this method has no path that returns
            // false.
            BLInterface.SecurityFormIF.Commit(m_dataSet);
            return result;
        }

        /// <summary>
        /// Cancelボタン押下時にページを移動する前の処理を実行します。
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        /// <returns>結果(移動する：true, 移動しない：false)</returns>
        private bool CanLeavePageCancel(PageData pageData)
        {
            var result = true;

            // A transition whose reason is already Cancel skips the prompt; a null pageData does
            // not, so it can still ask the user.
            if (!(pageData != null && PageReason.Cancel == pageData.Reason))
            {
                // The user is asked only when there are changes, either local or in the business
                // layer's transaction data.
                var editing = IsEditing();
                if (editing)
                {
                    var message = Properties.Messages.SecuritySettingControl_ConfirmCancel;
                    // Button2 (Cancel) is the default, so pressing Enter keeps the user on the
                    // page.
                    var dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != dialogResult)
                    {
                        result = false;
                    }
                }
            }

            if (result)
            {
                // The business layer discards its changes only once leaving is confirmed; a
                // refusal keeps them so editing can continue.
                BLInterface.SecurityFormIF.Cancel();
            }
            return result;
        }

        /// <summary>
        /// ページを移動した後の処理を実行します。
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        public override void LeavePage(PageData pageData)
        {
            // The result chosen by the button handlers is published only after the move has been
            // allowed.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 画面が編集状態かどうかを判定します。
        /// </summary>
        /// <returns>結果(編集している：true, していない：false)</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit OR means the business layer is queried even when m_editing is
            // already true.
            return m_editing | BLInterface.SecurityFormIF.IsUpdatedTransactionData();
        }

        #endregion Public Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Private Methods

        /// <summary>
        /// ボタン(OK)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The pending result must be set before ChangePage, because CanLeavePage reads it to
            // choose between commit and cancel.
            m_workPageResult = PageResult.OK;
            var next = new PageData(PageCategory.Home, 2);
            ChangePage(next);
        }

        /// <summary>
        /// ボタン(Cancel)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            ChangePageCancel();
        }

        /// <summary>
        /// キャンセル操作を行います。
        /// </summary>
        private void ChangePageCancel()
        {
            // The Cancel button and the Escape key both come through here, so they share the same
            // confirmation path in CanLeavePageCancel.
            m_workPageResult = PageResult.Cancel;
            var next = new PageData(PageCategory.Home, 2);
            ChangePage(next);
        }
        #endregion Private Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Public Methods

        /// <summary>
        /// ESCキーで終了する
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            // Escape is handled in the same way as the Cancel button.
            ChangePageCancel();
        }
        #endregion Public Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Private Methods

        /// <summary>
        /// チェックボックス(認証使用／非使用)のチェック状態が変更されたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CheckedChangedCheckBoxUseAuth(object sender, EventArgs e)
        {
            // Programmatic changes made through SetUseAuth are ignored here.
            if (!m_ignoreChangedUseAuth)
            {
                if (m_checkUseAuth.Checked)
                {
                    // Turning authentication on needs no confirmation; SetUseAuth(1) only confirms
                    // the state already shown.
                    SetUseAuth(1);
                    m_editing = true;
                }
                else
                {
                    var message = Properties.Messages.SecuritySettingControl_ConfirmCheck;
                    // Turning authentication off requires confirmation, with Cancel as the default
                    // button.
                    var dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK == dialogResult)
                    {
                        SetUseAuth(0);
                        m_editing = true;
                    }
                    else
                    {
                        // A refusal re-checks the box; SetUseAuth sets the ignore flag, so this
                        // does not re-enter the handler, and m_editing is left unchanged.
                        SetUseAuth(1);
                    }
                }
            }
        }
        #endregion Private Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Private Methods

        /// <summary>
        /// ボタン(編集)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonEditAccount(object sender, EventArgs e)
        {
            // The keyboard, menu, double-click and button paths all go through EditRowAccount, so
            // the same guard applies to each.
            EditRowAccount();
        }

        /// <summary>
        /// この行を編集します。
        /// </summary>
        private void EditRowAccount()
        {
            var canIt = CanEditRowAccount();
            if (canIt)
            {
                DoEditRowAccount();
            }
        }

        /// <summary>
        /// この行は編集可能かを判定します。
        /// </summary>
        private bool CanEditRowAccount()
        {
            var canIt = true;

            // Editing needs exactly one selected row: none or several selected rows disable it.
            if (1 != m_gridAccount.SelectedRows.Count)
            {
                canIt = false;
            }
            return canIt;
        }

        /// <summary>
        /// この行を編集します。
        /// </summary>
        private void DoEditRowAccount()
        {
            // 画面データを保存
            ViewToData();

            // The grid row index is mapped through the view, because after sorting grid row i may
            // show any slot.
            var select = m_gridAccount.SelectedRows[0];
            var view = m_viewAccount[select.Index];
            // DataToView below replaces m_dataSet, so this slot row is read before the dialog and
            // is not used again afterwards.
            var datarow = view.Row;

            // ViewToData above has already handed the current screen state to the business layer
            // before the dialog opens.
            using (var dialog = new AccountSettingForm())
            {
                // ダイアログを表示
                dialog.ID = (ushort)datarow["USR_ID"];
                // ID is 0 for an empty slot. The order is kept so that the same slot can be
                // selected again after the reload.
                var order = (ushort)datarow["ODR"];
                dialog.Order = order;
                var dialogResult = dialog.ShowDialog(this);

                // ダイアログの戻りがOKだったら、
                if (DialogResult.OK == dialogResult)
                {
                    // 画面データを更新
                    DataToView();
                    // カレントセルを選択順変更したセルに更新(表示制御)
                    ChangeCurrentCell(order);

                    // 編集中にする
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// カレントセルを選択順変更したセルに更新します(表示制御)。
        /// </summary>
        /// <param name="order">選択順</param>
        private void ChangeCurrentCell(ushort order)
        {
            // An order of 0 matches no slot, so nothing is selected.
            if (order > 0)
            {
                foreach (DataGridViewRow dataGridRow in m_gridAccount.Rows)
                {
                    // The order column is hidden but still has an index, and in virtual mode its
                    // value comes from CellValueNeededGridAccount.
                    DataGridViewCell dataGridCell = dataGridRow.Cells[m_columnAccountOrder.Index];
                    if ((ushort)dataGridCell.Value == order)
                    {
                        DataGridViewCell currentCell = m_gridAccount.CurrentCell;
                        int columnIndex = m_columnAccountUserName.Index;
                        if (currentCell != null)
                        {
                            // The current column is kept where possible; with no current cell the
                            // user name column is used, because the other two columns are hidden.
                            columnIndex = currentCell.ColumnIndex;
                        }
                        // Selection events are muted while the cell moves; DataToView has already
                        // set the button states for the reloaded data.
                        m_ignoreSelectionChanged = true;
                        // Clearing the current cell first ensures that the new assignment takes
                        // effect as a fresh selection.
                        m_gridAccount.CurrentCell = null;
                        m_gridAccount.CurrentCell = m_gridAccount[columnIndex, dataGridRow.Index];
                        m_ignoreSelectionChanged = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ボタン(削除)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonDeleteAccount(object sender, EventArgs e)
        {
            DeleteRowAccount();
        }

        /// <summary>
        /// データグリッドビュー行を削除します。
        /// </summary>
        private void DeleteRowAccount()
        {
            // Empty slots can be selected too; PrepareDeleteRowAccount filters them out.
            var canIt = CanDeleteRowAccount();
            if (canIt)
            {
                List<System.Data.DataRow> deletingRows;
                var prepared = PrepareDeleteRowAccount(out deletingRows);
                if (prepared)
                {
                    DoDeleteRowAccount(deletingRows);
                }
            }
        }

        /// <summary>
        /// データグリッドビュー行を削除できるかどうかを判定します。
        /// </summary>
        /// <returns>結果(削除可能：true, 削除不可：false</returns>
        private bool CanDeleteRowAccount()
        {
            var result = true;

            // Deletion accepts any number of selected rows, unlike editing, which needs exactly
            // one.
            if (m_gridAccount.SelectedRows.Count < 1)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// データグリッドビュー行を削除するための準備をします。
        /// </summary>
        /// <param name="deletingRows">削除行</param>
        /// <returns>準備できたかを判定します。</returns>
        private bool PrepareDeleteRowAccount(out List<System.Data.DataRow> deletingRows)
        {
            deletingRows = new List<System.Data.DataRow>();

            // 選択中の行インデックスを作成
            SortedSet<int> selectedRows = new SortedSet<int>();
            // A sorted set removes duplicate indexes and puts the rows in ascending grid order.
            foreach (DataGridViewRow row in m_gridAccount.SelectedRows)
            {
                selectedRows.Add(row.Index);
            }

            // それぞれの行について
            List<ushort> deletingIDs = new List<ushort>();
            foreach (var selectedRow in selectedRows)
            {
                // Each grid index is turned into its slot through the view, the same mapping
                // CellValueNeededGridAccount uses.
                System.Data.DataRowView view = m_viewAccount[selectedRow];
                System.Data.DataRow datarow = view.Row;
                ushort id = (ushort)datarow["USR_ID"];

                // USR_ID 0 marks an empty slot, which is skipped; for example, selecting slots
                // with IDs 5 and 0 sends only 5 to the business layer.
                if (id > 0)
                {
                    deletingIDs.Add(id);
                    deletingRows.Add(datarow);
                }
            }
            if (deletingRows.Count > 0)
            {
                // The check covers the whole batch: if any one ID cannot be deleted, nothing is
                // deleted.
                var canDelete = BLInterface.SecurityFormIF.IsUserDataDelete(deletingIDs.ToArray());
                if (!canDelete)
                {
                    var message = Properties.Messages.SecuritySettingControl_CannotAllDelete;
                    MessageHelper.ShowError(this, message);
                    // Emptying the list makes the method return false, so no confirmation dialog
                    // follows the error.
                    deletingRows.Clear();
                }
            }

            // Returns false when only empty slots were selected, so no confirmation is shown.
            return deletingRows.Count > 0;
        }

        /// <summary>
        /// データグリッドビュー行を削除します。
        /// </summary>
        /// <param name="deletingRows">削除する行</param>
        private void DoDeleteRowAccount(List<System.Data.DataRow> deletingRows)
        {
            // ダイアログを表示
            var message = Properties.Messages.SecuritySettingControl_ConfirmDelete;
            // Cancel is the default button, so deletion happens only when the user actively
            // presses OK.
            var dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // ダイアログの戻りがOKだったら、
            if (DialogResult.OK == dialogResult)
            {
                // データテーブルから行を削除
                foreach (var deletingRow in deletingRows)
                {
                    // The deletion is marked on the source USERS_LIST row, not on the slot, so it
                    // reaches the business layer's data.
                    var row = (System.Data.DataRow)deletingRow["ROW"];
                    row["DLT_FG"] = (decimal)1;
                }
                // 画面データを保存
                ViewToData();
                // 画面データを更新(表示行削除・コントロール状態変更・再描画)
                DataToView();

                //編集中にする
                m_editing = true;
            }
        }

        /// <summary>
        /// 行値を交換します。
        /// </summary>
        /// <param name="row1">行オブジェクト1</param>
        /// <param name="row2">行オブジェクト2</param>
        private void SwapRowAccount(System.Data.DataRow row1, System.Data.DataRow row2)
        {
            // The rows exchange every column except the first (ODR), so each slot keeps its
            // position and order and only its content moves. For example, slots {1, r, 1, "A", 5}
            // and {2, DBNull, 0, "", 0} become {1, DBNull, 0, "", 0} and {2, r, 1, "A", 5}.
            object[] data1 = (object[])row2.ItemArray.Clone();
            object[] data2 = (object[])row1.ItemArray.Clone();
            // All reads finish before either row is assigned, so row1's original order is not lost
            // when row1 is overwritten.
            data1[0] = row1.ItemArray[0];
            data2[0] = row2.ItemArray[0];
            row1.ItemArray = data1;
            row2.ItemArray = data2;
        }

        /// <summary>
        /// ボタン(↑)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonUpAccount(object sender, EventArgs e)
        {
            // Selection events are muted during the move; the buttons are updated once at the end
            // instead.
            m_ignoreSelectionChanged = true;
            m_gridAssistAccount.UpRow();
            m_ignoreSelectionChanged = false;
            // Writes the new positions into the source rows before the button states are
            // recomputed.
            SetUpDownData();
            m_buttonEditAccount.Enabled = CanEditRowAccount();
            m_buttonDeleteAccount.Enabled = CanDeleteRowAccount();
            m_buttonUpAccount.Enabled = m_gridAssistAccount.CanUpRow();
            m_buttonDownAccount.Enabled = m_gridAssistAccount.CanDownRow();
        }

        /// <summary>
        /// ボタン(↓)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickButtonDownAccount(object sender, EventArgs e)
        {
            // Mirrors the up button, moving the row the other way.
            m_ignoreSelectionChanged = true;
            m_gridAssistAccount.DownRow();
            m_ignoreSelectionChanged = false;
            SetUpDownData();
            m_buttonEditAccount.Enabled = CanEditRowAccount();
            m_buttonDeleteAccount.Enabled = CanDeleteRowAccount();
            m_buttonUpAccount.Enabled = m_gridAssistAccount.CanUpRow();
            m_buttonDownAccount.Enabled = m_gridAssistAccount.CanDownRow();
        }

        /// <summary>
        /// 上下移動のデータを設定する
        /// </summary>
        private void SetUpDownData()
        {
            // 行の移動後にその内容でデータテーブルを更新する
            foreach (System.Data.DataRow dataRow in m_tableAccount.Rows)
            {
                // Empty slots have no source row and are skipped.
                if (DBNull.Value != dataRow["ROW"])
                {
                    // 行が登録されていたら
                    System.Data.DataRow csRow = (System.Data.DataRow)dataRow["ROW"];
                    // Each user's order becomes the order of the slot it now sits in; for example,
                    // a user moved from slot 3 to slot 2 gets ODR 2.
                    csRow["ODR"] = dataRow["ODR"];
                }
            }

            // 画面データを保存
            ViewToData();

            //編集中にする
            m_editing = true;
        }
        #endregion Private Methods
    }
    /// <summary>
    /// セキュリティ設定画面コントロールクラスです。
    /// </summary>
    public partial class SecuritySettingControl : PageControl
    {
        #region Private Methods

        /// <summary>
        /// データグリッド(アカウント)の値が必要になったときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededGridAccount(object sender, DataGridViewCellValueEventArgs e)
        {
            // e.RowIndex is resolved through the view, so a sorted view decides which slot each
            // grid row shows.
            System.Data.DataRowView view = m_viewAccount[e.RowIndex];
            System.Data.DataRow datarow = view.Row;
            // The column's DataPropertyName, set in InitializeGridAssist, selects the table column
            // to read.
            e.Value = datarow[m_gridAccount.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// データグリッド(アカウント)のカラムヘッダのマウスクリックが発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ColumnHeaderMouseClickGridAccount(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = m_gridAccount.Columns[e.ColumnIndex];
            // Passes the clicked column together with the valid column in descending order and the
            // order column to the assist's sort.
            m_gridAssistAccount.Sort(column, m_columnAccountValid, System.ComponentModel.ListSortDirection.Descending, m_columnAccountOrder);
            // Row positions change with the sort, so the row header labels are rebuilt.
            SetRowHeaderAccount();
            m_buttonEditAccount.Enabled = CanEditRowAccount();
            m_buttonDeleteAccount.Enabled = CanDeleteRowAccount();
            m_buttonUpAccount.Enabled = m_gridAssistAccount.CanUpRow();
            m_buttonDownAccount.Enabled = m_gridAssistAccount.CanDownRow();
        }

        /// <summary>
        /// データグリッド(アカウント)の行ヘッダ値を整形します。
        /// </summary>
        private void SetRowHeaderAccount()
        {
            for (int index = 0; index < m_gridAccount.Rows.Count; index++)
            {
                // Cells[0] is the order column, the first column added to the grid. The value is
                // padded to width 4, so order 7 becomes "   7"; together with the right-aligned
                // row headers, the numbers line up.
                m_gridAccount.Rows[index].HeaderCell.Value = string.Format("{0,4}", m_gridAccount.Rows[index].Cells[0].Value);
            }
        }

        /// <summary>
        /// データグリッド(アカウント)のセレクション変更が発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void SelectionChangedGridAccount(object sender, EventArgs e)
        {
            // Button states follow the selection except while a move or a programmatic cell change
            // is in progress.
            if (!m_ignoreSelectionChanged)
            {
                m_buttonEditAccount.Enabled = CanEditRowAccount();
                m_buttonDeleteAccount.Enabled = CanDeleteRowAccount();
                m_buttonUpAccount.Enabled = m_gridAssistAccount.CanUpRow();
                m_buttonDownAccount.Enabled = m_gridAssistAccount.CanDownRow();
            }
        }

        /// <summary>
        /// データグリッド(アカウント)のキーダウンが発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void KeyDownGridAccount(object sender, KeyEventArgs e)
        {
            // Delete and Return go through the same guarded paths as the buttons, so empty or
            // multiple selections are handled in the same way.
            if (Keys.Delete == e.KeyCode)
            {
                DeleteRowAccount();
            }
            else if (Keys.Return == e.KeyCode)
            {
                EditRowAccount();
            }
        }

        /// <summary>
        /// データグリッド(アカウント)のセルのマウスボタンが押下されたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDownGridAccount(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking an unselected data cell moves the current cell there, so the context
            // menu acts on the clicked row; right-clicking inside an existing selection keeps a
            // multi-row selection for deletion.
            if ((MouseButtons.Right == e.Button)
                && (0 <= e.ColumnIndex)
                && (0 <= e.RowIndex)
                && (!m_gridAccount.Rows[e.RowIndex].Selected))
            {
                m_gridAccount.CurrentCell = m_gridAccount[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// データグリッド(アカウント)のセルのマウスダブルクリックが発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDoubleClickGridAccount(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double-click on an already selected data cell opens the editor;
            // double-clicks on headers, with their negative indexes, are ignored.
            if ((MouseButtons.Left == e.Button)
                && (0 <= e.ColumnIndex)
                && (0 <= e.RowIndex)
                && m_gridAccount.Rows[e.RowIndex].Selected)
            {
                EditRowAccount();
            }
        }

        /// <summary>
        /// データグリッド(アカウント)のセルにコンテキストメニューストリップ要求が発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CellContextMenuStripNeededGridAccount(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // The menu is supplied for data rows only, including the row header cell, whose column
            // index is -1, but not for the column header row.
            if (0 <= e.RowIndex)
            {
                e.ContextMenuStrip = m_menuAccount;
            }
        }

        /// <summary>
        /// メニュー(アカウント)が開かれようとしている時のハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OpeningMenuAccount(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Menu items are enabled by the same checks as the edit and delete buttons, at the
            // moment the menu opens.
            m_menuEditAccount.Enabled = CanEditRowAccount();
            m_menuDeleteAccount.Enabled = CanDeleteRowAccount();
        }

        /// <summary>
        /// メニュー(編集)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuEditAccount(object sender, EventArgs e)
        {
            // Routes through EditRowAccount, so the exactly-one-row check is repeated even if the
            // menu state is out of date.
            EditRowAccount();
        }

        /// <summary>
        /// メニュー(削除)がクリックされたときのハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuDeleteAccount(object sender, EventArgs e)
        {
            // Routes through DeleteRowAccount, so selection checks, the business layer check and
            // confirmation all apply.
            DeleteRowAccount();
        }
        #endregion Private Methods
    }
}
