/*
 * Keeps a project's database-communication settings as five related tables, each held by its own
 * accessor: communication rows, notice rows, allocations, where conditions and order-by
 * conditions. All five are keyed by job ID, routine type code and action ID. Reads, writes,
 * copies, removals, ID renumbering and reference-ID work go across the accessors in one fixed
 * order, so an action's rows in every table are handled as one unit. Validation methods clear the
 * shared m_errorInfo and run a per-row delegate over the selected rows. They join the results with
 * &=, so every category is checked and all errors are collected. Allocation checks also look up
 * the owning communication row to apply limits that depend on the communication type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BusinessClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BusinessClass.AddInModuleClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataClass;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Resources;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Category helper for database-communication data: it takes its five accessors from the
    /// ProjectDataManager and serves the action and job helper interfaces by calling those
    /// accessors. Most getters, setters and replacers return true unconditionally, so their Boolean
    /// result tells the caller nothing about the outcome.
    /// </summary>
    internal class DbCommunicationsHelper : CategoryHelper, IActionsHelper, IJobsHelper
    {
        /// <summary>
        /// Holds the communication rows. All five accessor fields are assigned once in the
        /// constructor and are never reassigned in this class, so every method works against the
        /// same accessors.
        /// </summary>
        private DbCommunicationsAccessor m_dbCommunicationsAccessor = null;
        private AllocationsAccessor m_allocationsAccessor = null;
        private WhereConditionsAccessor m_whereConditionsAccessor = null;
        private OrderByConditionsAccessor m_orderByConditionsAccessor = null;
        /// <summary>
        /// Notice rows carry two more key parts than the other tables: the notice code (1, 2 or 3
        /// when created by AddNewDbNoticeData) and a notice ID. This is why this accessor's
        /// GetDataByKey takes five values.
        /// </summary>
        private DbNoticeDataAccessor m_dbNoticeDataAccessor = null;

        /// <summary>
        /// Per-row predicates for the generic check loops further down. A predicate returns false
        /// for a failing row, and the loop then adds that row's GetErrorInfo to m_errorInfo. The
        /// communication and allocation forms are protected, so derived helpers can pass their own
        /// checks to CheckDbCommunication and CheckAllocation.
        /// </summary>
        protected delegate Boolean CheckDbCommunicationMethod(DbCommunicationsColumnsData commData);
        private delegate Boolean CheckDbNoticeMethod(DbNoticeDataColumnsData notioceData);
        protected delegate Boolean CheckAllocationMethod(AllocationsColumnsData allocData);
        private delegate Boolean CheckWhereConditionMethod(WhereConditionsColumnsData whereData);
        private delegate Boolean CheckOrderByConditionMethod(OrderByConditionsColumnsData orderData);


        /// <summary>
        /// The base constructor runs first with the same manager, then the five accessor references
        /// are copied from it. The manager must already expose these accessors, because nothing
        /// later refreshes the fields.
        /// </summary>
        public DbCommunicationsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            this.m_dbCommunicationsAccessor = projectDataManager.DbCommunicationsAccessor;
            this.m_allocationsAccessor = projectDataManager.AllocationsAccessor;
            this.m_whereConditionsAccessor = projectDataManager.WhereConditionsAccessor;
            this.m_orderByConditionsAccessor = projectDataManager.OrderByConditionsAccessor;
            this.m_dbNoticeDataAccessor = projectDataManager.DbNoticeDataAccessor;
        }


        #region データ初期化

        /// <summary>
        /// Reloads all five tables from one DataSet, passing true to every accessor. The order
        /// matches the order used by RemoveData and InitializeAccessTypeData.
        /// </summary>
        public override void InitializeData(DataSet ds)
        {
            this.m_dbCommunicationsAccessor.ReplaceAllData(ds, true);
            this.m_allocationsAccessor.ReplaceAllData(ds, true);
            this.m_whereConditionsAccessor.ReplaceAllData(ds, true);
            this.m_orderByConditionsAccessor.ReplaceAllData(ds, true);
            this.m_dbNoticeDataAccessor.ReplaceAllData(ds, true);
        }

        #endregion


        #region データ取得

        // jobIDのみ指定の場合、該当jobIDの全データを返却
        // jobID ＋ 指定機能種別コードの場合、
        //  　→指定機能種別コードが「データベースへの接続」の場合、該当jobIDと機能種別コードのデータを返却
        //    →指定機能種別コードが「データベースへの接続」以外の場合、該当jobIDの「データベースへの接続」データを返却（項目自身は指定機能種別のもの）
        public Boolean GetDbComunicationData(ushort jobID, out DataTable dt)
        {
            // Zeros fill the routine type and action positions. This is the same convention the
            // check methods below use through their default parameters when a narrower key is not
            // given.
            dt = this.m_dbCommunicationsAccessor.GetDataByKey(jobID, 0, 0);
            return true;
        }
        public Boolean GetDbComunicationData(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            // Fixes the routine type code but leaves the action ID at 0.
            dt = this.m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, 0);
            return true;
        }
        public Boolean GetDbComunicationData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = this.m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        // DBへの接続:業務情報のデータベースへの接続
        // jobIDのみ指定の場合、該当jobIDの全データを返却
        // jobID ＋ 指定機能種別コード＋指定処理IDの場合、
        //　→指定機能種別コードが「データベースへの接続」の場合、該当jobIDと機能種別コードと指定処理IDのデータを返却
        //  →指定機能種別コードが「データベースへの接続」以外の場合、該当jobIDと指定処理IDの「データベース接続」データを返却（項目自身は指定機能種別のもの）
        public Boolean GetDbNoticeData(out DataTable dt)
        {
            // All five key parts are 0, the broadest notice lookup in this class. Only the last
            // overload narrows the notice code, and even it leaves the notice ID at 0.
            dt = this.m_dbNoticeDataAccessor.GetDataByKey(0, 0, 0, 0, 0);
            return true;
        }
        public Boolean GetDbNoticeData(ushort jobID, out DataTable dt)
        {
            dt = this.m_dbNoticeDataAccessor.GetDataByKey(jobID, 0, 0, 0, 0);
            return true;
        }
        public Boolean GetDbNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = this.m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            return true;
        }
        public Boolean GetDbNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort dbNoticeCode, out DataTable dt)
        {
            // Narrows the lookup to one notice code of one action, for example code 2 of action
            // (1, 1, 3), while still passing 0 for the notice ID.
            dt = this.m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, dbNoticeCode, 0);
            return true;
        }

        // 割当情報
        public Boolean GetDbAllocationDataByKey(ushort jobID, out DataTable dt)
        {
            // Allocation lookups come in one-, two- and three-part key forms. Where and order-by
            // lookups below offer only the one- and three-part forms.
            dt = this.m_allocationsAccessor.GetDataByKey(jobID);
            return true;
        }
        public Boolean GetDbAllocationDataByKey(ushort jobID, ushort routineTypeCode, out DataTable dt)
        {
            dt = this.m_allocationsAccessor.GetDataByKey(jobID, routineTypeCode);
            return true;
        }
        public Boolean GetDbAllocationDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = this.m_allocationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        // 抽出条件情報
        public Boolean GetDbWhereConditionDataByKey(ushort jobID, out DataTable dt)
        {
            // Returns where conditions either for a whole job or for one action. There is no
            // routine-type-only form.
            dt = this.m_whereConditionsAccessor.GetDataByKey(jobID);
            return true;
        }
        public Boolean GetDbWhereConditionDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = this.m_whereConditionsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        // 並び順序情報
        public Boolean GetDbOrderByConditionDataByKey(ushort jobID, out DataTable dt)
        {
            // Mirrors the where-condition getters for order-by rows, with the same one- and
            // three-part keys.
            dt = this.m_orderByConditionsAccessor.GetDataByKey(jobID);
            return true;
        }
        public Boolean GetDbOrderByConditionDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, out DataTable dt)
        {
            dt = this.m_orderByConditionsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            return true;
        }

        #endregion


        #region データ設定

        public Boolean SetDbComunicationData(DataTable dt)
        {
            // Passes the caller's table to the accessor unchanged. Rows must already carry their
            // keys; for allocation, where and order-by rows, SetAllocateID, SetWhereID and
            // SetOrderByID can assign the missing IDs first.
            this.m_dbCommunicationsAccessor.SetData(dt);
            return true;
        }

        public Boolean SetDbNoticeData(DataTable dt)
        {
            this.m_dbNoticeDataAccessor.SetData(dt);
            return true;
        }

        public Boolean SetDbAllocationData(DataTable dt)
        {
            this.m_allocationsAccessor.SetData(dt);
            return true;
        }

        public Boolean SetDbWhereConditionData(DataTable dt)
        {
            this.m_whereConditionsAccessor.SetData(dt);
            return true;
        }

        public Boolean SetDbOrderByConditionData(DataTable dt)
        {
            this.m_orderByConditionsAccessor.SetData(dt);
            return true;
        }

        public Boolean ReplaceDbComunicationData(ushort jobID, System.Data.DataTable dt)
        {
            // Replaces by job ID only, so the table is expected to hold the whole job's
            // communication rows. Communication rows have no three-part replace here, unlike the
            // other categories.
            this.m_dbCommunicationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        public Boolean ReplaceDbAllocationData(ushort jobID, System.Data.DataTable dt)
        {
            this.m_allocationsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        public Boolean ReplaceDbWhereConditionData(ushort jobID, System.Data.DataTable dt)
        {
            this.m_whereConditionsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        public Boolean ReplaceDbOrderByConditionData(ushort jobID, System.Data.DataTable dt)
        {
            this.m_orderByConditionsAccessor.ReplaceDataByKey(jobID, dt);
            return true;
        }

        /// <summary>
        /// The three-part overloads limit the replacement to one action, so other actions of the
        /// same job keep their allocation, where and order-by rows.
        /// </summary>
        public Boolean ReplaceDbAllocationData(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            this.m_allocationsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, dt);
            return true;
        }

        public Boolean ReplaceDbWhereConditionData(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            this.m_whereConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, dt);
            return true;
        }

        public Boolean ReplaceDbOrderByConditionData(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            this.m_orderByConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, dt);
            return true;
        }

        public void SetAllocateID(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            // Rows whose AllocateId is 0 count as new. The filter is a deferred LINQ query over
            // the wrapper list built once from dt, so Count() and the foreach below each enumerate
            // it again. Setting an ID on a row that was already yielded does not remove it from
            // the current pass, so the foreach yields exactly the rows counted and index stays
            // inside newIDs.
            IEnumerable<AllocationsColumnsData> addList = AllocationsColumnsData.GetLists(dt, this.m_dataLinkHelper).Where(alc => (0 == alc.AllocateId));
            if (0 < addList.Count())
            {
                // Requests as many fresh IDs as there are new rows, scoped by the three-part
                // action key. For example, two new rows in action (3, 1, 4) receive the two IDs
                // returned for that key, in the order the rows appear in dt.
                ushort[] newIDs = this.m_allocationsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, addList.Count());
                Int32 index = 0;
                foreach (AllocationsColumnsData data in addList)
                {
                    // The IDs are set on the wrappers built over dt's rows. Those wrappers are the
                    // only route by which the IDs reach dt before it is passed to a setter or
                    // replacer.
                    data.AllocateId = newIDs[index++];
                }
            }
        }

        public void SetWhereID(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            // Same pattern as SetAllocateID for where conditions: rows with WhereId 0 receive new
            // IDs from the where accessor, scoped to the action key.
            IEnumerable<WhereConditionsColumnsData> addList = WhereConditionsColumnsData.GetLists(dt, this.m_dataLinkHelper).Where(whr => (0 == whr.WhereId));
            if (0 < addList.Count())
            {
                ushort[] newIDs = this.m_whereConditionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, addList.Count());
                Int32 index = 0;
                foreach (WhereConditionsColumnsData data in addList)
                {
                    data.WhereId = newIDs[index++];
                }
            }
        }

        public void SetOrderByID(ushort jobID, ushort routineTypeCode, ushort actionID, System.Data.DataTable dt)
        {
            // Same pattern again for order-by rows, keyed on OrderById being 0.
            IEnumerable<OrderByConditionsColumnsData> addList = OrderByConditionsColumnsData.GetLists(dt, this.m_dataLinkHelper).Where(odr => (0 == odr.OrderById));
            if (0 < addList.Count())
            {
                ushort[] newIDs = this.m_orderByConditionsAccessor.GetNewID(new ushort[] { jobID, routineTypeCode, actionID }, addList.Count());
                Int32 index = 0;
                foreach (OrderByConditionsColumnsData data in addList)
                {
                    data.OrderById = newIDs[index++];
                }
            }
        }

        #endregion


        #region データ削除

        public void RemoveData(ushort jobID)
        {
            // A one-element key removes the job's rows from all five tables. The three-element
            // overload below limits removal to one action. Both go through the private RemoveData.
            ushort[] keys = { jobID };
            this.RemoveData(keys);
        }

        public void RemoveData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            ushort[] keys = { jobID, routineTypeCode, actionID };
            this.RemoveData(keys);
        }

        #endregion


        #region データ複製

        public Boolean CopyData(ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID,
                                ushort dstJobID, ushort dstRoutineTypeCode, ushort dstActionID,
                                ushort actionTypeCode)
        {
            // Actions whose type code is not CONST_1 have no database-communication rows (see
            // IsDbCommunications). For them the copy does nothing and still reports success.
            if (!this.IsDbCommunications(actionTypeCode))
            {
                return true;
            }

            // Each of the five blocks reads the source action's rows, rewrites only the three key
            // fields to the destination, and passes the same table to SetData. Category-specific
            // values such as AllocateId, WhereId, OrderById and the notice code and ID keep their
            // source values. For example, copying action (1, 2, 3) to (1, 2, 5) gives allocation
            // rows keyed (1, 2, 5) that carry the same allocate IDs as the source.
            DataTable srcTable = this.m_dbCommunicationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            List<DbCommunicationsColumnsData> srcDataList = DbCommunicationsColumnsData.GetLists(srcTable, this.m_dataLinkHelper);
            foreach (DbCommunicationsColumnsData data in srcDataList)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            this.m_dbCommunicationsAccessor.SetData(srcTable);

            // The notice lookup uses zeros for the notice code and notice ID, so all notice rows
            // of the source action are rekeyed together.
            srcTable = this.m_dbNoticeDataAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDataColumnsDataList = DbNoticeDataColumnsData.GetLists(srcTable, this.m_dataLinkHelper);
            foreach (DbNoticeDataColumnsData data in dbNoticeDataColumnsDataList)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            this.m_dbNoticeDataAccessor.SetData(srcTable);

            // Allocations, where conditions and order-by rows follow the same read, rekey and
            // SetData steps as the first two blocks.
            srcTable = this.m_allocationsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            List<AllocationsColumnsData> srcAllocateList = AllocationsColumnsData.GetLists(srcTable, this.m_dataLinkHelper);
            foreach (AllocationsColumnsData data in srcAllocateList)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            this.m_allocationsAccessor.SetData(srcTable);

            srcTable = this.m_whereConditionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            List<WhereConditionsColumnsData> srcWhereList = WhereConditionsColumnsData.GetLists(srcTable, this.m_dataLinkHelper);
            foreach (WhereConditionsColumnsData data in srcWhereList)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            this.m_whereConditionsAccessor.SetData(srcTable);

            srcTable = this.m_orderByConditionsAccessor.GetDataByKey(srcJobID, srcRoutineTypeCode, srcActionID);
            List<OrderByConditionsColumnsData> srcOrderByList = OrderByConditionsColumnsData.GetLists(srcTable, this.m_dataLinkHelper);
            foreach (OrderByConditionsColumnsData data in srcOrderByList)
            {
                data.JobId = dstJobID;
                data.RoutineTypeCode = dstRoutineTypeCode;
                data.ActionId = dstActionID;
            }
            this.m_orderByConditionsAccessor.SetData(srcTable);

            return true;
        }

        #endregion


        #region データ追加

        /// <summary>
        /// Only actions whose type code is CONST_1 get rows here. A new action receives one
        /// communication row and then three notice rows. Other action types return true without
        /// adding anything.
        /// </summary>
        public Boolean AddNewData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionTypeCode, UInt16 actionID)
        {
            if (!this.IsDbCommunications(actionTypeCode))
            {
                return true;
            }

            // The communication row is added before the notice rows; the two helpers do not depend
            // on each other's output.
            this.AddNewDbComunicationData(jobID, routineTypeCode, actionID);
            this.AddNewDbNoticeData(jobID, routineTypeCode, actionID);

            return true;
        }

        /// <summary>
        /// Concatenates the reference-ID information returned for the job's valid rows in all five
        /// categories, in a fixed order. The lists are joined as returned, with no merging across
        /// categories. The default jobID of 0 follows the class-wide convention for an unfiltered
        /// job.
        /// </summary>
        private List<ReferenceIDInfo> GetReferenceID(ushort jobID = 0)
        {
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();

            List<ColumnsData> columnsDatas = GetDbCommunicationsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfColumnsData(columnsDatas));

            columnsDatas = this.GetDbNoticeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfColumnsData(columnsDatas));

            columnsDatas = this.GetAllocationsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfColumnsData(columnsDatas));

            columnsDatas = this.GetWhereConditionsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfColumnsData(columnsDatas));

            columnsDatas = this.GetOrderByConditionsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfColumnsData(columnsDatas));

            return referenceIDInfos;
        }


        /// <summary>
        /// Adds up the per-category counts from GetConstStringNumOfColumnsData over the job's valid
        /// rows in all five categories. For example, category counts 2, 0, 3, 1 and 0 give a total
        /// of 6.
        /// </summary>
        public decimal GetConstStringNum(ushort jobID)
        {
            decimal numCharaNum = new decimal(0);

            List<ColumnsData> columnsDatas = GetDbCommunicationsValidData(jobID).ToList<ColumnsData>();
            numCharaNum += this.GetConstStringNumOfColumnsData(columnsDatas);

            columnsDatas = this.GetDbNoticeValidData(jobID).ToList<ColumnsData>();
            numCharaNum += this.GetConstStringNumOfColumnsData(columnsDatas);

            columnsDatas = this.GetAllocationsValidData(jobID).ToList<ColumnsData>();
            numCharaNum += this.GetConstStringNumOfColumnsData(columnsDatas);

            columnsDatas = this.GetWhereConditionsValidData(jobID).ToList<ColumnsData>();
            numCharaNum += this.GetConstStringNumOfColumnsData(columnsDatas);

            columnsDatas = this.GetOrderByConditionsValidData(jobID).ToList<ColumnsData>();
            numCharaNum += this.GetConstStringNumOfColumnsData(columnsDatas);

            return numCharaNum;
        }

        /// <summary>
        /// Adds the per-category string lengths of one action's valid rows in four categories.
        /// Order-by conditions are not included, unlike GetConstStringNum. Although the variable is
        /// called maxStringLength, the four values are summed, not compared.
        /// </summary>
        public decimal GetStringLength(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            decimal maxStringLength = 0;

            List<ColumnsData> columnsDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            maxStringLength += this.GetStringLengthOfColumnsData(columnsDatas);

            columnsDatas = this.GetDbNoticeValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            maxStringLength += this.GetStringLengthOfColumnsData(columnsDatas);

            columnsDatas = this.GetAllocationsValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            maxStringLength += this.GetStringLengthOfColumnsData(columnsDatas);

            columnsDatas = this.GetWhereConditionsValidData(jobID, routineTypeCode, actionID).ToList<ColumnsData>();
            maxStringLength += this.GetStringLengthOfColumnsData(columnsDatas);

            return maxStringLength;
        }

        /// <summary>
        /// For each category, keeps the valid rows that use the given reference ID, looks up the
        /// job for each row, and appends that job's name. A name is appended once per matching row,
        /// so a job with several matching rows or categories appears several times. jobs[0] throws
        /// ArgumentOutOfRangeException when no valid job has the row's JobId.
        /// </summary>
        public Boolean GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<String> jobNames)
        {
            jobNames = new List<string>();

            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>() { referenceIDInfo };

            // Each ColumnsData is cast back to DbCommunicationsColumnsData by the foreach. This
            // holds as long as GetExistDataOfColumnsData returns items drawn from the list it was
            // given, which here contains only communication rows; the same applies to the other
            // four loops.
            List<ColumnsData> columnsDatas = GetExistDataOfColumnsData(referenceIDInfos, GetDbCommunicationsValidData().ToList<ColumnsData>());
            foreach (DbCommunicationsColumnsData columnsData in columnsDatas)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(columnsData.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            columnsDatas = GetExistDataOfColumnsData(referenceIDInfos, GetDbNoticeValidData().ToList<ColumnsData>());
            foreach (DbNoticeDataColumnsData columnsData in columnsDatas)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(columnsData.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            columnsDatas = GetExistDataOfColumnsData(referenceIDInfos, GetAllocationsValidData().ToList<ColumnsData>());
            foreach (AllocationsColumnsData columnsData in columnsDatas)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(columnsData.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            columnsDatas = GetExistDataOfColumnsData(referenceIDInfos, GetWhereConditionsValidData().ToList<ColumnsData>());
            foreach (WhereConditionsColumnsData columnsData in columnsDatas)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(columnsData.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            columnsDatas = GetExistDataOfColumnsData(referenceIDInfos, GetOrderByConditionsValidData().ToList<ColumnsData>());
            foreach (OrderByConditionsColumnsData columnsData in columnsDatas)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(columnsData.JobId);
                jobNames.Add(jobs[0].JobName);
            }

            return true;
        }

        /// <summary>
        /// An empty info list returns at once and leaves every table untouched. Otherwise each
        /// category's full data, not only its valid rows, is passed with the infos to the base
        /// overload. It is then written back with SetDataFromColumnsData, one category at a time.
        /// </summary>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            if (infos.Count == 0)
            {
                return;
            }

            List<ColumnsData> columnsDatas = GetDbCommunicationsData().ToList<ColumnsData>();
            this.InitializeReferenceData(columnsDatas, infos);
            this.SetDataFromColumnsData(this.m_dbCommunicationsAccessor, columnsDatas);

            columnsDatas = GetDbNoticeData().ToList<ColumnsData>();
            this.InitializeReferenceData(columnsDatas, infos);
            this.SetDataFromColumnsData(this.m_dbNoticeDataAccessor, columnsDatas);

            columnsDatas = GetAllocationsData().ToList<ColumnsData>();
            this.InitializeReferenceData(columnsDatas, infos);
            this.SetDataFromColumnsData(this.m_allocationsAccessor, columnsDatas);

            columnsDatas = this.GetWhereConditionsData().ToList<ColumnsData>();
            this.InitializeReferenceData(columnsDatas, infos);
            this.SetDataFromColumnsData(this.m_whereConditionsAccessor, columnsDatas);

            columnsDatas = this.GetOrderByConditionsData().ToList<ColumnsData>();
            this.InitializeReferenceData(columnsDatas, infos);
            this.SetDataFromColumnsData(this.m_orderByConditionsAccessor, columnsDatas);
        }

        /// <summary>
        /// All five categories' valid rows are gathered into one list so that ChangeIDOfColumnsData
        /// applies every changed ID to all categories in one pass. The typed lists still refer to
        /// the same wrapper objects, so each can afterwards be written back to its own accessor.
        /// </summary>
        public override Boolean ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            List<DbCommunicationsColumnsData> dbColumnsDatas = GetDbCommunicationsValidData().ToList<DbCommunicationsColumnsData>();
            List<DbNoticeDataColumnsData> dbNoticeColumnsDatas = GetDbNoticeValidData().ToList<DbNoticeDataColumnsData>();
            List<AllocationsColumnsData> allocColumnsDatas = GetAllocationsValidData().ToList<AllocationsColumnsData>();
            List<WhereConditionsColumnsData> whereColumnsDatas = GetWhereConditionsValidData().ToList<WhereConditionsColumnsData>();
            List<OrderByConditionsColumnsData> orderColumnsDatas = GetOrderByConditionsValidData().ToList<OrderByConditionsColumnsData>();

            List<ColumnsData> allDatas = new List<ColumnsData>();
            allDatas.AddRange(dbColumnsDatas);
            allDatas.AddRange(dbNoticeColumnsDatas);
            allDatas.AddRange(allocColumnsDatas);
            allDatas.AddRange(whereColumnsDatas);
            allDatas.AddRange(orderColumnsDatas);

            this.ChangeIDOfColumnsData(changedIDInfos, allDatas);

            this.ReplaceAllDataFromColumnsData(this.m_dbCommunicationsAccessor, dbColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_dbNoticeDataAccessor, dbNoticeColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_allocationsAccessor, allocColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_whereConditionsAccessor, whereColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_orderByConditionsAccessor, orderColumnsDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// Order matters. OptimizeOfColumnsData first runs over all rows; then allocation, where
        /// and order-by IDs are renumbered per action; only then are the lists written back.
        /// Allocation rows with FieldId 0 are filtered out before all of this, so they are absent
        /// from the list handed to ReplaceAllDataFromColumnsData for the allocations accessor.
        /// </summary>
        public override Boolean OptimaizeData()
        {
            List<DbCommunicationsColumnsData> dbColumnsDatas = GetDbCommunicationsValidData().ToList<DbCommunicationsColumnsData>();
            List<DbNoticeDataColumnsData> dbNoticeColumnsDatas = GetDbNoticeValidData().ToList<DbNoticeDataColumnsData>();
            List<AllocationsColumnsData> allocColumnsDatas = GetAllocationsValidData().Where(alc => alc.FieldId != 0).ToList<AllocationsColumnsData>();
            List<WhereConditionsColumnsData> whereColumnsDatas = GetWhereConditionsValidData().ToList<WhereConditionsColumnsData>();
            List<OrderByConditionsColumnsData> orderColumnsDatas = GetOrderByConditionsValidData().ToList<OrderByConditionsColumnsData>();

            List<ColumnsData> allDatas = new List<ColumnsData>();
            allDatas.AddRange(dbColumnsDatas);
            allDatas.AddRange(dbNoticeColumnsDatas);
            allDatas.AddRange(allocColumnsDatas);
            allDatas.AddRange(whereColumnsDatas);
            allDatas.AddRange(orderColumnsDatas);
            this.OptimizeOfColumnsData(allDatas);

            // Renumbering gives consecutive IDs starting at 1 within each action; ChangeAllocateID
            // shows a worked example. It must follow optimization so the new IDs reflect the final
            // row set.
            ChangeAllocateID(allocColumnsDatas);
            ChangeWhereID(whereColumnsDatas);
            ChangeOrderByID(orderColumnsDatas);

            this.ReplaceAllDataFromColumnsData(this.m_dbCommunicationsAccessor, dbColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_dbNoticeDataAccessor, dbNoticeColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_allocationsAccessor, allocColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_whereConditionsAccessor, whereColumnsDatas.ToList<ColumnsData>());
            this.ReplaceAllDataFromColumnsData(this.m_orderByConditionsAccessor, orderColumnsDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// Versions come only from allocations, where conditions and notices; communication and
        /// order-by rows contribute none. DataVersion.Integrate combines the collected list into
        /// one result, and an empty list is passed as is.
        /// </summary>
        public override DataVersion GetDataVersion()
        {
            List<DataVersion> dataVerList = new List<DataVersion>();

            IEnumerable<DataVersion> dvList = this.GetAllocationsValidData().Select(alc => alc.GetDataVersion());
            dataVerList.AddRange(dvList);

            dvList = this.GetWhereConditionsValidData().Select(whr => whr.GetDataVersion());
            dataVerList.AddRange(dvList);

            dvList = this.GetDbNoticeValidData().Select(notice => notice.GetDataVersion());
            dataVerList.AddRange(dvList);

            return DataVersion.Integrate(dataVerList.ToList<DataVersion>());
        }

        /// <summary>
        /// Clears m_errorInfo, then checks each category's valid rows against the reference IDs.
        /// The &amp;= operator on Boolean still evaluates its right side when result is already
        /// false. So every category is checked, all of its errors are recorded, and the result is
        /// true only if all five pass.
        /// </summary>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbCommunicationsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, GetDbNoticeValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, GetAllocationsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, GetWhereConditionsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, GetOrderByConditionsValidData().ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// Same five-category &amp;= pattern, here checking whether any valid row uses the given
        /// device tag as a write component.
        /// </summary>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            result &= this.CheckNotExistUseWriteComponent(deviceTagID, GetDbCommunicationsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, GetDbNoticeValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, GetAllocationsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, GetWhereConditionsValidData().ToList<ColumnsData>());
            result &= this.CheckNotExistUseWriteComponent(deviceTagID, GetOrderByConditionsValidData().ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// Checks the given target rows against every category's valid rows for duplicate write
        /// components, collecting errors from all five categories before combining the results.
        /// </summary>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            result &= this.CheckDuplicateWriteComponent(targetDatas, GetDbCommunicationsValidData().ToList<ColumnsData>());
            result &= this.CheckDuplicateWriteComponent(targetDatas, GetDbNoticeValidData().ToList<ColumnsData>());
            result &= this.CheckDuplicateWriteComponent(targetDatas, GetAllocationsValidData().ToList<ColumnsData>());
            result &= this.CheckDuplicateWriteComponent(targetDatas, GetWhereConditionsValidData().ToList<ColumnsData>());
            result &= this.CheckDuplicateWriteComponent(targetDatas, GetOrderByConditionsValidData().ToList<ColumnsData>());

            return result;
        }

        /// <summary>
        /// コミュニケーション種別コード(複数行INSERT)で機器のタグＩDを使用しているかチェック
        /// </summary>
        /// <param name="deviceTagID">機器タグＩＤ</param>
        public bool CheckNotExistUseMultiInsert(ushort deviceTagID)
        {
            // Clears the errors and returns the protected overload's result over all valid
            // communication rows. That result is true when some type-7 action allocates the tag
            // with class code 1. No error entries are added.
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();
            result &= this.CheckNotExistUseMultiInsert(deviceTagID, GetDbCommunicationsValidData().ToList<ColumnsData>());

            return result;
        }

        //コミュニケーション種別コード(複数行INSERT)のデータ存在チェック
        public bool CheckNotExistUseMultiInsert()
        {
            //存在フラグ
            bool targetFlg = false;

            // 初期化
            m_errorInfo.Initialize();

            // Returns true as soon as any valid communication row has COM_TYP_CD equal to 7, and
            // false for an empty list. The (ushort) cast unboxes the column value, so the column
            // must hold a UInt16, or the cast throws InvalidCastException.
            List<ColumnsData> dbCommunicationList = GetDbCommunicationsValidData().ToList<ColumnsData>();
            foreach (ColumnsData columnsData in dbCommunicationList)
            {
                // コミュニケーション種別コード(DBへの格納)
                // 7：コミュニケーション種別コード(複数行INSERT)
                if ((ushort)columnsData.Row["COM_TYP_CD"] == 7)
                {
                    targetFlg = true;
                    break;
                }
            }
            return targetFlg;
        }

        /// <summary>
        /// コミュニケーション種別コード(複数行INSERT)で機器のタグＩDを使用しているかチェック
        /// </summary>
        /// <param name="devicerTagID">機器タグＩＤ</param>
        /// <returns>コミュニケーション種別コード(複数行INSERT)で機器のタグＩDを使用しているか</returns>
        protected Boolean CheckNotExistUseMultiInsert(ushort devicerTagID, List<ColumnsData> columnsDatas)
        {
            // 使用フラグ
            Boolean targetFlg = false;

            // For each communication row, loads all allocation rows of the same action key, not
            // only the valid ones. The flag is set when the row is type 7 and an allocation with
            // class code 1 names the tag. The break leaves only the inner loop, so later
            // communication rows are still scanned, but the flag is never cleared. For example,
            // tag 12 allocated with class 1 under a type-7 action returns true; the same
            // allocation under a type-5 action does not.
            foreach (ColumnsData data in columnsDatas)
            {
                List<ColumnsData> allcList = GetAllocationsData((UInt16)(data.Row["JB_ID"]),
                                                                (UInt16)(data.Row["RTN_TYP_CD"]),
                                                                (UInt16)(data.Row["ACT_ID"])).ToList<ColumnsData>();

                foreach (AllocationsColumnsData allcData in allcList)
                {
                    // コミュニケーション種別コード(DBへの格納)
                    // 7：コミュニケーション種別コード(複数行INSERT)
                    // 割付ﾃﾞｰﾀ区分
                    // 1　「機器ﾀﾞｲﾚｸﾄ指定」

                    if (((ushort)data.Row["COM_TYP_CD"] == 7) && 
                        (devicerTagID == (ushort)allcData.Row["ALLOC_DT_TG_ID"])&& 
                        ((ushort)allcData.Row["ALLOC_CLS_CD"] == 1) )
                    {
                        targetFlg = true;
                        break;
                    }
                }
            }
            return targetFlg;
        }

        /// <summary>
        /// Every category's valid rows go to the base check in one combined list, so the reference
        /// IDs are tested against all five tables at once.
        /// </summary>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();

            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(this.GetDbCommunicationsValidData().ToList<ColumnsData>());
            columnsDatas.AddRange(this.GetDbNoticeValidData().ToList<ColumnsData>());
            columnsDatas.AddRange(this.GetAllocationsValidData().ToList<ColumnsData>());
            columnsDatas.AddRange(this.GetWhereConditionsValidData().ToList<ColumnsData>());
            columnsDatas.AddRange(this.GetOrderByConditionsValidData().ToList<ColumnsData>());

            return base.CheckValidity(targetInfos, columnsDatas);
        }

        /// <summary>
        /// Only communication rows take part in the relevance check; the other four categories are
        /// not passed to the base method.
        /// </summary>
        public override bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();

            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(this.GetDbCommunicationsValidData().ToList<ColumnsData>());

            return base.CheckRelevance(targetInfos, columnsDatas);
        }

        #endregion データ取得


        #region DB接続チェック

        public Boolean CheckDbBuffering(ushort jobID)
        {
            // 初期化
            m_errorInfo.Initialize();

            // Applies each valid communication row's buffering check for the job; notice,
            // allocation, where and order-by rows are not checked here.
            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckDbBufferring();
                }, jobID);
        }

        #endregion

        #region トリガ・バッファリングチェック

        public bool CheckTriggerBuffering(ushort jobID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // Trigger buffering covers communication, notice and allocation rows; where and
            // order-by rows are not checked. Each check runs even after an earlier one fails.
            result &= this.CheckDbCommunication(
               delegate(DbCommunicationsColumnsData commData)
               {
                   return commData.CheckTriggerBufferring();
               }, jobID);

            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData notioceData)
                {
                    return notioceData.CheckTriggerBuffering();
                }, jobID);

            result &= this.CheckAllocation(
                delegate(AllocationsColumnsData allocData)
                {
                    return allocData.CheckTriggerBufferring();
                }, jobID);

            return result;
        }
        #endregion

        #region 高速アクセスチェック

        public bool CheckHighSpeedAccess(ushort jobID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // High-speed access covers four categories; order-by conditions are left out.
            result &= this.CheckDbCommunication(
               delegate(DbCommunicationsColumnsData commData)
               {
                   return commData.CheckHighSpeedAccess();
               }, jobID);

            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckHighSpeedAccess();
                }, jobID);

            result &= this.CheckAllocation(
                delegate(AllocationsColumnsData allocateData)
                {
                    return allocateData.CheckHighSpeedAccess();
                }, jobID);

            result &= this.CheckWhereCondition(
                delegate(WhereConditionsColumnsData whereData)
                {
                    return whereData.CheckHighSpeedAccess();
                }, jobID);

            return result;
        }
        #endregion


        #region DB接続：共通
        public override Boolean CheckData()
        {
            return this.CheckDataError();
        }

        public Boolean CheckData(ushort jobID)
        {
            return this.CheckDataError(jobID);
        }

        //Add start 20160426 Indexに対応
        /// <summary>
        /// 各Jobで、割付データと抽出条件のDATE型の個数の合計が50件を超えていないかチェック
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <returns>DATE型の個数が50件以内であるかの判定結果</returns>
        public Boolean CheckDateTypeCount(ushort jobID)
        {
            // DATE型の個数
            UInt16 intDateTypeCnt = 0;

            // 初期化
            m_errorInfo.Initialize();

            // Counts the DATE-type items of the job's valid allocations and where conditions
            // together. The limit of 50 is inclusive, so 30 + 20 = 50 passes and 30 + 21 = 51
            // fails. The running total is cast back to UInt16 after each addition, so it wraps
            // past 65535. A failure adds no error entry; m_errorInfo is only cleared.
            List<AllocationsColumnsData> allctList = GetAllocationsValidData(jobID);

            foreach (AllocationsColumnsData alc in allctList)
            {
                intDateTypeCnt = (UInt16)(intDateTypeCnt + alc.GetDateTypeCount());
            }

            List<WhereConditionsColumnsData> whereList = GetWhereConditionsValidData(jobID);

            foreach (WhereConditionsColumnsData whr in whereList)
            {
                intDateTypeCnt = (UInt16)(intDateTypeCnt + whr.GetDateTypeCount());
            }

            return 50 >= intDateTypeCnt;
        }
        //Add end 20160426 Indexに対応
        #endregion


        #region DB接続：共通以外

        public Boolean CheckServer(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            // Limits the check to one action's communication rows. Each single-action Check method
            // that follows uses the same delegate pattern and resets m_errorInfo first, so the
            // errors afterwards belong only to that check.
            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckServer();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckCommunicationTypeCode(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckCommunicationTypeCode();
                },
                jobID, routineTypeCode, actionID);
        }

        /// <summary>
        /// Does not clear m_errorInfo, so its errors are added to what is already there. The result
        /// still reflects only this call, because the helper compares error counts before and
        /// after.
        /// </summary>
        public Boolean CheckCommunicationMInsertCount(ushort jobID = 0)
        {
            return this.CheckDbCommunicationMultiInsertCountError(jobID);
        }

        //Add start 20160318
        public Boolean CheckDuplicateAllocation(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            // The duplicate check works on a single action here; CheckDataError calls the same
            // helper with only the job ID.
            return this.CheckDuplicateAllocationError(jobID, routineTypeCode, actionID);
        }
        //Add end 20160318

        public Boolean CheckTargetNum(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckTargetNum();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckMaxRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckMaxRecordClassCode();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckInsertRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckInsertRecordClassCode();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckStoredVal(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckStoredValClassCode();
                },
                jobID, routineTypeCode, actionID);
        }


        /// <summary>
        /// Passes 0 to CheckNoticeFlg. CheckOverFlow, CheckNoTargetData and CheckMultiRecord pass
        /// 1, 2 and 3, the same values AddNewDbNoticeData gives the notice codes.
        /// </summary>
        public Boolean CheckDbNoticeFlg(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckNoticeFlg(0);
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckAllocateClassCode(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckAllocation(
                delegate(AllocationsColumnsData allocData)
                {
                    return allocData.CheckAllocateClassCode();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckAllocation(
                delegate(AllocationsColumnsData allocData)
                {
                    return allocData.CheckValidity();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckAllocation(ushort jobID, ushort routineTypeCode, ushort actionID, ushort allocateID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckAllocation(
                delegate(AllocationsColumnsData allocData)
                {
                    return allocData.CheckValidity();
                },
                jobID, routineTypeCode, actionID, allocateID);
        }


        public Boolean CheckWhereCondition(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckWhereCondition(
                delegate(WhereConditionsColumnsData whereData)
                {
                    return whereData.CheckValidity();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckOrderByCondition(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckOrderByCondition(
                delegate(OrderByConditionsColumnsData orderData)
                {
                    return orderData.CheckValidity();
                },
                jobID, routineTypeCode, actionID);
        }


        public Boolean CheckDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 初期化
            m_errorInfo.Initialize();

            return this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckValidity();
                }, jobID, routineTypeCode, actionID, 0);
        }

        // ﾃﾞｰﾀ溢れ時のﾃﾞｰﾀ状態通知 ON
        public Boolean CheckOverFlow(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // Checks the communication row's notice flag for value 1, then validates only the
            // notice rows with notice code 1. Both checks run regardless of the first result.
            result &= this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckNoticeFlg(1);
                },
                jobID, routineTypeCode, actionID);

            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckValidity();
                },
                jobID, routineTypeCode, actionID, 1);

            return result;
        }

        //　対象データ無し時のﾃﾞｰﾀ状態通知 ON
        public Boolean CheckNoTargetData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // Same pairing as CheckOverFlow, with flag value 2 and notice code 2.
            result &= this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckNoticeFlg(2);
                },
                jobID, routineTypeCode, actionID);

            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckValidity();
                },
                jobID, routineTypeCode, actionID, 2);

            return result;
        }

        //　複数ﾚｺｰﾄﾞ受信回数、ﾁｪｯｸﾎﾟｲﾝﾄ受信回数のﾃﾞｰﾀ状態通知 ON
        public Boolean CheckMultiRecord(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // Same pairing with flag value 3 and notice code 3.
            result &= this.CheckDbCommunication(
               delegate(DbCommunicationsColumnsData commData)
               {
                   return commData.CheckNoticeFlg(3);
               },
               jobID, routineTypeCode, actionID);

            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckValidity();
                },
                jobID, routineTypeCode, actionID, 3);

            return result;
        }

        public Boolean CheckMultiBehavior(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // Only the communication rows are checked, so plain assignment gives the same result
            // as the &= used in the neighbouring methods.
            result = this.CheckDbCommunication(
               delegate(DbCommunicationsColumnsData commData)
               {
                   return commData.CheckMultiBehavior();
               },
               jobID, routineTypeCode, actionID);

            return result;
        }

        #endregion


        #region アクセスタイプの設定替え指示制御関連

        public void InitializeAccessTypeData(ushort jobID)
        {
            // Passes each of the five accessors an empty DataTable as the replacement for the
            // job's rows, in the same order as InitializeData.
            this.m_dbCommunicationsAccessor.ReplaceDataByKey(jobID, new DataTable());
            this.m_dbNoticeDataAccessor.ReplaceDataByKey(jobID, new DataTable());
            this.m_allocationsAccessor.ReplaceDataByKey(jobID, new DataTable());
            this.m_whereConditionsAccessor.ReplaceDataByKey(jobID, new DataTable());
            this.m_orderByConditionsAccessor.ReplaceDataByKey(jobID, new DataTable());
        }

        public Boolean InitializeCommunicationTypeData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // The action's communication and notice rows are loaded into tables that are written
            // back later. Changes made through the wrappers therefore reach the accessors through
            // these same tables.
            DataTable dt = this.m_dbCommunicationsAccessor.GetDataByKey(jobID, routineTypeCode, actionID);
            List<DbCommunicationsColumnsData> dbCommunicationsColumnsDatas = DbCommunicationsColumnsData.GetLists(dt, this.m_dataLinkHelper);

            DataTable dtNotice = this.m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDataColumnsDatas = DbNoticeDataColumnsData.GetLists(dtNotice, this.m_dataLinkHelper);

            // Exactly one communication row must exist for the action. Zero or several rows throw
            // InvalidOperationException before any SetData or replace, so none of the five
            // accessors is written to.
            if (dbCommunicationsColumnsDatas.Count == 1)
            {
                dbCommunicationsColumnsDatas[0].InitializeCommunicationTypeData();
            }
            else
            {
                throw new InvalidOperationException();
            }

            foreach (DbNoticeDataColumnsData data in dbNoticeDataColumnsDatas)
            {
                // Each notice row is passed back its own key, notice code and notice ID, so
                // InitializeData receives the same identity values the row already had.
                data.InitializeData(data.JobId, data.RoutineTypeCode, data.ActionId, data.DbNoticeCode, data.NoticeId);
            }

            this.m_dbCommunicationsAccessor.SetData(dt);
            this.m_dbNoticeDataAccessor.SetData(dtNotice);
            // After the communication and notice rows are written back, the action's allocations,
            // where conditions and order-by conditions are replaced by empty tables.
            this.m_allocationsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());
            this.m_whereConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());
            this.m_orderByConditionsAccessor.ReplaceDataByKey(jobID, routineTypeCode, actionID, new DataTable());

            return true;
        }

        public void InitializeDataForOptionAndDbNotice(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // Unlike InitializeCommunicationTypeData, this accepts any number of valid
            // communication rows, including none, and leaves allocation, where and order-by rows
            // alone. Communication rows come from the valid-data getter and notice rows from the
            // accessor's table, but both are written back through SetDataFromColumnsData.
            List<DbCommunicationsColumnsData> dbCommunicationsColumnsDatas = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);
            foreach (DbCommunicationsColumnsData data in dbCommunicationsColumnsDatas)
            {
                data.InitializeCommunicationTypeData();
            }

            DataTable dtNotice = this.m_dbNoticeDataAccessor.GetDataByKey(jobID, routineTypeCode, actionID, 0, 0);
            List<DbNoticeDataColumnsData> dbNoticeDataColumnsDatas = DbNoticeDataColumnsData.GetLists(dtNotice, this.m_dataLinkHelper);
            foreach (DbNoticeDataColumnsData data in dbNoticeDataColumnsDatas)
            {
                data.InitializeData(data.JobId, data.RoutineTypeCode, data.ActionId, data.DbNoticeCode, data.NoticeId);
            }

            this.SetDataFromColumnsData(this.m_dbCommunicationsAccessor, dbCommunicationsColumnsDatas.ToList<ColumnsData>());
            this.SetDataFromColumnsData(this.m_dbNoticeDataAccessor, dbNoticeDataColumnsDatas.ToList<ColumnsData>());
        }

        #endregion


        #region データ追加

        private void AddNewDbComunicationData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            DataTable dt;
            // GetTableStructure supplies an empty table with the accessor's schema. The wrapper is
            // built over the new row before the row is added, so InitializeData fills the key
            // first; the one-row table then goes to SetData.
            this.m_dbCommunicationsAccessor.GetTableStructure(out dt);
            DataRow row = dt.NewRow();
            DbCommunicationsColumnsData dbCommunicationsColumnsData = new DbCommunicationsColumnsData(row, this.m_dataLinkHelper);

            dbCommunicationsColumnsData.InitializeData(jobID, routineTypeCode, actionID);
            dt.Rows.Add(row);

            this.m_dbCommunicationsAccessor.SetData(dt);
        }

        private void AddNewDbNoticeData(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            DataTable dt;
            this.m_dbNoticeDataAccessor.GetTableStructure(out dt);
            // One notice row is built for each notice code 1, 2 and 3, all with notice ID 1. The
            // three rows go to SetData together in one table.
            ushort[] noticeCodes = { 1, 2, 3 };
            for (int index = 0; index < noticeCodes.Length; index++)
            {
                DataRow row = dt.NewRow();
                DbNoticeDataColumnsData dbNoticeDataColumnsData = new DbNoticeDataColumnsData(row, this.m_dataLinkHelper);

                dbNoticeDataColumnsData.InitializeData(jobID, routineTypeCode, actionID, noticeCodes[index], 1);
                dt.Rows.Add(row);
            }

            this.m_dbNoticeDataAccessor.SetData(dt);
        }

        #endregion データ追加


        #region 参照ID情報取得

        /// <summary>
        ///  接続設定で指定したすべてのクラスで使用している「参照ID情報」を取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="infos">参照ID情報のリスト</param>
        public Boolean GetReferenceID(ushort jobID, out List<ReferenceIDInfo> infos)
        {
            infos = GetReferenceID(jobID);
            return true;
        }

        #endregion 参照ID情報取得


        #region 処理数算出情報取得

        /// <summary>
        /// Passes the job's valid rows from all five categories to
        /// GetDataCountCalcInfoOfColumnsData, which fills the caller's dataCountCalcInfo. The
        /// object is supplied by the caller rather than created here.
        /// </summary>
        public Boolean GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(this.GetDbCommunicationsValidData(jobID));
            columnsDatas.AddRange(this.GetDbNoticeValidData(jobID));
            columnsDatas.AddRange(this.GetAllocationsValidData(jobID));
            columnsDatas.AddRange(this.GetWhereConditionsValidData(jobID));
            columnsDatas.AddRange(this.GetOrderByConditionsValidData(jobID));

            this.GetDataCountCalcInfoOfColumnsData(columnsDatas, dataCountCalcInfo);

            return true;
        }


        /// <summary>
        /// Same as the job-wide overload, limited to one action's valid rows.
        /// </summary>
        public Boolean GetDataCountCalcInfo(ushort jobID, ushort routinTypeCode, ushort actionId, DataCountCalcInfo dataCountCalcInfo)
        {
            List<ColumnsData> columnsDatas = new List<ColumnsData>();
            columnsDatas.AddRange(this.GetDbCommunicationsValidData(jobID, routinTypeCode, actionId));
            columnsDatas.AddRange(this.GetDbNoticeValidData(jobID, routinTypeCode, actionId));
            columnsDatas.AddRange(this.GetAllocationsValidData(jobID, routinTypeCode, actionId));
            columnsDatas.AddRange(this.GetWhereConditionsValidData(jobID, routinTypeCode, actionId));
            columnsDatas.AddRange(this.GetOrderByConditionsValidData(jobID, routinTypeCode, actionId));

            this.GetDataCountCalcInfoOfColumnsData(columnsDatas, dataCountCalcInfo);

            return true;
        }

        #endregion 処理数算出情報取得


        #region 高速読出し無変換データ取得

        /// <summary>
        /// 高速読出し無変換読出しに絞り込まれた参照ID情報を取得する
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="referenceIDInfos">高速読出し無変換の参照ID情報</param>
        public Boolean GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Collects, category by category, the reference IDs that
            // GetReferenceIDOfHighSpeedSelectDataOfColumnsData selects from the job's valid rows,
            // concatenated in the same order as GetReferenceID.
            referenceIDInfos = new List<ReferenceIDInfo>();

            List<ColumnsData> columnsDatas = GetDbCommunicationsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(columnsDatas));

            columnsDatas = GetDbNoticeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(columnsDatas));

            columnsDatas = GetAllocationsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(columnsDatas));

            columnsDatas = GetWhereConditionsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(columnsDatas));

            columnsDatas = GetOrderByConditionsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(this.GetReferenceIDOfHighSpeedSelectDataOfColumnsData(columnsDatas));

            return true;
        }

        #endregion


        #region SQL文体作成情報取得

        public Boolean GetMultiInsertSQLDataFieldData(ushort deviceTagID, out ushort fieldSize)
        {
            // 返却用MultiInsertSQL文体作成情報
            fieldSize = 0;

            // 初期化
            Boolean result = true;
            // fieldSize comes from GetDeviceField over all valid communication rows. Because
            // result starts as true, the return value equals GetDeviceField's result.
            m_errorInfo.Initialize();

            result &= this.GetDeviceField(deviceTagID, GetDbCommunicationsValidData().ToList<ColumnsData>(), out fieldSize);

            return result;
        }
        #endregion

        /// <summary>
        /// フィールド数の取得
        /// </summary>
        /// <param name="devicerTagID">機器タグＩＤ</param>
        /// <returns>対象のフィールドが存在するか</returns>
        protected Boolean GetDeviceField(ushort devicerTagID, List<ColumnsData> columnsDatas, out ushort maxFieldSize)
        {
            //フィールドが存在判断用フラグ
            Boolean targetFlag = false;

            // Finds the largest per-action count of matching allocations. For example, if action A
            // has 3 matches and action B has 5, maxFieldSize is 5 and the method returns true.
            // With no matches, maxFieldSize stays 0 and the method returns false.
            maxFieldSize = 0;
            ushort fieldSize = 0;

            foreach (ColumnsData data in columnsDatas)
            {

                List<ColumnsData> allcList = GetAllocationsData((UInt16)(data.Row["JB_ID"]),
                                                                (UInt16)(data.Row["RTN_TYP_CD"]),
                                                                (UInt16)(data.Row["ACT_ID"])).ToList<ColumnsData>();


                // fieldSize restarts at 0 for each communication row, so counts from different
                // actions are never added together.
                fieldSize = 0;
                foreach (AllocationsColumnsData allcData in allcList)
                {

                    // コミュニケーション種別コード(DBへの格納)
                    // 7：コミュニケーション種別コード(複数行INSERT)
                    // ？割付ﾃﾞｰﾀ区分
                    // 1　「機器ﾀﾞｲﾚｸﾄ指定」
                    // ？０≠割付ﾃﾞｰﾀ識別ID
                    if (((ushort)data.Row["COM_TYP_CD"] == 7) &&
                        (devicerTagID == (ushort)allcData.Row["ALLOC_DT_TG_ID"])&&
                        ((ushort)allcData.Row["ALLOC_CLS_CD"] == 1) &&
                        ((ushort)allcData.Row["ALLOC_DT_ID"] != 0))
                    {
                        // A match here also needs a nonzero ALLOC_DT_ID, which
                        // CheckNotExistUseMultiInsert does not require. A tag can therefore be
                        // found there while contributing 0 to the field count.
                        fieldSize++;
                        targetFlag = true;
                    }
                }

                // Only the maximum over actions is kept; the per-action counts themselves are not
                // returned.
                if (maxFieldSize < fieldSize)
                {
                    maxFieldSize = fieldSize;
                }
            }
            return targetFlag;
        }

        #region " Job IDのみ指定 "

        // 割付情報ID
        private void ChangeAllocateID(List<AllocationsColumnsData> allocDatas)
        {
            // Rows are grouped by a string key that joins job, routine type and action, so
            // renumbering happens per action. Within a group, rows are sorted by Order, and both
            // AllocateId and Order are rewritten as 1, 2, 3 and so on. For example, rows with
            // Order 4, 9 and 2 get AllocateId and Order 2, 3 and 1.
            var groupedList = allocDatas.GroupBy(alc => string.Format("{0}_{1}_{2}", alc.JobId, alc.RoutineTypeCode, alc.ActionId));
            foreach (var groupedData in groupedList)
            {
                // OrderBy is a stable sort, so rows with equal Order keep their relative list
                // order and receive consecutive IDs in that order.
                var orderedGroup = groupedData.OrderBy(alc => alc.Order);

                ushort index = 0;
                foreach (var data in orderedGroup)
                {
                    data.AllocateId = ++index;
                    data.Order = index;
                }
            }
        }

        // 抽出条件情報ID
        private void ChangeWhereID(List<WhereConditionsColumnsData> whereDatas)
        {
            // Same per-action grouping and Order sort as ChangeAllocateID, but only WhereId is
            // renumbered. Order keeps its value, so gaps in Order remain.
            var groupedList = whereDatas.GroupBy(alc => string.Format("{0}_{1}_{2}", alc.JobId, alc.RoutineTypeCode, alc.ActionId));
            foreach (var groupedData in groupedList)
            {
                var orderedGroup = groupedData.OrderBy(alc => alc.Order);

                ushort index = 0;
                foreach (var data in orderedGroup)
                {
                    data.WhereId = ++index;
                }
            }
        }

        // 並び順序情報ID
        private void ChangeOrderByID(List<OrderByConditionsColumnsData> orderDatas)
        {
            // Same as ChangeWhereID for order-by rows: OrderById becomes 1, 2, 3 within each
            // action, and Order is left as it was.
            var groupedList = orderDatas.GroupBy(odr => string.Format("{0}_{1}_{2}", odr.JobId, odr.RoutineTypeCode, odr.ActionId));
            foreach (var groupedData in groupedList)
            {
                var orderedGroup = groupedData.OrderBy(odr => odr.Order);

                ushort index = 0;
                foreach (var data in orderedGroup)
                {
                    data.OrderById = ++index;
                }
            }
        }
        #endregion " Job IDのみ指定 "

        #region " チェック "
        /// <summary>
        /// Runs every category check plus the duplicate-allocation and multi-INSERT-count checks,
        /// either for one job or, with jobID 0, for all data. The string-length check runs only
        /// when jobID is 0, and the DataCounter it uses receives no job ID.
        /// </summary>
        private Boolean CheckDataError(ushort jobID = 0)
        {
            Boolean result = true;

            // 初期化
            m_errorInfo.Initialize();

            // DBへの接続
            result &= this.CheckDbCommunication(
                delegate(DbCommunicationsColumnsData commData)
                {
                    return commData.CheckValidity();
                }, jobID);

            // DBへの接続:扇システム情報のデータベースへの接続
            result &= this.CheckDbNotice(
                delegate(DbNoticeDataColumnsData noticeData)
                {
                    return noticeData.CheckValidity();
                }, jobID);

            // 割付情報
            result &= this.CheckAllocation(
                delegate(AllocationsColumnsData allocData)
                {
                    return allocData.CheckValidity();
                }, jobID);

            // 抽出条件情報
            result &= this.CheckWhereCondition(
                delegate(WhereConditionsColumnsData whereData)
                {
                    return whereData.CheckValidity();
                }, jobID);

            // 並び順序情報
            result &= this.CheckOrderByCondition(
                delegate(OrderByConditionsColumnsData orderData)
                {
                    return orderData.CheckValidity();
                }, jobID);

            // These two helpers judge success by whether m_errorInfo grew, not by a per-row
            // delegate. Errors from the category checks above stay in the list and do not affect
            // their results.
            result &= CheckDuplicateAllocationError(jobID);

            result &= CheckDbCommunicationMultiInsertCountError(jobID);

            // 「入力規則チェック」へ移動 20180226
            if (jobID == 0)
            {
                result &= CheckDbCommunicationStringLengthCheckError();
            }

            return result;
        }

        /// <summary>
        /// DB通信設定のコミュニケーション種別コードの取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">機能種別コード</param>
        /// <param name="actionID">処理ID</param>
        /// <param name="dbComType">コミュニケーション種別コード</param>
        /// <returns>常に True</returns>
        public Boolean GetDbCommunication(ushort jobID, ushort routineTypeCode, ushort actionID, out ushort dbComType)
        {
            // Returns the communication type code of the first valid row for the key. When there
            // is none, dbComType stays 0, since the loop body returns on its first pass.
            List<DbCommunicationsColumnsData> dbCommunicationsDataList = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);

            // コミュニケーション種別コード
            dbComType = 0;

            Boolean result = true;

            foreach (DbCommunicationsColumnsData dbCommData in dbCommunicationsDataList)
            {
                dbComType = dbCommData.CommunicationTypeCode;
                return result;
            }
            return result;
        }

        /// <summary>
        /// DB通信設定のバリデーションチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">機能種別コード</param>
        /// <param name="actionID">処理ID</param>
        /// <returns>検査処理終了コード True（検査処理に成功）または False（検査処理に失敗）</returns>
        protected Boolean CheckDbCommunication(CheckDbCommunicationMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // DB通信設定のデータ取得
            List<DbCommunicationsColumnsData> dbCommunicationsDataList = GetDbCommunicationsValidData(jobID, routineTypeCode, actionID);

            // DB通信設定のデータのバリデーションチェック
            Boolean result = true;
            // Every row is checked without stopping at the first failure, and each failing row
            // adds its own error info. An empty selection returns true. The default zeros let the
            // same loop serve project-wide, job-wide and single-action checks.
            foreach (DbCommunicationsColumnsData dbCommData in dbCommunicationsDataList)
            {
                if (!method(dbCommData))
                {
                    // 検査処理NG
                    result = false;

                    // エラー情報出力
                    m_errorInfo.Add(dbCommData.GetErrorInfo());
                }
            }
            return result;
        }

        private Boolean CheckDbNotice(CheckDbNoticeMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort dbNoticeCode = 0)
        {
            // DBへの接続のデータ取得
            List<DbNoticeDataColumnsData> dbNoticeDataColumnsDatas = GetDbNoticeValidData(jobID, routineTypeCode, actionID, dbNoticeCode);

            // DBへの接続のデータのバリデーションチェック
            Boolean result = true;
            // Rows for which IsValidData is false are skipped entirely, so they neither fail nor
            // add errors, even though GetDbNoticeValidData selected them.
            foreach (DbNoticeDataColumnsData dbNoticeData in dbNoticeDataColumnsDatas)
            {
                if (dbNoticeData.IsValidData())
                {
                    if (!method(dbNoticeData))
                    {
                        // 検査処理NG
                        result = false;

                        // エラー情報出力
                        m_errorInfo.Add(dbNoticeData.GetErrorInfo());
                    }
                }
            }
            return result;
        }

        protected Boolean CheckAllocation(CheckAllocationMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort allocateID = 0)
        {
            // Besides applying the per-row predicate, this sums the area used by allocation data
            // in each action. It fails when that sum exceeds the limit for the action's
            // communication type.
            List<AllocationsColumnsData> allocOfJobList = GetAllocationsValidData(jobID, routineTypeCode, actionID, allocateID);

            Boolean result = true;

            // Add start 2017/06/19 要件30
            UInt16 guarantiAreaAllocaSize = 0;
            // The running key starts as (0, 0, 0) and the limit at CONST_40960, so the first row
            // with a nonzero key only opens a group without reporting.
            UInt16 maxSize = Constants.CONST_40960;

            UInt16 guarantiAreaJobId = 0;
            UInt16 guarantiAreaRoutineTypeCode = 0;
            UInt16 guarantiAreaActionId = 0;
            DbCommunicationsColumnsData guarantiAreaColumnsData = null;
            // Add end 2017/06/19 要件30


            foreach (AllocationsColumnsData allocData in allocOfJobList)
            {
                if (!method(allocData))
                {
                    // 検査処理NG
                    result = false;

                    // エラー情報出力
                    m_errorInfo.Add(allocData.GetErrorInfo());
                }

                // Add start 2017/06/19 要件30
                if (guarantiAreaJobId != allocData.JobId || guarantiAreaRoutineTypeCode != allocData.RoutineTypeCode || guarantiAreaActionId != allocData.ActionId)
                {
                    // When the action key changes, the finished action's total is tested against
                    // its limit before the counter is reset. Totals are kept over consecutive
                    // rows, so an action whose rows are not adjacent in the list is counted in
                    // separate pieces.
                    if (guarantiAreaAllocaSize > maxSize)
                    {
                        // 指定可能な領域が既定値を超えた場合、エラーメッセージをだす。
                        m_errorInfo.Add(Constants.CONST_9498, guarantiAreaColumnsData, String.Empty);
                        result = false;
                    }

                    guarantiAreaAllocaSize = Constants.CONST_0;
                    // The limit comes from the action's first communication row. The constant
                    // named CONST_10240 applies when that row's type code equals CONST_7;
                    // otherwise CONST_40960 applies, including when no row exists.
                    guarantiAreaColumnsData = GetDbCommunicationsData(allocData.JobId, allocData.RoutineTypeCode, allocData.ActionId).FirstOrDefault();
                    if (guarantiAreaColumnsData != null && Constants.CONST_7 == guarantiAreaColumnsData.CommunicationTypeCode)
                    {
                        maxSize = Constants.CONST_10240;
                    }
                    else
                    {
                        maxSize = Constants.CONST_40960;
                    }

                    guarantiAreaJobId = allocData.JobId;
                    guarantiAreaRoutineTypeCode = allocData.RoutineTypeCode;
                    guarantiAreaActionId = allocData.ActionId;
                }

                // 割付データの場合
                if (allocData.IsAllocateData())
                {
                    // 要件30  割付がデータならば、指定可能な領域をカウントアップする。
                    // 割付先がﾃﾞｰﾀﾀｸﾞ、且つ配列ﾃﾞﾊﾞｲｽﾀｸﾞの場合  
                    if (allocData.AllocateClassCode == Constants.CONST_1 && this.m_dataLinkHelper.IsArrayDeviceTag(allocData.AllocateDataTagId))
                    {
                        // An array device tag of class CONST_1 adds its full array size, and any
                        // other allocation data adds 1. For example, two plain items and an array
                        // tag of size 100 give 102. Rows that are not allocation data add nothing.
                        guarantiAreaAllocaSize += (ushort)this.m_dataLinkHelper.GetArrayDeviceTagSize(allocData.AllocateDataTagId);
                    }
                    else
                    {
                        guarantiAreaAllocaSize++;
                    }
                    // Add end  2017/06/19 要件30
                }
            }

            // Add start 2017/06/19 要件30
            // 全てのデータチェック完了後、最後のJobの指定可能な領域のチェック
            if (guarantiAreaAllocaSize > maxSize)
            {
                // The last action has no following key change, so its total is checked here. Its
                // error is attached to that action's communication row, which may be null.
                m_errorInfo.Add(Constants.CONST_9498, guarantiAreaColumnsData, String.Empty);
                result = false;
            }
            // Add end 2017/06/19 要件30

            return result;
        }

        protected Boolean CheckAllocateFiled(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort allocateID = 0)
        {
            Boolean result = true;

            List<AllocationsColumnsData> allocOfJobList = GetAllocationsValidData(jobID, routineTypeCode, actionID, allocateID);

            return result;
        }

        private Boolean CheckWhereCondition(CheckWhereConditionMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // 抽出条件情報のデータ取得
            List<WhereConditionsColumnsData> whereOfJobList = GetWhereConditionsValidData(jobID, routineTypeCode, actionID);

            // 抽出条件情報のバリデーションチェック
            Boolean result = true;
            // Same loop as CheckDbCommunication applied to where conditions. There is no
            // IsValidData filter, unlike CheckDbNotice.
            foreach (WhereConditionsColumnsData whereData in whereOfJobList)
            {
                if (!method(whereData))
                {
                    // 検査処理NG
                    result = false;

                    // エラー情報出力
                    m_errorInfo.Add(whereData.GetErrorInfo());
                }
            }
            return result;
        }

        private Boolean CheckOrderByCondition(CheckOrderByConditionMethod method, ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // 並び順序情報のデータ取得
            List<OrderByConditionsColumnsData> orderOfJobList = GetOrderByConditionsValidData(jobID, routineTypeCode, actionID);

            // 並び順序情報のバリデーションチェック
            Boolean result = true;
            foreach (OrderByConditionsColumnsData orderData in orderOfJobList)
            {
                if (!method(orderData))
                {
                    // 検査処理NG
                    result = false;

                    // エラー情報出力
                    m_errorInfo.Add(orderData.GetErrorInfo());
                }
            }
            return result;
        }

        private Boolean CheckDuplicateAllocationError(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // Success means no new entries in m_errorInfo, so errors already present before this
            // call do not change the result.
            Int32 errorCount = m_errorInfo.Count();

            // 割付取得
            List<AllocationsColumnsData> allocDataList = GetAllocationsValidData(jobID, routineTypeCode, actionID, 0);

            // 重複検索のキー作成
            // キー＋2項
            // 2項目が1:排他書き込み 5：通常書き込みの場合は重複チェック対象
            var groupedList = allocDataList
                .Where(alc => alc.DbCommunicationsData.CommunicationTypeCode == Constants.CONST_5 || alc.DbCommunicationsData.CommunicationTypeCode == Constants.CONST_1)
                .GroupBy(alc => string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}",
                                alc.JobId, alc.RoutineTypeCode, alc.ActionId, alc.DbCommunicationsData.CommunicationTypeCode, alc.AllocateClassCode, alc.AllocateDataId, alc.AllocateDataTagId));
            // Only allocations of communication type CONST_5 or CONST_1 are considered. Rows are
            // duplicates when job, routine type, action, communication type, class code, data ID
            // and data tag ID all match. In a group of two or more, every member that is a
            // component or variable allocation gets an error, so two identical rows both get an
            // entry.
            foreach (var groupedData in groupedList)
            {
                if (groupedData.Count() > 1)
                {
                    foreach (var data in groupedData)
                    {
                        // Duplicates that are not component or variable allocations add no error,
                        // so such a group passes.
                        if (data.IsAllocateClassComponetOrVariables())
                        {
                            if (data.DbCommunicationsData.CommunicationTypeCode == Constants.CONST_5)
                            {
                                m_errorInfo.Add(Constants.CONST_9233, data, String.Empty);
                            }
                            else
                            {
                                m_errorInfo.Add(Constants.CONST_9234, data, String.Empty);
                            }
                        }
                    }
                }
            }

            return m_errorInfo.Count() == errorCount;
        }

        private Boolean CheckDbCommunicationMultiInsertCountError(ushort jobID)
        {
            // Each job is checked once, tracked through existJobList, even when it has several
            // type-7 communication rows.
            Int32 errorCount = m_errorInfo.Count();

            // DB通信設定のデータ取得
            List<DbCommunicationsColumnsData> dbCommunicationsDataList = GetDbCommunicationsValidData(jobID, 0, 0);

            List<UInt16> existJobList = new List<UInt16>();

            // 複数行INSERT件数取得
            decimal insertLimitCnt = new decimal(Constants.CONST_5);
            foreach (DbCommunicationsColumnsData dbCommData in dbCommunicationsDataList)
            {
                if (dbCommData.CommunicationTypeCode == 7 && !existJobList.Contains(dbCommData.JobId))
                {
                    // Counts the job's valid actions obtained with 2 as the second argument and
                    // compares that count with the limit; a count above the limit is an error.
                    List<ActionsColumnsData> actionList = GetActionsValidData(dbCommData.JobId, 2);
                    decimal insertCnt = actionList.Count();
                    if (insertLimitCnt < insertCnt)
                    {
                        // For a single job, the error is added without target data and the loop
                        // stops. For jobID 0, the error names the job and the loop continues, so
                        // every job over the limit is reported.
                        if (jobID != 0)
                        {
                            m_errorInfo.Add(Constants.CONST_9240, null, String.Empty);
                            break;
                        }
                        else
                        {
                            m_errorInfo.Add(Constants.CONST_9240, dbCommData.JobsData, String.Empty);
                        }
                    }

                    // 存在済みのジョブID
                    existJobList.Add(dbCommData.JobId);
                }
            }

            return m_errorInfo.Count() == errorCount;
        }

        //受信電文長チェック
        //Mod Start 20180316
        //最大折返し文字列数チェックをモジュールコール側に移動により以下追加
        // 最大折返し文字列数チェック
        private Boolean CheckDbCommunicationStringLengthCheckError()
        {
            // エラー件数を退避
            Int32 errorCount = m_errorInfo.Count();

            // A DataCounter limited to the ActionDBComStringLength category performs the check. On
            // failure its whole ErrorInfo is merged into m_errorInfo, and the count comparison
            // turns that into the result.
            List<DataCounter.CalcCategory> calcCategorys = new List<DataCounter.CalcCategory>() { DataCounter.CalcCategory.ActionDBComStringLength };

            // 入力規則チェック
            DataCounter dataCounter = new DataCounter(this.ProjectDataManager);
            dataCounter.CalcCategorys = calcCategorys;

            if (!dataCounter.CheckDataCount())
            {
                m_errorInfo.Add(dataCounter.ErrorInfo);
            }

            return m_errorInfo.Count() == errorCount;
        }
        //Mod End 20180316

        #endregion " チェック "

        #region " コミュニケーション種別コード判定 "

        private Boolean IsDbCommunications(UInt16 actionTypeCode)
        {
            // ジョブと機能種別構成を登録する場合はコミュニケーション種別コードは指定しないため、本チェック追加
            // 処理IDの場合はジョブと機能種別構成を登録しないためコミュニケーション種別コードは必ず存在する。
            return (actionTypeCode == Constants.CONST_1);
        }

        #endregion


        #region 「アクセスタイプ特定の設定替え指示」制御関連

        private void RemoveData(ushort[] keys)
        {
            // Removes the key from all five accessors in turn. The key holds either one element
            // (job) or three (job, routine type, action), as built by the public overloads.
            this.m_dbCommunicationsAccessor.RemoveData(keys);
            this.m_dbNoticeDataAccessor.RemoveData(keys);
            this.m_allocationsAccessor.RemoveData(keys);
            this.m_whereConditionsAccessor.RemoveData(keys);
            this.m_orderByConditionsAccessor.RemoveData(keys);
        }

        public ErrorInfo CreateErrorInfo(ushort jobID, ushort routinTypeCode, ushort actionID, Int32 errorCode)
        {
            // Builds a separate ErrorInfo and leaves m_errorInfo untouched. The error code is
            // attached to the first valid communication row of the action, or to null when the
            // action has none.
            List<DbCommunicationsColumnsData> dbCommunicationsDataList = GetDbCommunicationsValidData(jobID, routinTypeCode, actionID);
            ErrorInfo errorInfo = new ErrorInfo();

            if (dbCommunicationsDataList.Count > 0)
            {
                errorInfo.Add(errorCode, dbCommunicationsDataList[0],string.Empty);
            }
            else
            {
                errorInfo.Add(errorCode, null, string.Empty);
            }

            return errorInfo;
        }

        #endregion
    }
}
