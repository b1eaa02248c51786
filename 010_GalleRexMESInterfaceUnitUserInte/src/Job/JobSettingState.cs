/*
 * Tracks whether each job settings page is needed, possible and settled, plus the currently
 * selected page, and supports undo through a checkpoint. MakeCheckPoint stores a deep copy made by
 * Clone. RollbackCheckPoint copies the three flags from that copy back into the live page state
 * objects and then discards it. JobSettingStateChanged is raised only by
 * NotifyJobSettingStateChange, which callers must invoke themselves.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブファイル設定画面画面設定状況クラス
    /// </summary>
    public class JobSettingState : ICloneable
    {
        private Dictionary<JobCommon.JobPage, JobPageState> m_pageStateList;

        /// <summary>
        /// Snapshot from MakeCheckPoint; it is null when none is pending, including after a
        /// rollback.
        /// </summary>
        private JobSettingState CheckPoint;

        /// <summary>
        /// 画面設定状況イベント
        /// </summary>
        internal event EventHandler JobSettingStateChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobSettingState()
        {
            m_pageStateList = new Dictionary<JobCommon.JobPage, JobPageState>();
            m_currentPage = JobCommon.JobPage.None;
        }

        private JobCommon.JobPage m_currentPage;

        /// <summary>
        /// 現在選択されているページ
        /// </summary>
        public JobCommon.JobPage CurrentPage
        {
            get { return m_currentPage; }
            set { m_currentPage = value; }
        }

        /// <summary>
        /// ページ状態を取得する
        /// </summary>
        /// <param name="jobPage">ジョブファイル設定画面</param>
        /// <returns>ページ状態</returns>
        public JobPageState GetPageState(JobCommon.JobPage jobPage)
        {
            // Returns null for a page that was never added rather than throwing.
            JobPageState pageState = null;
            bool isContainsKey = m_pageStateList.ContainsKey(jobPage);

            if (isContainsKey)
            {
                pageState = m_pageStateList[jobPage];
            }

            return pageState;
        }

        /// <summary>
        /// ページ状態を追加する
        /// </summary>
        /// <param name="jobPage">ジョブファイル設定画面</param>
        /// <param name="jobPageState">ページ状態</param>
        public void AddPageState(JobCommon.JobPage jobPage, JobPageState jobPageState)
        {
            // Dictionary.Add throws ArgumentException if the page was already added, so each page
            // can be registered only once.
            m_pageStateList.Add(jobPage, jobPageState);
        }

        /// <summary>
        /// JobSettingState複製メソッド
        /// </summary>
        /// <returns>複製オブジェクト</returns>
        public object Clone()
        {
            // MemberwiseClone copies CheckPoint, the current page and the event's handlers by
            // reference. Only the page dictionary is rebuilt below with cloned states, so changing
            // the copy's flags leaves the original unchanged.
            JobSettingState newJobSettingState = (JobSettingState)this.MemberwiseClone();
            if (null != this.m_pageStateList)
            {
                newJobSettingState.m_pageStateList = new Dictionary<JobCommon.JobPage, JobPageState>();
                foreach (KeyValuePair<JobCommon.JobPage, JobPageState> itemPair in m_pageStateList)
                {
                    // Each stored page state must be non-null for Clone to be called on it.
                    newJobSettingState.m_pageStateList.Add(itemPair.Key, (JobPageState)itemPair.Value.Clone());
                }
            }

            return newJobSettingState;
        }

        /// <summary>
        /// 画面設定状況変更通知処理
        /// </summary>
        public void NotifyJobSettingStateChange()
        {
            if (null != JobSettingStateChanged)
            {
                JobSettingStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 保存ポイントを設定する
        /// </summary>
        public void MakeCheckPoint()
        {
            // This replaces any earlier checkpoint, so calling it again before a rollback moves
            // the restore point forward.
            this.CheckPoint = (JobSettingState)this.Clone();
        }

        /// <summary>
        /// 保存ポイントまで戻す
        /// </summary>
        public void RollbackCheckPoint()
        {
            if (null == this.CheckPoint)
            {
                return;
            }

            // Flags are copied into the existing objects instead of swapping the dictionary, so
            // state objects returned earlier by GetPageState show the restored values. Pages added
            // after the checkpoint keep their current flags, and CurrentPage is not restored.
            foreach (KeyValuePair<JobCommon.JobPage, JobPageState> itemPair in this.m_pageStateList)
            {
                JobPageState checkPointState = null;
                if (this.CheckPoint.m_pageStateList.ContainsKey(itemPair.Key))
                {
                    checkPointState = this.CheckPoint.m_pageStateList[itemPair.Key];
                    if (null != checkPointState)
                    {
                        itemPair.Value.Need = checkPointState.Need;
                        itemPair.Value.Possible = checkPointState.Possible;
                        itemPair.Value.Settled = checkPointState.Settled;
                    }
                }
            }

            // Clearing the checkpoint makes a second rollback do nothing until the next
            // MakeCheckPoint. No change event is raised here.
            this.CheckPoint = null;
        }
    }

    /// <summary>
    /// ジョブファイル設定画面状態クラス
    /// </summary>
    public class JobPageState : ICloneable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobPageState()
        {
            this.Need = false;
            this.Possible = false;
            this.Settled = false;
        }

        /// <summary>
        /// この画面の存在が必要かどうか
        /// </summary>
        public bool Need { get; set; }

        /// <summary>
        /// この画面が存在可能かどうか
        /// </summary>
        public bool Possible { get; set; }

        /// <summary>
        /// この画面の設定が完了しているかどうか
        /// </summary>
        public bool Settled { get; set; }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public object Clone()
        {
            // A shallow copy is enough because the state holds only three bools.
            return this.MemberwiseClone();
        }
    }
}
