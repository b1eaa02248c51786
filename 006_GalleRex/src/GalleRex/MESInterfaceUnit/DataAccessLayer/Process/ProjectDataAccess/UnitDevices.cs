using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内デバイステーブル構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitDevices
    {
        /// <summary>
        /// デバイスID
        /// </summary>
        public byte deviceID;

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public byte deviceType;

        /// <summary>
        /// The padding aligns sizeAfterMultiCPU to offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1; /* 2Byteパディング */

        /// <summary>
        /// マルチCPU領域展開後内部データ領域サイズ
        /// </summary>
        public uint sizeAfterMultiCPU;

        /// <summary>
        /// マルチCPU有無
        /// </summary>
        public byte multiCPU;

        /// <summary>
        /// シングル伝送の有無
        /// </summary>
        public byte singleNetwork;
        
        /// <summary>
        /// 変換元ネットワーク番号
        /// </summary>
        public byte srcUnitType;

        /// <summary>
        /// Pads so that srcIOAddress sits at offset 12.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding2; /* 1Byteパディング */

        /// <summary>
        /// 変換元先頭デバイス番号
        /// </summary>
        public ushort srcIOAddress;

        /// <summary>
        /// 変換要否
        /// </summary>
        public byte viaSetting;

        /// <summary>
        /// 変換元局番
        /// </summary>
        public byte srcStationNum;
        
        /// <summary>
        /// 変換先ユニットタイプ
        /// </summary>
        public byte dstUnitType;

        /// <summary>
        /// Pads so that viaIPAddress sits at offset 20.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] padding3;

        /// <summary>
        /// 変換先IPアドレス
        /// </summary>
        public uint viaIPAddress;

        /// <summary>
        /// 変換先局番
        /// </summary>
        public byte viaStationNum;

        /// <summary>
        /// 変換先ネットワーク番号
        /// </summary>
        public byte viaNetworkNum;

        /// <summary>
        /// 変換先ユニットタイプ
        /// </summary>
        public byte viaUnitType;

        /// <summary>
        /// Pads so that dstIPAddress sits at offset 28.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding4;

        /// <summary>
        /// 変換先IPアドレス
        /// </summary>
        public uint dstIPAddress;

        /// <summary>
        /// 変換先ネットワーク番号
        /// </summary>
        public byte dstNetworkNum;

        /// <summary>
        /// 変換先局番
        /// </summary>
        public byte dstStationNum;

        /// <summary>
        /// 異なるネットワーク番号通信の有無
        /// </summary>
        public byte diffNetwork;

        /// <summary>
        /// 転送元ネットワーク番号
        /// </summary>
        public byte diffSrcUnitType;

        /// <summary>
        /// 転送元先頭デバイス番号
        /// </summary>
        public ushort diffSrcIOAddress;

        /// <summary>
        /// 転送先ユニット番号
        /// </summary>
        public byte diffDstUnitType;

        /// <summary>
        /// 転送先ネットワーク番号
        /// </summary>
        public byte diffDstNetworkNum;

        /// <summary>
        /// 転送先局番
        /// </summary>
        public byte diffDstStationNum;

        /// <summary>
        /// The trailing pad brings the record to 44 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] padding5;
    };
}
