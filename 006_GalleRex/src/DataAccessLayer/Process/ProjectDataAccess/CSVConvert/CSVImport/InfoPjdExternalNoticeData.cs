/*
 * Turns each row of the external communication CSV into one notice row keyed by job and action
 * folder number. Notice type and notice ID are both fixed at 1, and the source and destination
 * text come from the mismatch notice columns. InitInfo builds the table and a view sorted on all
 * four numeric keys, and records the row count. SetProperty reads the view row at the base class's
 * current index and fills the read-only properties, splitting the action number into routine type
 * and action ID.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 外部通信NOTICE設定CSV保持クラス
    /// </summary>
    internal class InfoPjdExternalNoticeData : InfoBase
    {
        private DataTable m_dtExternalComNotice;
        private DataView m_viewExternalComNotice;

        private string COLNAME_JOB_NO       = "JOB_NO";         // 列名(JOB_NO)
        private string COLNAME_XX_ACTION_NO = "XX_ACTION_NO";   // 列名(XX_ACTION_NO)
        private string COLNAME_NOTICE_TYPE  = "NOTICE_TYPE";    // 列名(NOTICE_TYPE)
        private string COLNAME_NOTICE_ID    = "NOTICE_ID";      // 列名(NOTICE_ID)
        private string COLNAME_NOTICE_SRC   = "NOTICE_SRC";     // 列名(NOTICE_SRC)
        private string COLNAME_NOTICE_DST   = "NOTICE_DST";     // 列名(NOTICE_DST)

        #region メンバ変数

        /// <summary>
        /// The setters are private, so these values change only through SetProperty.
        /// </summary>
        internal string JobId                { get; private set; }
        internal string RoutineTypeCode      { get; private set; }
        internal string ActionId             { get; private set; }
        internal string ExternalNoticeCode   { get; private set; }
        internal string NoticeId             { get; private set; }
        internal CData  Src                  { get; private set; }
        internal CData  Dst                  { get; private set; }

        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();

            InitNoticeDataView();
            m_numOfRow = m_viewExternalComNotice.Count;
        }

        /// <summary>
        /// 外部通信NOTICE設定情報(ビュー)初期化
        /// </summary>
        private void InitNoticeDataView()
        {
            m_dtExternalComNotice = new DataTable();

            // The four key columns are ushort to match the Field<ushort> reads in SetProperty.
            m_dtExternalComNotice.Columns.Add(COLNAME_JOB_NO, typeof(ushort));
            m_dtExternalComNotice.Columns.Add(COLNAME_XX_ACTION_NO, typeof(ushort));
            m_dtExternalComNotice.Columns.Add(COLNAME_NOTICE_TYPE, typeof(ushort));
            m_dtExternalComNotice.Columns.Add(COLNAME_NOTICE_ID, typeof(ushort));
            m_dtExternalComNotice.Columns.Add(COLNAME_NOTICE_SRC, typeof(string));
            m_dtExternalComNotice.Columns.Add(COLNAME_NOTICE_DST, typeof(string));

            DataTable dtCsv;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.EXTERNAL_COMMUNICATION, out dtCsv);

            foreach (DataRow drTmp in dtCsv.Rows)
            {
                // 異種通信_音声バリデータ機器接続中
                DataRow drRes = m_dtExternalComNotice.NewRow();
                // Field<ushort> needs the CSV cell to already hold a ushort; a string or DBNull
                // there throws InvalidCastException instead of being converted.
                drRes[COLNAME_JOB_NO] = drTmp.Field<ushort>("COL JOB FOLDER NO");
                drRes[COLNAME_XX_ACTION_NO] = drTmp.Field<ushort>("COL ACTION FOLDER NO");
                // Type and ID are constants, so every row shares them and the last two sort keys
                // never change the order.
                drRes[COLNAME_NOTICE_TYPE] = (ushort)1;
                drRes[COLNAME_NOTICE_ID] = (ushort)1;
                drRes[COLNAME_NOTICE_SRC] = drTmp["MISMATCH NOTICE DATA"].ToString();
                drRes[COLNAME_NOTICE_DST] = drTmp["MISMATCH NOTICE DST"].ToString();
                m_dtExternalComNotice.Rows.Add(drRes);
            }

            // The order that results is job number, then action number.
            m_viewExternalComNotice = new DataView(m_dtExternalComNotice);
            m_viewExternalComNotice.Sort
                = string.Format("{0},{1},{2},{3}", COLNAME_JOB_NO, COLNAME_XX_ACTION_NO, COLNAME_NOTICE_TYPE, COLNAME_NOTICE_ID);
        }

        /// <summary>
        /// メンバ変数セット
        /// </summary>
        internal override void SetProperty()
        {
            JobId = m_viewExternalComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_JOB_NO).ToString();
            ushort xxActionNo = m_viewExternalComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_XX_ACTION_NO);
            // Routine type and action ID both come from the single stored action number.
            RoutineTypeCode = GetRoutineType(xxActionNo).ToString();
            ActionId = GetActionNo(xxActionNo).ToString();
            ExternalNoticeCode = m_viewExternalComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_NOTICE_TYPE).ToString();
            NoticeId = m_viewExternalComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_NOTICE_ID).ToString();
            // These read through the DataRowView indexer rather than Row; both return the column's
            // current value.
            Src = new CData(m_viewExternalComNotice[m_nowRowIndex][COLNAME_NOTICE_SRC].ToString());
            Dst = new CData(m_viewExternalComNotice[m_nowRowIndex][COLNAME_NOTICE_DST].ToString());
        }

    }
}
