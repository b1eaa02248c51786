using System;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// ユニットファイルの属性
    /// </summary>
    [Flags]
    public enum UnitFileAttributes : uint
    {
        /// <summary>
        /// 通常ファイル
        /// </summary>
        NORMAL = 0x0000,

        /// <summary>
        /// ディレクトリ
        /// </summary>
        DIRECTORY = 0x0010,
    }
}
