namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    /// <summary>View保持エントリ</summary>
    internal class AccessoryResultView
    {
        /// <summary>デバイスID</summary>
        internal ushort deviceID;
        /// <summary>補助論理デバイス情報アドレスデータ</summary>
        internal byte[] separatedBin;
    }
}
