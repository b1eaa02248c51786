/*
 * Holds one parsed log entry: name, data type, job ID and execution time, set through one of three
 * constructors and changeable afterwards through the setters.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ログ解析情報クラス
    /// </summary>
    class LogParseInfo
    {
        #region プロパティ

        /// <summary>
        /// ログ名称
        /// </summary>
        internal string NameLog { get; set; }

        /// <summary>
        /// データ形式
        /// </summary>
        internal ushort LogType { get; set; }

        /// <summary>
        /// 障害要因
        /// </summary>
        internal ushort JobID { get; set; }

        /// <summary>
        /// 処理に要した時間
        /// </summary>
        internal decimal ExecTime { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Leaves JobID and ExecTime at 0.
        /// </summary>
        internal LogParseInfo(string nameLog, ushort logType)
        {
            this.NameLog = nameLog;
            this.LogType = logType;
        }


        /// <summary>
        /// Leaves NameLog null and ExecTime at 0, so readers of NameLog must allow for null.
        /// </summary>
        internal LogParseInfo(ushort logType, ushort jobID)
        {
            this.LogType = logType;
            this.JobID = jobID;
        }

        internal LogParseInfo(string nameLog, ushort logType, ushort jobID, decimal execTime)
        {
            this.NameLog = nameLog;
            this.LogType = logType;
            this.JobID = jobID;
            this.ExecTime = execTime;
        }
        #endregion
    }
}
