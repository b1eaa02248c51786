using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // ユニットファームウェア更新の準備処理 要求データ
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetFwUpdateRequest
    {
        // プロジェクトに登録されているユニットアカウントのパスワード
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] password;

    }
}
