/*
 * Flattens the project data's trigger condition tables into one set of properties per condition
 * for CSV export, with one directory per job. InitInfo collects the job IDs and builds sorted
 * views over JOB, TRG_CND and the six per-type tables. ChangeDirectory selects the job at the
 * current directory index and orders its conditions by ODR. SetProperty then fills every property
 * group for the current condition from whichever per-type tables hold a row for it. Groups with no
 * row stay zero or empty, so every output row carries all columns whatever the condition type.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// トリガ条件情報（ジョブフォルダ毎に出力）
    /// </summary>
    internal class InfoTriggerCondition : InfoBase
    {
        #region アクセサ
        /// <summary>トリガ組合せ条件コード（ジョブ）</summary>
        internal ushort TriggerCombinationCode { get; private set; }
        /// <summary>順序</summary>
        internal ushort Order { get; private set; }
        /// <summary>トリガ条件種別コード</summary>
        internal ushort ConditionTypeCode { get; private set; }

        /// <summary>値監視：監視対象</summary>
        internal ushort VMonitorTargetClassCode { get; private set; }
        /// <summary>
        /// Tag and data numbers in these groups are output orders from InfoID2Order, not the raw
        /// IDs stored in the tables.
        /// </summary>
        internal ushort VMonitorTargetDataTagNo { get; private set; }
        internal ushort VMonitorTargetDataNo { get; private set; }
        /// <summary>値監視：比較条件と比較対象</summary>
        internal ushort VMonitorComparingTypeCode { get; private set; }
        internal ushort VMonitorComparingClassCode { get; private set; }
        internal ushort VMonitorComparingDataTagNo { get; private set; }
        internal ushort VMonitorComparingDataNo { get; private set; }
        /// <summary>
        /// Holds the CMPRNG_CNST text as stored, or an empty string when the condition has no
        /// TRG_MNTR row.
        /// </summary>
        internal string VMonitorComparingConst { get; private set; }
        internal ushort VMonitorComparingDataTypeCode { get; private set; }

        /// <summary>値変化：監視対象</summary>
        internal ushort VChangeTargetClassCode { get; private set; }
        internal ushort VChangeTargetDataTagNo { get; private set; }
        internal ushort VChangeTargetDataNo { get; private set; }

        /// <summary>ハンドシェイク：起動要求と完了応答</summary>
        internal ushort StartRequestClassCode { get; private set; }
        internal ushort StartRequestDataTagNo { get; private set; }
        internal ushort StartRequestDataNo { get; private set; }
        internal ushort EndResponseClassCode { get; private set; }
        internal ushort EndResponseDataTagNo { get; private set; }
        internal ushort EndResponseDataNo { get; private set; }
        /// <summary>
        /// The second start request and end response pair is read from the same TRG_HNDSHK row as
        /// the first pair.
        /// </summary>
        internal ushort StartRequest2ClassCode { get; private set; }
        internal ushort StartRequest2DataTagNo { get; private set; }
        internal ushort StartRequest2DataNo { get; private set; }
        internal ushort EndResponse2ClassCode { get; private set; }
        internal ushort EndResponse2DataTagNo { get; private set; }
        internal ushort EndResponse2DataNo { get; private set; }

        /// <summary>時刻指定</summary>
        internal short UpOffHour { get; private set; }
        /// <summary>
        /// These values are read as signed shorts from TRG_APPNT, unlike the ushort cycle fields.
        /// </summary>
        internal short UpOffMinute { get; private set; }
        internal short UpOffSecond { get; private set; }
        internal short DownOffHour { get; private set; }
        internal short DownOffMinute { get; private set; }
        internal short DownOffSecond { get; private set; }
        internal short Month { get; private set; }
        internal short Date { get; private set; }
        internal short Week { get; private set; }
        /// <summary>曜日（ビット毎）</summary>
        internal ushort Day { get; private set; }

        /// <summary>周期起動</summary>
        internal ushort CycleTypeCode { get; private set; }
        internal ushort CycleTime { get; private set; }
        internal ushort BaseHour { get; private set; }
        internal ushort BaseMinute { get; private set; }
        internal ushort BaseSecond { get; private set; }
        internal ushort IntervalTime { get; private set; }
        internal ushort IntervalTimeCode { get; private set; }

        /// <summary>モジュール監視</summary>
        internal ushort UnitStateCode { get; private set; }
        internal ushort StartJobFlag { get; private set; }
        internal ushort RestartJobFlag { get; private set; }
        internal ushort ChangeStateCode { get; private set; }
        #endregion

        /// <summary>
        /// Filled once in InitInfo. The directory index selects an entry from it, so its order sets
        /// the order of the job directories.
        /// </summary>
        List<ushort> m_listJobID;   // ジョブIDリスト
        DataView m_viewJob;
        DataView m_viewCondition;
        DataView m_viewMonitor;
        DataView m_viewValueChanged;
        DataView m_viewHandshake;
        DataView m_viewAppoint;
        DataView m_viewCycle;
        DataView m_viewUnit;

        /// <summary>
        /// Rows of the job chosen by the last ChangeDirectory call. SetProperty reads them and must
        /// not run before that call.
        /// </summary>
        DataRowView[] m_rowsJob;
        DataRowView[] m_rowsCondition;

        /// <summary>
        /// 情報の初期化を行います。ジョブ毎に１ディレクトリです。
        /// </summary>
        /// <param name="projectData">PDデータ</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            this.m_listJobID = this.GetJobIDList();
            this.m_numOfDir = this.m_listJobID.Count;

            // JOB and TRG_CND are keyed on JB_ID alone, so FindRows returns every row of a job.
            // The per-type tables are keyed on JB_ID and CND_ID to reach the single row of one
            // condition.
            this.m_viewJob = this.CreateView("JOB", "JB_ID");
            this.m_viewCondition = this.CreateView("TRG_CND", "JB_ID");
            this.m_viewMonitor = this.CreateView("TRG_MNTR", "JB_ID", "CND_ID");
            this.m_viewValueChanged = this.CreateView("TRG_VLCG", "JB_ID", "CND_ID");
            this.m_viewHandshake = this.CreateView("TRG_HNDSHK", "JB_ID", "CND_ID");
            this.m_viewAppoint = this.CreateView("TRG_APPNT", "JB_ID", "CND_ID");
            this.m_viewCycle = this.CreateView("TRG_CYCL", "JB_ID", "CND_ID");
            this.m_viewUnit = this.CreateView("TRG_UNT", "JB_ID", "CND_ID");
        }

        /// <summary>
        /// 行数、ディレクトリ用の情報を更新します。条件は順序の順に出力します。
        /// </summary>
        internal override string ChangeDirectory()
        {
            // m_nowDirIndex runs over m_listJobID, whose length InitInfo stored as m_numOfDir.
            ushort jobID = this.m_listJobID[this.m_nowDirIndex];
            this.m_rowsJob = this.m_viewJob.FindRows(jobID);
            // OrderBy is stable, so conditions with equal ODR keep the view's order. For example,
            // ODR values 3, 1, 2 are exported as 1, 2, 3.
            this.m_rowsCondition = this.m_viewCondition.FindRows(jobID)
                .OrderBy(r => r.Row.Field<ushort>("ODR")).ToArray();
            // A job with no conditions gets a row count of 0, so its directory holds no rows.
            this.m_numOfRow = this.m_rowsCondition.Length;

            return this.MakeRelativePathJob(jobID);
        }

        /// <summary>
        /// 扱うデータの情報をプロパティへ格納します。
        /// 条件種別毎のテーブルに行がない項目は0（空）のままです。
        /// </summary>
        internal override void SetProperty()
        {
            // m_nowRowIndex indexes the ODR-sorted array, so row numbers follow ODR rather than
            // table order.
            DataRow condition = this.m_rowsCondition[this.m_nowRowIndex].Row;
            ushort jobID = condition.Field<ushort>("JB_ID");
            // The key order must follow the JB_ID, CND_ID column order used when the per-type
            // views were created.
            object[] key = new object[] { jobID, condition.Field<ushort>("CND_ID") };

            // The combination code belongs to the job, so every condition of a job repeats the
            // value from the first JOB row. At least one JOB row must exist for the job, or the
            // index throws.
            this.TriggerCombinationCode = this.m_rowsJob[0].Row.Field<ushort>("TRG_CMBNTN_CD");
            this.Order = condition.Field<ushort>("ODR");
            this.ConditionTypeCode = condition.Field<ushort>("CND_TYP_CD");

            // Each per-type lookup can return null. The helpers below then yield 0, and the
            // comparison constant yields an empty string.
            DataRow row = FindRow(this.m_viewMonitor, key);
            this.VMonitorTargetClassCode = GetCode(row, "TRGT_CLS_CD");
            this.VMonitorTargetDataTagNo = GetTagNo(row, "TRGT_DT_TG_ID");
            this.VMonitorTargetDataNo = GetDataNo(row, "TRGT_CLS_CD", "TRGT_DT_TG_ID", "TRGT_DT_ID");
            this.VMonitorComparingTypeCode = GetCode(row, "CMPRNG_TYP_CD");
            this.VMonitorComparingClassCode = GetCode(row, "CMPRNG_CLS_CD");
            this.VMonitorComparingDataTagNo = GetTagNo(row, "CMPRNG_DT_TG_ID");
            this.VMonitorComparingDataNo = GetDataNo(row, "CMPRNG_CLS_CD", "CMPRNG_DT_TG_ID", "CMPRNG_DT_ID");
            this.VMonitorComparingConst = (row == null) ? string.Empty : row["CMPRNG_CNST"].ToString();
            this.VMonitorComparingDataTypeCode = GetCode(row, "CMPRNG_DT_TYP_CD");

            row = FindRow(this.m_viewValueChanged, key);
            this.VChangeTargetClassCode = GetCode(row, "TRGT_CLS_CD");
            this.VChangeTargetDataTagNo = GetTagNo(row, "TRGT_DT_TG_ID");
            this.VChangeTargetDataNo = GetDataNo(row, "TRGT_CLS_CD", "TRGT_DT_TG_ID", "TRGT_DT_ID");

            row = FindRow(this.m_viewHandshake, key);
            this.StartRequestClassCode = GetCode(row, "STRT_REQ_CLS_CD");
            this.StartRequestDataTagNo = GetTagNo(row, "STRT_REQ_DT_TG_ID");
            this.StartRequestDataNo = GetDataNo(row, "STRT_REQ_CLS_CD", "STRT_REQ_DT_TG_ID", "STRT_REQ_DT_ID");
            this.EndResponseClassCode = GetCode(row, "END_RES_CLS_CD");
            this.EndResponseDataTagNo = GetTagNo(row, "END_RES_DT_TG_ID");
            this.EndResponseDataNo = GetDataNo(row, "END_RES_CLS_CD", "END_RES_DT_TG_ID", "END_RES_DT_ID");
            this.StartRequest2ClassCode = GetCode(row, "STRT_REQ2_CLS_CD");
            this.StartRequest2DataTagNo = GetTagNo(row, "STRT_REQ2_DT_TG_ID");
            this.StartRequest2DataNo = GetDataNo(row, "STRT_REQ2_CLS_CD", "STRT_REQ2_DT_TG_ID", "STRT_REQ2_DT_ID");
            this.EndResponse2ClassCode = GetCode(row, "END_RES2_CLS_CD");
            this.EndResponse2DataTagNo = GetTagNo(row, "END_RES2_DT_TG_ID");
            this.EndResponse2DataNo = GetDataNo(row, "END_RES2_CLS_CD", "END_RES2_DT_TG_ID", "END_RES2_DT_ID");

            row = FindRow(this.m_viewAppoint, key);
            this.UpOffHour = GetShort(row, "UP_OFF_HR");
            this.UpOffMinute = GetShort(row, "UP_OFF_MIN");
            this.UpOffSecond = GetShort(row, "UP_OFF_SEC");
            this.DownOffHour = GetShort(row, "DWN_OFF_HR");
            this.DownOffMinute = GetShort(row, "DWN_OFF_MIN");
            this.DownOffSecond = GetShort(row, "DWN_OFF_SEC");
            this.Month = GetShort(row, "MNTH");
            this.Date = GetShort(row, "DATE");
            this.Week = GetShort(row, "WEEK");
            // DAY is read with GetCode as a ushort, unlike the other TRG_APPNT columns, so the day
            // bits come out unsigned.
            this.Day = GetCode(row, "DAY");

            row = FindRow(this.m_viewCycle, key);
            this.CycleTypeCode = GetCode(row, "CYCL_TYP_CD");
            this.CycleTime = GetCode(row, "CYCL_TM");
            this.BaseHour = GetCode(row, "BS_HR");
            this.BaseMinute = GetCode(row, "BS_MIN");
            this.BaseSecond = GetCode(row, "BS_SEC");
            this.IntervalTime = GetCode(row, "INTVL_TM");
            this.IntervalTimeCode = GetCode(row, "INTVL_TM_CD");

            row = FindRow(this.m_viewUnit, key);
            this.UnitStateCode = GetCode(row, "UNT_STT_CD");
            this.StartJobFlag = GetCode(row, "STRT_JB_FG");
            this.RestartJobFlag = GetCode(row, "RSTRT_JB_FG");
            this.ChangeStateCode = GetCode(row, "CHNG_STT_CD");
        }

        /// <summary>
        /// 条件種別毎のテーブルから該当する行を取得します（ない場合はnull）。
        /// </summary>
        private static DataRow FindRow(DataView view, object[] key)
        {
            // A view whose Table is null is treated like a missing row, so every property of that
            // condition type stays 0.
            if (view.Table == null)
            {
                return null;
            }
            DataRowView[] rows = view.FindRows(key);
            // When several rows share the key, only the first is used.
            return (rows.Length == 0) ? null : rows[0].Row;
        }

        private static ushort GetCode(DataRow row, string column)
        {
            // A missing row becomes 0. When a row exists, Field<ushort> throws if the cell is
            // DBNull or not stored as ushort.
            return (row == null) ? (ushort)0 : row.Field<ushort>(column);
        }

        private static short GetShort(DataRow row, string column)
        {
            // Works like GetCode for signed columns and returns 0 when row is null.
            return (row == null) ? (short)0 : row.Field<short>(column);
        }

        /// <summary>
        /// タグIDを出力順に変換します。
        /// </summary>
        private static ushort GetTagNo(DataRow row, string tagColumn)
        {
            // With no row, tag ID 0 is still passed to GetTagOrder, so the result is whatever
            // order it gives for 0.
            return InfoID2Order.GetTagOrder(GetCode(row, tagColumn));
        }

        /// <summary>
        /// データIDを出力順に変換します（変換にはタグIDの生値が必要）。
        /// </summary>
        private static ushort GetDataNo(DataRow row, string classColumn, string tagColumn, string dataColumn)
        {
            // The class code, raw tag ID and data ID are each read here instead of reusing the
            // converted tag number. With no row, all three are 0.
            return InfoID2Order.GetDataOrder(GetCode(row, classColumn), GetCode(row, tagColumn), GetCode(row, dataColumn));
        }
    }
}
