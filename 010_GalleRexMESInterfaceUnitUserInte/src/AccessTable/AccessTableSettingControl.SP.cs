/*
 * Handles row deletion and row swapping for the stored procedure argument grid of the access table
 * settings screen, using the same steps as the DB field grid. A delete goes through a selection
 * check, a business-layer delete check on stored arguments (FLD_ID above 0) and an OK/Cancel
 * confirmation; only then are the business rows marked deleted and the view rebuilt. Unlike the DB
 * field path, it refreshes only the row headers and repaints; it does not recompute cell read-only
 * states or button states.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Windows.Forms;
using System.Linq;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定画面のコントロールです。
    /// </summary>
    public partial class AccessTableSettingControl
    {
        #region ストアドプロシージャ引数関連

        #region 行削除関連

        /// <summary>
        /// Apply Handles m_buttonDeleteSPField.Click
        /// </summary>
        private void ClickButtonDeleteSPField(object sender, EventArgs e)
        {
            // 削除ボタン押下
            DeleteRowSPField();
        }

        /// <summary>
        /// ストアドプロシージャ引数 行削除メイン処理です。
        /// </summary>
        private void DeleteRowSPField()
        {
            SwitchShowBalloon();

            // Deletion needs at least one grid row and at least one selected cell.
            bool ret = CanDeleteRowSPField();
            if (ret)
            {
                List<DataRow> deletingIds;
                ret = PrepareDeleteRowSPField(out deletingIds);
                if (ret)
                {
                    DoDeleteRowSPField(deletingIds, true);
                }
            }
        }

        /// <summary>
        /// ストアドプロシージャ引数の行削除可能判定
        /// </summary>
        /// <returns></returns>
        private bool CanDeleteRowSPField()
        {
            bool result = true;
            if (m_gridSPField.Rows.Count < 1
                || m_gridSPField.SelectedCells.Count < 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ストアドプロシージャ引数の削除に必要なSP引数を取得します。
        /// </summary>
        /// <param name="deletingRows">削除対象行</param>
        /// <returns>削除対象があればtrue,削除対象がない場合はfalse</returns>
        private bool PrepareDeleteRowSPField(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            SortedSet<int> targetIndexs = new SortedSet<int>();

            // Selected cells are reduced to distinct row indices in ascending order, and grid row
            // i is read as view row i.
            foreach (DataGridViewCell cell in m_gridSPField.SelectedCells)
            {
                targetIndexs.Add(cell.RowIndex);
            }

            List<ushort> deletingFldIds = new List<ushort>();
            foreach (int i in targetIndexs)
            {
                DataRowView view = m_viewSPField[i];
                DataRow row = view.Row;
                ushort fldId = (ushort)row["FLD_ID"];
                // New arguments with FLD_ID 0 are excluded, so a selection of only new rows
                // deletes nothing.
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

                // データ
                DataSet ds;
                // On refusal, the error details in ds are shown and the list is cleared, so the
                // method returns false and nothing is marked.
                bool ret = BusinessLogicLayer.BLInterface.TableFormIF.CheckFieldDelete(this.ID, ids, out ds);
                if (!ret)
                {
                    string message = Messages.AccessTableSettingControl_CannotDeleteSPField;
                    MessageHelper.ShowError(this, ds, message);

                    deletingRows.Clear();
                }
            }

            return 0 < deletingRows.Count;
        }

        /// <summary>
        /// ストアドプロシージャ引数の行削除を行います。
        /// </summary>
        /// <param name="deletingRows">削除対象SP引数</param>
        /// <param name="confirm">確認を表示する場合はtrue</param>
        private void DoDeleteRowSPField(List<DataRow> deletingRows, bool confirm)
        {
            bool delete = true;

            if (confirm)
            {
                string message = Messages.AccessTableSettingControl_ConfirmDeleteSPField;
                // Cancel is the default button, so pressing Enter keeps the rows.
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
                    // Rows are marked with DLT_FG set to Delete on their business rows rather than
                    // being removed.
                    DataRow blRow = (DataRow)row["ROW"];
                    blRow["DLT_FG"] = Common.CommonDefine.DeleteType.Delete;
                }
                // 編集をビューのデータに反映
                ViewToData();
                // データビューに変更を反映
                DataToView();
                // 行ヘッダ文字列の設定
                SetRowHeaderSPField();
                m_gridSPField.Invalidate();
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
        private void SwapRowSPField(DataRow row1, DataRow row2)
        {
            // UI_ARGUMENT_NUMBER is saved before the swap and written back afterward, so, like
            // column 0, it stays with the row position while the other columns trade places; for
            // example, rows numbered 1 and 2 still carry 1 and 2 after swapping contents.
            ushort uprow = (ushort)row1["UI_ARGUMENT_NUMBER"];
            ushort dstrow = (ushort)row2["UI_ARGUMENT_NUMBER"];

            object[] value2 = (object[])row2.ItemArray.Clone();
            object[] value1 = (object[])row1.ItemArray.Clone();
            value2[0] = row1.ItemArray[0];
            value1[0] = row2.ItemArray[0];
            row1.ItemArray = value2;
            row2.ItemArray = value1;

            row1["UI_ARGUMENT_NUMBER"] = uprow;
            row2["UI_ARGUMENT_NUMBER"] = dstrow;
        }

        #endregion UP DOWN関連
        #endregion ストアドプロシージャ引数関連
    }
}
