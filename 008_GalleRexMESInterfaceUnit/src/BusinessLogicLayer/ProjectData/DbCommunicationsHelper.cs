/*
 * Manages the five tables that hold a database-communication action's settings: communication,
 * notices, allocations, Where conditions and OrderBy conditions. All five are keyed by job ID,
 * routine type code and action ID. Each public operation fans out to the five accessors that the
 * constructor takes from the ProjectDataManager. It either passes DataTables straight through, or
 * wraps rows in ColumnsData objects, changes them and writes them back. Callers pass 0 for key
 * levels they do not narrow, and the all-zero calls are the ones used for project-wide passes.
 * Validation methods clear the inherited m_errorInfo and run a per-row delegate through the
 * CheckXxx walkers near the end. They join the results with a non-short-circuit &=, so every table
 * is checked and every error is collected.
 */
using System;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Serves both the action and the job registration paths through IActionsHelper and
    /// IJobsHelper, and overrides the CategoryHelper hooks. The inherited helpers (GetXxxValidData,
    /// GetXxxData, m_errorInfo, m_dataLinkHelper) do the row lookup and error gathering. This class
    /// decides which of its five tables take part in each operation and in what order.
    /// </summary>
    internal class DbCommunicationsHelper : CategoryHelper,
                                            IActionsHelper,
                                            IJobsHelper
    {
        /// <summary>
        /// DBコミュニケーションアクセスクラス
        /// </summary>
        private DbCommunicationsAccessor m_dbCommunicationsAccessor;
        /// <summary>
        /// 割り当てアクセスクラス
        /// </summary>
        private AllocationsAccessor m_allocationsAccessor;
        /// <summary>
        /// Where条件アクセスクラス
        /// </summary>
        private WhereConditionsAccessor m_whereConditionsAccessor;
        /// <summary>
        /// OrderBy条件アクセスクラス
        /// </summary>
        private OrderByConditionsAccessor m_orderByConditionsAccessor;
        /// <summary>
        /// DB通知データアクセスクラス
        /// </summary>
        private DbNoticeDataAccessor m_dbNoticeDataAccessor;

        /// <summary>
        /// DBコミュニケーションに関する処理を行うクラスのインスタスを初期化します。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理</param>
        public DbCommunicationsHelper(ProjectDataManager projectDataManager)
            :base(projectDataManager)
        {
            // The accessors are read from the manager once and kept for the helper's lifetime, so
            // they must already exist when the helper is built. No later method goes back to
            // projectDataManager; every table operation uses these cached references.
            m_dbCommunicationsAccessor = projectDataManager.DbCommunicationsAccessor;
            m_allocationsAccessor = projectDataManager.AllocationsAccessor;
            m_whereConditionsAccessor = projectDataManager.WhereConditionsAccessor;
            m_orderByConditionsAccessor = projectDataManager.OrderByConditionsAccessor; 
            m_dbNoticeDataAccessor = projectDataManager.DbNoticeDataAccessor;
        }

        #region データ初期化

        /// <summary>
        /// すべてのデータを初期化し、初期化後の値でデータセットを入れ替えます
        /// 該当データがない場合でもテーブルは作成されます
        /// </summary>
        /// <param name="ds">対象データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // Reloads each table from ds. Per the summary, the true flag goes with a table being
            // created even when ds has no rows for it. The five replacements are independent
            // calls, so if one throws, the tables before it have already been replaced.
            m_dbCommunicationsAccessor.ReplaceAllData(ds, true);
            m_allocationsAccessor.ReplaceAllData(ds, true);
            m_whereConditionsAccessor.ReplaceAllData(ds, true);
            m_orderByConditionsAccessor.ReplaceAllData(ds, true);
            m_dbNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        #endregion

        #region 共通I/F
        /// <summary>
        /// DBコミュニケーションアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル DBコミュニケーション</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbComunicationData(ushort jobID, out DataTable dt)
        {
            // The GetDbComunicationData overloads differ only in how many leading keys they pass;
            // the rest go as 0. Each returns true unconditionally, so the bool carries no
            // information and the outcome is whatever the accessor put in dt.
            dt = m_dbCommunicationsAccessor.GetDataByKey(jobID, 0,
                                                          0);
            return true;
        }

        /// <summary>
        /// DBコミュニケーションアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="dt">データテーブル DBコミュニケーション</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbComunicationData(ushort jobID, ushort routineTypeCode,
                                         out DataTable dt)
        {
            // Narrowed to one routine type; the action key is sent as 0 so every action of that
            // routine type in the job is returned.
            dt = m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode,
                                                          0);
            return true;
        }
        /// <summary>
        /// DBコミュニケーションアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル DBコミュニケーション</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbComunicationData(ushort jobID, ushort routineTypeCode,
                                          ushort actionID, out DataTable dt)
        {
            // Full three-part key, so the table holds at most the rows of one action.
            dt = m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode,
                                                          actionID);
            return true;
        }

        /// <summary>
        /// DB通知アクションデータを取得
        /// </summary>
        /// <param name="dt">データテーブル DB通知</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbNoticeData(out DataTable dt)
        {
            // All five notice keys are 0, the form this class uses elsewhere for a project-wide
            // read.
            dt = m_dbNoticeDataAccessor.GetDataByKey(0, 0,
                                                     0, 0, 0);
            return true;
        }

        /// <summary>
        /// DB通知アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル DB通知</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbNoticeData(ushort jobID, out DataTable dt)
        {
            // Job-level notice read; routine, action, notice code and the trailing key stay 0.
            dt = m_dbNoticeDataAccessor.GetDataByKey(jobID, 0,
                                                     0, 0, 0);
            return true;
        }

        /// <summary>
        /// DB通知アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル DB通知</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbNoticeData(ushort jobID, ushort routineTypeCode, 
                                    ushort actionID, out DataTable dt)
        {
            // One action's notices, across all notice codes, because the fourth key is left at 0.
            dt = m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, 
                                                     actionID, 0, 0);
            return true;
        }

        /// <summary>
        /// DB通知アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dbNoticeCode">DB通知コード</param>
        /// <param name="dt">データテーブル DB通知</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbNoticeData(ushort jobID, ushort routineTypeCode,
                                    ushort actionID, ushort dbNoticeCode, out DataTable dt)
        {
            // The notice code picks a single kind of notice row; the fifth key is 0 in every
            // notice lookup in this class.
            dt = m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode,
                                                     actionID, dbNoticeCode, 0);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbAllocationDataByKey(ushort jobID, out DataTable dt)
        {
            // Allocations take four keys; the fourth (allocate ID) is never narrowed by these
            // getters.
            dt = m_allocationsAccessor.GetDataByKey(jobID, 0,
                                                    0, 0);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbAllocationDataByKey(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            // Routine-level allocation read. Unlike Where and OrderBy, allocations also offer this
            // two-key overload.
            dt = m_allocationsAccessor.GetDataByKey(jobID, routineTypeCode, 
                                                    0, 0);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbAllocationDataByKey(ushort jobID, ushort routineTypeCode,
                                             ushort actionID, out DataTable dt)
        {
            dt = m_allocationsAccessor.GetDataByKey(jobID, routineTypeCode, 
                                                    actionID, 0);
            return true;
        }

        /// <summary>
        /// Where条件アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル Where条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbWhereConditionDataByKey(ushort jobID, out DataTable dt)
        {
            // Job-wide Where conditions; there is no routine-only overload for this table.
            dt = m_whereConditionsAccessor.GetDataByKey(jobID, 0,
                                                        0, 0);
            return true;
        }

        /// <summary>
        /// Where条件アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル Where条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbWhereConditionDataByKey(ushort jobID, ushort routineTypeCode,
                                                 ushort actionID, out DataTable dt)
        {
            // One action's Where conditions; the fourth key (Where ID) stays 0.
            dt = m_whereConditionsAccessor.GetDataByKey(jobID, routineTypeCode, 
                                                        actionID, 0);
            return true;
        }


        /// <summary>
        /// OrderBy条件アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル OrderBy条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbOrderByConditionDataByKey(ushort jobID, out DataTable dt)
        {
            // Job-wide OrderBy conditions, with the remaining three keys sent as 0.
            dt = m_orderByConditionsAccessor.GetDataByKey(jobID, 0,
                                                          0, 0);
            return true;
        }

        /// <summary>
        /// OrderBy条件アクションデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル OrderBy条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDbOrderByConditionDataByKey(ushort jobID, ushort routineTypeCode,
                                                   ushort actionID, out DataTable dt)
        {
            // One action's OrderBy conditions.
            dt = m_orderByConditionsAccessor.GetDataByKey(jobID, routineTypeCode, 
                                                          actionID, 0);
            return true;
        }

        /// <summary>
        /// DBコミュニケーションアクションデータを設定
        /// </summary>
        /// <param name="dt">データテーブル DBコミュニケーション</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool SetDbComunicationData(DataTable dt)
        {
            // The table goes to the accessor as given. These setters assign no IDs; SetAllocateID,
            // SetWhereID and SetOrderByID are the methods that fill zero IDs.
            m_dbCommunicationsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// DB通知アクションデータを設定
        /// </summary>
        /// <param name="dt">データテーブル DB通知</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool SetDbNoticeData(DataTable dt)
        {
            m_dbNoticeDataAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを設定
        /// </summary>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool SetDbAllocationData(DataTable dt)
        {
            // Rows whose AllocateId is still 0 are stored as they are unless SetAllocateID has run
            // on dt beforehand.
            m_allocationsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// Where条件アクションデータを設定
        /// </summary>
        /// <param name="dt">データテーブル Where条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool SetDbWhereConditionData(DataTable dt)
        {
            m_whereConditionsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// OrderBy条件アクションデータを設定
        /// </summary>
        /// <param name="dt">データテーブル OrderBy条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool SetDbOrderByConditionData(DataTable dt)
        {
            m_orderByConditionsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// DBコミュニケーションアクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル DBコミュニケーション</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbComunicationData(ushort jobID, DataTable dt)
        {
            // Per the summary, the job's rows are deleted before dt's rows are added. Passing an
            // empty table therefore clears the job, which is what InitializeAccessTypeData relies
            // on.
            m_dbCommunicationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbAllocationData(ushort jobID, DataTable dt)
        {
            // Same delete-then-add at job scope, applied to allocations.
            m_allocationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// Where条件アクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル Where条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbWhereConditionData(ushort jobID, DataTable dt)
        {
            // Replaces every Where condition of the job with the rows in dt.
            m_whereConditionsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// OrderBy条件アクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データテーブル OrderBy条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbOrderByConditionData(ushort jobID, DataTable dt)
        {
            // Replaces every OrderBy condition of the job with the rows in dt.
            m_orderByConditionsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// 割り当てアクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル 割り当て</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbAllocationData(ushort jobID, ushort routineTypeCode,
                                            ushort actionID, DataTable dt)
        {
            // Scopes the delete-then-add to one action. InitializeCommunicationTypeData passes an
            // empty DataTable here to drop all of an action's allocations.
            m_allocationsAccessor.ReplaceDataByKey(jobID, routineTypeCode, 
                                                   actionID, dt);
            return true;
        }

        /// <summary>
        /// Where条件アクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル Where条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbWhereConditionData(ushort jobID, ushort routineTypeCode,
                                                ushort actionID, DataTable dt)
        {
            // Action-scoped replacement of Where conditions; called with an empty table when an
            // action's communication type is reset.
            m_whereConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, 
                                                       actionID, dt);
            return true;
        }

        /// <summary>
        /// OrderBy条件アクションデータを置き換え（行全体を削除してから行追加）
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル OrderBy条件</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool ReplaceDbOrderByConditionData(ushort jobID, ushort routineTypeCode,
                                                  ushort actionID, DataTable dt)
        {
            // Action-scoped replacement of OrderBy conditions, cleared the same way on a type
            // reset.
            m_orderByConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode,
                                                         actionID, dt);
            return true;
        }

        /// <summary>
        /// 割り当てIDを設定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル 割り当て</param>
        public void SetAllocateID(ushort jobID, ushort routineTypeCode, 
                                  ushort actionID, DataTable dt)
        {
            // Rows whose AllocateId is 0 count as new. The method returns nothing: the IDs are
            // assigned through the wrappers that GetLists builds over dt's rows, so the caller's
            // table carries the result.
            IEnumerable<AllocationsColumnsData> newDatas = AllocationsColumnsData.GetLists(dt, m_dataLinkHelper).Where(alc => 0 == alc.AllocateId);
            // When no row is new, the allocator is not asked for anything and dt is left
            // untouched.
            if (0 < newDatas.Count())
            {
                // GetNewID is asked for exactly as many IDs as there are zero-ID rows, within the
                // job/routine/action prefix. ids must hold at least that many entries, or the
                // indexing below throws IndexOutOfRangeException.
                ushort[] ids = m_allocationsAccessor.GetNewID(new ushort[]{jobID, routineTypeCode, actionID}, newDatas.Count());
                int counter = 0;
                // newDatas is a deferred Where, so it is evaluated again here. Giving the current
                // row an ID does not change whether later rows still match, so each row counted
                // above is visited once.
                foreach (AllocationsColumnsData newData in newDatas)
                {
                    // IDs are handed out in the order GetLists yields the rows. For example, rows
                    // with IDs 0, 3, 0 and ids {4, 5} leave the first row as 4 and the third as 5.
                    newData.AllocateId = ids[counter++];
                }
            }
        }
        
        /// <summary>
        /// Where条件IDを設定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル Where条件</param>
        public void SetWhereID(ushort jobID, ushort routineTypeCode,
                               ushort actionID, DataTable dt)
        {
            // Same procedure as SetAllocateID, but for Where conditions: rows with WhereId 0
            // receive fresh IDs in the action's prefix.
            IEnumerable<WhereConditionsColumnsData> newDatas = WhereConditionsColumnsData.GetLists(dt, m_dataLinkHelper).Where(whr => 0 == whr.WhereId);
            if (0 < newDatas.Count())
            {
                // One ID is requested per zero-ID row, scoped by job, routine type and action.
                ushort[] ids = m_whereConditionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, newDatas.Count());
                int counter = 0;
                foreach (WhereConditionsColumnsData newData in newDatas)
                {
                    newData.WhereId = ids[counter++];
                }
            }
        }

        /// <summary>
        /// OrderBy条件IDを設定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dt">データテーブル OrderBy条件</param>
        public void SetOrderByID(ushort jobID, ushort routineTypeCode,
                                 ushort actionID, DataTable dt)
        {
            // Same procedure for OrderBy conditions, keyed on OrderById being 0.
            IEnumerable<OrderByConditionsColumnsData> newDatas = OrderByConditionsColumnsData.GetLists(dt, m_dataLinkHelper).Where(odr => 0 == odr.OrderById);
            if (0 < newDatas.Count())
            {
                // The ids array is indexed by a running counter, so it must be at least as long as
                // the count passed in.
                ushort[] ids = m_orderByConditionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, newDatas.Count());
                int counter = 0;
                foreach (OrderByConditionsColumnsData newData in newDatas)
                {
                    newData.OrderById = ids[counter++];
                }
            }
        }

        #endregion

        #region ジョブ登録I/F

        /// <summary>
        /// 関連データを削除する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void RemoveData(ushort jobID)
        {
            // A one-element key removes every row of the job from all five tables through the
            // private RemoveData.
            ushort[] keys = { jobID };
            RemoveData(keys);
        }

        #endregion

        #region アクション登録I/F
        /// <summary>
        /// 関連データを削除する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        public void RemoveData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The three-element prefix narrows the removal to one action; other actions of the job
            // keep their rows.
            ushort[] keys = { jobID, routineTypeCode, actionID };
            RemoveData(keys);
        }

        /// <summary>
        /// 関連データをコピーする
        /// </summary>
        /// <param name="srcJobID">コピー元ジョブID</param>
        /// <param name="srcRoutineTypeCode">コピー元ルーチンタイプコード</param>
        /// <param name="srcActionID">コピー元アクションID</param>
        /// <param name="dstJobID">コピー先ジョブID</param>
        /// <param name="dstRoutineTypeCode">コピー先ルーチンタイプコード</param>
        /// <param name="dstActionID">コピー先アクションID</param>
        /// <param name="actionTypeCode">アクション分類コード</param>
        /// <returns>処理成否</returns>
        public bool CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, 
                             ushort dstJobID, ushort dstRoutineTypeCode, ushort dstActionID, ushort actionTypeCode)
        {
            // Only action type code 1, the value IsDbCommunications accepts, owns rows in these
            // tables. For any other type there is nothing to copy, and the call still reports
            // success.
            if (!IsDbCommunications(actionTypeCode))
            {
                return true;
            }

            #region ＤＢコミュニケーション

            // Each of the five blocks reads the source action's rows and rewrites only the job,
            // routine and action keys on the wrappers over them. It then hands the same table to
            // SetData. Secondary IDs and notice codes are left as they were, so the copy keeps the
            // source's numbering. A source with no rows yields an empty table.
            DataTable dbComDt = m_dbCommunicationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            List<DbCommunicationsColumnsData> dbComDatas = DbCommunicationsColumnsData.GetLists(dbComDt, m_dataLinkHelper);
            foreach (DbCommunicationsColumnsData data in dbComDatas)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            m_dbCommunicationsAccessor.SetData(dbComDt);

            #endregion

            #region ＤＢ通知

            // Notice rows of every notice code come across, each keeping its code and notice ID.
            DataTable dbNoticeDt = m_dbNoticeDataAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDatas = DbNoticeDataColumnsData.GetLists(dbNoticeDt, m_dataLinkHelper);
            foreach (DbNoticeDataColumnsData data in dbNoticeDatas)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            m_dbNoticeDataAccessor.SetData(dbNoticeDt);

            #endregion

            #region 割り当て

            // All of the source's allocations are copied; allocate IDs are kept, so no renumbering
            // is needed for the destination.
            DataTable allocationDt = m_allocationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0);
            List<AllocationsColumnsData> allocationDatas = AllocationsColumnsData.GetLists(allocationDt, m_dataLinkHelper);
            foreach (AllocationsColumnsData data in allocationDatas)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            m_allocationsAccessor.SetData(allocationDt);

            #endregion

            #region Where

            // Where conditions are retargeted the same way, keeping their Where IDs.
            DataTable whereDt = m_whereConditionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0);
            List<WhereConditionsColumnsData> whereDatas = WhereConditionsColumnsData.GetLists(whereDt, m_dataLinkHelper);
            foreach (WhereConditionsColumnsData data in whereDatas)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            m_whereConditionsAccessor.SetData(whereDt);

            #endregion

            #region OrderBy

            // OrderBy conditions follow last, keeping their OrderBy IDs.
            DataTable orderByDt = m_orderByConditionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0);
            List<OrderByConditionsColumnsData> orderdatas = OrderByConditionsColumnsData.GetLists(orderByDt, m_dataLinkHelper);
            foreach (OrderByConditionsColumnsData data in orderdatas)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            m_orderByConditionsAccessor.SetData(orderByDt);

            #endregion

            // No step reports failure, so the method always returns true once the type check has
            // passed.
            return true;
        }

        /// <summary>
        /// 関連データを新規に追加する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionTypeCode">アクション分類コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理成否</returns>
        public bool AddNewData(ushort jobID, ushort routineTypeCode, ushort actionTypeCode, ushort actionID)
        {
            // アクション分類がDBコミュニケーションの場合
            if (!IsDbCommunications(actionTypeCode))
            {
                // Actions of other types need no rows here, and returning true lets callers treat
                // every action type alike.
                return true;
            }

            // DBコミュニケーションデータ追加
            AddNewDbComunicationData(jobID, routineTypeCode, actionID);
            // DB通知データ追加
            AddNewDbNoticeData(jobID, routineTypeCode, actionID);

            // Only the communication row and the three notice rows are created. Allocations and
            // the Where and OrderBy conditions start with no rows.
            return true;
        }
        #endregion

        #region 参照データ対象内包データ取得I/F
        private List<ReferenceIDInfo> GetReferenceID(ushort jobID = 0)
        {
            // jobID defaults to 0, so a call without arguments gathers the references of every
            // job. Results are appended table by table in the order communication, notice,
            // allocation, Where, OrderBy, and references found in several tables are not merged.
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();

            // DBコミュニケーションデータの参照IDを取得
            List<ColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();
            // ToList<ColumnsData> upcasts the typed list so that the shared base helper can read
            // any table's rows through one signature.
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(dbComDatas));

            // DB通知データの参照IDを取得
            List<ColumnsData> dbNoticeDatas = GetDbNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(dbNoticeDatas));

            // 割り当てデータの参照IDを取得
            List<ColumnsData> allocationDatas = GetAllocationsValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(allocationDatas));

            // Where条件データの参照IDを取得
            List<ColumnsData> whereDatas = GetWhereConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(whereDatas));

            // OrderBy条件データの参照IDを取得
            List<ColumnsData> orderDatas = GetOrderByConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(orderDatas));

            return referenceIDInfos;
        }

        /// <summary>
        /// 参照IDを取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="infos">参照データ情報</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> infos)
        {
            // Thin wrapper over the private overload; always true.
            infos = GetReferenceID(jobID);
            return true;
        }

        /// <summary>
        /// 高速読出し対象データの参照IDを取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="referenceIDInfos">参照データ情報</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Same five-table walk as GetReferenceID, but each table is passed to the
            // high-speed-select variant of the base helper.
            referenceIDInfos = new List<ReferenceIDInfo>();

            // DBコミュニケーションデータ
            List<ColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(dbComDatas));

            // DB通知データ
            List<ColumnsData> dbNoticeDatas = GetDbNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(dbNoticeDatas));

            // 割り当てデータ
            List<ColumnsData> allocationDatas = GetAllocationsValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(allocationDatas));

            // Where条件データ
            List<ColumnsData> whereDatas = GetWhereConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(whereDatas));

            // OrderBy条件データ
            List<ColumnsData> orderDatas = GetOrderByConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(orderDatas));

            return true;
        }

        /// <summary>
        /// 定数文字列数を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>定数文字列数</returns>
        public decimal GetConstStringNum(ushort jobID)
        {
            // Totals the constant-string counts of all five tables for the job; jobID 0 covers the
            // whole project.
            decimal constStringNum = 0;

            // DBコミュニケーションデータの定数文字列数を取得
            List<ColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, 0, 0).ToList<ColumnsData>();
            constStringNum += GetConstStringNumOfColumnsData(dbComDatas);

            // DB通知データの定数文字列数を取得
            List<ColumnsData> dbNoticeDatas = GetDbNoticeValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            constStringNum += GetConstStringNumOfColumnsData(dbNoticeDatas);

            // 割り当てデータの定数文字列数を取得
            List<ColumnsData> allocationDatas = GetAllocationsValidData(jobID, 0, 0, 0).ToList<ColumnsData>();
            constStringNum += GetConstStringNumOfColumnsData(allocationDatas);

            // Where条件データの定数文字列数を取得
            List<ColumnsData> whereDatas = GetWhereConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            constStringNum += GetConstStringNumOfColumnsData(whereDatas);

            // OrderBy条件データの定数文字列数を取得
            List<ColumnsData> orderDatas = GetOrderByConditionsValidData(jobID, 0, 0).ToList<ColumnsData>();
            constStringNum += GetConstStringNumOfColumnsData(orderDatas);

            return constStringNum;
        }

        /// <summary>
        /// データカウント計算情報を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dataCountCalcInfo">データカウント計算情報</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            // Unlike the counters around it, this gathers one combined list and makes a single
            // call. The base method writes its findings into the caller's dataCountCalcInfo object
            // instead of returning them.
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(GetDbCommunicationsValidData(jobID, 0, 0));
            columnsDatas.AddRange(GetDbNoticeValidData(jobID, 0, 0, 0));
            columnsDatas.AddRange(GetAllocationsValidData(jobID, 0, 0, 0));
            columnsDatas.AddRange(GetWhereConditionsValidData(jobID, 0, 0));
            columnsDatas.AddRange(GetOrderByConditionsValidData(jobID, 0, 0));

            GetDataCountCalcInfoOfColumnsData(columnsDatas, dataCountCalcInfo);
            return true;
        }

        /// <summary>
        /// 文字列関連の各文字列数を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>文字列関連の各文字列数</returns>
        public decimal GetStringLength(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Sums string lengths over communication, notice, allocation and Where rows of one
            // action; OrderBy rows are not part of this total. Both string-length checks call it
            // once per communication row.
            decimal stringLength = 0;

            // DBコミュニケーションデータの各文字列数を取得
            List<ColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            stringLength += GetStringLengthOfColumnsData(dbComDatas);

            // DB通知データの各文字列数を取得
            List<ColumnsData> dbNoticeDatas = GetDbNoticeValidData(jobID, routineTypeCode, actionID, 0).ToList<ColumnsData>();
            // Notice code 0 in the fourth position takes every notice row of the action into the
            // sum.
            stringLength += GetStringLengthOfColumnsData(dbNoticeDatas);

            // 割り当てデータの各文字列数を取得
            List<ColumnsData> allocationDatas = GetAllocationsValidData(jobID, routineTypeCode, actionID, 0).ToList<ColumnsData>();
            stringLength += GetStringLengthOfColumnsData(allocationDatas);

            // Where条件データの各文字列数を取得
            List<ColumnsData> whereDatas = GetWhereConditionsValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            stringLength += GetStringLengthOfColumnsData(whereDatas);

            return stringLength;
        }

        /// <summary>
        /// データカウンタ機能のチェック処理（アクションDBコム文字列制限確認）を計算する
        /// 定周期アクションから呼ばれる
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="reulstList">データカウンタチェック処理結果</param>
        /// <param name="eInfo">エラー情報（エラーの発生を追加する）</param>
        /// <returns>エラーの有無(引数で渡したエラー情報の数との比較)</returns>
        public bool CalcActionDBComGetStringLength(ushort jobID, ushort actionID, List<DataCounter.CheckResult> reulstList, ErrorInfo eInfo)
        {
            // エラー数を取得
            int errCnt = eInfo.Count();

            // データを取得（ジョブ単位/定周期アクション）
            List<DbCommunicationsColumnsData> lists = GetDbCommunicationsValidData(jobID, 2, actionID);

            // Routine type 2 restricts the scan to the periodic actions named in the comments. A
            // jobID or actionID of 0 widens the scan over that key.
            foreach (var list in lists)
            {
                // result starts true and errorcode at 9241, so an Insert row (type 6) always
                // passes, because none of the branches below run for it.
                bool result = true;
                // The length is recomputed for each row from that row's own keys, re-reading four
                // tables per communication row.
                decimal maxStrLen = GetStringLength(list.JobId, list.RoutineTypeCode, list.ActionId);
                int errorcode = 9241;

                // Insert以外の場合
                if (6 != list.CommunicationTypeCode)
                {
                    // Branch trace: type 7 uses the multi-insert limit with code 9242, types 5 and
                    // 1 use the select limit with 9243, and any other non-6 type uses the insert
                    // limit with 9241. For example, a type 1 row whose total exceeds
                    // MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH ends with result false and
                    // code 9243.
                    if (7 == list.CommunicationTypeCode)
                    {
                        // マルチInsertの場合
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_MULTI_INSERT_STRING_MAX_STRING_LENGTH;
                        errorcode = 9242;
                    }
                    else if (5 == list.CommunicationTypeCode ||
                             1 == list.CommunicationTypeCode)
                    {
                        // マルチSelectもしくはSelectの場合
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH;
                        errorcode = 9243;
                    }
                    else
                    {
                        // それ以外
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_INSERT_STRING_MAX_STRING_LENGTH;
                        errorcode = 9241;
                    }
                }

                if (!result && errorcode != 0)
                {
                    // When both jobID and actionID are given, the error is logged without a row
                    // reference. Otherwise the offending row is attached, so a project-wide report
                    // can point at it.
                    if (jobID != 0 && actionID != 0)
                    {
                        // ジョブ単位・アクション単位の場合、エラー情報にデータを登録しない。
                        eInfo.Add(errorcode, null, string.Empty);
                    }
                    else
                    {
                        // 全体の場合
                        eInfo.Add(errorcode, list, string.Empty);
                    }
                }

                // 文字列チェック計算結果を格納
                DataCounter.CheckResult rslt = new DataCounter.CheckResult();
                // A result is recorded for every row, pass or fail, so reulstList grows by one per
                // communication row in scope.
                rslt.CalcCategory = DataCounter.CalcCategory.ActionDBComStringLength;
                // The decimal length is cast to long for DataCount; any fractional part is
                // dropped.
                rslt.DataCount = (long)maxStrLen;
                rslt.IsNormal = result;
                rslt.JobID = list.JobId;
                rslt.actionID = list.ActionId;

                // The caller's list is appended to, never cleared. The final comparison uses
                // eInfo's size on entry, so errors already in eInfo before the call do not make it
                // return false.
                reulstList.Add(rslt);
            }

            // 正常に処理されたか確認
            return errCnt == eInfo.Count();
        }

        /// <summary>
        /// データ参照情報を使用しているジョブ名一覧を取得する
        /// </summary>
        /// <param name="referenceIDInfo">データ参照情報</param>
        /// <param name="jobNames">ジョブ名一覧</param>
        /// <returns>true:取得成功, false:取得失敗</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            // The single info is wrapped in a list because the base matcher takes a list. Every
            // scan below uses all-zero keys, so every job is searched.
            jobNames = new List<string>();
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo> { referenceIDInfo };

            // DBコミュニケーションデータをチェック
            List<ColumnsData> dbComDatas = GetExistDataOfColumnsData(referenceIDInfos, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());
            foreach (DbCommunicationsColumnsData data in dbComDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // One name is added per matching row, so a job with several matching rows appears
                // several times. jobDatas[0] requires the job to be found; an empty list throws
                // ArgumentOutOfRangeException.
                jobNames.Add(jobDatas[0].JobName);
            }

            // DB通知データをチェック
            List<ColumnsData> dbNoticeDatas = GetExistDataOfColumnsData(referenceIDInfos, GetDbNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());
            foreach (DbNoticeDataColumnsData data in dbNoticeDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // Same job-name lookup for matching notice rows.
                jobNames.Add(jobDatas[0].JobName);
            }

            // 割り当てデータをチェック
            List<ColumnsData> allocationDatas = GetExistDataOfColumnsData(referenceIDInfos, GetAllocationsValidData(0, 0, 0, 0).ToList<ColumnsData>());
            foreach (AllocationsColumnsData data in allocationDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // Same lookup for matching allocation rows.
                jobNames.Add(jobDatas[0].JobName);
            }

            // Where条件データをチェック
            List<ColumnsData> whereDatas = GetExistDataOfColumnsData(referenceIDInfos, GetWhereConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            foreach (WhereConditionsColumnsData data in whereDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // Same lookup for matching Where rows.
                jobNames.Add(jobDatas[0].JobName);
            }

            // OrderBy条件データをチェック
            List<ColumnsData> orderDatas = GetExistDataOfColumnsData(referenceIDInfos, GetOrderByConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            foreach (OrderByConditionsColumnsData data in orderDatas)
            {
                List<JobsColumnsData> jobDatas = GetJobsValidData(data.JobId);
                // Same lookup for matching OrderBy rows; names from all five tables end in one
                // list in table order.
                jobNames.Add(jobDatas[0].JobName);
            }

            return true;
        }

        /// <summary>
        /// 参照データを初期化する
        /// </summary>
        /// <param name="infos">不要情報ID</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // An empty list means nothing to reset, so the method returns before rewriting any
            // table.
            if (infos.Count == 0)
            {
                return;
            }

            // DBコミュニケーションデータ
            List<ColumnsData> dbComDatas = GetDbCommunicationsData(0, 0, 0).ToList<ColumnsData>();
            // Uses GetXxxData rather than the Valid variants, so rows outside the validity filter
            // are reset as well. The base overload edits the wrappers, and SetDataFromColumnsData
            // stores them back, one table at a time.
            InitializeReferenceData(dbComDatas, infos);
            SetDataFromColumnsData(m_dbCommunicationsAccessor, dbComDatas);

            // DB通知データ
            List<ColumnsData> dbNoticeDatas = GetDbNoticeData(0, 0, 0, 0).ToList<ColumnsData>();
            InitializeReferenceData(dbNoticeDatas, infos);
            SetDataFromColumnsData(m_dbNoticeDataAccessor, dbNoticeDatas);

            // 割り当てデータ
            List<ColumnsData> allocationDatas = GetAllocationsData(0, 0, 0, 0).ToList<ColumnsData>();
            InitializeReferenceData(allocationDatas, infos);
            SetDataFromColumnsData(m_allocationsAccessor, allocationDatas);

            // Where条件データ
            List<ColumnsData> whereDatas = GetWhereConditionsData(0, 0, 0).ToList<ColumnsData>();
            InitializeReferenceData(whereDatas, infos);
            SetDataFromColumnsData(m_whereConditionsAccessor, whereDatas);

            // OrderBy条件データ
            List<ColumnsData> orderDatas = GetOrderByConditionsData(0, 0, 0).ToList<ColumnsData>();
            InitializeReferenceData(orderDatas, infos);
            SetDataFromColumnsData(m_orderByConditionsAccessor, orderDatas);
        }

        /// <summary>
        /// 参照データのIDを変更する
        /// </summary>
        /// <param name="changedIDInfos">変更情報</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            List<DbCommunicationsColumnsData> dbComDatas = GetDbCommunicationsValidData(0, 0, 0);
            List<DbNoticeDataColumnsData> noticeDatas = GetDbNoticeValidData(0, 0, 0, 0);
            List<AllocationsColumnsData> allocDatas = GetAllocationsValidData(0, 0, 0, 0);
            List<WhereConditionsColumnsData> whereDatas = GetWhereConditionsValidData(0, 0, 0);
            List<OrderByConditionsColumnsData> orderByDatas = GetOrderByConditionsValidData(0, 0, 0);

            // ID変更はジョブ登録時以外に行われないため、インスタンスの再作成はしない

            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(dbComDatas);
            columnsDatas.AddRange(noticeDatas);
            columnsDatas.AddRange(allocDatas);
            columnsDatas.AddRange(whereDatas);
            columnsDatas.AddRange(orderByDatas);

            // The combined list lets the base rewrite IDs across all tables in one pass. The typed
            // lists kept above are what go back to each accessor, because each accessor takes only
            // its own table's rows.
            ChangeIDOfColumnsData(changedIDInfos, columnsDatas);
            // Each table is written back in full from its list after the IDs have been changed.
            ReplaceAllDataFromColumnsData(m_dbCommunicationsAccessor, dbComDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbNoticeDataAccessor, noticeDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_allocationsAccessor, allocDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_whereConditionsAccessor, whereDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_orderByConditionsAccessor, orderByDatas.ToList<ColumnsData>());
            
            return true;
        }

        /// <summary>
        /// データ最適化処理をする
        /// </summary>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public override bool OptimaizeData()
        {
            // データ取得
            List<DbCommunicationsColumnsData> dbComDatas = GetDbCommunicationsValidData(0, 0, 0);
            List<DbNoticeDataColumnsData> noticeDatas = GetDbNoticeValidData(0, 0, 0, 0);
            // The double negative keeps allocations whose FieldId is not 0. Allocations with
            // FieldId 0 are left out of allocDatas, and so out of the list later written back with
            // ReplaceAllDataFromColumnsData.
            List<AllocationsColumnsData> allocDatas = GetAllocationsValidData(0, 0, 0, 0).Where(alc => false == (0 == alc.FieldId)).ToList();
            List<WhereConditionsColumnsData> whereDatas = GetWhereConditionsValidData(0, 0, 0);
            List<OrderByConditionsColumnsData> orderByDatas = GetOrderByConditionsValidData(0, 0, 0);

            // OptimizeOfColumnsData sees all five tables together, so its work can span tables
            // before any renumbering.
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(dbComDatas);
            columnsDatas.AddRange(noticeDatas);
            columnsDatas.AddRange(allocDatas);
            columnsDatas.AddRange(whereDatas);
            columnsDatas.AddRange(orderByDatas);

            // 無効データ削除処理
            OptimizeOfColumnsData(columnsDatas);

            // ID連番処理
            ChangeAllocateID(allocDatas);
            // Renumbering runs after the optimisation pass and before the write-back, so gaps in
            // the ID sequence are closed in the stored data. Only ChangeAllocateID also rewrites
            // Order.
            ChangeWhereID(whereDatas);
            ChangeOrderByID(orderByDatas);

            // ディクショナリ割り当ての更新
            ReplaceAllDataFromColumnsData(m_dbCommunicationsAccessor, dbComDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_dbNoticeDataAccessor, noticeDatas.ToList<ColumnsData>());
            // The filtered allocation list is what replaces the table.
            ReplaceAllDataFromColumnsData(m_allocationsAccessor, allocDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_whereConditionsAccessor, whereDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_orderByConditionsAccessor, orderByDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// ジョブのデータバージョンを取得する。
        /// </summary>
        /// <returns>ジョブのデータバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            // Only allocations, Where conditions and notices add versions; communication and
            // OrderBy rows play no part in the integrated version.
            List<DataVersion> dataVersionList = new List<DataVersion>();

            // 割り当て
            IEnumerable<DataVersion> actionsDataVersionList = GetAllocationsValidData(0, 0, 0, 0).Select(alc => alc.GetDataVersion());
            dataVersionList.AddRange(actionsDataVersionList);

            // Where条件
            IEnumerable<DataVersion> whereConditionsDataVersionList = GetWhereConditionsValidData(0, 0, 0).Select(whr => whr.GetDataVersion());
            dataVersionList.AddRange(whereConditionsDataVersionList);

            // DB通知
            IEnumerable<DataVersion> noticeDataVersionList = GetDbNoticeValidData(0, 0, 0, 0).Select(notice => notice.GetDataVersion());
            dataVersionList.AddRange(noticeDataVersionList);

            // DataVersion.Integrate receives the versions of every row from those three tables in
            // one list.
            return DataVersion.Integrate(dataVersionList.ToList());
        }

        /// <summary>
        /// 参照データの存在をチェックする
        /// </summary>
        /// <param name="referenceIDInfos">参照データ情報</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // m_errorInfo is cleared first so that afterwards it holds only this check's findings.
            // &= evaluates its right side even after a failure, so every table is checked.
            bool result = true;
            m_errorInfo.Initialize();
            
            // DBコミュニケーションデータをチェック
            result &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            // DB通知データをチェック
            result &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());

            // 割り当てデータをチェック
            result &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetAllocationsValidData(0, 0, 0, 0).ToList<ColumnsData>());

            // Where条件データをチェック
            result &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetWhereConditionsValidData(0, 0, 0).ToList<ColumnsData>());

            // OrderBy条件データをチェック
            result &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetOrderByConditionsValidData(0, 0, 0).ToList<ColumnsData>());

            return result;
        }

        #endregion

        #region 書き込みコンポネント使用中I/F

        /// <summary>
        /// 書き込みコンポネント使用中情報をチェックする
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // Same clear-then-accumulate pattern. The device tag is checked against all five
            // tables project-wide, and the result is false if any table reports a use.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckNotExistUseWriteComponent(deviceTagID, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());
            result &= CheckNotExistUseWriteComponent(deviceTagID, GetDbNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());
            result &= CheckNotExistUseWriteComponent(deviceTagID, GetAllocationsValidData(0, 0, 0, 0).ToList<ColumnsData>());
            result &= CheckNotExistUseWriteComponent(deviceTagID, GetWhereConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            result &= CheckNotExistUseWriteComponent(deviceTagID, GetOrderByConditionsValidData(0, 0, 0).ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// 対象データ内において、同一データ行内での書込み系のコンポーネント重複チェック
        /// </summary>
        /// <param name="targetDatas">対象データ</param>
        /// <returns>重複チェック結果  true:正常  false:異常</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // targetDatas is compared with every table's valid rows, and each table's check runs
            // regardless of earlier results.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckDuplicateWriteComponent(targetDatas, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());
            result &= CheckDuplicateWriteComponent(targetDatas, GetDbNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());
            result &= CheckDuplicateWriteComponent(targetDatas, GetAllocationsValidData(0, 0, 0, 0).ToList<ColumnsData>());
            result &= CheckDuplicateWriteComponent(targetDatas, GetWhereConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            result &= CheckDuplicateWriteComponent(targetDatas, GetOrderByConditionsValidData(0, 0, 0).ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// DBコミュニケーション>マルチInsertのSQLデータフィールドの確認
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <returns>true 利用あり false 利用なし</returns>
        public bool CheckNotExistUseMultiInsert(ushort deviceTagID)
        {
            // result starts true, so the return is the protected overload's answer: true when a
            // multi-insert allocation uses the tag.
            bool result = true;
            m_errorInfo.Initialize();
            result &= CheckNotExistUseMultiInsert(deviceTagID, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// DBコミュニケーション>マルチInsertのSQLデータフィールドの確認
        /// </summary>
        /// <returns>true 利用あり false 利用なし</returns>
        public bool CheckNotExistUseMultiInsert()
        {
            // True as soon as any valid communication row has COM_TYP_CD 7 (multi insert per the
            // inline comment). No errors are added; m_errorInfo is only cleared.
            bool result = false;
            m_errorInfo.Initialize();
            List<ColumnsData> columnsDatas = GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>();

            // The (ushort) casts unbox the cell, so the column must hold UInt16 values; any other
            // boxed type throws InvalidCastException.
            foreach (ColumnsData columnsData in columnsDatas)
            {
                // マルチInsertの場合
                if (7 == (ushort)columnsData.Row["COM_TYP_CD"])
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// マルチInsertの割り当てでデバイスタグが使用されているか確認する
        /// </summary>
        /// <param name="devicerTagID">デバイスタグID</param>
        /// <param name="columnsDatas">カラムデータ一覧</param>
        /// <returns>true 利用あり false 利用なし</returns>
        protected bool CheckNotExistUseMultiInsert(ushort devicerTagID, List<ColumnsData> columnsDatas)
        {
            // For each communication row, every allocation of the same action is fetched, not just
            // the valid ones. A match needs the communication to be type 7 and an allocation whose
            // ALLOC_DT_TG_ID equals the tag and whose ALLOC_CLS_CD is 1.
            foreach (ColumnsData columnsData in columnsDatas)
            {
                List<ColumnsData> alloc = GetAllocationsData((ushort)columnsData.Row["JB_ID"], (ushort)columnsData.Row["RTN_TYP_CD"], (ushort)columnsData.Row["ACT_ID"], 0).ToList<ColumnsData>();

                foreach (ColumnsData allocData in alloc)
                {
                    if (7 == (ushort)columnsData.Row["COM_TYP_CD"] &&
                        devicerTagID == (ushort)allocData.Row["ALLOC_DT_TG_ID"] &&
                        1 == (ushort)allocData.Row["ALLOC_CLS_CD"])
                    {
                        // Returns on the first match; false comes only after every pair has been
                        // examined.
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// マルチInsertのSQLデータフィールド数を取得する
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="fieldSize">最大フィールド数</param>
        /// <returns>true 該当あり false 該当なし</returns>
        public bool GetMultiInsertSQLDataFieldData(ushort deviceTagID, out ushort fieldSize)
        {
            fieldSize = 0;
            bool result = true;
            m_errorInfo.Initialize();
            // The out value comes entirely from GetDeviceField; result starts true, so the return
            // equals its answer.
            result &= GetDeviceField(deviceTagID, GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>(), out fieldSize);

            return result;
        }

        /// <summary>
        /// レコードのフィールド数を取得する
        /// </summary>
        /// <param name="devicerTagID">デバイスタグID</param>
        /// <param name="columnsDatas">カラムデータ一覧</param>
        /// <param name="maxFieldSize">最大フィールド数</param>
        /// <returns>true 該当あり false 該当なし</returns>
        protected bool GetDeviceField(ushort devicerTagID, List<ColumnsData> columnsDatas, out ushort maxFieldSize)
        {
            // 戻り値
            bool result = false;
            // Counts matches per communication row and keeps the largest count. A match uses the
            // same conditions as the multi-insert usage check, plus a nonzero ALLOC_DT_ID.
            maxFieldSize = 0;

            ushort recordSize = 0;

            foreach (ColumnsData columnsData in columnsDatas)
            {
                List<ColumnsData> alloc = GetAllocationsData((ushort)columnsData.Row["JB_ID"], (ushort)columnsData.Row["RTN_TYP_CD"], (ushort)columnsData.Row["ACT_ID"], 0).ToList<ColumnsData>();
                // The counter restarts for each communication row, so counts from different
                // actions are never added together.
                recordSize = 0;

                foreach (ColumnsData allocData in alloc)
                {
                    if (7 == (ushort)columnsData.Row["COM_TYP_CD"] &&
                        devicerTagID == (ushort)allocData.Row["ALLOC_DT_TG_ID"] &&
                        1 == (ushort)allocData.Row["ALLOC_CLS_CD"] &&
                        0 != (ushort)allocData.Row["ALLOC_DT_ID"])
                    {
                        recordSize++;
                        result = true;
                    }
                }
                // Keeps the largest per-action count. Actions with 3 and 5 matching allocations
                // give maxFieldSize 5 and true; with no match anywhere, the value stays 0 and the
                // return is false.
                if (maxFieldSize < recordSize)
                {
                    maxFieldSize = recordSize;
                }
            }
            return result;
        }

        #endregion

        #region use internally
        /// <summary>
        /// 割り当てIDを採番しなおす
        /// </summary>
        /// <param name="allocDatas">割り当てデータ一覧</param>
        private void ChangeAllocateID(List<AllocationsColumnsData> allocDatas)
        {
            // Groups by a job_routine_action string, so job 3, routine 2, action 7 become "3_2_7".
            // Numbering restarts at 1 in each group.
            var groups = allocDatas.GroupBy(alc => string.Format("{0}_{1}_{2}", alc.JobId, alc.RoutineTypeCode, alc.ActionId));
            foreach (var group in groups)
            {
                // Sorting by Order fixes the new sequence. Orders 4, 9 and 2 are visited as 2, 4,
                // 9 and get 1, 2, 3.
                var sortedDatas = group.OrderBy(alc => alc.Order);
                ushort index = 0;
                foreach (AllocationsColumnsData alc in sortedDatas)
                {
                    // Both AllocateId and Order take the new number, so Order becomes a dense
                    // 1-based run as well.
                    alc.AllocateId = alc.Order = ++index;
                }
            }
        }

        /// <summary>
        /// Where条件IDを採番しなおす
        /// </summary>
        /// <param name="whereDatas">Where条件データ一覧</param>
        private void ChangeWhereID(List<WhereConditionsColumnsData> whereDatas)
        {
            // Same grouping for Where conditions. The lambda name alc is reused, but the items are
            // Where rows.
            var groups = whereDatas.GroupBy(alc => string.Format("{0}_{1}_{2}", alc.JobId, alc.RoutineTypeCode, alc.ActionId));
            foreach (var group in groups)
            {
                var sortedDatas = group.OrderBy(alc => alc.Order);
                ushort index = 0;
                foreach (WhereConditionsColumnsData whr in sortedDatas)
                {
                    // Only WhereId is renumbered; Order keeps its old values and only sets the
                    // sequence.
                    whr.WhereId = ++index;
                }
            }
        }

        /// <summary>
        /// OrderBy条件IDを採番しなおす
        /// </summary>
        /// <param name="orderDatas">OrderBy条件データ一覧</param>
        private void ChangeOrderByID(List<OrderByConditionsColumnsData> orderDatas)
        {
            // Same grouping and ordering for OrderBy conditions.
            var groups = orderDatas.GroupBy(odr => string.Format("{0}_{1}_{2}", odr.JobId, odr.RoutineTypeCode, odr.ActionId));
            foreach (var group in groups)
            {
                var sortedDatas = group.OrderBy(odr => odr.Order);
                ushort index = 0;
                foreach (OrderByConditionsColumnsData odr in sortedDatas)
                {
                    // Only OrderById changes; Order is left as it was.
                    odr.OrderById = ++index;
                }
            }
        }
        #endregion

        #region 参照データチェックI/F
        /// <summary>
        /// 対象データの妥当性チェックを行います
        /// </summary>
        /// <param name="targetInfos">参照データID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            // Validity is checked against the valid rows of all five tables combined into one
            // list.
            m_errorInfo.Initialize();
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());
            columnsDatas.AddRange(GetDbNoticeValidData(0, 0, 0, 0).ToList<ColumnsData>());
            columnsDatas.AddRange(GetAllocationsValidData(0, 0, 0, 0).ToList<ColumnsData>());
            columnsDatas.AddRange(GetWhereConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            columnsDatas.AddRange(GetOrderByConditionsValidData(0, 0, 0).ToList<ColumnsData>());
            return CheckValidity(targetInfos, columnsDatas);
        }
        
        /// <summary>
        /// 対象参照データの関連性をチェックします
        /// </summary>
        /// <param name="targetInfos">参照データID</param>
        /// <returns>処理成功可否</returns>
        public override bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
        {
            // Relevance is checked against communication rows only; the other four tables are not
            // included.
            m_errorInfo.Initialize();
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(GetDbCommunicationsValidData(0, 0, 0).ToList<ColumnsData>());

            return CheckRelevance(targetInfos, columnsDatas);
        }
        #endregion

        #region チェックデータ取得I/F
     

        /// <summary>
        /// DbBufferingデータをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckDbBuffering(ushort jobID)
        {
            // Only communication rows take part in the DB buffering check.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckDbBufferring();
            }, jobID, 0, 0);

            return result;
        }

        /// <summary>
        /// TriggerBufferingデータをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            // Trigger buffering covers communication, notice and allocation rows. Where and
            // OrderBy rows are not checked.
            bool result = true;
            m_errorInfo.Initialize();
            // DBコム
            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckTriggerBufferring();
            }, jobID, 0, 0);
            // DB通知
            result &= CheckDbNotice((notioceData) =>
            {
                return notioceData.CheckTriggerBuffering();
            }, jobID, 0, 0, 0);
            // 割り当て
            result &= CheckAllocation((allocData) =>
            {
                return allocData.CheckTriggerBufferring();
            }, jobID, 0, 0, 0);

            return result;
        }

        /// <summary>
        /// 高速読出しに関するチェックをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            // High-speed access covers four tables; OrderBy rows are not checked.
            bool result = true;
            m_errorInfo.Initialize();
            // DBコム
            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckHighSpeedAccess();
            }, jobID, 0, 0);
            // DB通知
            result &= CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckHighSpeedAccess();
            }, jobID, 0, 0, 0);
            // 割り当て
            result &= CheckAllocation((allocateData) =>
            {
                return allocateData.CheckHighSpeedAccess();
            }, jobID, 0, 0, 0);
            // Where条件
            result &= CheckWhereCondition((whereData) =>
            {
                return whereData.CheckHighSpeedAccess();
            }, jobID, 0, 0);

            return result;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>チェック結果（true：エラーなし、false：エラーあり）</returns>
        public override bool CheckData()
        {
            // The project-wide form calls CheckDataError with jobID 0, which also turns on the
            // string-length check.
            return CheckDataError();
        }
        /// <summary>
        /// データチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>チェック結果（true：エラーなし、false：エラーあり）</returns>
        public bool CheckData(ushort jobID)
        {
            // With a nonzero jobID, CheckDataError skips the string-length check.
            return CheckDataError(jobID);
        }
        /// <summary>
        /// 日時属性候補数が50を超えるかどうかのチェックを行います
        /// 割り当ての属性数とWhere条件の関係式で使用する属性数を数えたものが日時属性候補数となります
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true　50以下 false　50超</returns>
        public bool CheckDateTypeCount(ushort jobID)
        {
            // Only counts. This method adds no error entries itself, and it clears m_errorInfo at
            // the start.
            ushort count = 0;
            m_errorInfo.Initialize();

            var allocations = GetAllocationsValidData(jobID, 0, 0, 0);
            foreach (var allocation in allocations)
            {
                count += allocation.GetDateTypeCount();
            }

            var whereConds = GetWhereConditionsValidData(jobID, 0, 0);
            foreach (var whereCond in whereConds)
            {
                count += whereCond.GetDateTypeCount();
            }
            ushort MAX_CNT = 50;

            // The limit is inclusive. For example, allocations contributing 30 and Where
            // conditions 25 give 55, so the result is false; exactly 50 passes.
            return MAX_CNT >= count;
        }

        /// <summary>
        /// DBサーバーのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckServer(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The single-purpose checks below follow one pattern. Each clears m_errorInfo, then
            // lets CheckDbCommunication run one wrapper method over the valid rows in scope,
            // logging each failing row's own error info.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckServer();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DBコミュニケーション分類のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckCommunicationTypeCode(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Runs CheckCommunicationTypeCode on each communication row in the given scope.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckCommunicationTypeCode();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータのMultiInsert数の確認
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckCommunicationMInsertCount(ushort jobID = 0)
        {
            // Unlike its neighbours, this check does not clear m_errorInfo first. Its errors are
            // appended to whatever is there, and the result depends only on whether it added any.
            return CheckDbCommunicationMultiInsertCountError(jobID);
        }


        /// <summary>
        /// 割り当ての重複チェックのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckDuplicateAllocation(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // CheckDuplicateAllocationError judges success by counting the errors it adds.
            // Clearing first also leaves m_errorInfo holding only its findings.
            m_errorInfo.Initialize();

            bool result = CheckDuplicateAllocationError(jobID, routineTypeCode, actionID);
            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータの対象数の確認
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckTargetNum(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Target count check on the communication rows in scope.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckTargetNum();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータの最大レコード数の確認
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckMaxRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Maximum-record class code check on the communication rows in scope.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckMaxRecordClassCode();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータの挿入レコード数の確認
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckInsertRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Insert-record class code check on the communication rows in scope.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckInsertRecordClassCode();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータの格納値の確認
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckStoredVal(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Stored-value class code check on the communication rows in scope.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckStoredValClassCode();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// 通知フラグのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckDbNoticeFlg(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Passes 0 to CheckNoticeFlg. Unlike CheckOverFlow and the two checks after it, no
            // notice rows are validated here.
            m_errorInfo.Initialize();

            bool result = CheckDbCommunication((commData) =>
            {
                return commData.CheckNoticeFlg(0);
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// 割り当て区分のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckAllocateClassCode(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            m_errorInfo.Initialize();

            // Goes through the protected CheckAllocation, so the per-action allocation capacity
            // limit is also enforced alongside the class-code test.
            bool result = CheckAllocation((allocData) =>
            {
                return allocData.CheckAllocateClassCode();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// 割り当て のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Besides CheckValidity on each row, the protected walker applies the capacity limit
            // and may add error 9498.
            m_errorInfo.Initialize();

            bool result = CheckAllocation((allocData) =>
            {
                return allocData.CheckValidity();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// 割り当て のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="allocateID">割り当てID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort allocateID)
        {
            // The allocateID narrows the rows checked, and the capacity is counted only over those
            // rows.
            m_errorInfo.Initialize();

            bool result = CheckAllocation((allocData) =>
            {
                return allocData.CheckValidity();
            }, jobID, routineTypeCode, actionID, allocateID);

            return result;
        }

        /// <summary>
        /// Where条件 のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckWhereCondition(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Where rows in scope are checked with CheckValidity.
            m_errorInfo.Initialize();

            bool result = CheckWhereCondition((whereData) =>
            {
                return whereData.CheckValidity();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// OderByのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckOrderByCondition(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // OrderBy rows in scope are checked with CheckValidity.
            m_errorInfo.Initialize();

            bool result = CheckOrderByCondition((orderData) =>
            {
                return orderData.CheckValidity();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// DB通知 のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Only notice rows whose IsValidData is true are tested, because CheckDbNotice skips
            // the others.
            m_errorInfo.Initialize();

            bool result = CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckValidity();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

        /// <summary>
        /// コンポネント更新のオーバーフロー通知 のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckOverFlow(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Pairs the communication's notice-flag check for code 1 with validation of the notice
            // rows whose notice code is 1. CheckNoTargetData and CheckMultiRecord follow the same
            // pattern with 2 and 3, the three codes AddNewDbNoticeData creates.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckNoticeFlg(1);
            }, jobID, routineTypeCode, actionID);

            result &= CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckValidity();
            }, jobID, routineTypeCode, actionID, 1);

            return result;
        }

        /// <summary>
        /// 通知対象データなし のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckNoTargetData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Same pairing for notice code 2.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckNoticeFlg(2);
            }, jobID, routineTypeCode, actionID);

            result &= CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckValidity();
            }, jobID, routineTypeCode, actionID, 2);

            return result;
        }

        /// <summary>
        /// 複数レコード=検索結果レコード数
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckMultiRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Same pairing for notice code 3.
            bool result = true;
            m_errorInfo.Initialize();

            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckNoticeFlg(3);
            }, jobID, routineTypeCode, actionID);

            result &= CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckValidity();
            }, jobID, routineTypeCode, actionID, 3);

            return result;
        }

        /// <summary>
        /// DBコミュニケーションデータの
        /// マルチ=何レコード毎に処理するか
        /// マルチの動作=何件毎に処理するか
        /// 選択（割り当て）=0かつ、そのデバイスタグが複数レコードを持つものは、不許可
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool CheckMultiBehavior(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The initial true is replaced outright by the delegate walk's result.
            bool result = true;
            m_errorInfo.Initialize();

            result = CheckDbCommunication((commData) =>
            {
                return commData.CheckMultiBehavior();
            }, jobID, routineTypeCode, actionID);

            return result;
        }

 
        #endregion

        #region チェック処理(CheckMethod)and比較関数

      
        /// <summary>
        /// 各種アクションデータを初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void InitializeAccessTypeData(ushort jobID)
        {
            // Replacing with an empty DataTable removes each table's rows for the job, since it is
            // delete-then-add with nothing to add.
            m_dbCommunicationsAccessor.ReplaceDataByKey(jobID, new DataTable());
            m_dbNoticeDataAccessor.ReplaceDataByKey(jobID, new DataTable());
            m_allocationsAccessor.ReplaceDataByKey(jobID, new DataTable());
            m_whereConditionsAccessor.ReplaceDataByKey(jobID, new DataTable());
            m_orderByConditionsAccessor.ReplaceDataByKey(jobID, new DataTable());
        }

        /// <summary>
        /// 通信種別分類データを変更する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        public bool InitializeCommunicationTypeData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The communication row is read straight from the accessor table, not through the
            // Valid filter, so the count below includes every stored row of the action.
            DataTable dbComDt = m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            List<DbCommunicationsColumnsData> dbComDatas = DbCommunicationsColumnsData.GetLists(dbComDt, m_dataLinkHelper);

            DataTable dbNoticeDt = m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDatas = DbNoticeDataColumnsData.GetLists(dbNoticeDt, m_dataLinkHelper);

            // データは1件のみ存在するはず
            if (1 == dbComDatas.Count)
            {
                dbComDatas[0].InitializeCommunicationTypeData();
            }
            else
            {
                // Exactly one communication row must exist. Zero or several throw
                // InvalidOperationException before anything is written, so the tables are left
                // unchanged on that path.
                throw new InvalidOperationException();
            }

            foreach (DbNoticeDataColumnsData noticeData in dbNoticeDatas)
            {
                // Each notice row is reinitialised with its own keys, code and notice ID, so the
                // three-row layout survives while the other columns are reset.
                noticeData.InitializeData(noticeData.JobId, noticeData.RoutineTypeCode, noticeData.ActionId, noticeData.DbNoticeCode, noticeData.NoticeId);
            }

            // ＤＢコミュニケーションデータとＤＢ通知は最低1レコード存在するので、データが存在するはず
            m_dbCommunicationsAccessor.SetData(dbComDt);
            // Both tables are stored before the dependent tables are cleared.
            m_dbNoticeDataAccessor.SetData(dbNoticeDt);

            // 割り当て、Where条件、OrderBy条件データは全削除
            m_allocationsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());
            // Changing the communication type discards the action's allocations, Where conditions
            // and OrderBy conditions through empty delete-then-add replacements.
            m_whereConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());
            m_orderByConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());

            return true;
        }

        /// <summary>
        /// 何も動作がない場合にオプションとDB通知を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        public void InitializeDataForOptionAndDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {

            // DBコム
            List<DbCommunicationsColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);
            // Works on valid communication rows and accepts any count, including none. Unlike
            // InitializeCommunicationTypeData, it leaves allocations and conditions in place.
            foreach(DbCommunicationsColumnsData data in dbComDatas)
            {
                // DbCommunicationsColumnsData initial
                data.InitializeCommunicationTypeData();
            }

            // DB通知
            DataTable dbNoticeDt = m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDatas = DbNoticeDataColumnsData.GetLists(dbNoticeDt, m_dataLinkHelper);
            foreach (DbNoticeDataColumnsData noticeData in dbNoticeDatas)
            {
                // The notice rows are reset exactly as in InitializeCommunicationTypeData, keeping
                // their keys, codes and IDs.
                noticeData.InitializeData(noticeData.JobId, noticeData.RoutineTypeCode, noticeData.ActionId, noticeData.DbNoticeCode, noticeData.NoticeId);
            }

            // ディクショナリ割り当ての更新
            SetDataFromColumnsData(m_dbCommunicationsAccessor, dbComDatas.ToList<ColumnsData>());
            // SetDataFromColumnsData stores the reset wrappers back into each table.
            SetDataFromColumnsData(m_dbNoticeDataAccessor, dbNoticeDatas.ToList<ColumnsData>());
        }

        /// <summary>
        /// 新規DBコミュニケーションデータを１つ追加する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        private void AddNewDbComunicationData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // DBコミュニケーションのデータセットとテーブルを構築する
            DataTable dbComDt;
            // GetTableStructure yields a table with the accessor's schema, so NewRow gets the
            // right columns. The row is initialised through its wrapper, then added to the table
            // and stored.
            m_dbCommunicationsAccessor.GetTableStructure(out dbComDt);
            DataRow dbComDr = dbComDt.NewRow();
            DbCommunicationsColumnsData dbComColumnsData = new DbCommunicationsColumnsData(dbComDr, m_dataLinkHelper);

            // 初期化
            dbComColumnsData.InitializeData(jobID, routineTypeCode, actionID);

            // 書き込み
            dbComDt.Rows.Add(dbComDr);
            m_dbCommunicationsAccessor.SetData(dbComDt);
        }

        /// <summary>
        ///新規 DB通知データを３つ追加する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        private void AddNewDbNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // DB通知データのデータセットとテーブルを構築する
            DataTable dbNoticeDt;
            m_dbNoticeDataAccessor.GetTableStructure(out dbNoticeDt);

            // DBコミュニケーション、コネクト/切断だけ、DB通知にデータを保存しているため
            // ３つ追加する
            ushort[] dbNoticeCodes = { 1, 2, 3 };
            // Builds rows for notice codes 1, 2 and 3, each with notice ID 1, in one table and
            // stores them with a single SetData call. These are the codes the overflow, no-target
            // and multi-record checks look for.
            for (int i = 0; i < dbNoticeCodes.Length; i++)
            {
                DataRow dbNoticeDr = dbNoticeDt.NewRow();
                DbNoticeDataColumnsData dbNoticeColumnsData = new DbNoticeDataColumnsData(dbNoticeDr, m_dataLinkHelper);

                // 初期化
                dbNoticeColumnsData.InitializeData(jobID, routineTypeCode, actionID, dbNoticeCodes[i], 1);

                // 書き込み
                dbNoticeDt.Rows.Add(dbNoticeDr);
            }

            // 書き込み
            m_dbNoticeDataAccessor.SetData(dbNoticeDt);
        }

        #endregion

        #region チェック条件
        /// <summary>
        /// データチェック内容
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>チェック結果（true：エラーなし、false：エラーあり）</returns>
        private bool CheckDataError(ushort jobID = 0)
        {
            // Runs every check in turn with &=, so each one executes and logs its errors even
            // after an earlier failure. jobID 0 means the whole project.
            bool result = true;
            m_errorInfo.Initialize();

            // DBコミュニケーションのチェック
            result &= CheckDbCommunication((commData) =>
            {
                return commData.CheckValidity();
            }, jobID);

            // DB通知のチェック
            result &= CheckDbNotice((noticeData) =>
            {
                return noticeData.CheckValidity();
            }, jobID);

            // 割り当てのチェック
            result &= CheckAllocation((allocData) =>
            {
                return allocData.CheckValidity();
            }, jobID);

            // Where条件のチェック
            result &= CheckWhereCondition((whereData) =>
            {
                return whereData.CheckValidity();
            }, jobID);

            // OrderByのチェック
            result &= CheckOrderByCondition((orderData) =>
            {
                return orderData.CheckValidity();
            }, jobID);

            // The duplicate and multi-insert checks count only the errors they add, so they still
            // work after the delegate walks have filled m_errorInfo.
            result &= CheckDuplicateAllocationError(jobID);

            result &= CheckDbCommunicationMultiInsertCountError(jobID);

            if (jobID == 0)
            {
                // The string-length check runs only for a whole-project check (jobID 0).
                result &= CheckDbCommunicationStringLengthCheckError(jobID);
            }

            return result;
        }

        /// <summary>
        /// 通信種別の取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dbComType">DBコミュニケーションで必要な数値</param>
        /// <returns>処理結果 true:成功</returns>
        public bool GetDbCommunication(ushort jobID, ushort routineTypeCode, ushort actionID, out ushort dbComType)
        {
            // Takes the type code of the first valid row only and leaves 0 when the scope has
            // none. The result is always true, so 0 is the only sign that no row was found.
            List<DbCommunicationsColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);
            dbComType = 0;
            bool result = true;
            foreach(var data in dbComDatas)
            {
                dbComType = data.CommunicationTypeCode;
                break;
            }

            return result;
        }


        /// <summary>
        /// DBコミュニケーションのチェック
        /// </summary>
        /// <param name="method">判定メソッド取得デリゲート</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        protected bool CheckDbCommunication(CheckDbCommunicationMethod method,
                                            ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Every row in scope is tested, so all failing rows' errors are collected, and the
            // result is false if any row failed. Defaults of 0 widen the scope.
            List<DbCommunicationsColumnsData> dbComDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);
            bool result = true;
            foreach (DbCommunicationsColumnsData commData in dbComDatas)
            {
                if (false == method(commData))
                {
                    result = false;
                    m_errorInfo.Add(commData.GetErrorInfo());
                }
            }
            return result;
        }

        /// <summary>
        /// DB通知のチェック
        /// </summary>
        /// <param name="method">判定メソッド取得デリゲート</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="dbNoticeCode">DB通知コード</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        private bool CheckDbNotice(CheckDbNoticeMethod method,
                                   ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort dbNoticeCode = 0)
        {
            List<DbNoticeDataColumnsData> dbNoticeDatas = GetDbNoticeValidData(jobID, routineTypeCode, actionID, dbNoticeCode);
            bool result = true;
            foreach (DbNoticeDataColumnsData noticeData in dbNoticeDatas)
            {
                // && skips the delegate for rows whose IsValidData is false. Those rows never fail
                // here and add no error.
                if (noticeData.IsValidData() && false == method(noticeData))
                {
                    result = false;
                    m_errorInfo.Add(noticeData.GetErrorInfo());
                }
            }
            return result;
        }

        /// <summary>
        /// 割り当てのチェック
        /// </summary>
        /// <param name="method">判定メソッド取得デリゲート</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="allocateID">割り当てID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        protected bool CheckAllocation(CheckAllocationMethod method,
                                       ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort allocateID = 0)
        {
            // Besides running method on each row, this walker limits how much allocation each
            // action uses. The count is kept per run of consecutive rows with the same job,
            // routine and action.
            List<AllocationsColumnsData> allocDatas = GetAllocationsValidData(jobID, routineTypeCode, actionID, allocateID);
            bool result = true;
            ushort allocationsUseCount = 0;
            ushort allocationsMaxCount = 40960;
            //現在処理している情報を保持しておく
            ushort befJobID = 0, befRoutineTypeCode = 0, befActionID = 0;
            // Holds the communication row of the group being counted, so an overflow can be
            // reported against it.
            DbCommunicationsColumnsData dbComColumns = null;
            foreach (AllocationsColumnsData allocData in allocDatas)
            {
                // The delegate runs first, so a row's own error is logged before any capacity
                // error raised on the same iteration.
                if (false == method(allocData))
                {
                    result = false;
                    m_errorInfo.Add(allocData.GetErrorInfo());
                }

                //ジョブ、ルーチンタイプ、アクションIDが同じかチェック
                //a, b, c ->  a, d, c　となっている場合、a ,dで分けられており割り当て件数がMUの場合、最大値になってしまうため。
                if (befJobID != allocData.JobId ||
                    befRoutineTypeCode != allocData.RoutineTypeCode || befActionID != allocData.ActionId)
                {
                    //最大値を超えているかの判定
                    if (allocationsUseCount > allocationsMaxCount)
                    {
                        // The overflow is reported against the previous group's communication row.
                        // A key that reappears after a different key is counted as a new group, so
                        // an action's rows must be contiguous in allocDatas for them to be counted
                        // together.
                        m_errorInfo.Add(9498, dbComColumns);
                        result = false;
                    }
                    allocationsUseCount = 0;
                    // The limit comes from the new group's communication row; a missing row (null)
                    // falls back to 40960.
                    dbComColumns = GetDbCommunicationsData(allocData.JobId, allocData.RoutineTypeCode,
                                                              allocData.ActionId).FirstOrDefault();

                    // マルチInsertの場合は上限が異なる
                    if (dbComColumns != null &&
                        7 == dbComColumns.CommunicationTypeCode)
                    {
                        // Multi-insert actions (type 7) get the lower limit, 10240.
                        allocationsMaxCount = 10240;
                    }
                    else
                    {
                        allocationsMaxCount = 40960;                        
                    }
                    // befJobID and the other two start at 0, so the first row opens a group unless
                    // all its keys are 0.
                    befJobID = allocData.JobId;
                    befRoutineTypeCode = allocData.RoutineTypeCode;
                    befActionID = allocData.ActionId;
                }

                if (allocData.IsAllocateData())
                {
                    // Only rows accepted by IsAllocateData count. Class code 1 on an array device
                    // tag counts the tag's element size, and anything else counts 1. A type 7
                    // action with one such tag of size 10239 plus two ordinary allocations totals
                    // 10241, which is above 10240, so 9498 is logged.
                    if (1 == allocData.AllocateClassCode && m_dataLinkHelper.IsArrayDeviceTag(allocData.AllocateDataTagId))
                    {
                        allocationsUseCount += m_dataLinkHelper.GetArrayDeviceTagSize(allocData.AllocateDataTagId);
                    }
                    else
                    {
                        allocationsUseCount++;
                    }
                }
            }
            //最大値を超えているかの判定
            if (allocationsUseCount > allocationsMaxCount)
            {
                // The last group is never followed by a key change, so it is checked here after
                // the loop.
                m_errorInfo.Add(9498, dbComColumns);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 割り当てのフィールドのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="allocateID">割り当てID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        protected bool CheckAllocateFiled(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort allocateID = 0)
        {
            bool result = true;
            List<AllocationsColumnsData> allocDatas = GetAllocationsValidData(jobID, routineTypeCode, actionID, allocateID);
            return result;
        }

        /// <summary>
        /// Where条件のチェック
        /// </summary>
        /// <param name="method">判定メソッド取得デリゲート</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        private bool CheckWhereCondition(CheckWhereConditionMethod method,
                                         ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Every Where row in scope is tested, and each failing row adds its own error info.
            List<WhereConditionsColumnsData> whereDatas = GetWhereConditionsValidData(jobID, routineTypeCode, actionID);
            bool result = true;
            foreach (WhereConditionsColumnsData whereData in whereDatas)
            {
                if (false == method(whereData))
                {
                    result = false;
                    m_errorInfo.Add(whereData.GetErrorInfo());
                }
            }
            return result;
        }

        /// <summary>
        /// OrderByのチェック
        /// </summary>
        /// <param name="method">判定メソッド取得デリゲート</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        private bool CheckOrderByCondition(CheckOrderByConditionMethod method,
                                           ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Every OrderBy row in scope is tested the same way.
            List<OrderByConditionsColumnsData> orderCondDatas = GetOrderByConditionsValidData(jobID, routineTypeCode, actionID);

            bool result = true;
            foreach (OrderByConditionsColumnsData orderCondData in orderCondDatas)
            {
                if (false == method(orderCondData))
                {
                    result = false;
                    m_errorInfo.Add(orderCondData.GetErrorInfo());
                }
            }
            return result;
        }
        /// <summary>
        /// 割り当ての重複チェックのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果 true:成功 false:失敗</returns>
        private bool CheckDuplicateAllocationError(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            int errorCount = m_errorInfo.Count();

            // 割り当てを取得
            List<AllocationsColumnsData> allocDatas = GetAllocationsValidData(jobID, routineTypeCode, actionID, 0);

            // マルチSelectもしくはSelectの割り当てが対象
            var groups = allocDatas.Where(alc => 5 == alc.DbCommunicationsData.CommunicationTypeCode
                                              || 1 == alc.DbCommunicationsData.CommunicationTypeCode)
                                   .GroupBy(alc => string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}", alc.JobId, alc.RoutineTypeCode, alc.ActionId, alc.DbCommunicationsData.CommunicationTypeCode, alc.AllocateClassCode, alc.AllocateDataId, alc.AllocateDataTagId));

            // Only allocations whose communication is type 5 or 1 (multi select or select) are
            // grouped. The grouping key is job, routine, action, communication type, class code,
            // data ID and data tag ID, so rows sharing all seven are duplicates.
            foreach (var group in groups)
            {
                // A group needs at least two rows. For example, two allocations of a select action
                // with the same class, data ID and tag form a group of 2.
                if (1 < group.Count())
                {
                    foreach (var alc in group)
                    {
                        // Only members that pass IsAllocateClassComponetOrVariables are reported,
                        // each separately, so one duplicate pair gives two entries: 9233 for multi
                        // select, 9234 for select.
                        if (alc.IsAllocateClassComponetOrVariables())
                        {
                            // マルチSelectの場合
                            if (5 == alc.DbCommunicationsData.CommunicationTypeCode)
                            {
                                m_errorInfo.Add(9233, alc);
                            }
                            else
                            {
                                m_errorInfo.Add(9234, alc);
                            }
                        }
                    }
                }
            }
            // チェックされたか確認
            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// DBコミュニケーションデータのMultiInsert数をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>チェック結果（true：エラーなし、false：エラーあり）</returns>
        private bool CheckDbCommunicationMultiInsertCountError(ushort jobID)
        {
            int errorCount = m_errorInfo.Count();

            //DBコミュニケーション一覧を取得
            List<DbCommunicationsColumnsData> dbCommunicationsData = GetDbCommunicationsValidData(jobID, 0, 0);

            // cycAction holds the job IDs already examined, so each job with a multi-insert
            // communication is checked once, however many such rows it has.
            List<ushort> cycAction = new List<ushort>();
            decimal MULTIINSERT_ALLOWABLECOUNT = 5;
            foreach (var data in dbCommunicationsData)
            {
                //MultiInsert かつ 未登録の場合、チェック
                if (7 == data.CommunicationTypeCode &&
                   false == cycAction.Contains(data.JobId))
                {
                    // Counts the job's valid actions of routine type 2. More than five, that is
                    // six or more, raises 9240.
                    List <ActionsColumnsData> cycActionData = GetActionsValidData(data.JobId, 2, 0);
                    decimal actionCount = cycActionData.Count();
                    //アクションをカウントし、MAXがであればエラー処理を追加
                    if (MULTIINSERT_ALLOWABLECOUNT < actionCount)
                    {
                        if (jobID != 0)
                        {
                            // For a single job the error is logged without a reference and the
                            // scan stops at the first one. Project-wide, each offending job is
                            // logged with its JobsData and the scan continues.
                            m_errorInfo.Add(9240, null, string.Empty);
                            break;
                        }
                        else
                        {
                            m_errorInfo.Add(9240, data.JobsData);
                        }
                    }
                    // The job is marked as done whether it passed or failed.
                    cycAction.Add(data.JobId);
                }
            }
            // チェックされたか確認
            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// DBコミュニケーションデータの文字列長をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>チェック結果（true：エラーなし、false：エラーあり）</returns>
        private bool CheckDbCommunicationStringLengthCheckError(ushort jobID)
        {
            // Applies the same type-based limits as CalcActionDBComGetStringLength, but over every
            // routine type. It writes to m_errorInfo and records no per-row results.
            int errorCount = m_errorInfo.Count();

            // データを取得（ジョブ単位/アクション分類）
            List<DbCommunicationsColumnsData> lists = GetDbCommunicationsValidData(jobID, 0, 0);

            foreach (var list in lists)
            {
                bool result = true;
                // Each row's limit is compared against the summed length of its own action.
                decimal maxStrLen = GetStringLength(list.JobId, list.RoutineTypeCode, list.ActionId);
                int errorcode = 9241;

                // Insert以外の場合
                if (6 != list.CommunicationTypeCode)
                {
                    // Type 7 rows use the multi-insert limit, types 5 and 1 the select limit, and
                    // other non-Insert types the insert limit. Type 6 rows skip the comparison and
                    // pass.
                    if (7 == list.CommunicationTypeCode)
                    {
                        // マルチInsertの場合
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_MULTI_INSERT_STRING_MAX_STRING_LENGTH;
                        errorcode = 9242;
                    }
                    else if (5 == list.CommunicationTypeCode ||
                             1 == list.CommunicationTypeCode)
                    {
                        // マルチSelectもしくはSelectの場合
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_MULTI_SELECT_STRING_MAX_LENGTH;
                        errorcode = 9243;
                    }
                    else
                    {
                        // それ以外
                        result = maxStrLen <= DataCounter.MAX_ACTIONDBCOM_INSERT_STRING_MAX_STRING_LENGTH;
                        errorcode = 9241;
                    }
                }

                if (!result && errorcode != 0)
                {
                    // Scoped to one job, the error carries no row reference; project-wide, the
                    // offending communication row is attached.
                    if (jobID != 0)
                    {
                        m_errorInfo.Add(errorcode, null, string.Empty);
                    }
                    else
                    {
                        // 全体の場合
                        m_errorInfo.Add(errorcode, list);
                    }
                }
            }
            // チェックされたか確認
            return m_errorInfo.Count() == errorCount;
        }
        #endregion

        private bool IsDbCommunications(ushort actionTypeCode)
        {
            // Action type code 1 is the only one treated as DB communication; AddNewData and
            // CopyData do nothing for any other code.
            return (1 == actionTypeCode);
        }

        /// <summary>
        /// 関連データを削除する。
        /// </summary>
        /// <param name="keys">キー</param>
        private void RemoveData(ushort[] keys)
        {
            // The same key prefix is removed from all five tables. A one-element array removes a
            // job, and a three-element array removes one action.
            m_dbCommunicationsAccessor.RemoveData(keys);
            m_dbNoticeDataAccessor.RemoveData(keys);
            m_allocationsAccessor.RemoveData(keys);
            m_whereConditionsAccessor.RemoveData(keys);
            m_orderByConditionsAccessor.RemoveData(keys);
        }
    }
}
