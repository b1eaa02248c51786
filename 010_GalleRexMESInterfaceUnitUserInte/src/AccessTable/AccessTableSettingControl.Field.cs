/*
 * Handles the DB field grid of the access table settings screen: deleting and moving rows,
 * sorting, painting, clearing cells and pasting. The grid runs in virtual mode, so grid row i
 * always shows row i of m_viewDBField. Each view row keeps the matching business row of the FLD
 * table in m_dataSet in its ROW column, and that business row carries the stored flags. Edits are
 * written into those business rows, and then ViewToData and DataToView sync the two sides. After
 * that, row headers, cell read-only states and button states are refreshed. Rows whose FLD_ID is 0
 * are fields not yet stored, and they are left out of the business layer's delete and update
 * checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定画面のコントロールです。
    /// </summary>
    public partial class AccessTableSettingControl
    {
        #region DB項目関連

        #region 行削除関連

        /// <summary>
        /// DB項目行の削除に必要なDBフィールドを取得します。
        /// </summary>
        /// <param name="deletingRows">削除対象行</param>
        /// <returns>削除対象がある場合はtrue,削除対象がない場合はfalse</returns>
        private bool PrepareDeleteRowDBField(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            // The SortedSet merges several selected cells of one row into a single index and
            // returns the indices in ascending order; for example, cells selected in rows 5, 3 and
            // 5 give {3, 5}.
            SortedSet<int> targetIndexs = new SortedSet<int>();

            foreach (DataGridViewCell cell in m_gridDBField.SelectedCells)
            {
                targetIndexs.Add(cell.RowIndex);
            }

            List<ushort> deletingFldIds = new List<ushort>();
            foreach (int i in targetIndexs)
            {
                // Grid row i maps to view row i because CellValueNeededGridDBField reads the
                // grid's values from m_viewDBField by the same index.
                DataRowView view = m_viewDBField[i];
                DataRow row = view.Row;
                ushort fldId = (ushort)row["FLD_ID"];
                // SetInitialValueDBField gives new rows FLD_ID 0, so this test keeps only stored
                // fields as delete targets; a selection made up only of new rows deletes nothing.
                if (0 < fldId)
                {
                    deletingFldIds.Add(fldId);
                    deletingRows.Add(row);
                }
            }

            if (0 < deletingRows.Count)
            {
                HideBalloon();
                // 編集をビューのデータに反映
                ViewToData();
                // データセットがデータビューより新しいことを前提とする

                ushort[] ids = deletingFldIds.ToArray();

                DataSet ds;
                // The business layer decides whether the stored fields may be deleted; when it
                // refuses, ds holds the error details that ShowError displays.
                bool ret = TableFormIF.CheckFieldDelete(this.ID, ids, out ds);
                if (!ret)
                {
                    string message = Messages.AccessTableSettingControl_CannotDeleteDBField;
                    MessageHelper.ShowError(this, ds, message);

                    // Emptying the list makes the method return false, so the caller skips
                    // DoDeleteRowDBField and no row is marked.
                    deletingRows.Clear();
                }
            }

            return 0 < deletingRows.Count;
        }

        /// <summary>
        /// DB項目の行削除を行います。
        /// </summary>
        /// <param name="deletingRows">削除対象DBフィールド</param>
        /// <param name="confirm">確認を表示する場合はtrue</param>
        private void DoDeleteRowDBField(List<DataRow> deletingRows, bool confirm)
        {
            bool delete = true;
            if (confirm)
            {
                string message = Messages.AccessTableSettingControl_ConfirmDeleteDBField;
                // Button2 (Cancel) is the default button, so pressing Enter cancels the deletion.
                DialogResult result = MessageHelper.ShowConfirm(this, message
                    , System.Windows.Forms.MessageBoxButtons.OKCancel
                    , System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != result)
                {
                    delete = false;
                }
            }

            if (delete)
            {
                foreach (DataRow row in deletingRows)
                {
                    // Rows are not removed from any table; instead the business row behind each
                    // view row gets DLT_FG set to Delete, and the sync calls below then rebuild
                    // the view from that state.
                    DataRow blRow = (DataRow)row["ROW"];
                    blRow["DLT_FG"] = Common.CommonDefine.DeleteType.Delete;
                }
                // 編集をビューのデータに反映
                ViewToData();
                // データビューに変更を反映
                DataToView();
                // 行ヘッダ文字列の設定
                SetRowHeaderDBField();
                // 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更
                SetRowDBField();
                // 全体再描画
                m_gridDBField.Invalidate();
                // テーブル編集状態更新　ボタン状態更新
                UpdateStatus();

                // Set only when the deletion went ahead; a cancelled confirmation leaves the edit
                // flag unchanged.
                m_editing = true;
            }
        }

        #endregion 行削除関連

        #region UP DOWN関連

        /// <summary>
        /// 行入れ換え処理
        /// </summary>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        private void SwapRowDBField(DataRow row1, DataRow row2)
        {
            // Every column except the first trades places between the two rows, while column 0
            // stays with each row position, so the number SetRowHeaderDBField shows from column 0
            // keeps following the screen order; both column-0 reads happen before either row is
            // overwritten.
            object[] value2 = (object[])row2.ItemArray.Clone();
            object[] value1 = (object[])row1.ItemArray.Clone();
            value2[0] = row1.ItemArray[0];
            value1[0] = row2.ItemArray[0];
            row1.ItemArray = value2;
            row2.ItemArray = value1;
        }

        /// <summary>
        /// Upボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonUpDBField(object sender, System.EventArgs e)
        {
            SwitchShowBalloon();
            // 行入れ替え ビュー
            m_ignoreSelectionChanged = true;
            // While UpRow moves the selection, m_ignoreSelectionChanged keeps
            // SelectionChangedGridDBField from recomputing the buttons on each intermediate
            // change; the buttons are recomputed once at the end of this handler.
            m_gridAssistDBField.UpRow();
            m_ignoreSelectionChanged = false;
            
            // 行入れ替え データ
            SetUpDownDataDBField();
            // 行ヘッダ文字列の設定
            SetRowHeaderDBField();
            // 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更
            SetRowDBField();
            
            // ボタン更新
            m_buttonBrowseDBField.Enabled = CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();
        }

        /// <summary>
        /// Downボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonDownDBField(object sender, System.EventArgs e)
        {
            SwitchShowBalloon();
            // 行入れ替え ビュー
            m_ignoreSelectionChanged = true;
            // Same guard as in the Up handler, so the buttons are recomputed only after the move
            // is complete.
            m_gridAssistDBField.DownRow();
            m_ignoreSelectionChanged = false;

            // 行入れ替え データ
            SetUpDownDataDBField();
            // 行ヘッダ文字列の設定
            SetRowHeaderDBField();
            // 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更
            SetRowDBField();

            // ボタン更新
            m_buttonBrowseDBField.Enabled = CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();
        }

        /// <summary>
        /// 行上下移動データ処理
        /// </summary>
        private void SetUpDownDataDBField()
        {
            // Copies each view row's ODR, as changed by the move, into its business row before
            // ViewToData runs; view rows whose ROW is DBNull have no business row and are skipped.
            foreach (DataRow view in m_tableDBField.Rows)
            {
                if (DBNull.Value != view["ROW"])
                {
                    DataRow blRow = (DataRow)view["ROW"];
                    blRow["ODR"] = view["ODR"];
                }
            }
            ViewToData();

            m_editing = true;
        }

        #endregion UP DOWN関連

        #region 編集処理関係

        /// <summary>
        /// Data Need System.Windows.Forms.DataGridViewCellValueEventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValueNeededGridDBField(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewDBField[e.RowIndex];
            DataRow row = rowView.Row;
            // The value comes from the view row with the same index, and the column is chosen by
            // DataPropertyName, so every grid column's DataPropertyName must name a column of the
            // view table.
            e.Value = row[m_gridDBField.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// セル編集開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValuePushedGridDBField(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        /// <summary>
        /// グリッドのヘッダクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnHeaderMouseClickGridDBField(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks are ignored while a cell is being edited, so the rows are not
            // reordered under an open editor.
            if (m_gridDBField.IsCurrentCellInEditMode)
            {
                // 編集中はNOP
                return;
            }

            DataGridViewColumn column = m_gridDBField.Columns[e.ColumnIndex];
            // Passes the clicked column, m_columnDBValid, a descending direction and
            // m_columnDBOrder to the grid assistant's Sort; because the sort reorders rows, the
            // row headers, read-only states and buttons are recomputed afterwards.
            m_gridAssistDBField.Sort(column, m_columnDBValid, System.ComponentModel.ListSortDirection.Descending, m_columnDBOrder);

            // 行ヘッダ文字列の設定
            SetRowHeaderDBField();
            // 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更
            SetRowDBField();
            // ボタン更新
            m_buttonBrowseDBField.Enabled = CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();
        }

        /// <summary>
        /// 行ヘッダ文字列の設定を行います。
        /// </summary>
        private void SetRowHeaderDBField()
        {
            for (int i = 0; i < m_gridDBField.Rows.Count; i++)
            {
                // The header text is column 0 right-aligned to four characters, for example 7
                // becomes "   7"; the unboxing cast throws InvalidCastException unless column 0
                // holds a boxed ushort.
                m_gridDBField.Rows[i].HeaderCell.Value = String.Format("{0,4}", (ushort)m_gridDBField.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// 指定行の選択セルの使用可能状態の設定を行います。
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        private void SetRowDBField(int rowIndex)
        {
            DataGridViewCell dataType = m_gridDBField[m_columnDBDataType.Index, rowIndex];
            DataGridViewCell precision = m_gridDBField[m_columnDBPrecision.Index, rowIndex];
            DataGridViewCell useDefault = m_gridDBField[m_columnDBUseDefaultValue.Index, rowIndex];
            DataGridViewCell defaultValue = m_gridDBField[m_columnDBDefaultValue.Index, rowIndex];
            // Both the data type cell and the use-default cell must hold boxed ushort values, or
            // the unboxing casts throw.
            ushort dbDataType = (ushort)dataType.Value;
            ushort defVal = (ushort)useDefault.Value;
            
            // 精度を入力することができるか
            bool preciEnabled = false;
            // Despite their names, preciEnabled, useDefaultEnabled and defaultValueEnabled hold
            // the value assigned to ReadOnly: each one is true when its IsEnabled check fails for
            // this row.
            if (!IsEnabledPrecision(dbDataType))
            {
                // 使用できない
                preciEnabled = true;
            }
            // デフォルト値を使用可能かどうか
            bool useDefaultEnabled = false;
            if (!IsEnabledUseDefaultValue(dbDataType))
            {
                // 使用できない
                useDefaultEnabled = true;
            }
            // デフォルト値を入力することができるか
            bool defaultValueEnabled = false;
            // The default value cell depends on the row's use-default flag, while the precision
            // and use-default cells depend on the DB data type.
            if (!IsEnabledDefaultValue(defVal))
            {
                // 使用できない
                defaultValueEnabled = true;
            }
            
            // セルの使用可能を設定
            if (precision.ReadOnly != preciEnabled)
            {
                // ReadOnly is written, and the cell repainted, only when the state actually
                // changes, so refreshing all rows repaints only the cells that changed.
                precision.ReadOnly = preciEnabled;
                m_gridDBField.InvalidateCell(m_columnDBPrecision.Index, rowIndex);
            }
            if (useDefault.ReadOnly != useDefaultEnabled)
            {
                useDefault.ReadOnly = useDefaultEnabled;
                m_gridDBField.InvalidateCell(m_columnDBUseDefaultValue.Index, rowIndex);
            }
            if (defaultValue.ReadOnly != defaultValueEnabled)
            {
                defaultValue.ReadOnly = defaultValueEnabled;
                m_gridDBField.InvalidateCell(m_columnDBDefaultValue.Index, rowIndex);
            }
        }

        /// <summary>
        /// 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更を行います。
        /// </summary>
        private void SetRowDBField()
        {
            // Reapplies the read-only rules to every grid row; this is called after deletes,
            // moves, sorts and pastes because those change which data sits in which row.
            for (int i = 0; i < m_gridDBField.Rows.Count; i++)
            {
                SetRowDBField(i);
            }
        }

        #endregion 編集処理関係

        #region グリッド描画

        /// <summary>
        /// セルの描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellPaintingGridDBField(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells of the default value column are handled here; RowIndex -1 is the
            // column header row, which keeps its default painting.
            if (e.RowIndex >= 0 && (e.ColumnIndex == m_columnDBDefaultValue.Index))
            {
                // セルの値を取得
                DataGridViewCell cell = m_gridDBField[m_columnDBUseDefaultValue.Index, e.RowIndex];
                ushort used = (ushort)cell.Value;
                bool enabled = false;
                // When the row's use-default flag is anything other than Use, the stored default
                // value stays in the data but is not drawn; when the flag is Use, the cell is
                // painted normally.
                if (Common.CommonDefine.UseDefaultValue.Use != used)
                {
                    enabled = true;
                }

                if (enabled)
                {
                    // Everything except the foreground content (the text) is painted, and setting
                    // Handled stops the grid from painting the cell again on top.
                    m_gridDBField.PaintCell(e, e.PaintParts & ~(DataGridViewPaintParts.ContentForeground));
                    // 描画済みを設定
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 選択変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChangedGridDBField(object sender, EventArgs e)
        {
            // Skipped while an Up or Down move is under way; those handlers update the buttons
            // themselves once the move ends.
            if (!m_ignoreSelectionChanged)
            {
                m_buttonBrowseDBField.Enabled = CanBrowseDBField();
                m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
                m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
                m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();
            }
        }

        #endregion グリッド描画

        #region キーイベント

        /// <summary>
        /// グリッドキーイベント処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント</param>
        private void KeyDownGridDBField(object sender, KeyEventArgs e)
        {
            // Delete
            if (Keys.Delete == e.KeyCode)
            {
                // The Delete key clears the values of the selected cells; removing whole rows goes
                // through the context menu's delete item.
                DeleteCellDBField();
                return;
            }

            // Control+V(Ctrl+V)
            if ((int)Keys.Control == ((int)Keys.Control & (int)e.Modifiers) && Keys.V == e.KeyCode)
            {
                // Any modifier combination that includes Control is accepted, so Ctrl+Shift+V also
                // pastes.
                PasteDBField();
                return;
            }
        }

        #endregion キーイベント

        #region マウス右クリックメニュー

        /// <summary>
        /// 右クリックカーソル位置で右クリックメニュー表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellContextMenuStripNeededGridDBField(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // データ行のみ
            if (0 <= e.RowIndex)
            {
                // No menu is offered while a cell is in edit mode; header rows (index -1) get no
                // menu either.
                if (m_gridDBField.IsCurrentCellInEditMode)
                {
                    return;
                }

                // 表示するメニューを変更
                e.ContextMenuStrip = m_menuDBField;
            }
        }

        /// <summary>
        /// メニューが表示される前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpeningMenuDBField(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// セル編集実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuEditDBField(object sender, EventArgs e)
        {
            m_gridAssistDBField.Edit();
        }

        /// <summary>
        /// セルコピー実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuCopyDBField(object sender, EventArgs e)
        {
            m_gridAssistDBField.Copy();
        }

        /// <summary>
        /// 右クリックメニュー貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuPasteDBField(object sender, EventArgs e)
        {
            PasteDBField();
        }

        /// <summary>
        /// グリッド貼り付けを行います。
        /// </summary>
        private void PasteDBField()
        {
            // Commits the data set first, so that the RejectChanges call in PasteCompleteDBField
            // undoes only the changes made by this paste.
            m_dataSet.AcceptChanges();
            // コンストヘルパ初期化
            if (m_dataHelper != null)
            {
                // A fresh DataHelper is created for every paste and the previous one is disposed;
                // PasteCellDBField parses default values through m_dataHelper, so it depends on
                // this setup having run.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            m_gridAssistDBField.Paste();
        }

        /// <summary>
        /// DB項目一覧貼り付けセルイベント
        /// </summary>
        /// <param name="e"></param>
        private void PasteCellDBField(PasteCellEventArgs e)
        {
            // A disabled cell counts as pasted without any change, so it does not make the whole
            // paste fail.
            if (!IsEnabledCellDBField(e.ColumnIndex, e.Row))
            {
                // セルの使用可能状態をチェックして使用不可の場合は処理をスキップ
                e.Result = true;
                return;
            }

            bool isEdit = true;

            // isEdit is false only when IsLast is set, and the error messages below are shown only
            // when isEdit is false, that is, only for the IsLast pass.
            if (e.IsLast)
            {
                // 最終行の場合はエラーメッセージ表示
                isEdit = false;
            }

            object value = e.Value;
            // 結果設定
            e.Result = true;
            if (m_columnDBDefaultValue.Index == e.ColumnIndex)
            {
                // デフォルト値
                Data.Data data;
                DataSet errDs;
                // Pasted default value text is parsed into a Data value; if parsing fails, errDs
                // holds the details and the cell fails.
                bool ret = m_dataHelper.TryParse(e.Value, out data, out errDs);
                if (!ret)
                {
                    // 入力エラー
                    if (!isEdit)
                    {
                        MessageHelper.ShowError(this, errDs, string.Empty);
                    }
                    e.Result = false;
                }
                else
                {
                    // Rows without a business row skip the data type check, and the parsed value
                    // is accepted.
                    if (!e.Row.IsNull("ROW"))
                    {
                        DataRow row = e.Row.Field<DataRow>("ROW");
                        ushort dbDataType = row.Field<ushort>("DB_DT_TYP_CD");
                        ushort useDefault = row.Field<ushort>("DFLT_VL_FG");
                        bool isValid = IsValidDefaultValue(dbDataType, data);

                        // With the use-default flag set to Use, the parsed value must fit the
                        // field's DB data type according to IsValidDefaultValue; with any other
                        // flag value, any parsed value is accepted.
                        if (Common.CommonDefine.UseDefaultValue.Use == useDefault
                            && !isValid)
                        {
                            if (!isEdit)
                            {
                                // デフォルト値使用 かつ デフォルト値がDB項目データ型と同一ではない
                                string message = Messages.AccessTableSettingControl_CannotChangeCellDefaultValue;
                                MessageHelper.ShowError(this, message);
                            }
                            e.Result = false;
                        }
                    }
                }

                if (e.Result)
                {
                    // On success, the parsed Data value is written instead of the raw pasted text.
                    value = data;
                }
            }
            if (e.Result)
            {
                // The option is built as (true, isEdit, false, false) and carries the retry state
                // in; IsCancel is copied back to the event afterward, so SetCellDBField can cancel
                // the paste.
                CellEditOption option = new CellEditOption(true, isEdit, false, false);
                option.IsRetry = e.IsRetry;
                e.Result = SetCellDBField(e.ColumnIndex, e.Row, value, ref option);
                e.IsCancel = option.IsCancel;
            }

            return;
        }

        /// <summary>
        /// DB項目貼り付けコンプリートイベント
        /// </summary>
        /// <param name="e"></param>
        private void PasteCompleteDBField(PasteCompleteEventArgs e)
        {
            // On the first pass the paste is checked with the business layer; on a retry pass (the
            // else branch) those checks are skipped and the paste is accepted.
            if (!e.IsRetry)
            {
                List<ushort> deletingFldIds = new List<ushort>();
                List<DataRow> deletingRows = new List<DataRow>();
                List<DataRow> initialRows = new List<DataRow>();
                // セルチェック成功
                foreach (DataRow view in e.TargetRowList)
                {
                    // Target rows without a business row are ignored; rows with FLD_ID above 0 are
                    // stored fields to be checked, and rows with 0 are new rows filled by the
                    // paste.
                    if (!view.IsNull("ROW"))
                    {
                        ushort fldId = view.Field<ushort>("FLD_ID");
                        if (0 < fldId)
                        {
                            // データ行のみの場合DB項目世代管理IDを取得

                            deletingFldIds.Add(fldId);
                            deletingRows.Add(view);
                        }
                        else
                        {
                            initialRows.Add(view);
                        }
                    }
                }

                // 編集をビューのデータに反映
                ViewToData();
                // データセットがデータビューより新しいことを前提とする
                List<ushort> emptyIds = new List<ushort>();
                foreach (DataRow view in initialRows)
                {
                    if (!view.IsNull("ROW"))
                    {
                        // After ViewToData runs, the FLD_ID of each new row is read from its
                        // business row rather than from the view row.
                        DataRow blRow = view.Field<DataRow>("ROW");
                        ushort fldId = blRow.Field<ushort>("FLD_ID");
                        emptyIds.Add(fldId);
                    }
                }

                #region 貼り付けの結果行を空行処理

                DataSet ds;
                int lastColumnIndex = -1;
                // Receives the key of the error cell found by the first check, so the two checks'
                // error cells can be compared later.
                ushort checkFieldEmptyKey = 0;
                DataRow lastRow = null;
                // The update check covers the stored fields touched by the paste; its result and
                // ds go through DeleteParentError together with FormKeyList, and a false return
                // makes the paste fail.
                bool ret = DeleteParentError(FormKeyList, TableFormIF.CheckFieldUpdate(this.ID, deletingFldIds.ToArray(), out ds), ref ds);
                if (!ret)
                {
                    // GetErrorCell looks for the error cell among deletingRows in the grid; when
                    // one is found, its column and row are recorded in the event args.
                    if (AccessTableCommon.GetErrorCell(ds, (ushort)FormID.DBField, deletingRows, m_gridDBField
                        , e.TargetColumnList[0], e.LastColumnIndex, ref lastColumnIndex, ref lastRow, ref checkFieldEmptyKey))
                    {
                        e.LastColumnIndex = lastColumnIndex;
                        e.LastRow = lastRow;
                    }
                    e.Result = false;
                }

                // ビューでDB項目すべて空行の項目のチェック
                List<ushort> emptyFldIds = AllEmptyRow(deletingFldIds);
                // The field IDs returned by AllEmptyRow for the stored fields must also pass the
                // delete check, and a refusal makes the paste fail.
                ret = TableFormIF.CheckFieldDelete(this.ID, emptyFldIds.ToArray(), out ds);
                if (!ret)
                {
                    ushort yCodeId = 0;
                    if (AccessTableCommon.GetErrorCell(ds, (ushort)FormID.DBField, deletingRows, m_gridDBField
                        , e.TargetColumnList[0], e.LastColumnIndex, ref lastColumnIndex, ref lastRow, ref yCodeId))
                    {
                        // The delete check's error cell replaces the one already recorded when the
                        // update check passed, or when its key is smaller; for example, key 5 from
                        // the update check and key 3 from this check make this cell the one
                        // recorded.
                        if (e.Result || (!e.Result && checkFieldEmptyKey > yCodeId))
                        {
                            e.LastColumnIndex = lastColumnIndex;
                            e.LastRow = lastRow;
                        }
                    }
                    e.Result = false;
                }
                if (!e.Result)
                {
                    // RejectChanges returns m_dataSet to the state committed in PasteDBField,
                    // dropping every edit this paste made.
                    m_dataSet.RejectChanges();
                    DataTable blTable = m_dataSet.Tables["FLD"];
                    // 成功行を削除
                    foreach (ushort fldId in emptyIds)
                    {
                        DataRow emptyRow = blTable.NewRow();

                        emptyRow.SetField("FLD_ID", fldId);
                        emptyRow.SetField("DLT_FG", Common.CommonDefine.DeleteType.Delete);
                    }
                    // The view is then rebuilt from the restored data.
                    ViewToData();
                    DataToView();
                }
                else
                {
                    // On success, rows the paste left empty are handled by SetEmptyRowDelete
                    // before the data is synced.
                    SetEmptyRowDelete();
                    ViewToData();
                }

                #endregion 貼り付けの結果行を空行処理
            }
            else
            {
                // Retry pass: there are no business-layer checks, empty rows are handled in the
                // same way, and the paste counts as successful.
                SetEmptyRowDelete();
                ViewToData();
                e.Result = true;
            }

            if (e.Result)
            {
                // データビューに変更を反映
                DataToView();
                // 行ヘッダ文字列の設定
                SetRowHeaderDBField();
                // 行のデータ型による選択下限度数,デフォルト値選択と規定値の変更
                SetRowDBField();
                // 全体再描画
                m_gridDBField.Invalidate();
                // When the event args hold a row, that row becomes current; GetRowIndex maps the
                // data row to its grid row after the refresh above has reordered the rows.
                if (e.LastRow != null)
                {
                    int columnIndex = e.LastColumnIndex;
                    int rowIndex = m_gridAssistDBField.GetRowIndex(e.LastRow);
                    m_gridDBField.CurrentCell = m_gridDBField[columnIndex, rowIndex];
                }
                // テーブル編集状態更新　ボタン状態更新
                UpdateStatus();
            }
        }

        /// <summary>
        /// 右クリックメニュークリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuClearDBField(object sender, EventArgs e)
        {
            DeleteCellDBField();
        }

        /// <summary>
        /// 右クリックメニュー削除
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント</param>
        private void ClickMenuDeleteDBField(object sender, EventArgs e)
        {
            DeleteRowDBField();
        }

        #endregion マウス右クリックメニュー

        #region 項目と行のクリア

        /// <summary>
        /// セルクリアイベント
        /// </summary>
        private void DeleteCellDBField()
        {
            // Three steps: check that there is a selection, collect the target rows and columns,
            // then clear.
            bool ret = CanDeleteCellDBField();
            if (ret)
            {
                List<int> deletingColumnIndexs;
                List<DataRow> deletingRowIndexs;
                ret = PrepareDeleteCellDBField(out deletingColumnIndexs, out deletingRowIndexs);
                if (ret)
                {
                    DoDeleteCellDBField(deletingColumnIndexs, deletingRowIndexs);
                }
            }
        }

        /// <summary>
        /// DB項目セル削除可能判定
        /// </summary>
        /// <returns></returns>
        private bool CanDeleteCellDBField()
        {
            bool result = true;
            if (m_gridDBField.Rows.Count < 1
                || m_gridDBField.SelectedCells.Count < 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// セルのクリアに必要なDB項目を取得します。
        /// </summary>
        /// <param name="deletingColumnIndexs">削除対象の列インデックス</param>
        /// <param name="deletingRowIndexs">削除対象の行</param>
        /// <returns></returns>
        private bool PrepareDeleteCellDBField(out List<int> deletingColumnIndexs, out List<DataRow> deletingRowIndexs)
        {
            deletingRowIndexs = new List<DataRow>();

            deletingColumnIndexs = new List<int>();
            // 選択セル
            SortedSet<int> insColumnIndexs = new SortedSet<int>();
            // Distinct row and column indices of the selected cells, in ascending order.
            SortedSet<int> insRowIndexs = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_gridDBField.SelectedCells)
            {
                insRowIndexs.Add(cell.RowIndex);
                insColumnIndexs.Add(cell.ColumnIndex);
            }

            // 列Index
            foreach (int i in insColumnIndexs)
            {
                deletingColumnIndexs.Add(i);
            }

            // 行
            foreach (int i in insRowIndexs)
            {
                DataRowView rowView = m_viewDBField[i];
                DataRow row = rowView.Row;
                ushort key = (ushort)row["FLD_ID"];

                // Only stored fields (FLD_ID above 0) count, so a selection that covers only new
                // rows clears nothing.
                if (0 < key)
                {
                    deletingRowIndexs.Add(row);
                }
            }

            // True only when there is at least one target row and at least one target column.
            return 0 < deletingRowIndexs.Count && 0 < deletingColumnIndexs.Count;
        }

        /// <summary>
        /// DB項目セル削除処理
        /// </summary>
        /// <param name="deletingColumnIndexs">削除対象の列インデックス</param>
        /// <param name="deletingRowIndexs">削除対象の行インデックス</param>
        private void DoDeleteCellDBField(List<int> deletingColumnIndexs, List<DataRow> deletingRowIndexs)
        {
            bool delete = true;

            if (delete)
            {
                // Commits the data set before ClearEx clears the selected cells.
                m_dataSet.AcceptChanges();
                m_gridAssistDBField.ClearEx();
                m_editing = true;
            }
        }

        /// <summary>
        /// DB項目クリア
        /// </summary>
        /// <param name="e">クリアセルイベント</param>
        private void ClearCellDBField(ClearCellEventArgs e)
        {
            // Rows without a business row have nothing to clear and count as success.
            if (e.Row.IsNull("ROW"))
            {
                e.Result = true;
                return;
            }
            // Disabled cells are skipped as if cleared, so they do not fail the clear.
            if (!IsEnabledCellDBField(e.ColumnIndex, e.Row))
            {
                // セルの使用可能状態をチェックして使用不可の場合は処理をスキップ
                e.Result = true;
                return;
            }

            bool isEdit = true;

            if (e.IsLast)
            {
                // 最終行の場合はエラーメッセージを表示しない
                isEdit = false;
            }

            bool isC = false;
            // Only the data type column can report a cancel; for every other column isC stays
            // false.
            e.Result = DeleteCellDBField(e.ColumnIndex, e.Row, isEdit, ref isC);
            e.IsCancel = isC;
        }
        /// <summary>
        /// DB項目セル削除
        /// </summary>
        /// <param name="columnIndex">貼り付け対象の列</param>
        /// <param name="row">貼り付け対象の行</param>
        /// <param name="isPaste">貼り付けの場合はtrue</param>
        /// <param name="isCancel">キャンセルの場合はtrue</param>
        /// <returns></returns>
        private bool DeleteCellDBField(int columnIndex, DataRow row, bool isPaste, ref bool isCancel)
        {
            // Each known column is cleared by writing an empty string, or Data.Empty for the data
            // type and default value columns; any other column is left alone and reported as
            // success.
            bool result = true;
            // The option flags (false, isPaste, false, true) differ from the ones used for a
            // paste, which are (true, isEdit, false, false).
            CellEditOption option = new CellEditOption(false, isPaste, false, true);
            if (m_columnDBAccessFieldName.Index == columnIndex)
            {
                // アクセステーブルフィールド名称
                result = SetCellDBField(columnIndex, row, string.Empty, option);
            }
            else if (m_columnDBFieldName.Index == columnIndex)
            {
                // DBフィールド名称
                result = SetCellDBField(columnIndex, row, string.Empty, option);
            }
            else if (m_columnDBDataType.Index == columnIndex)
            {
                // データ型
                result = SetCellDBField(columnIndex, row, Data.Data.Empty, ref option);
                // Only the data type clear passes the option by reference, so only this column can
                // send a cancel back to the caller.
                isCancel = option.IsCancel;
            }
            else if (m_columnDBPrecision.Index == columnIndex)
            {
                // 精度
                result = SetCellDBField(columnIndex, row, string.Empty, option);
            }
            else if (m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // デフォルト値使用
                result = SetCellDBField(columnIndex, row, string.Empty, option);
            }
            else if (m_columnDBDefaultValue.Index == columnIndex)
            {
                // デフォルト値
                result = SetCellDBField(columnIndex, row, Data.Data.Empty, option);
            }

            return result;
        }

        #endregion 項目と行のクリア

        #region その他

        /// <summary>
        /// DBフィールドの初期値を設定します。
        /// </summary>
        /// <param name="blRow">DBフィールドテーブル</param>
        private void SetInitialValueDBField(DataRow blRow)
        {
            // GetPreferredDBFieldName scans the FLD table, so if blRow is already in that table
            // and not deleted, its current name also counts as taken.
            blRow["FLD_NM"] = GetPreferredDBFieldName();
            blRow["DB_FLD_NM"] = string.Empty;
            blRow["DB_DT_TYP_CD"] = Common.CommonDefine.DBDataType.NotSet;
            blRow["ACRCY_KP_FG"] = Common.CommonDefine.Precision.NotUse;
            blRow["DFLT_VL_FG"] = Common.CommonDefine.UseDefaultValue.NotUse;
            blRow["DFLT_CLS_CD"] = DataCategory.NotSet;
            blRow["DFLT_CNST"] = string.Empty;
            blRow["DFLT_DT_TYP_CD"] = DataTypeConst.NotSet;
            blRow["FLD_DIRC_CD"] = Common.CommonDefine.AssignDirection.NotSet;
            blRow["TBL_ID"] = this.ID;
            // FLD_ID 0 marks the row as not yet stored; the delete, clear and paste methods use
            // this to tell new rows from stored ones.
            blRow["FLD_ID"] = (ushort)0;
            blRow["ODR"] = 0;
            blRow["DLT_FG"] = Common.CommonDefine.DeleteType.NotDelete;
        }

        #region ProposeDBField

        /// <summary>
        /// 新規DB項目名称を取得します。
        /// </summary>
        /// <returns></returns>
        private string GetPreferredDBFieldName()
        {
            // Only rows not marked deleted contribute names, so the name of a deleted row can be
            // chosen again.
            HashSet<string> tableNames = new HashSet<string>();
            // 既存のDBフィールドの項目名称をセットアップする
            DataTable blTable = m_dataSet.Tables["FLD"];
            foreach (DataRow blRow in blTable.Rows)
            {
                ushort delFg = (ushort)blRow["DLT_FG"];
                if (delFg == Common.CommonDefine.DeleteType.NotDelete)
                {
                    tableNames.Add((string)blRow["FLD_NM"]);
                }
            }

            string name = string.Empty;
            // Tries the resource format with 1 to 1024 and takes the first unused name; for
            // example, with the names for 1 and 2 taken, the name formatted with 3 is returned. If
            // all 1024 are taken, the loop ends holding the 1024th name.
            for (int i = 0; i < 1024; i++)
            {
                name = string.Format(Resources.AccessTableSettingControl_DefaultDBFieldName, i + 1);
                if (!tableNames.Contains(name))
                {
                    // 重複しない名称
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// DB項目の使用可能な精度を取得します。
        /// </summary>
        /// <param name="dbDataType">DBデータ型コード</param>
        /// <param name="current">DB項目の精度</param>
        /// <returns></returns>
        private ushort GetPreferredPrecision(ushort dbDataType, ushort current)
        {
            // Precision is forced to NotUse unless the DB data type allows precision, in which
            // case the current value is kept.
            ushort result = Common.CommonDefine.Precision.NotUse;
            if (IsEnabledPrecision(dbDataType))
            {
                result = current;
            }
            return result;
        }

        /// <summary>
        /// DB項目の使用可能なデフォルト値使用を取得します。
        /// </summary>
        /// <param name="dbDataType">DBデータ型コード</param>
        /// <param name="current">DB項目のデフォルト値使用</param>
        /// <returns></returns>
        private ushort GetPreferredUseDefaultValue(ushort dbDataType, ushort current)
        {
            // The use-default flag is forced to NotUse unless the DB data type allows a default
            // value, in which case the current value is kept.
            ushort result = Common.CommonDefine.UseDefaultValue.NotUse;
            if (IsEnabledUseDefaultValue(dbDataType))
            {
                result = current;
            }
            return result;
        }

        /// <summary>
        /// DB項目の使用可能なデフォルト値を取得します。
        /// </summary>
        /// <param name="dbDataType">DBデータ型コード</param>
        /// <param name="useDefaultValue">デフォルト値使用値</param>
        /// <param name="current">DB項目のデフォルト値</param>
        /// <returns></returns>
        private Data.Data GetPreferredDefaultValue(ushort dbDataType, int useDefaultValue, Data.Data current)
        {
            Data.Data result = current;
            bool proposeDefault = false;
            // A correction is considered only when the type allows a default value and the flag is
            // Use; in every other case the current value is returned unchanged.
            if (IsEnabledUseDefaultValue(dbDataType)
                && Common.CommonDefine.UseDefaultValue.Use == useDefaultValue)
            {
                // DB項目データ型とデフォルト値データ型が不整合の場合は規定値
                switch (dbDataType)
                {
                    // Each group of DB types has a matching constant-type category, and
                    // proposeDefault is set when the current value's constant type is outside that
                    // category; types in the default branch are never corrected.
                    case Common.CommonDefine.DBDataType.Integer:
                        {
                            if (!DataType.IsInteger(current.ConstDataType))
                            {
                                proposeDefault = true;
                            }
                        }
                        break;
                    case Common.CommonDefine.DBDataType.Real:
                    case Common.CommonDefine.DBDataType.RealFixed:
                        {
                            if (!DataType.IsReal(current.ConstDataType))
                            {
                                proposeDefault = true;
                            }
                        }
                        break;
                    case Common.CommonDefine.DBDataType.String:
                    case Common.CommonDefine.DBDataType.StringChar:
                        {
                            if (!DataType.IsString(current.ConstDataType))
                            {
                                proposeDefault = true;
                            }
                        }
                        break;
                    case Common.CommonDefine.DBDataType.DateTime:
                    case Common.CommonDefine.DBDataType.TimeZone:
                        {
                            if (!DataType.IsDateTime(current.ConstDataType))
                            {
                                proposeDefault = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            if (proposeDefault)
            {
                // The replacement depends on the DB type group: for example, an Integer field
                // whose current constant type fails IsInteger gets the Integer constant "0". Real
                // types get Real "0", string types get an empty Unicode string, and date-time
                // types get a DateTimeString macro with empty text.
                if (Common.CommonDefine.DBDataType.Integer == dbDataType)
                {
                    result = DataHelper.MakeConst(DataTypeConst.Integer, "0");
                }
                else if (Common.CommonDefine.DBDataType.Real == dbDataType
                    || Common.CommonDefine.DBDataType.RealFixed == dbDataType)
                {
                    result = DataHelper.MakeConst(DataTypeConst.Real, "0");
                }
                else if (Common.CommonDefine.DBDataType.String == dbDataType
                    || Common.CommonDefine.DBDataType.StringChar == dbDataType)
                {
                    result = DataHelper.MakeConst(DataTypeConst.StringUNICODE, string.Empty);
                }
                else if (Common.CommonDefine.DBDataType.DateTime == dbDataType
                    || Common.CommonDefine.DBDataType.TimeZone == dbDataType)
                {
                    result = DataHelper.MakeMacro(DataCategory.DateTimeString, DataTypeConst.StringUNICODE, string.Empty);
                }
            }

            return result;

        }

        #endregion ProposeDBField

        /// <summary>
        /// デフォルト値がDB項目データ型と一致する規定値か
        /// </summary>
        /// <param name="dbDataType">DBデータ型</param>
        /// <param name="data">デフォルト値</param>
        /// <returns>利用可否(利用可能な場合trueを返します)</returns>
        private static bool IsValidDefaultValue(ushort dbDataType, Data.Data data)
        {
            bool result = false;

            // A value without a constant data type falls back to NotSet, which fails every
            // category check below.
            ushort constDataType = DataHelper.GetConstDataType(data, DataTypeConst.NotSet);
            switch (dbDataType)
            {
                case Common.CommonDefine.DBDataType.Integer:
                    result = DataType.IsInteger(constDataType);
                    break;
                case Common.CommonDefine.DBDataType.Real:
                case Common.CommonDefine.DBDataType.RealFixed:
                    result = DataType.IsReal(constDataType);
                    break;
                case Common.CommonDefine.DBDataType.String:
                case Common.CommonDefine.DBDataType.StringChar:
                    result = DataType.IsString(constDataType);
                    break;
                // NotSet, DateTime, TimeZone and any unknown type are always rejected, even though
                // GetPreferredDefaultValue proposes a macro for the date-time types; so while the
                // flag is Use, a default value pasted into a DateTime field is always refused.
                case Common.CommonDefine.DBDataType.NotSet:
                case Common.CommonDefine.DBDataType.DateTime:
                case Common.CommonDefine.DBDataType.TimeZone:
                default:
                    result = false;
                    break;
            }

            return result;
        }

        #endregion その他

        #endregion DB項目関連
    }
}
