namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 「データ種」クラス
    /// </summary>
    public static class DataTypeConst
    {
        /// <summary>「NotSet」</summary>
        public const ushort NotSet = 0x00;

        /// <summary>「Integer」</summary>
        public const ushort Integer = 105;

        /// <summary>「Real」</summary>
        public const ushort Real = 202;

        /// <summary>「StringUNICODE」</summary>
        public const ushort StringUNICODE = 301;
    }
}
