/*
 * Holds one job row at a time from the project CSV import. InitInfo must run first: it loads the
 * JOB and JOB_NOTICE tables and sets the row count from the JOB table. SetProperty then copies the
 * row at m_nowRowIndex into string properties. It derives the pre- and post-routine flags from the
 * action counts. Through SetPropertyNoticeSetting it folds that job's notice rows into four
 * ENABLE/DISABLE flags. Every property stays text, as read from the CSV or as the flag literals.
 */
using System;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    #region > INFOクラス <

    /// <summary>
    /// プロジェクト内ジョブ情報クラス
    /// </summary>
    internal class InfoPjdJobs : InfoBase
    {
        /// <summary>
        /// ジョブデータテーブル
        /// </summary>
        private DataTable m_dtJob;

        /// <summary>
        /// ジョブ通知設定データテーブル
        /// </summary>
        private DataTable m_dtJobNotice;

        #region > プロパティ群 <

        /// <summary>
        /// プロジェクト内ジョブNo
        /// </summary>
        internal string JobId { get; private set; }

        /// <summary>
        /// プロジェクト内ジョブ名
        /// </summary>
        internal string JobName { get; private set; }

        /// <summary>
        /// コメント
        /// </summary>
        internal string Comment { get; private set; }

        /// <summary>
        /// ジョブ構成
        /// </summary>
        internal string JobConfiguration { get; private set; }

        /// <summary>
        /// 事象前処理番号
        /// </summary>
        internal string PreActionNum { get; private set; }

        /// <summary>
        /// 事象前処理使用有無
        /// </summary>
        internal string PreRoutineFlg { get; private set; }

        /// <summary>
        /// 事象後処理番号
        /// </summary>
        internal string PostActionNum { get; private set; }

        /// <summary>
        /// 事象後処理使用有無
        /// </summary>
        internal string PostRoutineFlg { get; private set; }

        /// <summary>
        /// トリガ条件構成
        /// </summary>
        internal string TriggerConfiguration { get; private set; }

        /// <summary>
        /// トリガ条件組み合わせ
        /// </summary>
        internal string TriggerCombination { get; private set; }

        /// <summary>
        /// トリガバッファリング
        /// </summary>
        internal string TriggerBuffering { get; private set; }

        /// <summary>
        /// アクセス種別
        /// </summary>
        internal string AccessType { get; private set; }

        /// <summary>
        /// アクセス間隔
        /// </summary>
        internal string AccessInterval { get; private set; }

        /// <summary>
        /// アクセス間隔単位
        /// </summary>
        internal string AccessIntervalUnit { get; private set; }

        /// <summary>
        /// 読出し対象
        /// </summary>
        internal string ReadingTarget { get; private set; }

        /// <summary>
        /// 事象前処理失敗時の動作
        /// </summary>
        internal string PreFailOperation { get; private set; }

        /// <summary>
        /// 主処理失敗時の動作
        /// </summary>
        internal string MainFailOperation { get; private set; }

        /// <summary>
        /// 主処理失敗時の動作AbortStatement実行時の動作
        /// </summary>
        internal string MainAbortOperation { get; private set; }

        /// <summary>
        /// DB接続結果 失敗時の動作
        /// </summary>
        internal string DbBufferingSetting { get; private set; }

        /// <summary>
        /// DBバッファリング時の動作
        /// </summary>
        internal string DbBufferingOperation { get; private set; }

        /// <summary>
        /// 事象前処理失敗通知フラグ
        /// </summary>
        internal string FailedPreNoticeFlg { get; private set; }

        /// <summary>
        /// 主処理失敗通知フラグ
        /// </summary>
        internal string FailedMainNoticeFlg { get; private set; }

        /// <summary>
        /// DBバッファリング通知フラグ
        /// </summary>
        internal string DbBufferingNoticeflg { get; private set; }

        /// <summary>
        /// 事象後処理失敗通知フラグ
        /// </summary>
        internal string FailedPostNoticeFlg { get; private set; }

        /// <summary>
        /// ジョブ作業履歴収集設定
        /// </summary>
        internal string WorkingHistory { get; private set; }

        /// <summary>
        /// ジョブ詳細ログ出力設定
        /// </summary>
        internal string DetailedLog { get; private set; }

        /// <summary>
        /// 作業履歴を取得するデバイス
        /// </summary>
        internal string InhibitOutputDevice { get; private set; }

        /// <summary>
        /// 作業履歴を取得するサーバ
        /// </summary>
        internal string InhibitOutputServer { get; private set; }

        /// <summary>
        /// システム疎通時のジョブ実行設定
        /// </summary>
        internal string InhibitJobExecution { get; private set; }


        #endregion

        #region > メソッド <

        /// <summary>
        /// 基本情報クラスの初期化を行います。
        /// </summary>
        internal override void InitInfo()
        {
            // The base initialisation runs before the tables are loaded and m_numOfRow is
            // assigned.
            base.InitInfo();

            #region > データテーブル取得 <

            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.JOB, out m_dtJob);
            // Notice rows live in a separate table. SetPropertyNoticeSetting links them to a job
            // by matching job numbers.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.JOB_NOTICE, out m_dtJobNotice);

            #endregion

            #region > データ数を設定 <

            // Only the JOB table sets the row count, so the number of notice rows has no effect on
            // how many jobs are read.
            m_numOfRow = m_dtJob.Rows.Count;

            #endregion
        }


        /// <summary>
        /// プロパティに値を設定します。
        /// </summary>
        internal override void SetProperty()
        {
            //各プロパティに値を設定
            #region > 各プロパティに値を設定 <

            JobId                   = m_dtJob.Rows[m_nowRowIndex]["JOB NO"].ToString();
            JobName                 = m_dtJob.Rows[m_nowRowIndex]["JOB NAME"].ToString();
            Comment                 = m_dtJob.Rows[m_nowRowIndex]["COMMENT"].ToString();
            JobConfiguration        = m_dtJob.Rows[m_nowRowIndex]["JOB CONFIGURATION"].ToString();
            PreActionNum            = m_dtJob.Rows[m_nowRowIndex]["PRE ACTION NUM"].ToString();
            // ushort.Parse throws FormatException on an empty or non-numeric cell, so PRE ACTION
            // NUM must hold digits. "2" gives ENABLE and "0" gives DISABLE.
            PreRoutineFlg           = (ushort.Parse(PreActionNum) > 0) ? "ENABLE" : "DISABLE";
            PostActionNum           = m_dtJob.Rows[m_nowRowIndex]["POST ACTION NUM"].ToString();
            // The post-routine flag follows the same rule, read from POST ACTION NUM.
            PostRoutineFlg          = (ushort.Parse(PostActionNum) > 0) ? "ENABLE" : "DISABLE";
            TriggerConfiguration    = m_dtJob.Rows[m_nowRowIndex]["TRIGGER CONFIGURATION"].ToString();
            TriggerCombination      = m_dtJob.Rows[m_nowRowIndex]["TRIGGER COMBINATION"].ToString();
            TriggerBuffering        = m_dtJob.Rows[m_nowRowIndex]["TRIGGER BUFFERING"].ToString();
            AccessType              = m_dtJob.Rows[m_nowRowIndex]["ACCESS TYPE"].ToString();
            AccessInterval          = m_dtJob.Rows[m_nowRowIndex]["ACCESS INTERVAL"].ToString();
            AccessIntervalUnit      = m_dtJob.Rows[m_nowRowIndex]["ACCESS INTERVAL UNIT"].ToString();
            ReadingTarget           = m_dtJob.Rows[m_nowRowIndex]["READING TARGET"].ToString();
            PreFailOperation        = m_dtJob.Rows[m_nowRowIndex]["PRE FAIL OPERATION"].ToString();
            MainFailOperation       = m_dtJob.Rows[m_nowRowIndex]["MAIN FAIL OPERATION"].ToString();
            MainAbortOperation      = m_dtJob.Rows[m_nowRowIndex]["MAIN ABORT OPERATION"].ToString();
            DbBufferingSetting      = m_dtJob.Rows[m_nowRowIndex]["DB BUFFERING SETTING"].ToString();
            DbBufferingOperation    = m_dtJob.Rows[m_nowRowIndex]["DB BUFFERING OPERATION"].ToString();
            WorkingHistory          = m_dtJob.Rows[m_nowRowIndex]["WORKING HISTORY"].ToString();
            DetailedLog             = m_dtJob.Rows[m_nowRowIndex]["DETAILED LOG"].ToString();
            InhibitOutputDevice     = m_dtJob.Rows[m_nowRowIndex]["INHIBIT OUTPUT DEVICE"].ToString();
            InhibitOutputServer     = m_dtJob.Rows[m_nowRowIndex]["INHIBIT OUTPUT SERVER"].ToString();
            InhibitJobExecution     = m_dtJob.Rows[m_nowRowIndex]["INHIBIT JOB EXECUTION"].ToString();

            // The notice flags are filled last, from the other table, for the same current row.
            SetPropertyNoticeSetting();


            #endregion

        }

        /// <summary>
        /// プロパティ(通知設定関連)に値を設定します。
        /// </summary>
        private void SetPropertyNoticeSetting()
        {
            // The job number is compared as text, so "01" and "1" do not link a notice row to the
            // job.
            string jobNo = m_dtJob.Rows[m_nowRowIndex]["JOB NO"].ToString();
            // The query is deferred and is only evaluated by the foreach below, against the notice
            // table as it is at that moment.
            var noticeSettingsOfOneJob =
                from row in m_dtJobNotice.AsEnumerable()
                where jobNo == row["COL JOB FOLDER NO"].ToString()
                select new { Type = row["NOTICE TYPE"].ToString(), Setting = row["NOTICE SETTING"].ToString() };


            // All four flags are reset for each row, so flags from a previously read job cannot
            // carry over. A job with no notice rows ends with all four DISABLE.
            FailedPreNoticeFlg = "DISABLE";
            FailedMainNoticeFlg = "DISABLE";
            DbBufferingNoticeflg = "DISABLE";
            FailedPostNoticeFlg = "DISABLE";

            foreach (var settong in noticeSettingsOfOneJob)
            {
                // Only the exact text "DISABLE" is skipped. Any other setting, including an empty
                // cell, counts as enabling its type.
                if (settong.Setting.Equals("DISABLE"))
                {
                    continue;
                }


                switch (settong.Type) 
                {
                    // Either numbered variant enables the shared flag. Once ENABLE is set, no
                    // later row turns it back off.
                    case "PRE_FAIL1":
                    case "PRE_FAIL2":
                        FailedPreNoticeFlg = "ENABLE";
                        break;
                    case "MAIN_FAIL1":
                    case "MAIN_FAIL2":
                        FailedMainNoticeFlg = "ENABLE";
                        break;
                    case "DB_BUFFERING":
                        DbBufferingNoticeflg = "ENABLE";
                        break;
                    case "POST_FAIL1":
                    case "POST_FAIL2":
                        FailedPostNoticeFlg = "ENABLE";
                        break;
                    // Notice types other than the listed ones leave every flag unchanged.
                    default:
                        break;
                }

            }
        }

        #endregion
    }
    #endregion
}
