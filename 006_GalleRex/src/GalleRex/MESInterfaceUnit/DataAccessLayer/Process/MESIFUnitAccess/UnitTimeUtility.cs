/*
 * Splits an execution time in seconds into second, millisecond, microsecond and nanosecond
 * figures, and builds a DateTime from it.
 */
using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    internal class UnitTimeUtility
    {
        /// <summary>
        /// UNIT時刻
        /// </summary>
        internal DateTime unitTime { get; private set; }

        /// <summary>
        /// 秒
        /// </summary>
        internal decimal sec { get; private set; }

        /// <summary>
        /// ミリ秒
        /// </summary>
        internal decimal milliSec { get; private set; }

        /// <summary>
        /// マイクロ秒
        /// </summary>
        internal decimal microSec { get; private set; }

        /// <summary>
        /// ナノ秒
        /// </summary>
        internal decimal nanoSec { get; private set; }

        /// <summary>
        /// 生成UNIT時刻ユーティリティクラス
        /// </summary>
        /// <param name="execTime">処理時間</param>
        internal UnitTimeUtility(decimal execTime)
        {
            // Zero or negative input returns early, leaving every figure at 0 and unitTime at
            // DateTime.MinValue.
            if (0 >= execTime)
            {
                return;
            }

            this.sec = execTime;
            // Only the fraction is scaled, and each smaller unit is the same fraction rather than
            // a remainder. For example, 12.345 gives milliSec 345, microSec 345000 and nanoSec
            // 345000000, and unitTime is built from 12 seconds and 345 milliseconds. The casts
            // drop fractions and throw OverflowException above UInt32.MaxValue seconds.
            this.milliSec = (this.sec % 1) * 1000;
            this.microSec = this.milliSec * 1000;
            this.nanoSec = this.microSec * 1000;

            // UNIX時刻からDateTimeを取得
            this.unitTime = DataConverter.FromUnixTime((UInt32)this.sec, (Int32)this.milliSec);
        }
    }
}
