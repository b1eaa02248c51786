namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// インポート方法を表す。
    /// </summary>
    public static class ImportMethod
    {
        /// <summary> 無し </summary>
        public const ushort None = 0x00;
        /// <summary> 上書 </summary>
        public const ushort Update = 0x01;
        /// <summary> 作成 </summary>
        public const ushort Create = 0x02;
    }
}
