using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内DBバッファ構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitDBBuffer
    {
        /// <summary>
        /// バッファID
        /// </summary>
        public byte bufferID;

        /// <summary>
        /// データ切替方式
        /// </summary>
        public byte resendType;

        /// <summary>
        /// データ格納用バッファ領域サイズ
        /// </summary>
        public ushort bufferSize;

        /// <summary>
        /// This pad puts dayOfWeek at offset 5, with hour and minute at 6 and 7.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        private byte[] padding1;

        /// <summary>
        /// 断定送信曜日(0～6)
        /// </summary>
        public byte dayOfWeek;

        /// <summary>
        /// 断定送信時(0～23)
        /// </summary>
        public sbyte hour;
        
        /// <summary>
        /// 断定送信分(0～59)
        /// </summary>
        public sbyte minute;

        /// <summary>
        /// 正常送出通知 データクラス
        /// </summary>
        public byte noticeStatusClass;

        /// <summary>
        /// 正常送出通知 タグID
        /// </summary>
        public byte noticeStatusTagID;

        /// <summary>
        /// 正常送出通知 サブID
        /// </summary>
        public UInt16 noticeStatusSubID;

        /// <summary>
        /// 送出失敗件数通知 データクラス
        /// </summary>
        public byte noticeNumberClass;

        /// <summary>
        /// 送出失敗件数通知 タグID
        /// </summary>
        public byte noticeNumberTagID;

        /// <summary>
        /// 送出失敗件数通知 サブID
        /// </summary>
        public UInt16 noticeNumberSubID;

        /// <summary>
        /// バッファ内リトライ要求 データクラス
        /// </summary>
        public byte requestResendClass;

        /// <summary>
        /// バッファ内リトライ要求 タグID
        /// </summary>
        public byte requestResendTagID;

        /// <summary>
        /// バッファ内リトライ要求 サブID
        /// </summary>
        public UInt16 requestResendSubID;

        /// <summary>
        /// バッファ解除要求 データクラス
        /// </summary>
        public byte requestClearClass;

        /// <summary>
        /// バッファ解除要求 タグID
        /// </summary>
        public byte requestClearTagID;

        /// <summary>
        /// バッファ解除要求 サブID
        /// </summary>
        public UInt16 requestClearSubID;

        /// <summary>
        /// 格納途中のデータサイズオーバー通知 データクラス
        /// </summary>
        public byte noticeFullClass;

        /// <summary>
        /// 格納途中のデータサイズオーバー通知 タグID
        /// </summary>
        public byte noticeFullTagID;

        /// <summary>
        /// 格納途中のデータサイズオーバー通知 サブID
        /// </summary>
        public UInt16 noticeFullSubID;

        /// <summary>
        /// 使用率通知用バッファ 記録要求 データクラス
        /// </summary>
        public byte noticeRateClass;

        /// <summary>
        /// 使用率通知用バッファ 記録要求 タグID
        /// </summary>
        public byte noticeRateTagID;

        /// <summary>
        /// 使用率通知用バッファ 記録要求 サブID
        /// </summary>
        public UInt16 noticeRateSubID;
    }
}
