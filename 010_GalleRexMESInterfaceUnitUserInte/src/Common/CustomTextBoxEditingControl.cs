/*
 * Lets CustomTextBox serve as a DataGridView cell editor through IDataGridViewEditingControl. The
 * grid attaches itself and the row index, then sets and reads the cell text through
 * EditingControlFormattedValue. Once the grid is attached, any text change sets the changed flag
 * and marks the current cell dirty, so the grid knows it has an edit to commit.
 */
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// CustomTextBoxCell の編集コントロール
    /// </summary>
    public class CustomTextBoxEditingControl : CustomTextBox, IDataGridViewEditingControl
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
        public CustomTextBoxEditingControl()
        {
            // The editor is not a tab stop of its own inside the grid.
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
            get { return Text; }
            // The value is cast, not converted, so only a string or null can be assigned here.
            set { Text = (string)value; }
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
            get { return Cursors.IBeam; }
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
            // Left, Right, Home, End and Delete always stay in the text box for caret movement and
            // deletion. Modifier keys don't change this, because the KeyCode mask strips them.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            // Any other key goes to the text box only if the grid does not claim it.
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// フォーマット済み値を取得する
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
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
            else
            {
                // Without select-all the caret moves to the end of the text, so with a 5-character
                // value it sits at position 5 and typing appends.
                SelectionStart = Text.Length;
            }
        }

        /// <summary>
        /// 文字列の変更をDataGridViewへ通知する
        /// </summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Text changes made before the grid is assigned are not reported as edits.
            if (m_dataGridView != null)
            {
                m_valueChanged = true;
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
