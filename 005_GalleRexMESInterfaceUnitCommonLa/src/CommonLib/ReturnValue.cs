namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonLib
{
    /// <summary>
    /// 戻り値
    /// </summary>
    public enum ReturnValue : ushort
    {
        /// <summary>正常</summary>
        OK = 0,
        /// <summary>異常</summary>
        Not_OK = 1,
    }
}
