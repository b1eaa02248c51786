using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル ネットワーク情報テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitNetwork
    {
        /// <summary>
        /// ポート1有効無効設定
        /// </summary>
        internal byte port1Enable;

        /// <summary>
        /// ポート1IPバージョン
        /// </summary>
        internal byte port1IPVersion;

        /// <summary>
        /// ポート1サブネットマスク（IPv6）
        /// </summary>
        internal byte port1SubnetMaskV6;

        /// <summary>
        /// パディング(ポート1サブネットマスク（IPv6）より上位32bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding1;

        /// <summary>
        /// ポート1IPアドレス
        /// </summary>
        internal UInt32 port1IPAddress;

        /// <summary>
        /// ポート1サブネットマスク
        /// </summary>
        internal UInt32 port1SubnetMask;

        /// <summary>
        /// ポート1デフォルトゲートウェイ
        /// </summary>
        internal UInt32 port1DefaultGateway;

        /// <summary>
        /// ポート1第2ゲートウェイ
        /// </summary>
        internal UInt32 port1SecondaryGateWay;

        /// <summary>
        /// ポート1IPアドレス（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port1IPAddressV6;

        /// <summary>
        /// ポート1デフォルトゲートウェイ（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port1DefaultGatewayV6;

        /// <summary>
        /// ポート1第2ゲートウェイ（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port1SecondaryGateWayV6;

        /// <summary>
        /// ポート2有効無効設定
        /// </summary>
        internal byte port2Enable;

        /// <summary>
        /// ポート2IPバージョン
        /// </summary>
        internal byte port2IPVersion;

        /// <summary>
        /// ポート2サブネットマスク（IPv6）
        /// </summary>
        internal byte port2SubnetMaskV6;

        /// <summary>
        /// パディング(ポート2サブネットマスク（IPv6）より上位32bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding2;

        /// <summary>
        /// ポート2IPアドレス
        /// </summary>
        internal UInt32 port2IPAddress;

        /// <summary>
        /// ポート2サブネットマスク
        /// </summary>
        internal UInt32 port2SubnetMask;

        /// <summary>
        /// ポート2デフォルトゲートウェイ
        /// </summary>
        internal UInt32 port2DefaultGateway;

        /// <summary>
        /// ポート2第2ゲートウェイ
        /// </summary>
        internal UInt32 port2SecondaryGateWay;

        /// <summary>
        /// ポート2IPアドレス（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port2IPAddressV6;

        /// <summary>
        /// ポート2デフォルトゲートウェイ（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port2DefaultGatewayV6;

        /// <summary>
        /// ポート2第2ゲートウェイ（IPv6）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 16)]
        internal byte[] port2SecondaryGateWayV6;

        /// <summary>
        /// ホスト名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33 * 2)]
        internal byte[] hostName;

        /// <summary>
        /// パディング(ホスト名より上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 2)]
        byte[] padding3;
    }
}
