/*
 * Supplies one job's notification settings per CSV row for export. InitInfo builds the job ID
 * list, sets one output directory per job, and sorts views of the JOB and JOB_NTC tables on JB_ID.
 * ChangeDirectory then looks up the current job's rows in both views and sets the row count from
 * its notice rows. SetProperty fills the properties for the current row, converting the source and
 * destination tag and data IDs into order numbers through InfoID2Order. The calls must run in that
 * order, since SetProperty reads the row arrays that ChangeDirectory fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブ通知情報
    /// </summary>
    internal class InfoJobNotice : InfoBase
    {
        /// <summary>
        /// プロパティ生成用
        /// </summary>
        internal ushort FailedPreNoticeFlag { get; private set; }
        internal ushort FailedMainNoticeFlag { get; private set; }
        internal ushort DBBufferingNoticeFlag { get; private set; }
        internal ushort FailedPostNoticeFlag { get; private set; }
        internal ushort JobNoticeCode { get; private set; }
        internal ushort NoticeID { get; private set; }
        internal ushort SrcClassCode { get; private set; }
        internal ushort SrcDataTagId { get; private set; }
        internal ushort SrcDataId { get; private set; }
        internal string SrcConst { get; private set; }
        internal ushort SrcDataTypeCode { get; private set; }
        internal ushort DstClassCode { get; private set; }
        internal ushort DstDataTagId { get; private set; }
        internal ushort DstDataId { get; private set; }

        /// <summary>
        /// Indexed by m_nowDirIndex; its count is the directory count.
        /// </summary>
        List<ushort> m_listJobID;   // ジョブIDリスト
        DataView m_viewJob;
        DataView m_viewJobNotice;

        DataRowView[] m_rowsJob;
        DataRowView[] m_rowsJobNotice;

        /// <summary>
        /// 情報の初期化を行います。
        /// </summary>
        /// <param name="projectData">PDデータ</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            this.m_listJobID = this.GetJobIDList();
            this.m_numOfDir = this.m_listJobID.Count;

            // DataViewの初期化
            this.m_viewJob = this.CreateView("JOB", new string[] { "JB_ID" });
            // Sorting on JB_ID lets FindRows return all rows of one job by its ID.
            this.m_viewJobNotice = this.CreateView("JOB_NTC", new string[] { "JB_ID" });
        }

        /// <summary>
        /// 行数、ディレクトリ用の情報を更新します。
        /// </summary>
        /// <returns></returns>
        internal override string ChangeDirectory()
        {
            this.m_rowsJob = this.m_viewJob.FindRows(this.m_listJobID[this.m_nowDirIndex]);
            this.m_rowsJobNotice = this.m_viewJobNotice.FindRows(this.m_listJobID[this.m_nowDirIndex]);
            // A job with no notice rows gets a row count of zero.
            this.m_numOfRow = this.m_rowsJobNotice.Count();

            return this.MakeRelativePathJob(this.m_listJobID[this.m_nowDirIndex]);
        }

        /// <summary>
        /// 扱うデータの情報をプロパティへ格納します。
        /// </summary>
        internal override void SetProperty()
        {
            // The four failure and buffering flags come from the first JOB row, so every notice
            // row of a job repeats the same values, and each job ID needs at least one JOB row.
            this.FailedPreNoticeFlag = this.m_rowsJob[0].Row.Field<ushort>("FLD_PR_NTC_FG");
            this.FailedMainNoticeFlag = this.m_rowsJob[0].Row.Field<ushort>("FLD_MN_NTC_FG");
            this.DBBufferingNoticeFlag = this.m_rowsJob[0].Row.Field<ushort>("DB_BUF_NTC_FG");
            this.FailedPostNoticeFlag = this.m_rowsJob[0].Row.Field<ushort>("FLD_PST_NTC_FG");
            // Field<ushort> throws on a DBNull cell, so these numeric columns must hold values.
            this.JobNoticeCode = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("JB_NTC_CD");
            this.NoticeID = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("NTC_ID");
            this.SrcClassCode = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("SRC_CLS_CD");

            ushort tmpTagId = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("SRC_DT_TG_ID");

            // TAG番地変換
            this.SrcDataTagId = InfoID2Order.GetTagOrder(tmpTagId);

            // The raw tag ID, not the converted order, is passed with the class code and the raw
            // data ID to GetDataOrder.
            ushort tmpDataId = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("SRC_DT_ID");

            // データ番号変換
            this.SrcDataId = InfoID2Order.GetDataOrder(this.SrcClassCode, tmpTagId, tmpDataId);

            // Read with ToString, so a DBNull constant becomes an empty string instead of
            // throwing.
            this.SrcConst = this.m_rowsJobNotice[this.m_nowRowIndex].Row["SRC_CNST"].ToString();
            this.SrcDataTypeCode = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("SRC_DT_TYP_CD");
            this.DstClassCode = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("DST_CLS_CD");

            ushort tmpDstTagId = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("DST_DT_TG_ID");

            // TAG番地変換
            this.DstDataTagId = InfoID2Order.GetTagOrder(tmpDstTagId);

            ushort tmpDstDataId = this.m_rowsJobNotice[this.m_nowRowIndex].Row.Field<ushort>("DST_DT_ID");

            // データ番号変換
            this.DstDataId = InfoID2Order.GetDataOrder(this.DstClassCode, tmpDstTagId, tmpDstDataId);
        }
    }
}
