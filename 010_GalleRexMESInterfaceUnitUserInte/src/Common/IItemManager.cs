namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ボトムパネルアイテムマネージャーが実装するインタフェースです。
    /// </summary>
    public interface IItemManager
    {

        /// <summary>
        /// アイテムの切り替えを開始します。
        /// </summary>
        /// <returns>変更状態。</returns>
        bool BeginChangeItem();

        /// <summary>
        /// アイテムの切り替えが終了されました。
        /// </summary>
        void EndChangeItem();
    }
}
