/*
 * Expands each row of the DB buffer CSV into four notice rows, one for each notice code 1 to 4,
 * and serves them one at a time. Each of the four rows takes its destination text from a different
 * CSV column. InitInfo builds the table and a view sorted by buffer number then code, and records
 * the count. SetProperty then copies the view row at the base class's current index into
 * DbBufferNo, NoticeCode and Notice.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// データバッファーERROR数NOTICE設定CSV保持クラス
    /// </summary>
    internal class InfoPjdDbBuffersNotice : InfoBase
    {
        private DataTable m_dtDbBufferNotice;
        private DataView m_viewDbBufferNotice;

        private string COLNAME_DB_BUF_ID		= "DB_BUF_ID";		// データバッファーNO列名
        private string COLNAME_NOTICE_CODE		= "NOTICE_CODE";	// 通知条件列名
        private string COLNAME_NOTICE			= "NOTICE";			// ERROR数NOTICE列名

        #region メンバ変数

        internal string DbBufferNo;
        internal string NoticeCode;
        internal CData Notice;

        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();

            InitDbBufferNoticeView();
            // There are four rows per CSV row, so a CSV with 3 buffers gives a count of 12.
            m_numOfRow = m_viewDbBufferNotice.Count;
        }

        /// <summary>
        /// データバッファーERROR数NOTICE設定情報(ビュー)初期化
        /// </summary>
        private void InitDbBufferNoticeView()
        {
            m_dtDbBufferNotice = new DataTable();

            // The buffer number is stored as a string, so sorting is textual: buffers "10" and "2"
            // come out as "10" with codes 1-4 before "2" with codes 1-4.
            m_dtDbBufferNotice.Columns.Add(COLNAME_DB_BUF_ID, typeof(string));
            m_dtDbBufferNotice.Columns.Add(COLNAME_NOTICE_CODE, typeof(ushort));
            m_dtDbBufferNotice.Columns.Add(COLNAME_NOTICE, typeof(string));

            DataTable dtCsv;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.DB_BUFFER, out dtCsv);

            // An empty DB buffer CSV leaves the view empty and the row count at 0.
            foreach (DataRow drTmp in dtCsv.Rows)
            {
                // データバッファーNo_取得停止数NOTICE
                DataRow drRes1 = m_dtDbBufferNotice.NewRow();
                // ToString turns a DBNull cell into an empty string rather than failing.
                drRes1[COLNAME_DB_BUF_ID] = drTmp["DB BUFFER NO"].ToString();
                drRes1[COLNAME_NOTICE_CODE] = (ushort)1;
                drRes1[COLNAME_NOTICE] = drTmp["STATUS NOTICE DST"].ToString();
                m_dtDbBufferNotice.Rows.Add(drRes1);

                // データバッファーNo_ERROR数NOTICE
                DataRow drRes2 = m_dtDbBufferNotice.NewRow();
                drRes2[COLNAME_DB_BUF_ID] = drTmp["DB BUFFER NO"].ToString();
                drRes2[COLNAME_NOTICE_CODE] = (ushort)2;
                drRes2[COLNAME_NOTICE] = drTmp["NUM NOTICE DST"].ToString();
                m_dtDbBufferNotice.Rows.Add(drRes2);

                // データバッファーNo_満杯NOTICE
                DataRow drRes3 = m_dtDbBufferNotice.NewRow();
                drRes3[COLNAME_DB_BUF_ID] = drTmp["DB BUFFER NO"].ToString();
                drRes3[COLNAME_NOTICE_CODE] = (ushort)3;
                drRes3[COLNAME_NOTICE] = drTmp["FULL NOTICE DST"].ToString();
                m_dtDbBufferNotice.Rows.Add(drRes3);

                // データバッファーNo_データ使用率NOTICE
                DataRow drRes4 = m_dtDbBufferNotice.NewRow();
                drRes4[COLNAME_DB_BUF_ID] = drTmp["DB BUFFER NO"].ToString();
                drRes4[COLNAME_NOTICE_CODE] = (ushort)4;
                drRes4[COLNAME_NOTICE] = drTmp["USE RATE NOTICE DST"].ToString();
                m_dtDbBufferNotice.Rows.Add(drRes4);
            }

            m_viewDbBufferNotice = new DataView(m_dtDbBufferNotice);
            // The code as secondary key keeps the four notices for one buffer in the order 1, 2,
            // 3, 4.
            m_viewDbBufferNotice.Sort = string.Format("{0},{1}", COLNAME_DB_BUF_ID, COLNAME_NOTICE_CODE);
        }

        /// <summary>
        /// メンバ変数セット
        /// </summary>
        internal override void SetProperty()
        {
            // Valid only after InitInfo has built the view, with the current index inside the
            // count set there.
            DbBufferNo = m_viewDbBufferNotice[m_nowRowIndex].Row[COLNAME_DB_BUF_ID].ToString();
            NoticeCode = m_viewDbBufferNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_NOTICE_CODE).ToString();
            Notice = new CData(m_viewDbBufferNotice[m_nowRowIndex].Row[COLNAME_NOTICE].ToString());
        }

    }
}
