/*
 * Packed description of one OPD entry: seven ushort version and status fields, a timestamp with
 * its occurrence count, then three length-prefixed 126-byte text fields for name, publisher and
 * module name.
 */
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RallevikInfo
    {
        public ushort id;				/* OPDID */
        public ushort sWVersion;			/* OPDSWバージョン */
        public ushort subVersion;		/* OPDサブバージョン */
        public ushort iFVersion;			/* IFバージョン */
        public ushort extVersion;		/* ExtIF拡張レイヤバージョン */
        public ushort status;			/* 起動状態 */
        public ushort licenseStatus;		/* ライセンス状態 */
        /// <summary>
        /// These reserved bytes end the first block at offset 16, where tmpTime begins.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv_01_2byte;			/* 予約域 */
        public ErrorTimeInfo tmpTime;	        /* 最終発生日時 */
        public ushort tmpTimeCount;		/* そのエラー発生件数 */
        /// <summary>
        /// Pads after the two-byte count so that nameLength starts four bytes after the end of
        /// tmpTime.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv_02_2byte;			/* 予約域(パディング) */
        public ushort nameLength;		/* 製品名 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] name;				/* 製品名 */
        public ushort publisherLength;   /* 提供元 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] publisher;			/* 提供元 */
        /// <summary>
        /// The three text fields together take 384 bytes, each 2 plus 126.
        /// </summary>
        public ushort typeNameLength;	/* モジュール名 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] typeName;			/* モジュール名 */
    }

}
