/*
 * Lets DataSelectionControl act as the in-cell editor of a DataGridView. It stores the grid, the
 * row index and a changed flag for the grid to read and set. ApplyCellStyleToEditingControl clears
 * m_prepared, and the next PrepareEditingControlForEdit sets it again and opens the tree once. So
 * the tree opens once per style-and-prepare cycle, not on every prepare call. When the value
 * changes, OnValueChanged marks the control changed and reports the cell as dirty to the grid.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データ選択セルの編集コントロールクラスです。
    /// </summary>
    /// <remarks>
    /// DataGridViewのEditingControlプロパティに設定して、利用します。
    /// </remarks>
    public class DataSelectionEditingControl : DataSelectionControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// DataGridView
        /// </summary>
        private DataGridView m_dataGridView = null;

        /// <summary>
        /// DataGridViewの行番号を表すインデックス
        /// </summary>
        private int m_rowIndex = -1;

        /// <summary>
        /// 値の変更に関するフラグ
        /// </summary>
        private bool m_valueChanged = false;

        /// <summary>
        /// 初期化処理を終了しているかどうか
        /// </summary>
        private bool m_prepared = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSelectionEditingControl()
        {
            // Resets the same defaults that the field initializers already set: no grid, row index
            // -1, not changed and not prepared.
            this.m_dataGridView = null;
            this.m_rowIndex = -1;
            this.m_valueChanged = false;
            this.m_prepared = false;
        }

        /// <summary>
        /// 指定したセルスタイル情報に基づいて編集コントロールに見栄えを適用します。
        /// </summary>
        /// <param name="dataGridViewCellStyle">編集コントロールに適用するDataGridViewCellStyleオブジェクト</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // 初期化を実行していない状態にして、PrepareEditingControlForEditを呼ばせる
            this.m_prepared = false;
        }

        /// <summary>
        /// 編集コントロールが、入力キー メッセージを必要としているか確認します。
        /// </summary>
        /// <param name="keyData">確認するキーの Keys 値</param>
        /// <param name="dataGridViewWantsInputKey">DataGridViewがキーを処理したいかどうか</param>
        /// <returns>編集コントロールが指定されたキーを認識する場合 true、それ以外の場合は false</returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // The control claims a key only when the grid does not want it. So keys the grid
            // handles, such as the navigation keys, stay with the grid.
            return (!dataGridViewWantsInputKey);
        }

        /// <summary>
        /// セルに表示するフォーマット済み値を取得します。
        /// </summary>
        /// <param name="context">フォーマット済みの値を取得する元となるコンテキスト</param>
        /// <returns>エディタ内にある現在の値</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Ignores the context and returns the same object as EditingControlFormattedValue,
            // which is the current Value.
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// セルがエディタでの編集を受け取る準備をするために呼び出されます。
        /// </summary>
        /// <param name="selectAll">編集コントロールの全テキストを選択するか</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // ApplyCellStyleToEditingControlと、PrepareEditingControlForEditは対を成してると考えて、1回だけ使う
            if (!this.m_prepared)
            {
                // 次にセルにフォーカスがおちるときにApplyCellStyleToEditingControlが呼ばれて
                // 初期化済みフラグが戻されるので、ここで初期化済みチェックを行う。
                this.m_prepared = true;

                // PrepareEditingControlForEdit直後に表示してあげることで、コンボボックスのように挙動を安定化させる
                ShowTree();
            }
        }

        /// <summary>
        /// 親DataGridViewを設定・取得します。
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this.m_dataGridView;
            }
            set
            {
                this.m_dataGridView = value;
            }
        }

        /// <summary>
        /// セルに表示するフォーマット済み値を設定・取得します。
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // The formatted value is the Data object itself, not a string form of it.
                return Value;
            }
            set
            {
                // Values that are not Data are ignored, so the previous value is kept.
                if (value is Data)
                {
                    // Assigning Value can raise OnValueChanged, which marks the cell dirty in the
                    // grid.
                    Value = (Data)value;
                }
            }
        }

        /// <summary>
        /// コントロールがホストされているDataGridView内に位置するセルを識別する、行インデックスを取得します。
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return this.m_rowIndex;
            }
            set
            {
                this.m_rowIndex = value;
            }
        }

        /// <summary>
        /// エディタの内容が変更されているかどうかの値を取得します。
        /// </summary>
        public bool EditingControlValueChanged
        {
            set
            {
                // The grid sets this flag back to false after it commits the value. OnValueChanged
                // sets it to true.
                this.m_valueChanged = value;
            }
            get
            {
                return this.m_valueChanged;
            }
        }

        /// <summary>
        /// エディタで使用するカーソルを取得します。
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                // Uses the control's own cursor over the editing panel.
                return base.Cursor;
            }
        }

        /// <summary>
        /// 編集コントロールの値をセルのスタイル設定変更に対応して、編集コントロールの位置を再配置すべきかどうかを示す値を取得します。
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // Returning false means the grid does not move the editor when the value changes.
                return false;
            }
        }

        /// <summary>
        /// 値が変更されたことを通知します
        /// </summary>
        /// <param name="e">イベントの情報</param>
        protected override void OnValueChanged(EventArgs e)
        {
            // The flag is set before the grid is notified, so the grid sees the control as changed
            // when it reacts.
            m_valueChanged = true;

            // 親DataGridViewにValueがdirty（変更された）ことを通知しています
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // Listeners of the base ValueChanged event run only after the grid has been told the
            // cell is dirty. This path relies on EditingControlDataGridView having been assigned
            // by the grid beforehand.
            base.OnValueChanged(e);
        }
    }
}
