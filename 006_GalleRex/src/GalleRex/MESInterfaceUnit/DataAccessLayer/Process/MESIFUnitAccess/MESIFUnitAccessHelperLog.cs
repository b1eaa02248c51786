/*
 * Parses history buffers read from a unit into log tables. Each kind of log is handled in two
 * steps. First, a GetEnable method checks that the buffer from a given offset holds only whole
 * records and stores that offset in EventLogParameter. Then the matching Set method walks the
 * records from the stored offset.
 */
using System;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ユニットから読み込んだ履歴ファイルの解析
    /// エラー履歴は UnitErrorInfo の並び、稼動履歴・失敗履歴は DetailLogSummaryInfo を先頭に持つレコードの並び
    /// (logTypeID が LogTypeID.NameLog のレコードはプロジェクト名 MatchingProjectLogInfo、それ以外は RunningLogInfo)
    /// </summary>
    internal partial class MESIFUnitAccessHelper
    {
        /// <summary>
        /// 稼動履歴のプロジェクト名レコードの種別
        /// </summary>
        private const byte NAME_LOG_TYPE = LogTypeID.NameLog;

        /// <summary>
        /// エラー履歴の解析開始位置を確認する
        /// </summary>
        /// <returns>0：解析可能 1：レコードの途中で終わっている</returns>
        internal ushort GetEnableErrorLogOffset(byte[] buffer, int offset)
        {
            int recordSize = Marshal.SizeOf(typeof(UnitErrorInfo));
            // For example, with a 16-byte record, a 100-byte buffer passes at offset 4 (96 bytes,
            // six records) but fails at offset 0. An offset equal to the length passes with zero
            // records.
            if ((offset > buffer.Length) || (0 != ((buffer.Length - offset) % recordSize)))
            {
                return 1;
            }
            // The offset is stored only after the check succeeds, so a failed check keeps the
            // previous value.
            this.EventLogParameter.Offset = offset;
            return 0;
        }

        /// <summary>
        /// エラー履歴を UNIT_ERROR_INFO、UNIT_ERROR_DETAIL_INFO に設定する
        /// </summary>
        internal ushort SetErrorLogInfo(byte[] buffer)
        {
            EventLogParameter param = this.EventLogParameter;
            int dataOffset = param.Offset;
            // Relies on GetEnableErrorLogOffset having run first, so the remaining bytes are whole
            // records, and on GetUnitErrorInfo advancing dataOffset through ref.
            while (dataOffset < buffer.Length)
            {
                UnitErrorInfo errorInfo = GetUnitErrorInfo(buffer, ref dataOffset);
                SetTblUnitErrorInfo(errorInfo, ref param, 0);
            }
            return 0;
        }

        /// <summary>
        /// 稼動履歴の解析開始位置を確認する
        /// </summary>
        /// <returns>0：解析可能 1：レコードの途中で終わっている</returns>
        internal ushort GetEnableDetailLogOffset(byte[] buffer, int offset)
        {
            int dataOffset = offset;
            int headerSize = Marshal.SizeOf(typeof(DetailLogSummaryInfo));
            while (dataOffset < buffer.Length)
            {
                // Returns 1 when fewer bytes than a header remain. A walk that ends exactly at the
                // buffer end succeeds.
                if (dataOffset + headerSize > buffer.Length)
                {
                    return 1;
                }
                // Summed as a long so that a large size field cannot wrap int. For example, with a
                // 16-byte header at offset 0 and a size of 8, the next record starts at 24.
                long next = (long)dataOffset + headerSize + BitConverter.ToUInt32(buffer, dataOffset);
                if (next > buffer.Length)
                {
                    return 1;
                }
                dataOffset = (int)next;
            }
            this.EventLogParameter.Offset = offset;
            return 0;
        }

        /// <summary>
        /// 失敗履歴の解析開始位置を確認する（レコードの形式は稼動履歴と同じ）
        /// </summary>
        internal ushort GetEnableDetailFailLogOffset(byte[] buffer, int offset)
        {
            return GetEnableDetailLogOffset(buffer, offset);
        }

        /// <summary>
        /// 稼動履歴を EVENT_LOG に、プロジェクト名を名称表示リストに設定する
        /// </summary>
        internal ushort SetDetailLogInfo(byte[] buffer)
        {
            return SetDetailLogRecords(buffer, false);
        }

        /// <summary>
        /// 失敗履歴を FAIL_LOG に、プロジェクト名を名称表示リストに設定する
        /// </summary>
        internal ushort SetDetailFailLogInfo(byte[] buffer)
        {
            return SetDetailLogRecords(buffer, true);
        }

        /// <summary>
        /// DetailLogSummaryInfo を先頭に持つレコードを順に解析する
        /// </summary>
        private ushort SetDetailLogRecords(byte[] buffer, bool isFailLog)
        {
            EventLogParameter param = this.EventLogParameter;
            int headerSize = Marshal.SizeOf(typeof(DetailLogSummaryInfo));
            int dataOffset = param.Offset;
            // ワンショットの稼動履歴はワンショットのプロジェクト(名称ログID -1)を参照する
            int nameLogID = param.IsOneshot ? -1 : 0;
            while (dataOffset + headerSize <= buffer.Length)
            {
                object obj;
                Marshaller.BytesToStruct(typeof(DetailLogSummaryInfo), buffer, dataOffset, out obj);
                DetailLogSummaryInfo summary = (DetailLogSummaryInfo)obj;
                int bodyOffset = dataOffset + headerSize;
                // The next position comes from the header's size field alone, so how far the body
                // parsers move bodyOffset never changes where the following record starts.
                int next = bodyOffset + (int)summary.sizeOfDetail;
                // Seconds plus nanoseconds as a decimal fraction: datetime 1000 with nanosec
                // 500000000 gives 1000.5.
                decimal execTime = summary.unitTime.datetime + summary.unitTime.nanosec / 1000000000m;

                if (NAME_LOG_TYPE == summary.logTypeID)
                {
                    // IDs continue from the list's current count, so with two names already
                    // stored, the next name gets 3. Records after it are tagged 3 until another
                    // name record appears.
                    nameLogID = param.NameLogList.Count + 1;
                    param.NameLogList.Add(nameLogID, GetNameLogInfo(buffer, ref bodyOffset));
                }
                else if (isFailLog)
                {
                    // Failure records are stored with empty text, and FailLogID is advanced after
                    // each one.
                    SetTblFailLog(ref param, new LogParseInfo(string.Empty, summary.logTypeID, summary.jobID, execTime), nameLogID);
                    param.FailLogID++;
                }
                else
                {
                    SetTblEventLog(buffer, ref bodyOffset, ref param, execTime, nameLogID);
                }
                dataOffset = next;
            }
            return 0;
        }
    }
}
