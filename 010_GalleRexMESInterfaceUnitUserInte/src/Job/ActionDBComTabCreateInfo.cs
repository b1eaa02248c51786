/*
 * Describes one tab by its index and name and builds the tab's page lazily through a creator
 * delegate, caching the result so later requests reuse the same page. CreateOrGetPage is the only
 * place a page is built. The first call passes the CreateParameter to the delegate, copies three
 * callbacks onto the page, loads resources, enters the page and caches it. Later calls only enter
 * the cached page again. Dispose releases the cached page and clears it, so a following
 * CreateOrGetPage builds a fresh one.
 */
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 録画右側タブ生成情報
    /// </summary>
    public class ActionDBComTabCreateInfo : IDisposable
    {
        #region メソッド
        /// <summary>
        /// 生成メソッド。
        /// ActionDBComControl.TAB_CREATE_INFO_TBLにて設定される。
        /// </summary>
        private ActionDBComTabCreater.Creater m_creater;

        /// <summary>
        /// ページを生成する。作成済みの場合は作成済みページを返す。
        /// </summary>
        /// <param name="parameter">生成パラメータ</param>
        /// <returns>タブページ</returns>
        public ActionDBComChildControl CreateOrGetPage(CreateParameter parameter)
        {
            ActionDBComChildControl page = null;
            if (this.CreatedPage != null)
            {
                // On reuse the parameter is ignored, so the callbacks and IDs from the first
                // creation stay on the page; EnterPage still runs on both paths.
                page = this.CreatedPage;
                page.EnterPage(null);
            }
            else
            {
                // The delegate receives the whole parameter object; a null parameter fails with
                // NullReferenceException at the latest when its callbacks are copied below.
                page = m_creater(parameter);
                // Only these three callbacks are copied onto the page here; the IDs and
                // GetDBComKind reach the page only through what the creator delegate does with the
                // parameter.
                page.FlushData = parameter.FlushData;
                page.UpdateSQL = parameter.UpdateSQL;
                page.LoadData = parameter.LoadData;
                // The three callbacks are already set on the page when LoadResource and EnterPage
                // run.
                page.LoadResource();
                page.EnterPage(null);
                // The page is cached only after every setup step has finished, so if the delegate
                // or any step throws, CreatedPage stays null and the next call tries creation
                // again.
                this.CreatedPage = page;
            }
            return page;
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// インデックスプロパティ
        /// </summary>
        public JobCommon.DBComPage Index
        {
            get;
            private set;
        }

        /// <summary>
        /// 名前プロパティ
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// 作成済みページプロパティ
        /// </summary>
        public ActionDBComChildControl CreatedPage
        {
            get;
            private set;
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="name">名前</param>
        /// <param name="creater">生成メソッド</param>
        public ActionDBComTabCreateInfo(JobCommon.DBComPage index, string name, ActionDBComTabCreater.Creater creater)
        {
            this.Index = index;
            this.Name = name;
            m_creater = creater;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Dispose中かどうか</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing CreatedPage after disposing it makes a second Dispose do nothing and
                // lets CreateOrGetPage build a new page afterwards.
                if (this.CreatedPage != null)
                {
                    this.CreatedPage.Dispose();
                    this.CreatedPage = null;
                }
            }

        }
        #endregion
        /// <summary>
        /// 生成パラメータ
        /// </summary>
        public class CreateParameter
        {
            #region コンストラクタ
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CreateParameter() : base()
            {
                // Defaults are 0 for every ID and null for every callback; the caller fills in
                // only what the chosen creator needs.
                this.JobID = 0;
                this.RoutineType = 0;
                this.ActionID = 0;
                this.GetDBComKind = null;
                this.FlushData = null;
                this.UpdateSQL = null;
                this.LoadData = null;
            }
            #endregion
            #region プロパティ
            /// <summary>
            /// ジョブID
            /// </summary>
            public UInt16 JobID
            {
                get;
                set;
            }

            /// <summary>
            /// ルーチン区分
            /// </summary>
            public UInt16 RoutineType
            {
                get;
                set;
            }

            /// <summary>
            /// アクションID
            /// </summary>
            public UInt16 ActionID
            {
                get;
                set;
            }

            /// <summary>
            /// データ獲得メソッド
            /// </summary>
            public ActionCommon.GetDBComKind GetDBComKind
            {
                get;
                set;
            }

            /// <summary>
            /// データフラッシュメソッド
            /// </summary>
            public ActionCommon.FlushData FlushData
            {
                get;
                set;
            }

            /// <summary>
            /// データ更新メソッド
            /// </summary>
            public ActionCommon.UpdateSQL UpdateSQL
            {
                get;
                set;
            }

            /// <summary>
            /// データ参照メソッド
            /// </summary>
            public ActionCommon.LoadData LoadData
            {
                get;
                set;
            }
            #endregion
        }
    }
}
