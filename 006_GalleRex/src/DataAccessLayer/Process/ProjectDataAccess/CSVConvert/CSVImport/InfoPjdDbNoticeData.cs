/*
 * Turns each row of the DB communication CSV table into three notice rows: overflow (type 1), no
 * record (type 2) and M-Records (type 3). Each notice row gets notice ID 1 and its own source and
 * destination text. InitInfo builds this intermediate table and a view sorted by job, action,
 * notice type and ID, and sets m_numOfRow to three times the source row count. It must run before
 * SetProperty, which reads the view row at m_nowRowIndex into the string and CData properties. The
 * action number is split into routine type and action ID by GetRoutineType and GetActionNo.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DB通信条件の単位情報クラス
    /// </summary>
    internal class InfoPjdDbNoticeData : InfoBase
    {
        #region 定数

        /// <summary>
        /// These column names are used both to build the intermediate table and in the view's sort
        /// expression, so the two must stay in step.
        /// </summary>
        private string COLNAME_JOB_NO = "JOB_NO";
        private string COLNAME_XX_ACTION_NO = "XX_ACTION_NO";
        private string COLNAME_NOTICE_TYPE = "NOTICE_TYPE";
        private string COLNAME_NOTICE_ID = "NOTICE_ID";
        private string COLNAME_NOTICE_SRC = "NOTICE_SRC";
        private string COLNAME_NOTICE_DST = "NOTICE_DST";

        #endregion

        #region メンバ変数

        /// <summary>
        /// 通知確認用のデータテーブル
        /// </summary>
        private DataTable m_dtDBComNotice = null;
        /// <summary>
        /// 通知確認用のデータビュー
        /// </summary>
        private DataView m_viewDBComNotice = null;

        #endregion

        #region メンバ変数(プロパティ)
        /// <summary>
        /// ジョブ番号
        /// </summary>
        internal string JobId
        {
            get;
            private set;
        }

        /// <summary>
        /// ルーチン種別コード
        /// </summary>
        internal string RoutineTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 動作番号
        /// </summary>
        internal string ActionId
        {
            get;
            private set;
        }

        /// <summary>
        /// DB通知コード
        /// 1:自動Recordの番号情報あふれ通知 / 2:NO RECORD通知 / 3:M-Records通知
        /// </summary>
        internal string DbNoticeCode
        {
            // The value is the NOTICE_TYPE column as text: "1", "2" or "3".
            get;
            private set;
        }

        /// <summary>
        /// 通知ID(1固定)
        /// </summary>
        internal string NoticeId
        {
            // The value is always "1", because every notice row is built with NOTICE_ID 1.
            get;
            private set;
        }

        /// <summary>
        /// 通知元情報
        /// </summary>
        internal CData Src
        {
            // Built from the NOTICE_SRC text, which is an empty string when the CSV cell was null.
            get;
            private set;
        }

        /// <summary>
        /// 通知先情報
        /// </summary>
        internal CData Dst
        {
            get;
            private set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 情報→単位情報の変換
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化
            base.InitInfo();

            // 通知確認用データビューの作成
            InitNoticeDataView();

            // 行数の設定
            m_numOfRow = m_viewDBComNotice.Count;

            return;
        }

        /// <summary>
        /// 通知確認用データビューの作成
        /// </summary>
        private void InitNoticeDataView()
        {
            // データテーブルにカラムを追加する
            m_dtDBComNotice = new DataTable();
            // The number columns are ushort so the view sorts them numerically. For example, job
            // 10 sorts after job 9, while text order would put it after job 1.
            m_dtDBComNotice.Columns.Add(COLNAME_JOB_NO, typeof(ushort));
            m_dtDBComNotice.Columns.Add(COLNAME_XX_ACTION_NO, typeof(ushort));
            m_dtDBComNotice.Columns.Add(COLNAME_NOTICE_TYPE, typeof(ushort));
            m_dtDBComNotice.Columns.Add(COLNAME_NOTICE_ID, typeof(ushort));
            m_dtDBComNotice.Columns.Add(COLNAME_NOTICE_SRC, typeof(string));
            m_dtDBComNotice.Columns.Add(COLNAME_NOTICE_DST, typeof(string));

            // CSVデータテーブルの取得
            DataTable dtDBCommunication;
            // The source table must already hold DB_COMMUNICATION data; its folder number columns
            // are read as ushort.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DB_COMMUNICATION, out dtDBCommunication);

            // DB通信CSVデータの各行を見て、データテーブルに追記する
            foreach (DataRow row in dtDBCommunication.Rows)
            {
                // あふれ通知(NOTICE_TYPE=1)行の追記
                DataRow rowOverflow = m_dtDBComNotice.NewRow();
                // Field<ushort> throws if the cell is null or not stored as ushort.
                rowOverflow[COLNAME_JOB_NO] = row.Field<ushort>("COL JOB FOLDER NO");
                rowOverflow[COLNAME_XX_ACTION_NO] = row.Field<ushort>("COL ACTION FOLDER NO");
                // Type 1 marks the overflow notice row.
                rowOverflow[COLNAME_NOTICE_TYPE] = (ushort)1;
                rowOverflow[COLNAME_NOTICE_ID] = (ushort)1;
                // ToString turns a DBNull cell into an empty string, so the text columns are never
                // null.
                rowOverflow[COLNAME_NOTICE_SRC] = row["OVERFLOW NOTICE DATA"].ToString();
                rowOverflow[COLNAME_NOTICE_DST] = row["OVERFLOW NOTICE DST"].ToString();
                m_dtDBComNotice.Rows.Add(rowOverflow);

                // NO RECORD通知(NOTICE_TYPE=2)行の追記
                DataRow rowNoRecord = m_dtDBComNotice.NewRow();
                rowNoRecord[COLNAME_JOB_NO] = row.Field<ushort>("COL JOB FOLDER NO");
                rowNoRecord[COLNAME_XX_ACTION_NO] = row.Field<ushort>("COL ACTION FOLDER NO");
                // Type 2 marks the no-record notice row.
                rowNoRecord[COLNAME_NOTICE_TYPE] = (ushort)2;
                rowNoRecord[COLNAME_NOTICE_ID] = (ushort)1;
                rowNoRecord[COLNAME_NOTICE_SRC] = row["NO RECORD NOTICE DATA"].ToString();
                rowNoRecord[COLNAME_NOTICE_DST] = row["NO RECORD NOTICE DST"].ToString();
                m_dtDBComNotice.Rows.Add(rowNoRecord);

                // M-Records通知(NOTICE_TYPE=3)行の追記
                DataRow rowMRecords = m_dtDBComNotice.NewRow();
                rowMRecords[COLNAME_JOB_NO] = row.Field<ushort>("COL JOB FOLDER NO");
                rowMRecords[COLNAME_XX_ACTION_NO] = row.Field<ushort>("COL ACTION FOLDER NO");
                // Type 3 marks the M-Records notice row.
                rowMRecords[COLNAME_NOTICE_TYPE] = (ushort)3;
                rowMRecords[COLNAME_NOTICE_ID] = (ushort)1;
                rowMRecords[COLNAME_NOTICE_SRC] = row["M-RECORDS NOTICE DATA"].ToString();
                rowMRecords[COLNAME_NOTICE_DST] = row["M-RECORDS NOTICE DST"].ToString();
                m_dtDBComNotice.Rows.Add(rowMRecords);
            }

            // データビューの作成
            m_viewDBComNotice = new DataView(m_dtDBComNotice);
            // The sort is ascending on all four keys. For example, source rows for job 2 and job 1
            // become six rows: job 1 types 1, 2, 3, then job 2 types 1, 2, 3.
            m_viewDBComNotice.Sort = string.Format(
                 "{0},{1},{2},{3}",
                 COLNAME_JOB_NO,
                 COLNAME_XX_ACTION_NO,
                 COLNAME_NOTICE_TYPE,
                 COLNAME_NOTICE_ID);
        }

        /// <summary>
        /// 情報→単位情報の変換
        /// </summary>
        internal override void SetProperty()
        {
            // ジョブ番号の設定
            JobId = m_viewDBComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_JOB_NO).ToString();

            // 動作番号の取得
            ushort actionNo = m_viewDBComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_XX_ACTION_NO);

            // ルーチン種別コードの設定
            RoutineTypeCode = GetRoutineType(actionNo).ToString();

            // 動作番号の設定
            ActionId = GetActionNo(actionNo).ToString();

            // DB通知コードの設定
            DbNoticeCode = m_viewDBComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_NOTICE_TYPE).ToString();

            // 通知ID(固定値)
            NoticeId = m_viewDBComNotice[m_nowRowIndex].Row.Field<ushort>(COLNAME_NOTICE_ID).ToString();

            // 通知元情報の設定
            Src = new CData(m_viewDBComNotice[m_nowRowIndex][COLNAME_NOTICE_SRC].ToString());

            // 通知先情報の設定
            Dst = new CData(m_viewDBComNotice[m_nowRowIndex][COLNAME_NOTICE_DST].ToString());

            // Every property now comes from the same sorted view row, so m_nowRowIndex counts
            // positions in sorted order, not in the CSV.
            return;
        }

        #endregion
    }
}
