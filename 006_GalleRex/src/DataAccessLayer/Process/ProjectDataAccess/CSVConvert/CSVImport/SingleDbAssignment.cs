/*
 * Adds per-row uniqueness checks for the DbAssignment table on top of SingleBase. ASSIGNMENT NO
 * and ACCESS FIELD NO are each keyed together with the job and action folder numbers and checked
 * against their own set, which lives across rows until InitSingleProcess clears it. Every other
 * column falls back to the base check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /**
     * @file SingleDbAssignment.cs
     * @brief 単項目チェッククラス
     *
     * TABLE:DbAssignmentの単項目チェックを行う。
     * @date 2015/11/13
     * @version 1.1
     */
    class SingleDbAssignment : SingleBase
    {
        /// <summary>
        /// Sets for the two composite keys, reset only in InitSingleProcess, so uniqueness is
        /// judged over all rows handled since that reset.
        /// </summary>
        HashSet<string> m_assignmentNoList = new HashSet<string>();
        HashSet<string> m_fieldNoList = new HashSet<string>();

        /// <summary>
        /// 各単項目チェッククラスの初期化処理
        /// </summary>
        /// <param name="fid">CSVファイル管理ID</param>
        /// @date 2015.11.13
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            // Clearing here keeps keys from an earlier pass out of the next one.
            m_assignmentNoList.Clear();
            m_fieldNoList.Clear();
        }

        /// <summary>
        /// 項目列の一意性チェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2015.11.12
        internal override bool CheckUnique()
        {
            bool result = false;
            switch (m_columnID)
            {
                case CSVExDefine.CID.DB_ASSIGNMENT__ASSIGNMENT_NO:
                    // The folder numbers are read as UInt16 and turned into decimal text, so
                    // folders 1 and 2 with ASSIGNMENT NO "5" give the parts "1", "2", "5"; the
                    // same number under another folder pair is a different key.
                    List<string> assignmentList = new List<string>()
                {
                    m_csvDataRow.Field<UInt16>("COL JOB FOLDER NO").ToString(),
                    m_csvDataRow.Field<UInt16>("COL ACTION FOLDER NO").ToString(),
                    m_csvDataRow.Field<string>("ASSIGNMENT NO")
                };
                    result = CheckUnique(assignmentList, ref m_assignmentNoList);
                    break;

                case CSVExDefine.CID.DB_ASSIGNMENT__ACCESS_FIELD_NO:
                    List<string> assignFieldList = new List<string>() {
                        m_csvDataRow.Field<UInt16>("COL JOB FOLDER NO").ToString(),
                        m_csvDataRow.Field<UInt16>("COL ACTION FOLDER NO").ToString(),
                        m_csvDataRow.Field<string>("ACCESS FIELD NO")
                    };
                    result = CheckUnique(assignFieldList, ref m_fieldNoList);
                    break;

                default:
                    // Columns without a table-specific rule use the base uniqueness check.
                    result = base.CheckUnique();
                    break;
            }
            return result;
        }
    }
}
