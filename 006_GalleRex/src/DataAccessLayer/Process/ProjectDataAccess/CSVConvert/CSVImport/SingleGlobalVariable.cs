/*
 * Adds the GLOBAL_VARIABLE rules to the SingleBase per-column checks: LENGTH is NG when DATA TYPE
 * is UNICODE, and the variable number and the variable name are each kept unique across the file.
 * InitSingleProcess empties the two key sets, so it must run before the rows of a file are
 * checked.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Generic;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// GLOBAL_VARIABLEの単項目チェック用クラス
    /// </summary>
    class SingleGlobalVariable : SingleBase
    {
        private const string UNICODE = "UNICODE";

        private HashSet<string> m_variableNoList = new HashSet<string>();
        private HashSet<string> m_variableNameList = new HashSet<string>();

        /// <summary>
        /// 開始時初期化処理
        /// </summary>
        /// <param name="fid"></param>
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);

            m_variableNoList.Clear();
            m_variableNameList.Clear();
        }

        /// <summary>
        ///  単項目チェック履歴辞書を登録する
        /// </summary>
        internal override void SetReferenceColumns()
        {
            base.SetReferenceColumns();

            // LENGTH is linked to DATA TYPE, so CheckReferenceSetting reads refCols[0] as the DATA
            // TYPE column of the same row.
            AddReferenceColumns(CSVExDefine.CID.GLOBAL_VARIABLE__LENGTH, CSVExDefine.CID.GLOBAL_VARIABLE__DATA_TYPE);
        }

        /// <summary>
        /// 任意の参照列の内容チェック
        /// </summary>
        /// <returns></returns>
        protected override bool CheckReferenceSetting()
        {
            bool ret = false;

            List<CSVExDefine.CID> refCols;
            //　登録されている辞書をチェック
            ret = m_refColumns.TryGetValue(m_columnID, out refCols);
            if (ret)
            {
                //　現在のチェック列のCIDに対応する辞書を調べていく
                //　パラメータ解説 : CID2NAME対応より、参照列辞書の0から、チェック対象列名を指定する
                string value = this.m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCols[0]]);
                switch (m_columnID)
                {
                    case CSVExDefine.CID.GLOBAL_VARIABLE__LENGTH:
                        // 「DATA TYPE」=UNICODEの場合、エラーとする
                        if (UNICODE == value)
                        {
                            ret = false;
                        }
                        break;
                    default:
                        //　※上記にないCIDは、CheckReferenceCellValueでfalseするはず
                        // ここには到達しない。
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 一意キーチェック
        /// </summary>
        internal override bool CheckUnique()
        {
            bool ret = false;

            string value = this.m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
            switch (m_columnID)
            {
                // Number and name use separate sets, so a repeated number and a repeated name are
                // each caught on their own. Columns with no key here fall back to the base class
                // check.
                case CSVExDefine.CID.GLOBAL_VARIABLE__VARIABLE_NO:
                    ret = this.CheckUnique(value, ref m_variableNoList);
                    break;
                case CSVExDefine.CID.GLOBAL_VARIABLE__VARIABLE_NAME:
                    ret = this.CheckUnique(value, ref m_variableNameList);
                    break;
                default:
                    ret = base.CheckUnique();
                    break;
            }
            return ret;
        }
    }
}
