/*
 * Adds per-row checks for the LocalVariable table to SingleBase. VARIABLE NO and VARIABLE NAME are
 * checked for uniqueness against separate sets that last across rows until InitSingleProcess
 * clears them. SetReferenceColumns registers LENGTH as depending on DATA TYPE, and
 * CheckReferenceSetting reads that registration back to decide whether LENGTH takes part in the
 * dependency check for the current row.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /**
     * @file SingleLocalVariable.cs
     * @brief 単項目チェッククラス
     *
     * TABLE:LocalVariableの単項目チェックを行う。
     * @date 2015/11/13
     * @version 1.1
     */
    class SingleLocalVariable : SingleBase
    {
        /// 文字列
        private const string UNICODE = "UNICODE";

        HashSet<string> m_variableNoList = new HashSet<string>();
        HashSet<string> m_variableNameList = new HashSet<string>();

        /// <summary>
        /// 各単項目チェッククラスの初期化処理
        /// </summary>
        /// <param name="fid">CSVファイル管理ID</param>
        /// @date 2015.11.13
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            // Both sets are emptied so values from a previous pass are not counted against the
            // next one.
            m_variableNoList.Clear();
            m_variableNameList.Clear();
        }

        /// <summary>
        /// 依存関係のある項目列を取得
        /// </summary>
        /// @date 2015.11.13
        internal override void SetReferenceColumns()
        {
            // Base registrations stay in place; this only adds the LENGTH to DATA TYPE link.
            base.SetReferenceColumns();

            //LENGTH
            AddReferenceColumns(CSVExDefine.CID.LOCAL_VARIABLE__LENGTH,
                                CSVExDefine.CID.LOCAL_VARIABLE__DATA_TYPE);
        }

        /// <summary>
        /// 依存関係のチェック項目か判定する
        /// </summary>
        /// <returns>true:この単項目チェックで実施する</returns>
        /// <returns>false:この単項目チェックで実施しない</returns>
        /// @date 2015.11.13
        protected override bool CheckReferenceSetting()
        {
            bool targetFlag = false;
            List<CSVExDefine.CID> referenceColumn;
            // Unregistered columns return false at once; for registered ones the first reference
            // column supplies the value tested below.
            targetFlag = m_refColumns.TryGetValue(m_columnID, out referenceColumn);
            if (targetFlag)
            {
                string name = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[referenceColumn[0]]);
                switch (m_columnID)
                {
                    //LENGTH
                    case CSVExDefine.CID.LOCAL_VARIABLE__LENGTH:
                        // LENGTH is dropped only when DATA TYPE is exactly "UNICODE"; any other
                        // value, null included, leaves it true.
                        if (UNICODE == name)
                        {
                            targetFlag = false;
                        }
                        break;
                    default:
                        // A registered column with no rule here is not handled by this class.
                        targetFlag = false;
                        break;
                }
            }
            return targetFlag;
        }

        /// <summary>
        /// 項目列の一意性チェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2015.11.12
        internal override bool CheckUnique()
        {
            bool result = false;
            // The value is read by the column's CSV name through CID2NAME before the switch picks
            // the set.
            string checkValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
            switch (m_columnID)
            {
                case CSVExDefine.CID.LOCAL_VARIABLE__VARIABLE_NO:
                    result = CheckUnique(checkValue, ref m_variableNoList);
                    break;
                case CSVExDefine.CID.LOCAL_VARIABLE__VARIABLE_NAME:
                    result = CheckUnique(checkValue, ref m_variableNameList);
                    break;
                default:
                    result = base.CheckUnique();
                    break;
            }
            return result;
        }
    }
}
