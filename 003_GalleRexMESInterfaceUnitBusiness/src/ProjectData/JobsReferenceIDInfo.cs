/*
 * Reference key that holds just a job ID, stored in the base `ReferenceIDInfo` as a one-element
 * array. The two static helpers take a list mixing several `ReferenceIDInfo` kinds and pick out
 * the job entries. `GetDistinctList` also drops duplicates, using `ReferenceIDInfoComparer` to
 * decide which entries are equal.
 */
using System.Collections.Generic;
using System.Linq;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// JobsReferenceIDInfoテーブルキーの条件クラス
    /// </summary>
    internal class JobsReferenceIDInfo : ReferenceIDInfo
    {
        #region フィールド
        /// <summary>
        /// Index 0 is the only element either constructor stores.
        /// </summary>
        public ushort JobID { get { return m_referenceIDInfo[0]; } }
        #endregion

        #region コンストラクタ
        public JobsReferenceIDInfo( ushort jobID )
            : base( new ushort[] { jobID } )
        {
        }
        public JobsReferenceIDInfo( ushort jobID, string columnName )
            : base( new ushort[] { jobID }, columnName )
        {
        }
        #endregion

        #region 公開クラス

        /// <summary>
        /// 値をリストにして返す
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<JobsReferenceIDInfo> GetList( List<ReferenceIDInfo> infos )
        {
            List<JobsReferenceIDInfo> jobRefList = new List<JobsReferenceIDInfo>();

            foreach ( ReferenceIDInfo info in infos )
            {
                // Entries of any other `ReferenceIDInfo` type are skipped; the job entries keep
                // their input order.
                if ( info is JobsReferenceIDInfo )
                {
                    jobRefList.Add( (JobsReferenceIDInfo)info );
                }
            }
            return jobRefList;
        }

        /// <summary>
        /// 重複除外リストを取得
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<JobsReferenceIDInfo> GetDistinctList( List<ReferenceIDInfo> infos )
        {
            // The list is widened back to `ReferenceIDInfo` so `Distinct` can use the comparer.
            // `Distinct` keeps the first of each equal group, in encounter order.
            List<ReferenceIDInfo> jobRefList = JobsReferenceIDInfo.GetList( infos ).ToList<ReferenceIDInfo>();
            var distinctInfos = jobRefList.Distinct( new ReferenceIDInfoComparer() );

            List<JobsReferenceIDInfo> retInfos = new List<JobsReferenceIDInfo>();

            // Every element came from `GetList`, so the cast in this foreach always succeeds.
            foreach ( JobsReferenceIDInfo info in distinctInfos )
            {
                retInfos.Add( info );
            }
            return retInfos;
        }



        #endregion
    }
}
