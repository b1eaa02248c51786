using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Generic;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DB_SORTING_ORDERの単項目チェック用クラス
    /// </summary>
    class SingleDbSortingOrder : SingleBase
    {
        /// <summary>
        /// Holds the composite keys seen so far in this file; cleared for each file.
        /// </summary>
        private HashSet<string> m_sortingOrderNoList = new HashSet<string>();

        /// <summary>
        /// 開始時初期化処理
        /// </summary>
        /// <param name="fid"></param>
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);

            m_sortingOrderNoList.Clear();
        }

        /// <summary>
        /// 一意キーチェック
        /// </summary>
        internal override bool CheckUnique()
        {
            bool ret = false;

            List<string> value;
            switch (m_columnID)
            {
                case CSVExDefine.CID.DB_SORTING_ORDER__SORTING_ORDER_NO:
                    // A sorting order number only has to be unique inside its job and action
                    // folder, so the key is job, action and number together. The folder columns
                    // are UInt16, as CSVDataTableManager adds them.
                    value = new List<string>(){ 
                        this.m_csvDataRow.Field<ushort>("COL JOB FOLDER NO").ToString(),
                        this.m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO").ToString(),
                        this.m_csvDataRow.Field<string>("SORTING ORDER NO")};
                    ret = this.CheckUnique(value, ref m_sortingOrderNoList);
                    break;
                default:
                    ret = base.CheckUnique();
                    break;
            }
            return ret;
        }
    }
}
