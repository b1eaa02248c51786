/*
 * Exposes the rows of the DB sorting-order CSV table to the import, one row per m_nowRowIndex.
 * InitInfo fetches the table by its file ID and sets the row count. SetProperty converts the
 * current row into string properties and splits the action folder number into a routine type and
 * an action number.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSV取込用：ソート条件
    /// </summary>
    internal class InfoPjdOrderByConditions : InfoBase
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal String JobId
        {
            get;
            private set;
        }

        /// <summary>
        /// ルーチン区分
        /// </summary>
        internal String RoutineTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// アクションID
        /// </summary>
        internal String ActionId
        {
            get;
            private set;
        }

        /// <summary>
        /// ソート指定No.
        /// </summary>
        internal String SortingOrderNo
        {
            get;
            private set;
        }

        /// <summary>
        /// アクセス項目No.
        /// </summary>
        internal String AccessFieldNo
        {
            get;
            private set;
        }

        /// <summary>
        /// 順番
        /// </summary>
        internal String Order
        {
            get;
            private set;
        }

        /// <summary>
        /// ソート条件テーブル
        /// </summary>
        private DataTable m_dtDBSortingOrder;

        /// <summary>
        /// 情報初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.DB_SORTING_ORDER, out m_dtDBSortingOrder);
            // An empty sorting-order table gives a row count of zero.
            m_numOfRow = m_dtDBSortingOrder.Rows.Count;
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            // The job folder number is read as UInt16 before ToString, so that column must hold
            // UInt16 values; a DBNull there throws instead of becoming empty.
            JobId = m_dtDBSortingOrder.Rows[m_nowRowIndex].Field<UInt16>("COL JOB FOLDER NO").ToString();
            // One column encodes both the routine type and the action number, and GetRoutineType
            // and GetActionNo each derive their own part from it.
            UInt16 checkActionNoAndRoutineType = m_dtDBSortingOrder.Rows[m_nowRowIndex].Field<UInt16>("COL ACTION FOLDER NO");
            RoutineTypeCode = GetRoutineType(checkActionNoAndRoutineType).ToString();
            ActionId = GetActionNo(checkActionNoAndRoutineType).ToString();
            // The remaining columns are copied as text with no conversion, and DBNull becomes an
            // empty string.
            SortingOrderNo = m_dtDBSortingOrder.Rows[m_nowRowIndex]["SORTING ORDER NO"].ToString();
            AccessFieldNo = m_dtDBSortingOrder.Rows[m_nowRowIndex]["ACCESS FIELD NO"].ToString();
            Order = m_dtDBSortingOrder.Rows[m_nowRowIndex]["ORDER"].ToString();
        }
    }
}
