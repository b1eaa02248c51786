using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// FW一括更新処理禁止中ファイルの退避対象区分を提供する
    /// </summary>
    internal class FIRMWARE_UPDATE
    {
        /// <summary>
        /// 処理禁止
        /// </summary>
        internal const Byte KIND_PROHIBITION = 1;

        /// <summary>
        /// 処理許可
        /// </summary>
        internal const Byte KIND_RELEASE = 2;
    }
}
