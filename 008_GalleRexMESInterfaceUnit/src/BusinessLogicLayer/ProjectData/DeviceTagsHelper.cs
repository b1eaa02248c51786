/*
 * Device tag rows and the component rows keyed under each tag are read, written, validated,
 * renumbered and version-migrated through two accessors taken from the project data manager.
 * Component rows are keyed by a tag ID plus a component ID, and several operations span both
 * tables. Writing tags removes the components of tags the accessor no longer reports as valid, and
 * renumbering rewrites both tables and notifies AMDataAddressIF. Most check methods reset the
 * inherited m_errorInfo, run every sub-check without stopping early, and report failures through
 * that shared error list. Address, block-size and overlap questions go to CompornentsAnalyzer;
 * most calls create a new instance and read its errors back from that same instance.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
    using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Holds no table data of its own; every read and write goes through the two accessors it
    /// received from the manager.
    /// </summary>
    internal class DeviceTagsHelper : CategoryHelper
    {
        /// <summary>
        /// One analyzer shared by all instances. It is used only for the yes/no questions in
        /// IsHighSpeedComponent and the two IsCommponentAddress methods, which read no error info
        /// back from it.
        /// </summary>
        private static CompornentsAnalyzer m_anlyzer = new CompornentsAnalyzer();
        private DeviceTagsAccessor m_deviceTagsAccessor;
        private CompornentsAccessor m_compornentsAccessor;

        /// <summary>
        /// The accessors are the manager's own, so writes made here are seen by every other user of
        /// that manager.
        /// </summary>
        public DeviceTagsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // DevicesAccessorとCompornentsAccessorのクエリ結果使用のため、この依存は外せない
            this.m_deviceTagsAccessor = projectDataManager.DeviceTagsAccessor;
            this.m_compornentsAccessor = projectDataManager.CompornentsAccessor;
        }

        /// <summary>
        /// Both tables are replaced from the same DataSet, tags first and then components, so the
        /// two stay loaded from one snapshot.
        /// </summary>
        public override void InitializeData(DataSet ds)
        {
            this.m_deviceTagsAccessor.ReplaceAllData(ds, true);
            this.m_compornentsAccessor.ReplaceAllData(ds, true);

            return;
        }

        /// <summary>
        /// Passes 0 as the tag key, the same value GetCompornetData and InitializeReferenceData
        /// pass when they read without a specific ID.
        /// </summary>
        public bool GetDeviceTagData(out DataTable dt)
        {
            dt = this.m_deviceTagsAccessor.GetDataByKey((ushort)0);

            return true;
        }

        public bool GetDeviceTagData(ushort deviceTagID, out DataTable dt)
        {
            dt = this.m_deviceTagsAccessor.GetDataByKey(deviceTagID);

            return true;
        }

        /// <summary>
        /// After the tag table is written, every tag row in dt is checked against the accessor. If
        /// its ID is no longer valid, the components under that tag are removed, so no component is
        /// left pointing at a tag that is gone.
        /// </summary>
        public bool SetDeviceTagData(DataTable dt)
        {
            this.m_deviceTagsAccessor.SetData(dt);

            List<DeviceTagsColumnsData> lists = DeviceTagsColumnsData.GetLists(dt);
            foreach (DeviceTagsColumnsData list in lists)
            {
                // The component accessor is keyed by an array whose first element is the tag ID.
                // Passing only that element selects the whole tag's components for removal.
                ushort[] keys = { list.TagId };
                if (!this.m_deviceTagsAccessor.IsValidData(keys))
                {
                    this.m_compornentsAccessor.RemoveData(keys);
                }
            }

            return true;
        }

        public bool GetCompornetData(out DataTable dt)
        {
            dt = this.m_compornentsAccessor.GetDataByKey((ushort)0, (ushort)0);

            return true;
        }

        public bool GetCompornetData(ushort deviceTagID, out DataTable dt)
        {
            dt = this.m_compornentsAccessor.GetDataByKey(deviceTagID, 0);

            return true;
        }

        public bool GetCompornetData(ushort deviceTagID, ushort componentID, out DataTable dt)
        {
            dt = this.m_compornentsAccessor.GetDataByKey(deviceTagID, componentID);

            return true;
        }

        /// <summary>
        /// Writes components as given, without the tag cleanup that SetDeviceTagData does. Rows
        /// still holding ComponentId 0 should go through SetComponentID first.
        /// </summary>
        public bool SetCompornentData(DataTable dt)
        {
            this.m_compornentsAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// Rows whose ComponentId is still 0 get new IDs under deviceTagID. For example, three such
        /// rows make GetNewID return three IDs, which are handed out in the order the query yields
        /// those rows.
        /// </summary>
        public void SetComponentID(ushort deviceTagID, DataTable dt)
        {
            // The query is deferred, so each Count() call and the foreach re-run the filter over
            // GetLists(dt). Nothing changes the rows between those evaluations, so all three see
            // the same set.
            IEnumerable<CompornentsColumnsData> query = from CompornentsColumnsData cmp
                                                        in CompornentsColumnsData.GetLists(dt)
                                                        where 0 == cmp.ComponentId
                                                        select cmp;

            if (0 < query.Count())
            {
                ushort[] componentIDs = this.m_compornentsAccessor.GetNewID(new ushort[] { deviceTagID }, query.Count());

                int count = 0;
                // count indexes componentIDs in step with the query, and query.Count() sized that
                // array, so the index stays within range.
                foreach (CompornentsColumnsData compornentsData in query)
                {
                    compornentsData.ComponentId = componentIDs[count++];
                }
            }
        }

        /// <summary>
        /// An empty parent-key array asks for a top-level tag ID. Exactly one ID is requested and a
        /// default row is written for it right away.
        /// </summary>
        public bool AddNewData(out ushort deviceTagID)
        {
            deviceTagID = this.m_deviceTagsAccessor.GetNewID(new ushort[] { }, 1)[0];
            // 最初のデバイス追加
            this.AddNewDeviceTagData(deviceTagID);
            
            return true;
        }

        /// <summary>
        /// Reserves count tag IDs without writing any rows; the caller must add the rows.
        /// </summary>
        public ushort[] GetNewDeviceTagID(int count)
        {
            ushort[] deviceTagID = this.m_deviceTagsAccessor.GetNewID(new ushort[] { }, count);

            return deviceTagID;
        }

        public ushort[] GetNewComponentID(ushort deviceTagID, int count)
        {
            ushort[] componentID = this.m_compornentsAccessor.GetNewID(new ushort[] { deviceTagID }, count);
            return componentID;
        }

        /// <summary>
        /// Only tags the base class reports as valid are returned, in the order it supplies them.
        /// </summary>
        public List<ushort> GetValidDeviceTagID()
        {
            List<DeviceTagsColumnsData> tagList = GetDeviceTagsValidData();
            List<ushort> idList = new List<ushort>();
            foreach (DeviceTagsColumnsData tag in tagList)
            {
                idList.Add(tag.TagId);
            }
            return idList;
        }

        /// <summary>
        /// Returns 0 when the tag has no components, and in that case no error is recorded. A 0
        /// from the analyzer when components do exist counts as a failure, and the analyzer's
        /// errors are copied into m_errorInfo. The reset at the start means only this call's errors
        /// remain.
        /// </summary>
        public decimal GetMinArrayBlockSize(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();

            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagID);
            decimal blockArraySize = 0;
            if (0 < compoDatas.Count)
            {
                CompornentsAnalyzer compoAnalyzer = new CompornentsAnalyzer();
                blockArraySize = compoAnalyzer.GetMinBlockArraySize(compoDatas);
                if (blockArraySize == 0)
                {
                    this.m_errorInfo.Add(compoAnalyzer.GetErrorInfo());
                }
            }

            return blockArraySize;
        }

        /// <summary>
        /// Counts valid components across all tags, not per tag.
        /// </summary>
        public int GetComponentCount()
        {
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData();

            //コンポーネントが空の場合は、0が返される。
            return compoDatas.Count;
        }

        /// <summary>
        /// Returns an empty list when no component matches. Otherwise an empty or null first entry
        /// from the analyzer marks a failure and pulls in its errors. This assumes the analyzer
        /// returns at least one entry.
        /// </summary>
        public List<string> GetDeviceLastAddress(ushort deviceTagID, ushort componentID, ushort memoryArrayNum)
        {
            this.m_errorInfo.Initialize();

            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagID, componentID);
            List<string> lastAddress = new List<string>();
            if (0 < compoDatas.Count)
            {
                CompornentsAnalyzer compoAnalyzer = new CompornentsAnalyzer();
                lastAddress = compoAnalyzer.GetDeviceLastAddress(compoDatas, memoryArrayNum);
                if (string.IsNullOrEmpty(lastAddress[0]))
                {
                    this.m_errorInfo.Add(compoAnalyzer.GetErrorInfo());
                }
            }

            return lastAddress;
        }

        /// <summary>
        /// Components are joined to infos on the composite key (TagId, ComponentId). A join yields
        /// one match per pair, so an info listed twice counts its component twice. The two score
        /// slots are summed separately; for example, components scoring {2,1} and {3,0} give {5,1}.
        /// </summary>
        public int[] GetDeviceMemoryScores(List<CompornentsReferenceIDInfo> infos)
        {
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData();

            IEnumerable<CompornentsColumnsData> query = from CompornentsColumnsData cmp in compoDatas
                                                        join CompornentsReferenceIDInfo inf in infos
                                                        on new { TagId = cmp.TagId, ComponentId = cmp.ComponentId } equals new { TagId = inf.DeviceTagID, ComponentId = inf.ComponentID }
                                                        select cmp;

            int[] score = { 0, 0 };
            foreach (CompornentsColumnsData cd in query)
            {
                int[] scores = cd.GetDataScore();

                score[0] += scores[0];
                score[1] += scores[1];
            }

            return score;
        }

        /// <summary>
        /// Does the same summing over every valid component of one tag without a filter list, and
        /// accumulates into long so large tags cannot overflow the int totals.
        /// </summary>
        public long[] GetDeviceMemoryScores(ushort deviceTagID)
        {
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagID);

            long[] score = { 0, 0 };

            foreach (CompornentsColumnsData cd in compoDatas)
            {
                int[] scores = cd.GetDataScore();

                score[0] += scores[0];
                score[1] += scores[1];
            }

            return score;
        }

        /// <summary>
        /// Each string component matched by infos is weighted by its tag's array size. For example,
        /// StringSize 10 on a tag with ArrayFlg set and ArraySize 4 adds 40, while ArrayFlg 0 adds
        /// just 10. Components whose tag is not valid drop out at the first join.
        /// </summary>
        public decimal GetComponentStringSize(List<CompornentsReferenceIDInfo> infos)
        {
            List<DeviceTagsColumnsData> deviceTagDatas = this.GetDeviceTagsValidData();
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData();

            var query = (from CompornentsColumnsData cmp in compoDatas
                         join DeviceTagsColumnsData tag in deviceTagDatas
                         on cmp.TagId equals tag.TagId
                         select new { cmp, tag }
                         into a
                         join CompornentsReferenceIDInfo inf in infos
                         on new { TagId = a.cmp.TagId, ComponentId = a.cmp.ComponentId } equals new { TagId = inf.DeviceTagID, ComponentId = inf.ComponentID }
                         where DataType.IsString(a.cmp.DataTypeCode) == true
                         select new { cmp = a.cmp, tag = a.tag });

            decimal size = 0;
            foreach (var cd in query)
            {
                DeviceTagsColumnsData tagData = cd.tag;
                CompornentsColumnsData compoData = cd.cmp;
                size += compoData.StringSize * ((tagData.ArrayFlg == 0) ? 1 : tagData.ArraySize);
            }
            return size;
        }

        /// <summary>
        /// Unlike GetComponentStringSize, this sums each component's own GetStringSize() with no
        /// tag array weighting, and returns int.
        /// </summary>
        public int GetComponentsStringSize(List<CompornentsReferenceIDInfo> infos)
        {
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData();

            var query = (from CompornentsColumnsData cmp in compoDatas
                         join CompornentsReferenceIDInfo inf in infos
                         on new { TagId = cmp.TagId, ComponentId = cmp.ComponentId } equals new { TagId = inf.DeviceTagID, ComponentId = inf.ComponentID }
                         select new { cmp, inf }
                         into a
                         where DataType.IsString(a.cmp.DataTypeCode) == true
                         select a.cmp);

            int size = 0;
            foreach (CompornentsColumnsData cmp in query)
            {
                size += cmp.GetStringSize();
            }
            return size;
        }

        /// <summary>
        /// The tag must exist as valid data. An empty result makes the [0] index throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool IsReadOnlyDeviceTag(ushort deviceTagID)
        {
            List<DeviceTagsColumnsData> datas = GetDeviceTagsValidData(deviceTagID);

            return datas[0].IsReadOnlyDeviceTag();
        }

        public bool IsArrayDeviceTag(ushort deviceTagID)
        {
            List<DeviceTagsColumnsData> datas = GetDeviceTagsValidData(deviceTagID);

            return datas[0].IsArrayDeviceTag();
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the shared analyzer is only consulted for components
        /// where IsControlCpu() is true. The component must exist, or [0] throws.
        /// </summary>
        public bool IsHighSpeedComponent(ushort deviceTagID, ushort componentID)
        {
            List<CompornentsColumnsData> compDatas = GetCompornentsValidData(deviceTagID, componentID);

            return ((compDatas[0].IsControlCpu()) && (m_anlyzer.IsDeviceHighSpeedAccess(compDatas[0])));
        }

        /// <summary>
        /// Builds a detached wrapper from a single row and attaches its device and tag context, so
        /// the analyzer can judge a row that may not be stored yet. A DeviceId of 0 or less gets an
        /// empty device record instead of a lookup. The tag in the row must exist as valid data.
        /// </summary>
        public bool IsCommponentAddressDataType(DataRow row, out ushort dataTypeCode)
        {
            CompornentsColumnsData cmpData = new CompornentsColumnsData(row);
            if (0 >= cmpData.DeviceId)
            {
                cmpData.DevicesData = new DevicesColumnsData();
            }
            else
            {
                cmpData.DevicesData = GetDevicesValidData(cmpData.DeviceId)[0];
            }

            cmpData.DeviceTagsData = GetDeviceTagsValidData(cmpData.TagId)[0];

            return m_anlyzer.IsCommponentAddressDataType(cmpData, out dataTypeCode);
        }

        /// <summary>
        /// Uses the same context building as IsCommponentAddressDataType, but asks the analyzer for
        /// the converted top address instead of a data type.
        /// </summary>
        public bool IsCommponentAddressConvert(DataRow row, out string topAddress)
        {
            CompornentsColumnsData cmpData = new CompornentsColumnsData(row);
            if (0 >= cmpData.DeviceId)
            {
                cmpData.DevicesData = new DevicesColumnsData();
            }
            else
            {
                cmpData.DevicesData = GetDevicesValidData(cmpData.DeviceId)[0];
            }

            cmpData.DeviceTagsData = GetDeviceTagsValidData(cmpData.TagId)[0];

            return m_anlyzer.IsCommponentAddressConvert(cmpData, out topAddress);
        }


        /// <summary>
        /// Builds a standalone ErrorInfo with one entry tied to the tag. m_errorInfo is left
        /// untouched. The tag must exist, or [0] throws.
        /// </summary>
        public ErrorInfo CreateErrorInfo(ushort deviceTagID, int errorCode)
        {
            List<DeviceTagsColumnsData> deviceTagInfos = GetDeviceTagsValidData(deviceTagID);
            ErrorInfo err = new ErrorInfo();
            err.Add(errorCode, deviceTagInfos[0], String.Empty);
            return err;
        }

        /// <summary>
        /// Uses one dictionary entry per valid component, keyed by its (TagId, ComponentId) pair.
        /// Dictionary.Add throws ArgumentException if two components yield equal keys.
        /// </summary>
        public bool GetReferenceID(out Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>> componentsReferenceIDList)
        {
            componentsReferenceIDList = new Dictionary<CompornentsReferenceIDInfo, List<ReferenceIDInfo>>();
            List<CompornentsColumnsData> compornentsDatas = GetCompornentsValidData(0, 0);
            foreach (CompornentsColumnsData compornentsData in compornentsDatas)
            {
                List<ColumnsData> columsDatas = new List<ColumnsData>() { compornentsData };
                List<ReferenceIDInfo> referenceIDs = GetReferenceIDOfColumnsData(columsDatas);
                componentsReferenceIDList.Add(
                    new CompornentsReferenceIDInfo(compornentsData.TagId, compornentsData.ComponentId),
                    referenceIDs
                );
            }

            return true;
        }

        /// <summary>
        /// Tag renumbering is listed before component renumbering. Each pass also pushes its
        /// changes to AMDataAddressIF as it goes.
        /// </summary>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();
            changedIDInfos.Add(this.GetChangedIDInfoOrderToDeviceTagID());
            changedIDInfos.Add(this.GetChangedIDInfoOrderToCompornentID());

            return true;
        }

        /// <summary>
        /// With no infos there is nothing to reset, so neither table is read or rewritten.
        /// </summary>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            if (infos.Count == 0)
            {
                return;
            }

            DataTable dt = this.m_deviceTagsAccessor.GetDataByKey(0);
            // Changes made through these wrappers are persisted by passing the same dt to SetData
            // afterwards, so the table must not be re-read in between.
            List<ColumnsData> dataList = DeviceTagsColumnsData.GetLists(dt).ToList<ColumnsData>();
            this.InitializeReferenceData(dataList, infos);
            this.m_deviceTagsAccessor.SetData(dt);

            DataTable ctdt = this.m_compornentsAccessor.GetDataByKey(0, 0);
            List<ColumnsData> dataCtList = CompornentsColumnsData.GetLists(ctdt).ToList<ColumnsData>();
            this.InitializeReferenceData(dataCtList, infos);
            this.m_compornentsAccessor.SetData(ctdt);
        }

        /// <summary>
        /// Both lists are merged so the base class can update references across tags and components
        /// in one call. The merged list holds the same objects as the typed lists, so changes
        /// appear in what is written back. Each table is then fully replaced.
        /// </summary>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            List<DeviceTagsColumnsData> deviceTagDatas = GetDeviceTagsValidData();
            List<CompornentsColumnsData> compnenetsDatas = GetCompornentsValidData();

            List<ColumnsData> columnDatas = new List<ColumnsData>();
            columnDatas.AddRange(deviceTagDatas);
            columnDatas.AddRange(compnenetsDatas);

            this.ChangeIDOfColumnsData(changedIDInfos, columnDatas);

            ReplaceAllDataFromColumnsData(m_deviceTagsAccessor, deviceTagDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_compornentsAccessor, compnenetsDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// Uses the same merge-then-replace pattern as ChangeID, so base-class optimisation sees
        /// tags and components together.
        /// </summary>
        public override bool OptimaizeData()
        {
            List<DeviceTagsColumnsData> deviceTagDatas = GetDeviceTagsValidData();
            List<CompornentsColumnsData> compnenetsDatas = GetCompornentsValidData();

            List<ColumnsData> columnDatas = new List<ColumnsData>();
            columnDatas.AddRange(deviceTagDatas);
            columnDatas.AddRange(compnenetsDatas);

            this.OptimizeOfColumnsData(columnDatas);

            ReplaceAllDataFromColumnsData(m_deviceTagsAccessor, deviceTagDatas.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_compornentsAccessor, compnenetsDatas.ToList<ColumnsData>());

            return true;
        }

        public override bool OptimizeDataCSV()
        {
            List<DeviceTagsColumnsData> deviceTagDatas = GetDeviceTagsValidData();

            //CSV変換の場合はリンクデータは除かれているため、
            //ブロックサイズの計算ができない場合0になる。
            //ブロックサイズが0の場合、システム設定値に変更することで対策する。
            foreach (DeviceTagsColumnsData deviceTagData in deviceTagDatas)
            {
                // GetMinArrayBlockSize resets m_errorInfo on each call, so after this loop only
                // the last recalculated tag's errors remain. A tag whose size still cannot be
                // derived keeps 0.
                if (0 == deviceTagData.ArrayBlockSize)
                {
                    deviceTagData.ArrayBlockSize = GetMinArrayBlockSize(deviceTagData.TagId);
                }
            }

            ReplaceAllDataFromColumnsData(m_deviceTagsAccessor, deviceTagDatas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// &amp;= on bool does not short-circuit, so the component check still runs and records its
        /// errors after the tag check fails.
        /// </summary>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            bool isValid = true;
            this.m_errorInfo.Initialize();

            isValid &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, this.GetDeviceTagsValidData().ToList<ColumnsData>());
            isValid &= this.CheckNotExistDataOfColumnsData(referenceIDInfos, this.GetCompornentsValidData().ToList<ColumnsData>());

            return isValid;

        }

        /// <summary>
        /// Tags and components are checked together against targetInfos. The device address overlap
        /// check runs only when the targets include device references.
        /// </summary>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            bool isValid = true;
            this.m_errorInfo.Initialize();

            List<ColumnsData> datas = new List<ColumnsData>();
            datas.AddRange(this.GetDeviceTagsValidData().ToList<ColumnsData>());
            datas.AddRange(this.GetCompornentsValidData().ToList<ColumnsData>());

            isValid &= this.CheckValidity(targetInfos, datas);

            List<DevicesReferenceIDInfo> deviceInfos = DevicesReferenceIDInfo.GetList(targetInfos);
            if (0 < deviceInfos.Count())
            {
                isValid &= this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckDeviceAddressDuplicate(compoDatas)), deviceInfos, datas);
            }

            return isValid;
        }

        /// <summary>
        /// The limit is 64 tags: with 64 already present, adding one more is refused. Errors are
        /// appended without resetting m_errorInfo first.
        /// </summary>
        public bool CheckAddingData()
        {
            bool check = true;

            int num = 0;
            this.m_deviceTagsAccessor.GetDataNum(ref num);
            if (64 <= num)
            {
                check = false;
                this.m_errorInfo.Add(8977, null, String.Empty);
            }

            return check;
        }

        /// <summary>
        /// Every sub-check runs even after a failure, so one call gathers all errors. Tag names
        /// must be unique across all tags. Component names need only be unique within their own
        /// tag, because duplicates are checked per tag.
        /// </summary>
        public override bool CheckData()
        {
            bool isValid = true;
            this.m_errorInfo.Initialize();

            isValid &= this.CheckDeviceTag(tagData => tagData.CheckValidity(), 0);
            isValid &= this.CheckComponent(compoData => compoData.CheckValidity(), 0, 0);

            List<DeviceTagsColumnsData> deviceTagInfos = this.GetDeviceTagsValidData();
            isValid &= this.CheckDuplicateNameData(deviceTagInfos.ToList<ColumnsData>());
            foreach (DeviceTagsColumnsData deviceTagInfo in deviceTagInfos)
            {
                List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagInfo.TagId);
                isValid &= this.CheckDuplicateNameData(compoDatas.ToList<ColumnsData>());
            }

            isValid &= this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckDeviceAddressDuplicate(compoDatas)), 0, 0);

            return isValid;
        }

        /// <summary>
        /// Resets errors, then checks only tag names, without running the field or address checks.
        /// </summary>
        public bool CheckDuplicateDeviceTagName()
        {
            this.m_errorInfo.Initialize();

            List<ColumnsData> deviceTagDatas = this.GetDeviceTagsValidData().ToList<ColumnsData>();
            return this.CheckDuplicateNameData(deviceTagDatas);
        }

        public bool CheckDuplicateCompornentName(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();

            List<ColumnsData> compornentDatas = this.GetCompornentsValidData(deviceTagID).ToList<ColumnsData>();
            return this.CheckDuplicateNameData(compornentDatas);
        }

        /// <summary>
        /// Passes componentID 0, the same default the CheckComponent helper uses.
        /// </summary>
        public bool CheckRequiredCompornent(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();
            
            return this.CheckComponent(compoData => compoData.CheckValidity(), deviceTagID, 0);
        }

        public bool CheckRequiredCompornent(ushort deviceTagID, ushort componentID)
        {
            this.m_errorInfo.Initialize();
            
            return this.CheckComponent(compoData => compoData.CheckValidity(), deviceTagID, componentID);
        }

        /// <summary>
        /// Checks address overlap among the tag's components with a fresh analyzer per tag. A tag
        /// with no components passes.
        /// </summary>
        public bool CheckOverlappedArea(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();
            
            return this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckDeviceAddressDuplicate(compoDatas)), deviceTagID, 0);
        }

        public bool CheckOverlappedArea(ushort deviceTagID, ushort componentID)
        {
            this.m_errorInfo.Initialize();
            
            return this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckDeviceAddressDuplicate(compoDatas)), deviceTagID, componentID);
        }

        public bool CheckArrayBlock(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();
            
            // The && inside the lambda skips CheckBlockArraySize when CheckUseDeviceBlockArray
            // already failed, so only the first failing analyzer check adds errors.
            return this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckUseDeviceBlockArray(compoDatas) && analyzer.CheckBlockArraySize(compoDatas)), deviceTagID, 0);
        }

        public bool CheckReadOnlyFlg(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();

            return this.CheckDeviceTag(tagData => tagData.CheckReadOnlyFlg(), deviceTagID);
        }

        /// <summary>
        /// The analyzer block-size check runs only after the tag's own block-size field passes.
        /// Otherwise only the tag-level error is reported.
        /// </summary>
        public bool CheckArrayBlockSize(ushort deviceTagID)
        {
            bool check = false;

            this.m_errorInfo.Initialize();
            check = this.CheckDeviceTag(tagData => tagData.CheckArrayBlockSize(), deviceTagID);

            if (check)
            {
                check = this.CheckComponentsAnalyzer(((analyzer, compoDatas) => analyzer.CheckBlockArraySize(compoDatas)), deviceTagID, 0);
            }

            return check;
        }

        /// <summary>
        /// Starts from the accessor's empty table structure, so the new row gets the right columns.
        /// The row is filled through the wrapper and added to the table before SetData, since a row
        /// created by NewRow is not part of the table until Rows.Add.
        /// </summary>
        private void AddNewDeviceTagData(ushort deviceTagID)
        {
            DataTable dt;
            this.m_deviceTagsAccessor.GetTableStructure(out dt);

            // 新規行取得
            DataRow row = dt.NewRow();

            DeviceTagsColumnsData dtCols = new DeviceTagsColumnsData(row);
            dtCols.InitializeData(deviceTagID);

            dt.Rows.Add(row);
            this.m_deviceTagsAccessor.SetData(dt);
        }

        /// <summary>
        /// Tags are renumbered 1, 2, 3… in Order sequence, and only tags whose ID actually changes
        /// are recorded and sent to AMDataAddressIF. For example, tags with IDs 3 and 1, where 3
        /// comes first by Order, give the mappings 3→1 and 1→2.
        /// </summary>
        private DeviceTagsChangedIDInfo GetChangedIDInfoOrderToDeviceTagID()
        {
            var query = from DeviceTagsColumnsData tag in this.GetDeviceTagsValidData()
                        orderby tag.Order
                        select tag;

            ushort id = 1;
            DeviceTagsChangedIDInfo info = new DeviceTagsChangedIDInfo();

            foreach (DeviceTagsColumnsData tag in query)
            {
                if (tag.TagId != id)
                {
                    info.Add(tag.TagId, id);
                    AMDataAddressIF.ChangeDeviceTagID(tag.TagId, id);
                }
                id++;
            }

            return info;
        }

        /// <summary>
        /// Components are sorted by their current TagId, then Order, and numbered from 1 again for
        /// each tag. For example, a tag whose components by Order have IDs 5 and 2 records 5→1. ID
        /// 2 already matches position 2, so it is not recorded.
        /// </summary>
        private CompornentsChangedIDInfo GetChangedIDInfoOrderToCompornentID()
        {
            var query = from CompornentsColumnsData com in this.GetCompornentsValidData()
                        orderby com.TagId ascending, com.Order ascending
                        select com;

            ushort tagID = 0;
            ushort compID = 0;
            CompornentsChangedIDInfo info = new CompornentsChangedIDInfo();

            foreach (CompornentsColumnsData com in query)
            {
                // The counter restarts at 1 whenever the sorted sequence moves on to a different
                // tag.
                if (tagID != com.TagId)
                {
                    tagID = com.TagId;
                    compID = 1;
                }

                if (com.ComponentId != compID)
                {
                    info.Add(com.TagId, com.ComponentId, compID);
                    AMDataAddressIF.ChangeDeviceTagCompID(com.TagId, com.ComponentId, compID);
                }
                compID++;
            }

            return info;
        }

        /// <summary>
        /// Evaluates every matching tag rather than stopping at the first failure, so each failing
        /// tag adds its own errors.
        /// </summary>
        private bool CheckDeviceTag(CheckDeviceTagMethod method, ushort deviceTagID = 0)
        {
            List<DeviceTagsColumnsData> deviceTagDatas = this.GetDeviceTagsValidData(deviceTagID);

            bool check = true;
            foreach (DeviceTagsColumnsData deviceTagData in deviceTagDatas)
            {
                if (!method(deviceTagData))
                {
                    check = false;
                    this.m_errorInfo.Add(deviceTagData.GetErrorInfo());
                }
            }

            return check;
        }

        /// <summary>
        /// Uses the same collect-all pattern as CheckDeviceTag, applied to the components selected
        /// by deviceTagID and componentID.
        /// </summary>
        private bool CheckComponent(CheckComponentMethod method, ushort deviceTagID = 0, ushort componentID = 0)
        {
            List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagID, componentID);

            bool check = true;
            foreach (CompornentsColumnsData compoData in compoDatas)
            {
                if (!method(compoData))
                {
                    check = false;
                    this.m_errorInfo.Add(compoData.GetErrorInfo());
                }
            }

            return check;
        }

        /// <summary>
        /// Runs the analyzer check once per tag over that tag's selected components. Tags with no
        /// matching components are skipped and count as passing.
        /// </summary>
        private bool CheckComponentsAnalyzer(CheckAnalyzerMethod method, ushort deviceTagID = 0, ushort componentID = 0)
        {
            List<DeviceTagsColumnsData> deviceTagDatas = this.GetDeviceTagsValidData(deviceTagID);

            bool check = true;
            foreach (DeviceTagsColumnsData deviceTagData in deviceTagDatas)
            {
                List<CompornentsColumnsData> compoDatas = this.GetCompornentsValidData(deviceTagData.TagId, componentID);

                if (0 < compoDatas.Count)
                {
                    CompornentsAnalyzer compoAnalyzer = new CompornentsAnalyzer();
                    if (!method(compoAnalyzer, compoDatas))
                    {
                        check = false;
                        this.m_errorInfo.Add(compoAnalyzer.GetErrorInfo());
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// Only components on the listed devices are kept, grouped by (TagId, DeviceId), and each
        /// group is checked by its own analyzer. Errors are attributed to the group's device. A
        /// device listed twice in devicesInfos repeats its components within the group.
        /// </summary>
        private bool CheckComponentsAnalyzer(CheckAnalyzerMethod method, List<DevicesReferenceIDInfo> devicesInfos, List<ColumnsData> columnsDatas)
        {
            var query = from CompornentsColumnsData component in
                        CompornentsColumnsData.GetLists(columnsDatas)

                        join DevicesReferenceIDInfo device in
                        devicesInfos
                        on
                        component.DeviceId equals device.DeviceID

                        select new { component, device }

                        into targetData

                        group targetData.component by new { Key1 = targetData.component.TagId, Key2 = targetData.component.DeviceId };

            bool check = true;
            foreach (var groups in query)
            {
                List<CompornentsColumnsData> compos = groups.ToList<CompornentsColumnsData>();
                CompornentsAnalyzer compoAnalyzer = new CompornentsAnalyzer();
                if (!method(compoAnalyzer, compos))
                {
                    check = false;
                    this.m_errorInfo.Add(compoAnalyzer.GetErrorInfo(), new DevicesReferenceIDInfo(compos[0].DeviceId));
                }
            }

            return check;
        }

        /// <summary>
        /// 任意の機種にグローバルラベルが設定されていないかをチェックする。<br />
        /// </summary>
        /// <param name="deviceID">機種ID</param>
        /// <returns>true:存在する false:存在しない</returns>
        public bool CheckExistDeviceLabelData(ushort[] deviceID)
        {
            // Each component on the given devices that has a global label adds one error on the
            // GLB_LB column. Because the list was reset first, any error means such a label exists
            // and the method returns true.
            this.m_errorInfo.Initialize();

            var query = from CompornentsColumnsData comp in
                        GetCompornentsValidData()
                        where deviceID.Contains(comp.DeviceId) == true
                        where String.IsNullOrEmpty(comp.GlobalLabel) == false
                        select comp;

            foreach (CompornentsColumnsData comp in query)
            {
                this.m_errorInfo.Add(8962, comp, "GLB_LB");
            }

            return ! (0 == this.m_errorInfo.Count());
        }

        /// <summary>
        /// 任意の機種に設定されているグローバルラベルを初期化する。
        /// </summary>
        /// <param name="deviceID">機種</param>
        /// <returns>true 成功</returns>
        public bool InitializeRelationGlobalLabel(ushort[] deviceID)
        {
            // ToList fixes the matching set before the labels are reinitialised, so the same
            // components are written back. Only these rows are written; the rest of the table is
            // left untouched.
            List<CompornentsColumnsData> datas = (from CompornentsColumnsData comp in
                                                 GetCompornentsValidData()
                                                 where deviceID.Contains(comp.DeviceId) == true
                                                 where String.IsNullOrEmpty(comp.GlobalLabel) == false
                                                 select comp).ToList<CompornentsColumnsData>();

            foreach (CompornentsColumnsData comp in datas)
            {
                comp.InitializeGlobalLabel();
            }

            SetDataFromColumnsData(m_compornentsAccessor, datas.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// プロジェクトデータバージョンを上位のバージョンに変更する。<br />
        /// </summary>
        /// <param name="major">メジャーバージョン</param>
        /// <param name="minor">マイナーバージョン</param>
        /// <returns>true:成功　false:失敗</returns>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            // Both lists are read before any change, and both tables are replaced afterwards even
            // when the component upgrade is skipped.
            List<CompornentsColumnsData> comps = this.GetCompornentsValidData();
            List<DeviceTagsColumnsData> tags = this.GetDeviceTagsValidData();

            // The global label upgrade applies only when the loaded data's version is older than the
            // version that introduced the feature. Both tables are still rewritten either way.
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.GLOBAL, major, minor))
            {
                foreach (CompornentsColumnsData comp in comps)
                {
                    comp.UpGradeProjectDataVersion(major, minor);
                }
            }

            ReplaceAllDataFromColumnsData(m_deviceTagsAccessor, tags.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_compornentsAccessor, comps.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// プロジェクトデータバージョンを下位のバージョンに変更する。<br />
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <param name="version">バージョン</param>
        /// <returns>true:成功　false:失敗</returns>
        public override bool DownGradeProjectDataVersion(DataSet ds, DataVersion version)
        {
            // Only the GLB_LB column is dropped, and only when the target version is older than
            // the global label function. DataColumnCollection.Remove throws ArgumentException if
            // the DataSet lacks that column. The result is always true.
            bool ret = true;

            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.GLOBAL, version.GetMajorVersion(), version.GetMinorVersion()))
            {
                ds.Tables[this.m_compornentsAccessor.TableName].Columns.Remove("GLB_LB");
            }

            return ret;
        }

        /// <summary>
        /// Gathers the version reported by every valid tag and component, and lets
        /// DataVersion.Integrate combine them into one version for the whole category.
        /// </summary>
        public override DataVersion GetDataVersion()
        {
            List<DataVersion> versions = new List<DataVersion>();

            IEnumerable<DataVersion> tags = GetDeviceTagsValidData().Select(tag => tag.GetDataVersion());

            versions.AddRange(tags);

            IEnumerable<DataVersion> comps = GetCompornentsValidData().Select(comp => comp.GetDataVersion());

            versions.AddRange(comps);

            return DataVersion.Integrate(versions.ToList<DataVersion>());
        }
    }
}
