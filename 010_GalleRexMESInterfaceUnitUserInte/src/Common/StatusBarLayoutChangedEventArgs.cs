/*
 * Carries one flag with a status bar layout change event, telling handlers whether the whole
 * layout is shown; the private setter fixes the value at construction.
 */
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ステータスバーのレイアウト変更イベント引数
    /// </summary>
    public class StatusBarLayoutChangedEventArgs : EventArgs
    {
        /// <summary>
        /// レイアウトがすべて表示されているか
        /// </summary>
        public Boolean DisplayedAll { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="displayedAll">レイアウトがすべて表示されているか</param>
        public StatusBarLayoutChangedEventArgs(Boolean displayedAll)
        {
            this.DisplayedAll = displayedAll;
        }
    }
}
