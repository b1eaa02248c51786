using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// レコード取得　引数情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetRecordsArgumentInfo
    {
        /// <summary>
        /// レコード数
        /// </summary>
        internal int lRecordNum;

        /// <summary>
        /// レコードサイズ
        /// </summary>
        internal int lRecordSize;

        /// <summary>
        /// カラム数
        /// </summary>
        internal int lColumSize;

        /// <summary>
        /// 結果レコードサイズ
        /// </summary>
        internal int lRecordSizeResult;

        /// <summary>
        /// レコードデータサイズ
        /// </summary>
        internal int lRecordDataSize;

        /// <summary>
        /// NULLチェックデータサイズ
        /// </summary>
        internal int lNullChkDataSize;

        /// <summary>
        /// エラーレコード番号
        /// </summary>
        internal int lErrRecordNum;

        /// <summary>
        /// エラーカラム番号
        /// </summary>
        internal int lErrColumNum;

        /// <summary>
        /// データ型
        /// </summary>
        internal IntPtr puchDataType;

        /// <summary>
        /// データバッファ
        /// </summary>
        internal IntPtr pvDataBuf;

        /// <summary>
        /// データバッファ長
        /// </summary>
        internal int lDataBufLen;
    }
}
