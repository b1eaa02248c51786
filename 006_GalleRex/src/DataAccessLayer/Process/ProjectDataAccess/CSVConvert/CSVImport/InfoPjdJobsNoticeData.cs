/*
 * Reads job-notice rows from an imported CSV table. InitInfo fetches the table from the
 * CSVDataTableManager singleton and sets the row count. SetProperty copies the row at
 * m_nowRowIndex into the properties. GetNoticeID takes the trailing digits of the notice type as
 * the notice ID and falls back to 1 when there are none.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ジョブ起動通知情報
    /// </summary>
    internal class InfoPjdJobsNoticeData : InfoBase
    {
        DataTable m_dtJobNotice;    // PJD_プロジェクトの発着通知情報

        #region
        internal string JobId { get; private set; }
        internal string NoticeType { get; private set; }
        internal string NoticeId { get; private set; }
        internal CData NoticeDst { get; private set; }
        internal CData NoticeData { get; private set; }
        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();

            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.JOB_NOTICE, out m_dtJobNotice);
            m_numOfRow = m_dtJobNotice.Rows.Count;
        }

        internal override void SetProperty()
        {
            // 4.1.22.1
            JobId = m_dtJobNotice.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();

            // 4.1.22.2
            NoticeType = m_dtJobNotice.Rows[m_nowRowIndex]["NOTICE TYPE"].ToString();
            // NoticeType must be assigned before this call, because the match below reads the
            // NoticeType property.
            NoticeId = GetNoticeID(NoticeType).ToString();

            // 4.1.22.3
            NoticeDst = new CData(m_dtJobNotice.Rows[m_nowRowIndex]["NOTICE DST"].ToString());

            // 4.1.22.4
            NoticeData = new CData(m_dtJobNotice.Rows[m_nowRowIndex]["NOTICE DATA"].ToString());
        }

        /// <summary>
        /// 通知先IDを取得
        /// 通知先IDは通知種別の末尾の数字です。取得できない場合は1です。
        /// </summary>
        /// <param name="noticeType"></param>
        /// <returns></returns>
        internal ushort GetNoticeID(string noticeType)
        {
            // 1 is returned when the notice type has no trailing digits, including when it is
            // empty.
            ushort returnValue = 1;

            // The pattern captures only digits at the end of the string. For example, "TYPE12"
            // gives 12, while "12TYPE" does not match and keeps 1.
            System.Text.RegularExpressions.Regex rs = new System.Text.RegularExpressions.Regex(@"(?<id>[0-9]+)$");
            System.Text.RegularExpressions.Match m = rs.Match(NoticeType);

            if (m.Success == true)
            {
                // ushort.Parse throws OverflowException when the trailing digits exceed 65535.
                returnValue = ushort.Parse(m.Groups["id"].Value);
            }

            return returnValue;
        }
    }
}
