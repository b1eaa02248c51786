namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// デバイス情報IFクラス
    /// </summary>
    public static class DeviceInfoIF
    {
        /// <summary>
        /// CPU種別
        ///     Each CPU family is one bit, so DeviceInfoAnalyzer's table entries OR the families a
        ///     device is valid for into one byte (DeviceInfoStruct.AccessCpu).
        /// </summary>
        [System.Flags]
        public enum CPU_TYPE : byte
        {
            /// <summary>R CPU(汎用デバイス)</summary>
            CPU_TYPE_R_GENERAL = 0x01,
            /// <summary>R CPU(制御デバイス)</summary>
            CPU_TYPE_R_CONTROL = 0x02,
            /// <summary>Q CPU</summary>
            CPU_TYPE_Q = 0x04,
            /// <summary>L CPU</summary>
            CPU_TYPE_L = 0x08,
            /// <summary>FX5 CPU</summary>
            CPU_TYPE_FX5 = 0x10,
            /// <summary>FX CPU</summary>
            CPU_TYPE_FX = 0x20,
        }
    }
}
