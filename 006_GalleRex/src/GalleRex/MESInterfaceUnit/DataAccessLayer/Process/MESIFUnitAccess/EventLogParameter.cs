/*
 * Carries log-reading state: counters for the event, fault and detail logs, per-key action-log
 * counters, and sorted collections of parsed LogParseInfo entries. The constructor sets every
 * counter to 1 and every collection to a new empty one.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ログ機能情報取得パラメータクラス
    /// </summary>
    class EventLogParameter
    {
        #region プロパティ

        /// <summary>
        /// Starts false, and Offset below starts at 0, as set by the constructor.
        /// </summary>
        internal bool IsOneshot { get; set; }

        internal int Offset { get; set; }

        /// <summary>
        /// イベントログID
        /// </summary>
        internal int EventLogID { get; set; }

        /// <summary>
        /// 障害ログID
        /// </summary>
        internal int FailLogID { get; set; }

        /// <summary>
        /// 障害詳細ログID
        /// </summary>
        internal int DetailLogID { get; set; }

        /// <summary>
        /// 動作ログID
        /// </summary>
        internal Dictionary<ushort, int> ActionLogID { get; set; }

        /// <summary>
        /// 障害詳細 要求毎ログの件数
        /// </summary>
        internal Dictionary<Tuple<decimal, ushort>, int> DetailLogIndex { get; set; }
        
        /// <summary>
        /// ログ名称
        /// </summary>
        internal SortedList<int, string> NameLogList { get; set; }
        
        /// <summary>
        /// 障害ログ
        /// </summary>
        internal SortedDictionary<int, LogParseInfo> ErrorLogList { get; set; }

        /// <summary>
        /// 動作ログ
        /// </summary>
        internal SortedDictionary<int, KeyValuePair<Tuple<decimal, string, ushort>, SortedDictionary<int, LogParseInfo>>> EventLogList { get; set; }

        /// <summary>
        /// 障害ログ
        /// </summary>
        internal SortedDictionary<int, LogParseInfo> FailLogList { get; set; }

        #endregion

        #region コンストラクタ
        internal EventLogParameter()
        {
            this.IsOneshot = false;
            this.Offset = 0;
            this.EventLogID = 1;
            this.FailLogID = 1;
            this.DetailLogID = 1;
            // ActionLogID starts with exactly the keys 1, 2 and 3, each mapped to 1; indexing any
            // other key throws KeyNotFoundException until it is added.
            this.ActionLogID = new Dictionary<ushort, int>(){{1, 1},{2, 1},{3, 1}};
            // All collections start empty rather than null, so callers can add to them at once;
            // the sorted ones keep entries ordered by their int key.
            this.DetailLogIndex = new Dictionary<Tuple<decimal, ushort>, int>();
            this.NameLogList = new SortedList<int, string>();
            this.ErrorLogList = new SortedDictionary<int, LogParseInfo>();
            this.EventLogList = new SortedDictionary<int, KeyValuePair<Tuple<decimal, string, ushort>, SortedDictionary<int, LogParseInfo>>>();
            this.FailLogList = new SortedDictionary<int, LogParseInfo>();
        }
        #endregion
    }
}
