/*
 * Keeps pairs of old and new job IDs in the base ChangedIDInfo, each wrapped in
 * JobsReferenceIDInfo. GetNewID looks up an old ID and caches the mapped value in NewJobID. That
 * property is only meaningful right after GetNewID returns true. The static helper finds this type
 * in a mixed list.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///-----------------------------
    /// <summary>
    /// Jobsテーブルの変数ID変換情報クラス
    /// </summary>
    internal class JobsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 変換されたジョブID
        /// </summary>
        private ushort m_newJobID = 0;

        /// <summary>
        /// 変換されたジョブIDを公開
        /// </summary>
        public ushort NewJobID { get { return m_newJobID; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobsChangedIDInfo() :base() { }

        /// <summary>
        /// 変換前ID/変換後IDから変換情報を格納
        /// </summary>
        /// <param name="nowJobID">変換前ID</param>
        /// <param name="newJobID">変換後ID</param>
        public void Add(
            ushort nowJobID,
            ushort newJobID
            )
        {
            // Both IDs are wrapped as JobsReferenceIDInfo so that the base Add stores them as a
            // matching pair.
            this.Add(new JobsReferenceIDInfo(nowJobID), new JobsReferenceIDInfo(newJobID));
        }

        /// <summary>
        /// ジョブIDから新ジョブIDを取得
        /// </summary>
        /// <param name="jobID">変換前ジョブID</param>
        /// <returns>存在有無</returns>
        public bool GetNewID(ushort jobID)
        {
            JobsReferenceIDInfo info = new JobsReferenceIDInfo(jobID);
            // On a match the base NewID is cast back and its JobID is cached. On a miss the
            // earlier NewJobID value stays in place.
            bool isExists = this.Search(info);
            if (isExists)
            {
                m_newJobID = ((JobsReferenceIDInfo)this.NewID).JobID;
            }
            return isExists;
        }

        /// <summary>
        /// ジョブと紐づくジョブ変換情報を取得(Insert用)
        /// </summary>
        /// <param name="infos">ジョブ紐づく変換情報リスト</param>
        /// <returns>ジョブと紐づくジョブ変換情報</returns>
        static public JobsChangedIDInfo GetJobsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            JobsChangedIDInfo result = null;
            // Only the first JobsChangedIDInfo in the list counts. Returns null if the list has
            // none.
            foreach (var info in infos)
            {
                if (info is JobsChangedIDInfo)
                {
                    result = (JobsChangedIDInfo)info;
                    break;
                }
            }
            return result;
        }
    }
}
