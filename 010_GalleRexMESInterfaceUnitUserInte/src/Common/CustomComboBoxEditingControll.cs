/*
 * Lets CustomComboBox act as a DataGridView cell editor by implementing
 * IDataGridViewEditingControl. The grid assigns EditingControlDataGridView and the row index, sets
 * the cell's display text through EditingControlFormattedValue, and reads the chosen item's text
 * back. Every selection change that lands on an item sets the changed flag and notifies the grid
 * through NotifyCurrentCellDirty. Because this class overrides OnSelectedIndexChanged again and
 * calls the base first, CustomComboBox's index history is updated before the grid hears of the
 * change.
 */
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// CustomComboBoxCell の編集コントロール
    /// </summary>
    public class CustomComboBoxEditingControll : CustomComboBox, IDataGridViewEditingControl
    {
        /// <summary>DataGridView</summary>
        private DataGridView m_dataGridView;

        /// <summary>行インデックス</summary>
        private int m_rowIndex;

        /// <summary>値の変更に関するフラグ</summary>
        private bool m_valueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomComboBoxEditingControll()
        {
            // With TabStop off, the hosted editor is not a tab stop of its own.
            TabStop = false;
        }

        /// <summary>親DataGridView</summary>
        public DataGridView EditingControlDataGridView
        {
            get { return m_dataGridView; }
            set { m_dataGridView = value; }
        }

        /// <summary>セルに表示するフォーマット済み値</summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                string text = value as string;
                if (text != null)
                {
                    // FindStringExact returns -1 when no item's text matches, which clears the
                    // selection. Non-string values are ignored and leave the selection as it was.
                    SelectedIndex = FindStringExact(text);
                }
            }
        }

        /// <summary>行インデックス</summary>
        public int EditingControlRowIndex
        {
            get { return m_rowIndex; }
            set { m_rowIndex = value; }
        }

        /// <summary>値が変更されたか</summary>
        public bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        /// <summary>編集パネルのカーソル</summary>
        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        /// <summary>値の変更で位置を再配置するか</summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>
        /// セルスタイルを適用する
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// 編集コントロールが処理するキーか
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Down is handled like Down.
            // Up, Down and F4 always go to the combo box. Enter and Escape go to it only while the
            // list is open, so they can pick or dismiss an item; otherwise they are left to the
            // grid.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                case Keys.F4:
                    return true;
                case Keys.Enter:
                case Keys.Escape:
                    return DroppedDown;
            }
            // Any other key goes to the editor only when the grid does not want it.
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// フォーマット済み値（表示文字列）を取得する
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The formatted value is always the displayed text, never the ValueMember value,
            // whatever the context.
            return Text;
        }

        /// <summary>
        /// 編集の準備
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
        }

        /// <summary>
        /// 選択変更をDataGridViewへ通知する
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // A cleared selection (-1), for example after an unmatched formatted value, does not
            // mark the cell dirty. Nothing is reported before the grid has been assigned.
            if (SelectedIndex != -1 && m_dataGridView != null)
            {
                m_valueChanged = true;
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
