namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// インポート元ツリーの参照状態を表す。
    /// </summary>
    public enum ImportReferenceState
    {
        /// <summary> ノード</summary>
        Node = 0x00,
        /// <summary> 参照設定 </summary>
        Selected,
        /// <summary> エクスポート設定　設定オプション</summary>
        Checked,
    }
}
