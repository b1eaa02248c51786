using System;
using System.Data;
using System.Data.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonFramework;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 表D 通知データを操作するクラス。
    /// </summary>
    internal class JobsNoticeDataAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// JobsNoticeDataAccessorオブジェクトを生成します。
        /// </summary>
        /// <param name="projectDatabase">アクセスするプロジェクトデータベースを指定します。</param>
        /// <param name="tableName">アクセス対象のテーブル名を指定します。</param>
        public JobsNoticeDataAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 引数で指定された条件のデータを取得し、DataTableで返します。
        /// </summary>
        /// <returns>取得したデータ</returns>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">通知コード</param>
        /// <param name="noticeID">通知ID</param>
        public DataTable GetDataByKey(UInt16 jobID = 0,
                                      UInt16 noticeCode = 0,
                                      UInt16 noticeID = 0)
        {
            // With noticeID 0 the filter narrows by job and notice code where they are nonzero;
            // with a nonzero noticeID the full three-part key is used.
            DataTable ret;

            if (noticeID == 0)
            {
                string filter = CreateFilterString(jobID, noticeCode, noticeID);
                ret = this.SelectData(filter, null);
            }
            else
            {
                ret = this.SelectData(new UInt16[] { jobID, noticeCode, noticeID });
            }
            return ret;
        }

        /// <summary>
        /// このDBモジュールでのデフォルトの並び順を決めるメソッド。
        /// </summary>
        /// <returns>並び順を表す文字列</returns>
        protected override string GetOrderString()
        {
            string ret = String.Format("{0}, {1}, {2}", "JB_ID", "JB_NTC_CD", "NTC_ID");
            return ret;
        }

        /// <summary>
        /// 検索条件文字列を作成する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="noticeCode">通知コード</param>
        /// <param name="noticeID">通知ID</param>
        /// <returns>フィルタ用文字列</returns>
        private string CreateFilterString(UInt16 jobID = 0,
                                          UInt16 noticeCode = 0,
                                          UInt16 noticeID = 0)
        {
            // Each nonzero part replaces the filter with a longer one that carries the earlier
            // parts, even at 0, except that a notice code alone is not joined to a job ID of 0:
            // job 1, code 0, notice 4 gives "JB_ID=1 and JB_NTC_CD=0 and NTC_ID=4".
            string filter = null;

            if (jobID != 0)
            {
                filter = String.Format("{0}={1}", "JB_ID", jobID);
            }

            if (noticeCode != 0)
            {
                filter = jobID != 0
                    ? String.Format("{0}={1} and {2}={3}", "JB_ID", jobID, "JB_NTC_CD", noticeCode)
                    : String.Format("{0}={1}", "JB_NTC_CD", noticeCode);
            }

            if (noticeID != 0)
            {
                filter = String.Format("{0}={1} and {2}={3} and {4}={5}", "JB_ID", jobID, "JB_NTC_CD", noticeCode, "NTC_ID", noticeID);
            }

            return filter;
        }
    }
}
