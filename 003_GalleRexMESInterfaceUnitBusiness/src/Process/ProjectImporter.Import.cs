/*
 * Imports project data from a DataSet into a new project data manager, remaps device, tag and
 * component IDs, and merges the result through ProjectDataMerge. It then re-links add-in data
 * through the AM interfaces, between StartEdit and FinishEdit. Import needs the per-table import
 * calls to run before ChangeIDList. Its add-in section reads m_projectDataManager after the merge,
 * not the import manager. CheckImportReference compares reference rows with the import list. When
 * referenced entries are missing from the import, it tries to match them to existing entries by
 * name and parent name, and rewrites the import entries in place. GetImportTableID lists the
 * distinct table IDs that the imported field rows point to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    internal partial class ProjectImporter
    {
        /// <summary>
        /// インポートの処理です
        /// </summary>
        /// <param name="ds">インポートデータを格納したDataset</param>
        public bool Import(DataSet ds)
        {
            // A new manager is created on every call, so nothing from an earlier import carries
            // over. GetImportTableID reads this same manager later.
            this.m_importCreateDataManager = new ProjectDataManager();
            this.m_importCreateDataManager.Initialize();
            ProjectDataHelper importProjectDataHelper = new ProjectDataHelper(this.m_importCreateDataManager);

            //各テーブルにデータをインポートします
            JobImport(ds);
            DeviceImport(ds);
            DeviceTagImport(ds);
            CompornentsImport(ds);
            ServerImport(ds);
            AccessTableImport(ds);
            FieldImport(ds);
            LocalVariableImport(ds);
            GlobalVariableImport(ds);
            DbBufferImport(ds);
            NetworkImport(ds);
            ProjectInfoImport(ds);

            // The out parameters of ChangeIDList replace these lists. The empty lists only give
            // the variables a starting value.
            List<ChangedIDInfo> deviceList = new List<ChangedIDInfo>();
            List<ChangedIDInfo> tagsList = new List<ChangedIDInfo>();
            List<ChangedIDInfo> compornentList = new List<ChangedIDInfo>();

            //インポートしたデータファイルにあわせてデータベースのIDを変更
            ChangeIDList(ds, out deviceList, out tagsList, out compornentList);

            // The ID changes apply to the import manager, in the order tags, components, devices,
            // and they run before ProjectDataMerge.
            importProjectDataHelper.ChangeID(tagsList);
            importProjectDataHelper.ChangeID(compornentList);
            importProjectDataHelper.ChangeID(deviceList);

            ProjectDataMerge();
            // Every AM call from here to FinishEdit runs inside this edit, and all of them share
            // connectData by ref.
            AMImportIF.StartEdit();
            DataSet connectData = new DataSet();

            // GetNewID reports whether an old device ID has a mapping. The code reads NewDeviceID
            // only right after a true result for the same entry.
            DevicesChangedIDInfo devicesChangedID = DevicesChangedIDInfo.GetDevicesChangedIDInfo(deviceList);

            List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            //デバイスにアドオンアプリケーションを紐づける
            List<ImportColumnsData> accessAddinList = SelectImportData(importList, new ushort[] { 3 }, 0);
            foreach (ImportColumnsData appAddin in accessAddinList)
            {
                if ((appAddin.UpdateType != UpdateType.Update) && (devicesChangedID.GetNewID(appAddin.UpdateTypeId)))
                {
                    AMAccessoryIF.RemoveData(devicesChangedID.NewDeviceID, ref connectData);
                    AMImportIF.ImportAccessory(appAddin.UpdateTypeId, devicesChangedID.NewDeviceID, ref connectData);
                }
            }


            // As with devices, NewDeviceTagID is read only after GetNewID returned true for the
            // current tag entry.
            DeviceTagsChangedIDInfo tagChangedID = DeviceTagsChangedIDInfo.GetDeviceTagsChangedIDInfo(tagsList);
            //デバイスタグにアドオンアプリケーションを紐づける
            List<ImportColumnsData> accessTagAddinList = SelectImportData(importList, new ushort[] { 4 }, 0);
            foreach (ImportColumnsData appTagAddin in accessTagAddinList)
            {
                if ((appTagAddin.UpdateType != UpdateType.Update) && (tagChangedID.GetNewID(appTagAddin.UpdateTypeId)))
                {
                    //コンポーネントへの紐付けのため、アドレス情報の参照しているデータベースから再読み込み
                    CompornentsChangedIDInfo compChangedID = CompornentsChangedIDInfo.GetCompornentChangedIDInfo(compornentList);

                    // Component entries are chosen by their parent, the tag's original ID
                    // (UpdateTypeId). Their mapping lookup below instead uses the tag's new ID.
                    List<ImportColumnsData> accessComponentsAddinList = SelectImportData(importList, new ushort[] { 5 }, appTagAddin.UpdateTypeId);
                    foreach (ImportColumnsData appCompAddin in accessComponentsAddinList)
                    {
                        if ((appCompAddin.UpdateType != UpdateType.Update) && (compChangedID.GetNewID(tagChangedID.NewDeviceTagID, appCompAddin.UpdateTypeId)))
                        {
                            //デバイスに関連する全コンポーネントを取得
                            DeviceTagsHelper tagHelper = new DeviceTagsHelper(this.m_projectDataManager);
                            DataTable compList;
                            // The component rows come from m_projectDataManager, not from the
                            // import manager.
                            tagHelper.GetCompornetData(out compList);

                            var comps = compList.AsEnumerable();
                            Func<DataRow, bool> deviceTags;
                            // Collects DEV_ID from the rows whose TG_ID and CMPNT_ID equal the new
                            // tag and component IDs. Field<UInt16> requires these columns to hold
                            // ushort values.
                            ushort[] devices = comps.Where(deviceTags = rows => rows.Field<UInt16>("TG_ID").Equals(tagChangedID.NewDeviceTagID) && rows.Field<ushort>("CMPNT_ID").Equals(compChangedID.NewCompornentID)).Select(rows => rows.Field<UInt16>("DEV_ID")).ToArray();


                            AMDataAddressIF.RemoveData(tagChangedID.NewDeviceTagID, compChangedID.NewCompornentID, ref connectData);

                            // Only the first matching device ID is passed. ElementAt(0) throws if
                            // no row matched, so the merged data must already hold this tag and
                            // component pair.
                            AMImportIF.ImportDataAddress(appTagAddin.UpdateTypeId, appCompAddin.UpdateTypeId,
                                    tagChangedID.NewDeviceTagID, compChangedID.NewCompornentID, devices.ElementAt(0), ref connectData);
                        }
                    }
                }
            }

            ProjectDataHelper importProjectData = new ProjectDataHelper(this.m_projectDataManager);
            DataSet addinData;
            importProjectData.GetData(out addinData);
            // The whole project's data is handed over so the AM layer can fill in add-in data that
            // was not set up above.
            AMImportIF.SupplyLackOfAddinData(addinData, ref connectData);

            AMImportIF.FinishEdit();

            // Every return from this method gives true. Failures show up only as exceptions from
            // the calls above.
            return true;

        }

        public List<AccessTablesReferenceIDInfo> GetImportTableID()
        {
            DataTable fieldTable;
            // Reads the field rows from the import manager, so Import must have run first.
            AccessTablesHelper accesslHelper = new AccessTablesHelper(this.m_importCreateDataManager);
            accesslHelper.GetFieldData(out fieldTable);
            List<AccessTablesReferenceIDInfo> accessTableList = new List<AccessTablesReferenceIDInfo>();

            //FIELD_TABLEは新しいIDが参照されているので、FieldTableのテーブルIDをすべて取得
            var fieldTableIDList = FieldsColumnsData.GetLists(fieldTable, null).GroupBy(fld => fld.TableId);
            // GroupBy keeps first-appearance order, and the inner break takes one row per group.
            // For example, fields with TableId 4, 4, 7 yield two entries, 4 and 7.
            foreach (var fieldTableID in fieldTableIDList)
            {
                foreach (FieldsColumnsData fieldTables in fieldTableID)
                {
                    accessTableList.Add(new AccessTablesReferenceIDInfo(fieldTables.TableId));
                    break;
                }
            }
            return accessTableList;
        }

        public bool CheckImportReference(DataSet ds, out bool isNameSolution)
        {
            // Errors from an earlier check are cleared, so GetReferenceErrorCode below records
            // only this run's error.
            m_errorInfo.Initialize();

            isNameSolution = false;
            // Both joins below match import entries by UpdateTypeId, TypeCode and
            // UpdateTypeParentId, and keep only entries where IsUpdateData is true. The Distinct
            // on m_ReferenceList compares DataRow instances by reference, so rows with equal
            // values both stay.
            List<ImportColumnsData> importCheckReference = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            //生データから参照テーブルコードだけを抜き取り
            IEnumerable<DataRow> referenceList = m_ReferenceList.AsEnumerable()
                .Select(dst => dst)
                .Distinct();

            //必要な参照だけ抜き取る
            var selref = (from reference in referenceList.AsEnumerable()
                          join import in importCheckReference on
                        new { refID = (UInt16)reference["TYPE_ID"], refCode = (UInt16)reference["TYPE_CODE"], refParentID = (UInt16)reference["TYPE_PARENT_ID"] } equals
                        new { refID = import.UpdateTypeId, refCode = import.TypeCode, refParentID = import.UpdateTypeParentId }
                          where import.IsUpdateData()
                          select reference);
            // selref keeps reference rows whose own type is being updated by the import.
            // selrefcode keeps the import entries that match those rows' referenced targets. For
            // example, three references with only two targets present in the import give 3 versus
            // 2 and enter the name resolution below.
            var selrefcode = (from reference in selref
                              join import in importCheckReference on
                            new { refID = (UInt16)reference["REFERENCE_ID"], refCode = (UInt16)reference["REFERENCE_TYPE_CODE"], refParentID = (UInt16)reference["REFERENCE_TYPE_PARENT_ID"] } equals
                            new { refID = import.UpdateTypeId, refCode = import.TypeCode, refParentID = import.UpdateTypeParentId }
                              where import.IsUpdateData()
                              select import);

            // ToList runs the deferred queries once, so the counts and the later joins use fixed
            // lists.
            List<ImportColumnsData> referenceSelectedData = selrefcode.ToList();

            List<DataRow> dataOne = selref.ToList();

            //参照関係が同じものがひとつでない
            if (referenceSelectedData.Count() != dataOne.Count)
            {
                // This left join keeps only reference rows with no matching selected entry. Unlike
                // selrefcode, it also compares the parent type code. It yields the referenced
                // target keys, with duplicates removed.
                var referenceNotSelectedData = dataOne.AsEnumerable().GroupJoin(referenceSelectedData,
                             refre => new { refTypeID = (ushort)refre["REFERENCE_ID"], refTypeCode = (ushort)refre["REFERENCE_TYPE_CODE"], refTypeParentID = (ushort)refre["REFERENCE_TYPE_PARENT_ID"], refTypeParentCode = (ushort)refre["REFERENCE_TYPE_PARENT_CODE"] },
                             selectData => new { refTypeID = selectData.UpdateTypeId, refTypeCode = selectData.TypeCode, refTypeParentID = selectData.UpdateTypeParentId, refTypeParentCode = selectData.TypeParentCode },
                             (refre, tempData) => new { refre, tempData })
                             .SelectMany(a => a.tempData.DefaultIfEmpty(null),
                             (a, item) => new { a, item })
                             .Where(a => a.item == null)
                             .Select(a => new { TypeId = a.a.refre["REFERENCE_ID"], TypeCode = a.a.refre["REFERENCE_TYPE_CODE"], TypeParentID = a.a.refre["REFERENCE_TYPE_PARENT_ID"], TypeParentCode = a.a.refre["REFERENCE_TYPE_PARENT_CODE"] })
                             .Distinct();

                // The keys are typed as object, so boxed values compare through Equals.
                // CopyToDataTable throws if no pre-tree row matches any missing target.
                DataTable notSelectedOneData = m_PreTreeList.AsEnumerable().Join(referenceNotSelectedData,
                            preList => new { TypeId = preList["TYPE_ID"], TypeCode = preList["TYPE_CODE"], TypeParentID = preList["TYPE_PARENT_ID"], TypeParentCode = preList["TYPE_PARENT_CODE"] },
                            notselList => new { notselList.TypeId, notselList.TypeCode, notselList.TypeParentID, notselList.TypeParentCode },
                            (preList, notselList) => preList).CopyToDataTable();

                //データベース側の名前と親の名前
                var preTreeData =
                 (from child in notSelectedOneData.AsEnumerable()
                  join parent in m_PreTreeList.AsEnumerable()
                  on new { Id = (ushort)child["TYPE_PARENT_ID"], Code = (ushort)child["TYPE_PARENT_CODE"] }
                  equals new { Id = (ushort)parent["TYPE_ID"], Code = (ushort)parent["TYPE_CODE"] }
                  into tempData
                  from item in tempData.DefaultIfEmpty()
                  select new
                  {
                      // For type code 11, the ID as text stands in for the name. A row with
                      // TYPE_ID 12 gets the name "12", so such types match by ID rather than by
                      // name.
                      TypeName = IsReferenceTypeCodeDiffID((ushort)child["TYPE_CODE"]) ? child["TYPE_ID"].ToString() : child["TYPE_NAME"],
                      TypeID = child["TYPE_ID"],
                      TypeCode = child["TYPE_CODE"],
                      TypeParentName = item == null ? string.Empty : item["TYPE_NAME"],
                      TypeParentID = item == null ? (object)(ushort)0 : item["TYPE_ID"],
                      TypeParentCode = item == null ? (object)(ushort)0 : item["TYPE_CODE"]
                  });

                //インポートデータ側の名前と親の名前
                var importTreeData =
                 (from child in importCheckReference
                  join parent in importCheckReference
                  on new { Id = child.TypeParentId, Code = child.TypeParentCode }
                  equals new { Id = parent.TypeId, Code = parent.TypeCode }
                  into tempData
                  from item in tempData.DefaultIfEmpty()
                  select new
                  {
                      // The import side builds the same shape. Its parent is found by the original
                      // TypeParentId and TypeParentCode, not the Update fields.
                      TypeName = IsReferenceTypeCodeDiffID(child.TypeCode) ? child.TypeId.ToString() : child.TypeName,
                      TypeCode = child.TypeCode,
                      TypeParentName = item == null ? string.Empty : item.TypeName,
                      TypeParentCode = item == null ? (ushort)0 : item.TypeCode,
                      ImportData = child,
                      ImportParentData = item
                  });

                // Existing entries are matched to import entries on name, code, parent name and
                // parent code. Existing entries with no match keep a null ImportData.
                var tempDept =
                 (from preName in preTreeData
                  join postName in importTreeData
                  on new
                  {
                      // The cast requires TYPE_NAME and the parent name to be strings.
                      TypeName = (string)preName.TypeName,
                      TypeCode = (ushort)preName.TypeCode,
                      TypeParentName = (string)preName.TypeParentName,
                      TypeParentCode = (ushort)preName.TypeParentCode
                  } equals new
                  {
                      postName.TypeName,
                      postName.TypeCode,
                      postName.TypeParentName,
                      postName.TypeParentCode
                  }
                  into tempData
                  from item in tempData.DefaultIfEmpty()
                  select new
                  {
                      preID = preName.TypeID,
                      preCode = preName.TypeCode,
                      preParentID = preName.TypeParentID,
                      ImportData = item == null ? null : item.ImportData,
                      ImportParentData = item == null ? null : item.ImportParentData
                  });

                foreach (var notID in tempDept)
                {
                    // The first unmatched entry records an error and returns false with
                    // isNameSolution still false. Import entries changed earlier in this loop keep
                    // their changes.
                    if (null == notID.ImportData)
                    {
                        //参照されていない場合はエラーデータを
                        GetReferenceErrorCode((UInt16)notID.preCode);
                        return false;
                    }
                    //参照されているが、元データにない場合は自身をUPDATEにし、上位から下位まで参照IDを含めてupdateデータにする
                    notID.ImportData.UpdateType = UpdateType.Update;
                    // The import entry takes on the existing database IDs, so later steps update
                    // that entry instead of adding a new one.
                    notID.ImportData.UpdateTypeId = (UInt16)notID.preID;
                    notID.ImportData.UpdateTypeParentId = (UInt16)notID.preParentID;
                    // A parent entry is promoted only when its UpdateType is None, so a parent
                    // that already has an update type keeps its own settings.
                    if (notID.ImportParentData != null && notID.ImportParentData.UpdateType == UpdateType.None)
                    {
                        notID.ImportParentData.UpdateType = UpdateType.Update;
                        notID.ImportParentData.UpdateTypeId = (UInt16)notID.preParentID;
                    }
                }
                // Returns false with isNameSolution true when every missing reference was resolved
                // by name. Returns false with it false on error, and true when no resolution was
                // needed.
                isNameSolution = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 引き渡したデバイスのタイプコードが参照テーブルで、ID比較をしたタイプならTrueを返す
        /// </summary>
        /// <param name="typeCode">タイプコード</param>
        /// <returns>参照テーブルでIDを参照されたタイプコードならTrue</returns>
        private bool IsReferenceTypeCodeDiffID(ushort typeCode)
        {
            bool isReferenceDiffID = false;
            // Only type code 11 is compared by ID. Every other code returns false.
            if (typeCode == 11)
            {
                isReferenceDiffID = true;
            }
            return isReferenceDiffID;
        }
         
    }
}
