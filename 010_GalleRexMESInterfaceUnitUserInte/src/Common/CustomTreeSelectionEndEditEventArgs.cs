/*
 * Event data raised when editing a tree selection ends, telling handlers whether the selection was
 * cancelled.
 */
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ツリー選択の編集終了時に渡すイベント引数。
    /// </summary>
    public class CustomTreeSelectionEndEditEventArgs : EventArgs 
    {

        /// <summary>
        /// 選択処理がキャンセルされたかどうかを取得する
        /// </summary>
        public bool Canceled { get; private set; }

        /// <summary>
        /// 初期化を行うコンストラクタ
        /// </summary>
        /// <param name="canceled">選択処理のキャンセル判定フラグ</param>
        public CustomTreeSelectionEndEditEventArgs(bool canceled) 
        {
            // Canceled has a private setter, so it is fixed once the constructor has run.
            Canceled = canceled;
        }
    }
}
