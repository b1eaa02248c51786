namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    /// <summary>View保持エントリ(データアドレス)</summary>
    internal class DataAddressResultView
    {
        /// <summary>タグID</summary>
        internal ushort tagID;
        /// <summary>コンポーネントID</summary>
        internal ushort compID;
        /// <summary>デバイスID</summary>
        internal ushort devID;
        /// <summary>データアドレスデータ</summary>
        internal byte[] separatedBin;
    }
}
