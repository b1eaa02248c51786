using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// プロジェクトバージョン7以下用デバイスIDインデックス構造体
    /// （デバイス種別に従い、適切なラベル220～239）.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitDevicesIndex_ProjMajorVer7
    {
        /// <summary>
        /// 識別子をlabelに変更
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] index;
    };
}
