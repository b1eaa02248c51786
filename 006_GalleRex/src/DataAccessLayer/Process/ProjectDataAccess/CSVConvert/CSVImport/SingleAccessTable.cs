/*
 * Checks the access table sheet for duplicate values during CSV import. Two hash sets hold the
 * access table numbers and names seen so far. InitSingleProcess clears them after the base
 * initialization, so each run starts empty. CheckUnique chooses a set by the current column ID and
 * passes the cell text to the shared CheckUnique overload; any other column goes to the base class
 * check.
 */
using System.Collections.Generic;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// アクセステーブルシートのインポートクラス
    /// </summary>
    class SingleAccessTable : SingleBase
    {
        #region プロパティ変数定義

        /// <summary>
        /// アクセステーブル番号
        /// </summary>
        private HashSet<string> m_accessTableNoList = new HashSet<string>();
        /// <summary>
        /// アクセステーブル名称
        /// </summary>
        private HashSet<string> m_accessTableNameList = new HashSet<string>();
        #endregion

        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            //基本クラスを先行し、各リストをクリアを行う
            base.InitSingleProcess(fid);
            // The sets are fields, so without this clear, values from an earlier run would still
            // be in them for the next sheet.
            m_accessTableNoList.Clear();
            m_accessTableNameList.Clear();
        }

        internal override bool CheckUnique()
        {
            bool resultFlag = false;
            // The cell is read by the column name that CID2NAME maps from the current m_columnID.
            string tagText = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);

            //重複チェックのリスト判定
            switch (m_columnID)
            {
                case CSVExDefine.CID.ACCESS_TABLE__ACCESS_TABLE_NO:     //アクセステーブル番号は共通クラスで判定
                    // The same set stays in use for every row until the next InitSingleProcess, so
                    // values are compared across the whole sheet.
                    resultFlag = CheckUnique(tagText, ref m_accessTableNoList);
                    break;
                case CSVExDefine.CID.ACCESS_TABLE__ACCESS_TABLE_NAME:   //アクセステーブル名称は共通クラスで判定
                    resultFlag = CheckUnique(tagText, ref m_accessTableNameList);
                    break;
                default:
                    resultFlag = base.CheckUnique();                    //基本クラスで個別判定を実施
                    break;
            }
            return resultFlag;
        }
    }
}
