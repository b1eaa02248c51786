/*
 * Puts a cancelable SelectionChanging step in front of selection changes the user commits, and
 * reports whether a dropdown was closed with Tab. OnSelectedIndexChanged and OnDropDown keep
 * m_currentIndex and m_previousIndex current. OnSelectionChangeCommitted uses these two fields to
 * find the index selected before the user's choice, raises SelectionChanging with both indices and
 * their values, and restores the earlier index if a handler cancels. OnPreviewKeyDown flags Tab
 * while the list is open, and OnDropDownClosed reports that flag through DropDownClosedEx and
 * clears it.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 選択変更前にキャンセル可能なイベントを発生させる ComboBox
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// 選択変更前のイベントを経由するためのデリゲート
        /// </summary>
        public delegate void SelectionChangingEventHandler(object sender, CustomComboBoxSelectionChangingEventArgs e);

        /// <summary>
        /// 選択が変更される前に発生（キャンセルすると元の選択に戻る）
        /// </summary>
        public event SelectionChangingEventHandler SelectionChanging;

        /// <summary>
        /// ドロップダウンが閉じた時に発生（Tabキーで閉じたかを通知）
        /// </summary>
        internal event EventHandler<CustomComboBoxDropDownClosedEventArgs> DropDownClosedEx;

        /// <summary>現在の選択インデックス</summary>
        private int m_currentIndex = -1;

        /// <summary>現在の選択の直前の選択インデックス</summary>
        private int m_previousIndex = -1;

        /// <summary>選択変更処理中フラグ</summary>
        private bool m_changing = false;

        /// <summary>ドロップダウン中にTabキーが押されたか</summary>
        private bool m_tabKeyDowned = false;

        /// <summary>
        /// 選択インデックスの変更を記録する（コードからの変更では SelectionChanging は発生しない）
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Only a real change shifts the history, so repeated notifications for the same index
            // leave m_previousIndex intact.
            if (SelectedIndex != m_currentIndex)
            {
                m_previousIndex = m_currentIndex;
                m_currentIndex = SelectedIndex;
            }
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// リストを開いた時点の選択を直前の選択とする（同じ項目を選び直しても選択は変わらない）
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            m_previousIndex = m_currentIndex;
            base.OnDropDown(e);
        }

        /// <summary>
        /// ユーザーによる選択変更を SelectionChanging に通し、キャンセル時は元に戻す
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // The change may be recorded by OnSelectedIndexChanged before or after this call,
            // depending on the platform; the earlier selection is the one before SelectedIndex.
            int prevIndex = (SelectedIndex == m_currentIndex) ? m_previousIndex : m_currentIndex;
            // While m_changing is set, a nested commit raised during a SelectionChanging handler
            // goes straight to the base without asking again. A commit that lands on the earlier
            // index also passes straight through. For example, with m_currentIndex 1 and
            // m_previousIndex 0, SelectedIndex 1 gives prevIndex 0, and an unrecorded
            // SelectedIndex 4 gives prevIndex 1.
            if (m_changing || SelectedIndex == prevIndex)
            {
                base.OnSelectionChangeCommitted(e);
                return;
            }

            // Indices and values are captured before any handler runs. Moving from item 1 to item
            // 4 gives Prev 1 and Next 4, and an index of -1 gives a null value.
            CustomComboBoxSelectionChangingEventArgs ee = new CustomComboBoxSelectionChangingEventArgs();
            ee.PrevSelectedIndex = prevIndex;
            ee.NextSelectedIndex = SelectedIndex;
            ee.PrevSelectedValue = GetItemValue(prevIndex);
            ee.NextSelectedValue = GetItemValue(SelectedIndex);

            m_changing = true;
            try
            {
                if (SelectionChanging != null)
                {
                    SelectionChanging(this, ee);
                }
                if (ee.Cancel)
                {
                    // The rollback happens while m_changing is still true, because finally runs
                    // after return, and it updates the index history through
                    // OnSelectedIndexChanged. Returning before the base call means
                    // SelectionChangeCommitted subscribers never see the rejected change.
                    SelectedIndex = prevIndex;
                    return;
                }
            }
            finally
            {
                m_changing = false;
            }
            base.OnSelectionChangeCommitted(e);
        }

        /// <summary>
        /// 指定インデックスの項目の値を取得する
        /// </summary>
        private object GetItemValue(int index)
        {
            // Out-of-range indices, including -1 for no selection, give null instead of throwing.
            if (index < 0 || index >= Items.Count)
            {
                return null;
            }
            // The ListControl helper reads the value the same way data binding does, following
            // ValueMember.
            return FilterItemOnProperty(Items[index], ValueMember);
        }

        /// <summary>
        /// ドロップダウン中のTabキーを記録する
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (DroppedDown && Keys.Tab == e.KeyCode)
            {
                m_tabKeyDowned = true;
            }
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// ドロップダウンが閉じた時に DropDownClosedEx を発生させる
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // The flag is copied and cleared before the event fires, so the next dropdown starts
            // with no Tab recorded. The base runs first, so DropDownClosed subscribers are
            // notified before DropDownClosedEx.
            bool tabKeyDowned = m_tabKeyDowned;
            m_tabKeyDowned = false;
            if (DropDownClosedEx != null)
            {
                DropDownClosedEx(this, new CustomComboBoxDropDownClosedEventArgs(tabKeyDowned));
            }
        }
    }
}
