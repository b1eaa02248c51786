/*
 * Builds a sorted list of job/action pairs from the DB communication, operation and external
 * communication path data, and exposes one pair at a time through public fields. A pair is kept
 * only if the job table's configuration allows it. InitInfo must run first: it fills the table,
 * wraps it in a view sorted by job number then action number, and sets the row count. SetProperty
 * then reads the view row at the current index, which the base class owns, and splits the stored
 * action number into an action ID and a routine type.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// アクション情報CSV保持クラス
    /// </summary>
    internal class InfoPjdActions : InfoBase
    {
        /// <summary>
        /// Working table with one row per accepted pair; all three columns are ushort, so the
        /// Field&lt;ushort&gt; reads in SetProperty depend on values staying ushort.
        /// </summary>
        private DataTable m_dtJobActionType;
        private DataView m_viewJobActionType;

        private string COLNAME_JOB_NO		= "JOB_NO";			// 列名(JOB_NO)
        private string COLNAME_XX_ACTION_NO	= "XX_ACTION_NO";	// 列名(XX_ACTION_NO)
        private string COLNAME_ACTION_TYPE	= "ACTION_TYPE";	// 列名(ACTION_TYPE)

        #region メンバ変数

        internal string JobId;
        internal string RoutineTypeCode;
        internal string ActionId;
        internal string ActionTypeCode;

        #endregion

        /// <summary>
        /// The row count is taken after the view is built, so it equals the number of pairs that
        /// passed IsJobConposition across all three sources.
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            InitJobActionTypeView();
            m_numOfRow = m_viewJobActionType.Count;
        }

        /// <summary>
        /// ジョブ_アクション_タイプ情報(ビュー)初期化
        /// </summary>
        private void InitJobActionTypeView()
        {
            m_dtJobActionType = new DataTable();

            m_dtJobActionType.Columns.Add(COLNAME_JOB_NO, typeof(ushort));
            m_dtJobActionType.Columns.Add(COLNAME_XX_ACTION_NO, typeof(ushort));
            m_dtJobActionType.Columns.Add(COLNAME_ACTION_TYPE, typeof(ushort));

            // DB通信設定情報リスト取得
            List<CSVPathDataInfo> dbList = CSVPathDataManager.Instance.GetCSVPathData(CSVExport.CSVExDefine.FID.DB_COMMUNICATION, 0, 0);
            // The three loops apply the same filter and differ only in the action type code they
            // write, so a pair present in two sources yields two rows.
            foreach (CSVPathDataInfo tmp in dbList)
            {
                if (IsJobConposition(tmp.JobNo, tmp.ActionNo))
                {
                    DataRow dr = m_dtJobActionType.NewRow();
                    dr[COLNAME_JOB_NO] = tmp.JobNo;
                    dr[COLNAME_XX_ACTION_NO] = tmp.ActionNo;
                    dr[COLNAME_ACTION_TYPE] = (ushort)1;  // DB
                    m_dtJobActionType.Rows.Add(dr);
                }
            }

            // オペレーション情報リスト取得
            List<CSVPathDataInfo> opeList = CSVPathDataManager.Instance.GetCSVPathData(CSVExport.CSVExDefine.FID.OPERATION, 0, 0);
            foreach (CSVPathDataInfo tmp in opeList)
            {
                if (IsJobConposition(tmp.JobNo, tmp.ActionNo))
                {
                    DataRow dr = m_dtJobActionType.NewRow();
                    dr[COLNAME_JOB_NO] = tmp.JobNo;
                    dr[COLNAME_XX_ACTION_NO] = tmp.ActionNo;
                    dr[COLNAME_ACTION_TYPE] = (ushort)3;  // オペレーション
                    m_dtJobActionType.Rows.Add(dr);
                }
            }

            // 外部通信情報リスト取得
            List<CSVPathDataInfo> excList = CSVPathDataManager.Instance.GetCSVPathData(CSVExport.CSVExDefine.FID.EXTERNAL_COMMUNICATION, 0, 0);
            foreach (CSVPathDataInfo tmp in excList)
            {
                if (IsJobConposition(tmp.JobNo, tmp.ActionNo))
                {
                    DataRow dr = m_dtJobActionType.NewRow();
                    dr[COLNAME_JOB_NO] = tmp.JobNo;
                    dr[COLNAME_XX_ACTION_NO] = tmp.ActionNo;
                    dr[COLNAME_ACTION_TYPE] = (ushort)2;  // 外部通信
                    m_dtJobActionType.Rows.Add(dr);
                }
            }

            // Sorting by job then action number fixes the order in which SetProperty walks the
            // rows, whichever source a row came from.
            m_viewJobActionType = new DataView(m_dtJobActionType);
            m_viewJobActionType.Sort
                = string.Format("{0},{1}", COLNAME_JOB_NO, COLNAME_XX_ACTION_NO);
        }

        /// <summary>
        /// メンバ変数セット
        /// </summary>
        internal override void SetProperty()
        {
            // Reads the same view row three times; the stored action number is not copied but
            // split by GetRoutineType and GetActionNo.
            JobId = m_viewJobActionType[m_nowRowIndex].Row.Field<ushort>(COLNAME_JOB_NO).ToString();
            ActionTypeCode = m_viewJobActionType[m_nowRowIndex].Row.Field<ushort>(COLNAME_ACTION_TYPE).ToString();
            ushort xxActionNo = m_viewJobActionType[m_nowRowIndex].Row.Field<ushort>(COLNAME_XX_ACTION_NO);
            ActionId = GetActionNo(xxActionNo).ToString();
            RoutineTypeCode = GetRoutineType(xxActionNo).ToString();
        }

        /// <summary>
        /// ジョブ構成に存在する通信か
        /// </summary>
        /// <param name="jobid">ジョブナンバー</param>
        /// <param name="xxActionNo">XXアクションナンバー</param>
        /// <returns></returns>
        private bool IsJobConposition(ushort jobid, ushort xxActionNo)
        {
            // Defaults to false, so an unknown job or a configuration other than MAIN or EXTEND
            // rejects the pair.
            bool val = false;

            // ジョブ情報取得
            DataTable csvTable = new DataTable();
            // The job CSV table is fetched again on every call.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.JOB, out csvTable);

            // ジョブ情報取得
            DataRow result = csvTable.AsEnumerable()
                .Where(job => job.Field<string>("JOB NO") == jobid.ToString())
                .FirstOrDefault();
            // Job numbers are matched as text against the decimal string of jobid, so a CSV value
            // of "05" does not match job 5 and the pair is rejected here.
            if (result == null)
            {
                return val;
            }

            // Under MAIN only routine type 2 passes; types 1 and 3 are rejected whatever the pre
            // and post counts.
            if (result.Field<string>("JOB CONFIGURATION") == "MAIN")
            {
                // メインルーチン
                if (2 == GetRoutineType(xxActionNo))
                {
                    val = true;
                }
            }
            else if (result.Field<string>("JOB CONFIGURATION") == "EXTEND")
            {
                ushort preActtion = 0;
                ushort postActtion = 0;

                // プレルーチン/ポストルーチン
                string wrkPreActionNum = result.Field<string>("PRE ACTION NUM");
                string wrkPostActionNum = result.Field<string>("POST ACTION NUM");
                // A failed parse leaves the count at 0, so an empty or non-numeric PRE or POST
                // ACTION NUM rejects routine type 1 or 3 respectively.
                ushort.TryParse(wrkPreActionNum, out preActtion);
                ushort.TryParse(wrkPostActionNum, out postActtion);
                // Example: EXTEND with PRE ACTION NUM 2 and POST ACTION NUM 0 accepts routine
                // types 1 and 2 but rejects 3.
                if ((2 == GetRoutineType(xxActionNo)) 
                    || ((1 == GetRoutineType(xxActionNo)) && (0 < preActtion))
                    || ((3 == GetRoutineType(xxActionNo)) && (0 < postActtion)))
                {
                    val = true;
                }
            }

            return val;
        }
    }
}
