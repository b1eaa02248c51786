using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// DB一覧取得応答データ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBProcedureInfoResponse
    {
        /// <summary>
        /// 記録可能件数超過フラグ
        /// </summary>
        public byte isOverRecordNum;

        /// <summary>
        /// 予約域
        /// </summary>
        public byte rsv_01_1byte;
        
        /// <summary>
        /// プロシージャ名個数
        /// </summary>
        public UInt16 numberOfProcedureName;

    }
}
