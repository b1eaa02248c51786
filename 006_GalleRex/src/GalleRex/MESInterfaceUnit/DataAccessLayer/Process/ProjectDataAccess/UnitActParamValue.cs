using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内アクションパラメータ用値構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitActParamValue
    {
        /// <summary>
        /// 値実データサイズ
        /// </summary>
        public uint valueSize;
    };
}
