using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル LED表示テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitLEDDisplay
    {
        /// <summary>
        /// 表示モード :1(エラー回数表示データx16)
        /// </summary>
        internal byte displayMode;

        /// <summary>
        /// 強制切換設定 :0x01(エラー回数表示1)
        /// </summary>
        internal byte forceSwtiching;

        /// <summary>
        /// ハイライト :0(消灯)
        /// </summary>
        internal byte highlight;

        /// <summary>
        /// パディング(ハイライトより上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding1;
    }
}
