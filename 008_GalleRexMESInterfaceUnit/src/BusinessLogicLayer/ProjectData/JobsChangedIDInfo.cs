/*
 * Records old-to-new job ID pairs as JobsReferenceIDInfo objects through the ChangedIDInfo base.
 * GetNewID looks up a current ID through the base Search and exposes the mapped ID in NewJobID.
 * GetJobsChangedIDInfo picks this object out of a list of mixed change records.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ジョブIDの変更内容の情報クラス
    /// </summary>
    internal class JobsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 新しいジョブID
        /// </summary>
        private ushort m_newJobID;

        /// <summary>
        /// 新しいジョブID 取得用プロパティ
        /// </summary>
        public ushort NewJobID
        {
            // Holds the result of the last successful GetNewID. A miss leaves it unchanged, so
            // callers should read it only after GetNewID returns true.
            get { return m_newJobID; }
        }




        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobsChangedIDInfo()
        {
        }

        /// <summary>
        /// 変更情報を追加
        /// </summary>
        /// <param name="nowJobID">現在のジョブID</param>
        /// <param name="newJobID">新しいジョブID</param>
        public void Add(ushort nowJobID, ushort newJobID)
        {
            // Both IDs are wrapped as job references so that the base class stores them as a
            // matched pair.
            Add(new JobsReferenceIDInfo(nowJobID), new JobsReferenceIDInfo(newJobID));
        }

        /// <summary>
        /// 新しいIDを取得
        /// </summary>
        /// <param name="jobID">現在のジョブID</param>
        /// <returns>新しいIDが見つかった場合はtrue、見つからなかった場合はfalse</returns>
        public bool GetNewID(ushort jobID)
        {
            bool result = false;
            JobsReferenceIDInfo refInfo = new JobsReferenceIDInfo(jobID);

            // Search compares a probe built from the current ID with the stored old IDs. On a hit,
            // NewID gives the paired new reference.
            result = Search(refInfo);
            if (result)
            {
                m_newJobID = ((JobsReferenceIDInfo)NewID).JobID;
            }

            return result;
        }

        /// <summary>
        /// ジョブIDの変更内容の情報クラスを取得する
        /// </summary>
        /// <param name="infos">情報クラスリスト</param>
        /// <returns>ジョブIDの変更内容の情報クラス</returns>
        public static JobsChangedIDInfo GetJobsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first JobsChangedIDInfo in the list, or null when the list has none.
            JobsChangedIDInfo changedIDInfo = null;

            foreach (ChangedIDInfo info in infos)
            {
                if (info is JobsChangedIDInfo)
                {
                    changedIDInfo = (JobsChangedIDInfo)info;
                    break;
                }
            }

            return changedIDInfo;
        }

    }
}
