/*
 * Builds an in-memory table of job-to-tag pairs from the job-condition rows of a DataSet and
 * answers per-job tag lookups from it. Init must run first: it clears the table and adds a row for
 * each tag referenced by conditions of type 3 or 5, and GetTagList then selects one job's rows and
 * parses their tag IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    // SDカードへ格納するデータのうち、使用しないジョブで参照しているタグ情報
    // 常に利用可能なタグを除外し、SDカードへ格納するデータのうち
    // 使用しないジョブで参照しているタグの情報を格納する。

    // 一時的なオブジェクトのため、テーブル定義のコードはプロジェクト定義の編集で使用している
    // クラスよりソースをコピーして、持たせる方向で行いました。
    // 参考元 DataAccessLayer.Entity.TagListForUsedJob.cs
    class TagListForUsedJob
    {

        /// <summary>
        /// Each row of this two-column table links one job to one referenced tag, and the same pair
        /// may appear more than once.
        /// </summary>
        private DataTable m_tagList;        // 使用しないジョブで参照しているタグのリスト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagListForUsedJob()
        {

            // テーブルの作成
            m_tagList = new DataTable("TAG_LIST");
            {

                // 列の作成
                m_tagList.Columns.Add("JOBS_ID", typeof(decimal));
                m_tagList.Columns.Add("TAG_ID", typeof(int));
            }
        }

        #region メソッド群

        /// <summary>
        /// 処理種別を指定して使用しているタグのリストを受け取るメソッド
        /// </summary>
        /// <param name="jobId">[in]ジョブのID</param>
        /// <param name="tagList">[out]タグのリスト</param>
        internal void GetTagList(int jobId, out List<int> tagList)
        {
            // A new list is made on every call, so a job with no rows gives an empty list, and a
            // tag listed twice for the job appears twice.
            tagList = new List<int>();

            // ジョブのレコードの列挙
            foreach (DataRow record in m_tagList.Select("JOBS_ID = " + jobId.ToString()))
            {
                // タグのリストに追加
                tagList.Add(int.Parse(record["TAG_ID"].ToString()));
            }
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        internal void Init(DataSet mupProjectData)
        {
            DataRow record = null;

            // クリア
            m_tagList.Clear();

            // The variable is reused across iterations and overwritten from each row's type column
            // before the comparison.
            decimal type = 0;

            // ジョブ条件を列挙する
            if (mupProjectData.Tables.Contains(ConstNameMup.TableJCONDITIONS))
            {
                // Without the job-condition table, the method leaves m_tagList empty after the
                // Clear above.
                foreach (DataRow jCondition in mupProjectData.Tables[ConstNameMup.TableJCONDITIONS].Rows)
                { 

                    // The type value is read as text and parsed, so a non-numeric value throws and
                    // stops the scan, keeping any rows already added; types other than 3 and 5 add
                    // no row.
                    type = decimal.Parse(jCondition[ConstNameMup.ColumnType].ToString());
                    // 判断の場合は監視タグと比較タグを追加
                    // アウトオブレンジ判断は開始タグと終了タグを追加
                    if (3 == type)
                    {
                        record = m_tagList.NewRow();
                        record["JOBS_ID"] = jCondition[ConstNameMup.ColumnJobsId];
                        record["TAG_ID"] = jCondition[ConstNameMup.ColumnMonitortag];
                        m_tagList.Rows.Add(record);


                        // 比較値がタグの場合、タグも追加する
                        if ("0" == jCondition[ConstNameMup.ColumnComparetype].ToString())
                        {
                            // This row is reached only when the compare-type column's text is
                            // exactly "0"; any other value leaves the condition with just its
                            // monitor tag.
                            record = m_tagList.NewRow();
                            record["JOBS_ID"] = jCondition[ConstNameMup.ColumnJobsId];
                            record["TAG_ID"] = jCondition[ConstNameMup.ColumnComparetag];
                            m_tagList.Rows.Add(record);
                        }
                    }
                    else if(5 == type)
                    {
                        // 開始タグを追加する
                        record = m_tagList.NewRow();
                        // Type 5 always adds two rows, the start tag and then the end tag, with no
                        // test like the compare-type check above.
                        record["JOBS_ID"] = jCondition[ConstNameMup.ColumnJobsId];
                        record["TAG_ID"] = jCondition[ConstNameMup.ColumnStarttag];
                        m_tagList.Rows.Add(record);

                        // 終了タグを追加する
                        record = m_tagList.NewRow();
                        record["JOBS_ID"] = jCondition[ConstNameMup.ColumnJobsId];
                        record["TAG_ID"] = jCondition[ConstNameMup.ColumnEndtag];
                        m_tagList.Rows.Add(record);
                    }                  
                }
            }
        }
        #endregion
    }
}
