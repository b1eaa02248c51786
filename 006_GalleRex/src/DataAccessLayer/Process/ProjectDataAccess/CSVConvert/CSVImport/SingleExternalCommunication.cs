/*
 * Declares which external-communication columns depend on which other column and decides, per
 * column, whether a reference setting is needed. SetReferenceColumns registers pairs through
 * AddReferenceColumns into m_refColumns, forming chains such as mismatch notice destination to
 * mismatch notice to judge result to wait completion. CheckReferenceSetting looks up the current
 * m_columnID and reads the first column it depends on from the current CSV row. It reports true
 * only when that controlling value is not enabled.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 外部通信命令のクラス
    /// </summary>
    class SingleExternalCommunication : SingleBase
    {
        /// <summary>
        /// 参照関係を設定
        /// </summary>
        internal override void SetReferenceColumns()
        {
            // 親クラスの処理を呼び出す
            base.SetReferenceColumns();

            // 画面との関係
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__WAIT_COMPLETION);
            
            // Each call pairs a dependent column with the column that controls it; the
            // return-value column depends on the notify flag, which in turn depends on wait
            // completion.
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__RETURN_VALUE
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__WAIT_COMPLETION);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__EXPECTED_VALUE
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_OPERATION
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE);
            AddReferenceColumns(CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA
                , CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE);
        }

        /// <summary>
        /// 参照関係の設定が必要かどうか
        /// </summary>
        protected override bool CheckReferenceSetting()
        {
            bool check = false;
            List<CSVExDefine.CID> refList;
            check = m_refColumns.TryGetValue(m_columnID, out refList);
            if (check)
            {
                // Only refList[0] is read, using the column name from CID2NAME, and the cell must
                // be typed as string for Field<string>.
                string flgValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refList[0]]);

                switch (m_columnID)
                {
                    // 完了待ちを含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE:

                    // 外部通信命令実行結果を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__RETURN_VALUE:

                        // 判定出力を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT:

                        // 期待値を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__EXPECTED_VALUE:

                        // 不一致動作を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_OPERATION:

                        // 不一致通知を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE:

                        // 不一致通知の通知先を含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST:

                        // 不一致通知のデータを含む
                    case CSVExDefine.CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA:

                        // An enabled controlling value clears check. For example, JUDGE_RESULT
                        // returns false when its WAIT_COMPLETION cell is enabled and true when
                        // that cell is not enabled.
                        if (CheckCommon.IsEnable(flgValue))
                        {
                            check = false;
                        }
                        break;
                    // A registered column outside the eight cases always returns false, as does
                    // any column with no entry in m_refColumns.
                    default:
                        check = false;
                        break;
                }
            }
            return check;
        }
    }
}
