using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル タイムスタンプ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTimeStamp
    {
        /// <summary>
        /// 年
        /// </summary>
        internal Int16 year;
        /// <summary>
        /// 月
        /// </summary>
        internal sbyte month;
        /// <summary>
        /// 日
        /// </summary>
        internal sbyte day;
        /// <summary>
        /// 時
        /// </summary>
        internal sbyte hour;
        /// <summary>
        /// 分
        /// </summary>
        internal sbyte minute;
        /// <summary>
        /// 秒
        /// </summary>
        internal sbyte second;
        /// <summary>
        /// "1(summer time)","0(標準時)"
        /// </summary>
        internal sbyte summerTime;
        /// <summary>
        /// ナノ秒
        /// </summary>
        internal Int32 nanoSecond;
        /// <summary>
        /// UTCからのオフセット秒
        /// </summary>
        internal Int32 utcOffset;

    }
}
