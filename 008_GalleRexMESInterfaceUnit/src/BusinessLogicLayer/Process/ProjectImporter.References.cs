/*
 * Builds the ID and reference bookkeeping that a project import needs, as part of the
 * ProjectImporter class. ChangeIDList maps each imported row of every project data kind to the ID
 * it will have in the current project. A row keeps its own TypeId when that is nonzero and
 * otherwise takes a fresh ID from that kind's helper. Device tags with their components, and
 * tables with their fields, are resolved as parent and child so that children get IDs under their
 * parent's resolved ID. The other methods turn reference infos into rows shaped like
 * m_ReferenceList, add an error code to m_errorInfo chosen by a type code, and append non-deleted
 * jobs and devices to a project tree table.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// ExportImportクラスを処理にからインポートを行う場合の処理を実装する
    /// </summary>
    partial class ProjectImporter
    {
        #region private メソッド

        /// <summary>
        /// 参照エラーのエラーコードを求める
        /// </summary>
        /// <param name="typeCode">削除出来ない理由のプロジェクトデータコード</param>
        private void GetReferenceErrorCode(ushort typeCode)
        {
            // Maps a type code to one error code, added to m_errorInfo against the TYPE_CODE
            // column. The codes use the numbering the other methods use: 3 devices, 4 device tags,
            // 5 components, 6 servers, 7 and 14 tables, 8 fields, 9 local variables, 10 global
            // variables, with 11 also handled. Any other value, such as 2 or 0, adds nothing, so
            // the caller then gets no error entry.
            if (3 == typeCode)
            {
                m_errorInfo.Add(9761, null, "TYPE_CODE");
            }
            else if (4 == typeCode)
            {
                m_errorInfo.Add(9762, null, "TYPE_CODE");
            }
            else if (5 == typeCode)
            {
                m_errorInfo.Add(9763, null, "TYPE_CODE");
            }
            else if (6 == typeCode)
            {
                m_errorInfo.Add(9764, null, "TYPE_CODE");
            }
            else if (7 == typeCode)
            {
                m_errorInfo.Add(9765, null, "TYPE_CODE");
            }
            else if (14 == typeCode)
            {
                m_errorInfo.Add(9766, null, "TYPE_CODE");
            }
            else if (8 == typeCode)
            {
                // The error numbers do not rise in step with the type codes: 8 gives 9767, 11
                // gives 9768 and 9 gives 9769.
                m_errorInfo.Add(9767, null, "TYPE_CODE");
            }
            else if (9 == typeCode)
            {
                m_errorInfo.Add(9769, null, "TYPE_CODE");
            }
            else if (10 == typeCode)
            {
                m_errorInfo.Add(9770, null, "TYPE_CODE");
            }
            else if (11 == typeCode)
            {
                m_errorInfo.Add(9768, null, "TYPE_CODE");
            }
        }

        /// <summary>
        /// 参照IDリストを作成する
        /// </summary>
        /// <param name="typeID">対象のプロジェクトデータのID</param>
        /// <param name="typeCode">対象のプロジェクトデータのコード</param>
        /// <param name="typeParentID">対象のプロジェクトデータの親のID</param>
        /// <param name="typeParentCode">対象のプロジェクトデータの親のコード</param>
        /// <param name="referenceInfo">参照情報リスト</param>
        /// <returns>参照IDリスト</returns>
        private DataTable GetReferenceList(ushort typeID, ushort typeCode, ushort typeParentID, ushort typeParentCode, List<ReferenceIDInfo> referenceInfo)
        {
            // Clone copies only the column schema of m_ReferenceList, not its rows. The result
            // therefore starts empty, and an empty referenceInfo returns a table with the right
            // columns and no rows.
            DataTable dt = this.m_ReferenceList.Clone();
            // Each kind is first reduced to distinct entries by its own GetDistinctList, so a
            // device referenced several times gives one row. Every row repeats the referencing
            // item's ID, code and parent, and only the REFERENCE_* columns differ between rows.
            List<DevicesReferenceIDInfo> deviceInfo = DevicesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (DevicesReferenceIDInfo di in deviceInfo)
            {
                DataRow row = dt.NewRow();
                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = di.DeviceID;
                // Devices are top-level entries, so their reference parent ID and parent code are
                // both 0.
                row["REFERENCE_TYPE_CODE"] = (ushort)3;
                row["REFERENCE_TYPE_PARENT_ID"] = 0;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)0;
                dt.Rows.Add(row);
            }

            List<CompornentsReferenceIDInfo> cominfo = CompornentsReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (CompornentsReferenceIDInfo ci in cominfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = ci.ComponentID;
                // Components belong under a device tag: the parent ID is the tag's ID and parent
                // code 4 is the device tag code. This matches ChangeIDList, which resolves
                // components per tag.
                row["REFERENCE_TYPE_CODE"] = (ushort)5;
                row["REFERENCE_TYPE_PARENT_ID"] = ci.DeviceTagID;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)4;
                dt.Rows.Add(row);
            }

            List<ServersReferenceIDInfo> serverInfo = ServersReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (ServersReferenceIDInfo si in serverInfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = si.ServerID;
                row["REFERENCE_TYPE_CODE"] = (ushort)6;
                row["REFERENCE_TYPE_PARENT_ID"] = 0;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)0;
                dt.Rows.Add(row);
            }

            List<AccessTablesReferenceIDInfo> accessTablesInfo = AccessTablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (AccessTablesReferenceIDInfo ti in accessTablesInfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = ti.TableID;
                // Tables store their kind in TableTypeCode, and GetAccessTableTypeCode translates
                // it instead of using a fixed code, because tables come in two type codes (7 and
                // 14 in ChangeIDList).
                row["REFERENCE_TYPE_CODE"] = GetAccessTableTypeCode(ti.TableTypeCode);
                row["REFERENCE_TYPE_PARENT_ID"] = 0;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)0;
                dt.Rows.Add(row);
            }

            List<FieldsReferenceIDInfo> fieldInfo = FieldsReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (FieldsReferenceIDInfo fi in fieldInfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = fi.FieldID;
                row["REFERENCE_TYPE_CODE"] = (ushort)8;
                row["REFERENCE_TYPE_PARENT_ID"] = fi.TableID;
                // A field's parent is its table, and the parent code goes through the same
                // translation used for table rows. A field row's parent code therefore agrees with
                // the code written for its table.
                row["REFERENCE_TYPE_PARENT_CODE"] = GetAccessTableTypeCode(fi.TableTypeCode);
                dt.Rows.Add(row);
            }

            List<LocalVariablesReferenceIDInfo> localInfo = LocalVariablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (LocalVariablesReferenceIDInfo local in localInfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = local.LocalVariableID;
                // Local variables (9) and, below, global variables (10) are top-level entries like
                // devices, with a zero parent ID and parent code.
                row["REFERENCE_TYPE_CODE"] = (ushort)9;
                row["REFERENCE_TYPE_PARENT_ID"] = 0;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)0;
                dt.Rows.Add(row);
            }

            List<GlobalVariablesReferenceIDInfo> globalInfo = GlobalVariablesReferenceIDInfo.GetDistinctList(referenceInfo);
            foreach (GlobalVariablesReferenceIDInfo global in globalInfo)
            {
                DataRow row = dt.NewRow();

                row["TYPE_ID"] = typeID;
                row["TYPE_CODE"] = typeCode;
                row["TYPE_PARENT_ID"] = typeParentID;
                row["TYPE_PARENT_CODE"] = typeParentCode;
                row["REFERENCE_ID"] = global.GlobalVariableID;
                row["REFERENCE_TYPE_CODE"] = (ushort)10;
                row["REFERENCE_TYPE_PARENT_ID"] = 0;
                row["REFERENCE_TYPE_PARENT_CODE"] = (ushort)0;
                dt.Rows.Add(row);
            }

            // Rows are added in a fixed order of kinds: devices, components, servers, tables,
            // fields, local variables, global variables.
            return dt;
        }

        /// <summary>
        /// IDの置き換えリストを作成する
        /// </summary>
        /// <param name="ds">インポート情報</param>
        /// <param name="changedIDInfo">変更したIDを格納するリスト</param>
        /// <param name="changedParentIDInfo">変更したIDを格納するリスト(親)</param>
        /// <param name="changedChildIDInfo">変更したIDを格納するリスト(子)</param>
        /// <returns>判断結果を設定</returns>
        private bool ChangeIDList(DataSet ds, out List<ChangedIDInfo> changedIDInfo, out List<ChangedIDInfo> changedParentIDInfo, out List<ChangedIDInfo> changedChildIDInfo)
        {
            // All three out lists are created before anything else, so none is null on return.
            // changedIDInfo gets the flat maps in this order: jobs, devices, servers, local
            // variables, global variables. changedParentIDInfo gets the device tag and table maps,
            // and changedChildIDInfo gets the component and field maps, in the same order.
            changedIDInfo = new List<ChangedIDInfo>();
            changedParentIDInfo = new List<ChangedIDInfo>();
            changedChildIDInfo = new List<ChangedIDInfo>();
            //親子関係リストは簡単には設定できないため、初めから作成しておく
            //IDを入れ替えるときにその情報で設定
            //参照リストと同様の方法にはできない 親の判断が出来ないため

            JobsHelper jobsHelper = new JobsHelper(this.m_projectDataManager);
            // Every helper wraps the same m_projectDataManager, so the IDs they hand out come from
            // the project currently being imported into.
            DevicesHelper deviceHelper = new DevicesHelper(this.m_projectDataManager);
            DeviceTagsHelper deviceTagsHelper = new DeviceTagsHelper(this.m_projectDataManager);
            ServersHelper serverHelper = new ServersHelper(this.m_projectDataManager);
            AccessTablesHelper accessHelper = new AccessTablesHelper(this.m_projectDataManager);
            LocalVariablesHelper localHelper = new LocalVariablesHelper(this.m_projectDataManager);
            GlobalVariablesHelper globalHelper = new GlobalVariablesHelper(this.m_projectDataManager);

            //仕様上、処理の順番を入れ替えるのは不可能

            //ジョブ
            List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            JobsChangedIDInfo jobChangeInfo = new JobsChangedIDInfo();
            // A parent ID of 0 selects top-level import rows of the given type code; children are
            // selected later by their parent's import-side ID.
            List<ImportColumnsData> col = SelectImportData(importList, new ushort[] { 2 }, 0);
            // GetNewIDNum sizes the request from the selected rows. The loop below takes the next
            // array entry only for rows whose TypeId is 0, so the array must hold at least that
            // many entries.
            ushort[] jobIds = jobsHelper.GetNewJobID(GetNewIDNum(col));

            int jobIdIndex = 0;
            foreach (ImportColumnsData jobInfo in col)
            {
                // A row with a nonzero TypeId keeps it, and a row with TypeId 0 takes the next
                // fresh ID. Example: TypeIds 0, 12, 0 with jobIds {20, 21} resolve to 20, 12, 21.
                // The map is keyed by UpdateTypeId, the ID the row carries in the import data.
                ushort jobID = jobInfo.TypeId == 0 ? jobIds[jobIdIndex++]:jobInfo.TypeId;
                jobChangeInfo.Add(jobInfo.UpdateTypeId, jobID);
            }

            // The job map is added first, so it is the first entry in changedIDInfo.
            changedIDInfo.Add(jobChangeInfo);
            
            //デバイス
            DevicesChangedIDInfo devChangeInfo = new DevicesChangedIDInfo();
            col = SelectImportData(importList, new ushort[] { 3 }, 0);
            ushort[] deviceId = deviceHelper.GetNewDeviceID(GetNewIDNum(col));

            int deviceIndex = 0;
            foreach (ImportColumnsData devInfo in col)
            {
                ushort devID = devInfo.TypeId == 0?deviceId[deviceIndex++]:devInfo.TypeId;
                devChangeInfo.Add(devInfo.UpdateTypeId, devID);
            }

            changedIDInfo.Add(devChangeInfo);
            
            //デバイスタグ
            DeviceTagsChangedIDInfo taggChangeInfo = new DeviceTagsChangedIDInfo();
            //コンポーネント
            CompornentsChangedIDInfo compChangedInfo = new CompornentsChangedIDInfo();
            // Tags and their components are resolved in one pass. Each tag's ID is settled before
            // its components, because component IDs are requested under that resolved tag ID.
            col = SelectImportData(importList, new ushort[] { 4 }, 0);
            ushort[] tagId = deviceTagsHelper.GetNewDeviceTagID(GetNewIDNum(col));

            int tagIndex = 0;
            foreach (ImportColumnsData tagInfo in col)
            {
                ushort tagID = tagInfo.TypeId == 0?tagId[tagIndex++]:tagInfo.TypeId;
                taggChangeInfo.Add(tagInfo.UpdateTypeId, tagID);
                                
                // Components are matched to their tag by the tag's import-side UpdateTypeId, since
                // that is the parent ID they carry in the import data, not the resolved tagID.
                List<ImportColumnsData> colComp = SelectImportData(importList, new ushort[] { 5 }, tagInfo.UpdateTypeId);
                // New component IDs are requested per resolved tagID. Each map entry then stores
                // tagID together with the component's import ID and its resolved ID.
                ushort[] compId = deviceTagsHelper.GetNewComponentID(tagID, GetNewIDNum(colComp));

                int compIndex = 0;
                foreach (ImportColumnsData compInfo in colComp)
                {
                    ushort compID = compInfo.TypeId == 0?compId[compIndex++]:compInfo.TypeId;
                    compChangedInfo.Add(tagID, compInfo.UpdateTypeId, compID);
                }
            }

            // The tag and component maps go into the parent and child lists rather than
            // changedIDInfo, so they stay separate from the flat kinds.
            changedParentIDInfo.Add(taggChangeInfo);
            changedChildIDInfo.Add(compChangedInfo);
            
            //サーバ
            ServersChangedIDInfo servetChangeInfo = new ServersChangedIDInfo();
            // Servers follow the same flat pattern as jobs and devices: top-level rows, a fresh ID
            // only where TypeId is 0.
            col = SelectImportData(importList, new ushort[] { 6 }, 0);
            ushort[] servertId = serverHelper.GetNewServerID(GetNewIDNum(col));

            int serverIndex = 0;
            foreach (ImportColumnsData serverInfo in col)
            {
                ushort serverID = serverInfo.TypeId == 0?servertId[serverIndex++]:serverInfo.TypeId;
                servetChangeInfo.Add(serverInfo.UpdateTypeId, serverID);
            }

            changedIDInfo.Add(servetChangeInfo);
            
            //テーブル
            AccessTablesChangedIDInfo accessChangedInfo = new AccessTablesChangedIDInfo();
            //フィールド
            FieldsChangedIDInfo fieldChangeInfo = new FieldsChangedIDInfo();
            // Type codes 7 and 14 are selected together. Both kinds of table therefore draw their
            // fresh IDs from a single GetNewTableID call and share one map.
            col = SelectImportData(importList, new ushort[] { 7,14 }, 0);
            ushort[] tableId = accessHelper.GetNewTableID(GetNewIDNum(col));

            int tableIndex = 0;
            foreach (ImportColumnsData tableInfo in col)
            {
                ushort tableID = tableInfo.TypeId == 0?tableId[tableIndex++]:tableInfo.TypeId;
                accessChangedInfo.Add(tableInfo.UpdateTypeId, tableID);
                // Fields are found by the table's import-side UpdateTypeId and get new IDs
                // requested under the resolved tableID, the same way components are handled under
                // tags.
                List<ImportColumnsData> colField = SelectImportData(importList, new ushort[] { 8 }, tableInfo.UpdateTypeId);
                ushort[] fieldId = accessHelper.GetNewFieldID(tableID, GetNewIDNum(colField));

                int fieldIndex = 0;
                foreach (ImportColumnsData fieldInfo in colField)
                {
                    ushort fieldID = fieldInfo.TypeId == 0?fieldId[fieldIndex++]:fieldInfo.TypeId;
                    fieldChangeInfo.Add(tableID, fieldInfo.UpdateTypeId, fieldID);
                }
            }

            // The table and field maps take the second position in the parent and child lists,
            // after the device tag and component maps.
            changedParentIDInfo.Add(accessChangedInfo);
            changedChildIDInfo.Add(fieldChangeInfo);
            
            //ローカル変数
            LocalVariablesChangedIDInfo localChangedInfo = new LocalVariablesChangedIDInfo();
            // Local and global variables are flat kinds, each with one map appended to
            // changedIDInfo after the server map.
            col = SelectImportData(importList, new ushort[] { 9 }, 0);
            ushort[] localId = localHelper.GetNewLocalVariableID(GetNewIDNum(col));

            int localIndex = 0;
            foreach (ImportColumnsData localInfo in col)
            {
                ushort localID = localInfo.TypeId == 0?localId[localIndex++]:localInfo.TypeId;
                localChangedInfo.Add(localInfo.UpdateTypeId, localID);
            }

            changedIDInfo.Add(localChangedInfo);
            
            //グローバル変数
            GlobalVariablesChangedIDInfo globalChangedInfo = new GlobalVariablesChangedIDInfo();
            col = SelectImportData(importList, new ushort[] { 10 }, 0);
            ushort[] globalId = globalHelper.GetNewGlobalVariableID(GetNewIDNum(col));

            int globalIndex = 0;
            foreach (ImportColumnsData globalInfo in col)
            {
                ushort globalID = globalInfo.TypeId == 0?globalId[globalIndex++]:globalInfo.TypeId;
                globalChangedInfo.Add(globalInfo.UpdateTypeId, globalID);
            }

            changedIDInfo.Add(globalChangedInfo);

            // No path here returns false.
            return true;
        }

        /// <summary>
        /// ジョブを取得してプロジェクトツリー表示用データを作る
        /// </summary>
        /// <param name="dtProjectTreeList">プロジェクトツリー表示用</param>
        private void GetJobProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dt = new DataTable();
            JobsHelper jobsHelper = new JobsHelper(this.m_projectDataManager);
            //取得
            jobsHelper.GetJobData(out dt);
            // JobsColumnsData.GetLists converts the raw job table into typed rows before the
            // deleted-flag filter below is applied.
            List<JobsColumnsData> jobData = JobsColumnsData.GetLists(dt, null);
            // Only jobs whose DeleteFlg is 0 become tree rows; jobs with the flag set are left
            // out. The filter runs lazily, when the foreach below enumerates it.
            IEnumerable<JobsColumnsData> jobList = jobData.Where((dtItem) => { return 0 == dtItem.DeleteFlg; });

            //プロジェクトツリー一覧用にデータを作る
            foreach (JobsColumnsData ti in jobList)
            {
                // NewRow uses dtProjectTreeList's own schema, so the caller must pass a table that
                // has every column set below.
                DataRow row = dtProjectTreeList.NewRow();

                row["TYPE_ID"] = ti.JobId;
                row["TYPE_NAME"] = ti.JobName;
                // Jobs are top-level under code 2, with parent and UPDATE_* columns set to 0. Rows
                // are appended after whatever the table already holds.
                row["TYPE_CODE"] = (ushort)2;
                row["TYPE_ORDER"] = ti.Order;
                row["TYPE_PARENT_ID"] = 0;
                row["TYPE_PARENT_CODE"] = 0;
                row["UPDATE_TYPE"] = 0;
                row["UPDATE_TYPE_ID"] = 0;
                row["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(row);
            }
        }

        /// <summary>
        /// デバイスを取得してプロジェクトツリー表示用データを作る
        /// </summary>
        /// <param name="dtProjectTreeList">プロジェクトツリー表示用</param>
        private void GetDeviceProjectDataTree(ref DataTable dtProjectTreeList)
        {
            DataTable dt = new DataTable();
            DevicesHelper deviceHelper = new DevicesHelper(this.m_projectDataManager);
            //取得
            deviceHelper.GetDeviceData(out dt);
            // Same pattern as the job tree: the device table is converted to typed rows and then
            // filtered on DeleteFlg.
            List<DevicesColumnsData> deviceData = DevicesColumnsData.GetLists(dt);
            IEnumerable<DevicesColumnsData> deviceList = deviceData.Where((dtItem) => { return 0 == dtItem.DeleteFlg; });

            //プロジェクトツリー一覧用にデータを作る
            foreach (DevicesColumnsData di in deviceList)
            {
                DataRow row = dtProjectTreeList.NewRow();

                row["TYPE_ID"] = di.DeviceId;
                row["TYPE_NAME"] = di.DeviceName;
                // Devices go into the tree as top-level rows under code 3, the same code
                // GetReferenceList writes for device references, and their parent and UPDATE_*
                // columns are set to 0.
                row["TYPE_CODE"] = (ushort)3;
                row["TYPE_ORDER"] = di.Order;
                row["TYPE_PARENT_ID"] = 0;
                row["TYPE_PARENT_CODE"] = 0;
                row["UPDATE_TYPE"] = 0;
                row["UPDATE_TYPE_ID"] = 0;
                row["UPDATE_TYPE_PARENT_ID"] = 0;

                dtProjectTreeList.Rows.Add(row);
            }
        }

        #endregion

    }
}
