/*
 * Imports a project DataSet and checks its references beforehand. Import fills a fresh import data
 * manager from the DataSet's tables and builds old-to-new ID maps for devices, device tags and
 * components. It renumbers those, merges the result with existing project data, and then sends
 * accessory, data-address and add-in master data to the AM interfaces between StartEdit and
 * FinishEdit, collecting their output in one shared DataSet. CheckImportReference checks that
 * references in IMPORT_POST_LIST point at data that is also being updated. Where they do not, it
 * matches the missing targets to existing tree entries by name and rewrites those import rows to
 * update type 3, which Import's accessory and data-address steps skip.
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
        public bool Import(DataSet ds)
        {
             // Every call replaces the manager, and GetImportTableID reads whichever manager the
             // most recent call left in this field.
             m_importCreateDataManager = new ProjectDataManager();
            m_importCreateDataManager.Initialize();
            // This helper works on the import manager and is used only for the ChangeID
            // renumbering below.
            ProjectDataHelper importProjectHelper = new ProjectDataHelper(m_importCreateDataManager);
            #region データ作成
            /// <summary>
            /// インポート管理DataSetへのデータ作成処理開始
            /// </summary>
            #region 作業マスタimport
            JobImport(ds);
            #endregion
            #region 機器マスタimport
            DeviceImport(ds);
            #endregion
            #region 機器毎タグマスタimport
            DeviceTagImport(ds);
            #endregion
            #region 部品マスタimport
            CompornentsImport(ds);
            #endregion
            #region サーバマスタimport
            ServerImport(ds);
            #endregion
            #region アクセステーブルマスタimport
            AccessTableImport(ds);
            #endregion
            #region フィールドマスタimport
            FieldImport(ds);
            #endregion
            #region ローカル変数マスタimport
            LocalVariableImport(ds);
            #endregion
            #region グローバル変数マスタimport
            GlobalVariableImport(ds);
            #endregion
            #region DBバッファマスタimport
            DbBufferImport(ds);
            #endregion

            #region ネットワークマスタimport
            NetworkImport(ds);
            #endregion
            #region プロジェクト情報import
            ProjectInfoImport(ds);
            #endregion
            /// <summary>
            /// インポート管理DataSetへのデータ作成処理終了
            /// </summary>
            #endregion データ作成

            #region IDの付け直し
                /// <summary>
                /// インポート管理DataSetにあるデータのIDの付け直しが必要なテーブルを列挙
                /// ここでは登録削除はせず、付け直したIDの対応表を作る
                /// </summary>
            List<ChangedIDInfo> devChangedIDs = new List<ChangedIDInfo>();
            List<ChangedIDInfo> devTagChangedIDs = new List<ChangedIDInfo>();
            List<ChangedIDInfo> compornentChangedIDs = new List<ChangedIDInfo>();

            // ChangeIDList only builds the three old-to-new ID tables and replaces the lists
            // created above through its out parameters; nothing is renumbered until ChangeID runs.
            ChangeIDList(ds, out devChangedIDs, out devTagChangedIDs, out compornentChangedIDs);



            /// <summary>
            /// 列挙してあるテーブルの処理呼び出し　アッドインのマスタデータにあるようなデータも新しく採番しなおしてインポート管理にセット
            /// 参照される側のデータから
            /// </summary>
            #region 機器タグ
            importProjectHelper.ChangeID(devTagChangedIDs);
            #endregion
            #region 部品
            importProjectHelper.ChangeID(compornentChangedIDs);
            #endregion
            #region 機器
            importProjectHelper.ChangeID(devChangedIDs);
            #endregion

            #endregion
            #region データのマージ
            /// <summary>
            /// 既存とインポートのデータのマージ開始
            /// </summary>
            ProjectDataMerge();
            /// <summary>
            /// 既存とインポートのデータのマージ終了
            /// </summary>
            #endregion

            #region インポートデータのDB反映
            /// <summary>
            /// GXデータベースへのインポートデータの反映開始
            /// </summary>
            AMImportIF.StartEdit();

            // A single DataSet is passed by ref through every accessory, data-address and add-in
            // call from here until FinishEdit.
            DataSet ds2 = new DataSet();


                #region アクセサリ
            /// <summary>
            /// 機器用アクセサリの処理
            /// 機器はマージされているのでアクセサリの処理は機器のDelete処理等に行う。
            /// ここでは、削除のデータは事前にリストアップして削除、マージ後のデータの追加をする。
            /// </summary>
            DevicesChangedIDInfo devChanged = DevicesChangedIDInfo.GetDevicesChangedIDInfo(devChangedIDs);

            // The same row list feeds the accessory, device-tag and component selections below.
            List<ImportColumnsData> importDatas = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            List<ImportColumnsData> importSelDatas = SelectImportData(importDatas, new ushort[] { 3 }, 0);
            foreach (ImportColumnsData dataRow in importSelDatas)
            {
                // Rows with UpdateType 3 are the ones CheckImportReference tied to existing data
                // by name, so they are skipped. For the other rows, NewDeviceID is read only after
                // GetNewID found the row's ID in the device map. The new device's accessory data
                // is removed before the imported accessory is added under it.
                if (dataRow.UpdateType != 3 && devChanged.GetNewID(dataRow.UpdateTypeId))
                {
                    AMAccessoryIF.RemoveData(devChanged.NewDeviceID, ref ds2);
                    AMImportIF.ImportAccessory(dataRow.UpdateTypeId, devChanged.NewDeviceID, ref ds2);
                }
            }
            #endregion

                #region 機器タグ,部品
            // The tag map is built once, while the component map below is rebuilt for every
            // matching tag.
            DeviceTagsChangedIDInfo tagChangedID = DeviceTagsChangedIDInfo.GetDeviceTagsChangedIDInfo(devTagChangedIDs);
            List<ImportColumnsData> importDeviceTags = (SelectImportData(importDatas, new ushort[] { 4 }, 0));
            foreach (ImportColumnsData dataRow in importDeviceTags)
            {
                if (dataRow.UpdateType != 3 && tagChangedID.GetNewID(dataRow.UpdateTypeId))
                {
                    /// <summary>
                    /// 変更時は部品とはリンク切れしないと思われるので
                    /// デザインIFに機器とタグのIDを渡して変更をリクエスト
                    /// </summary>
                    CompornentsChangedIDInfo compChangedID = CompornentsChangedIDInfo.GetCompornentChangedIDInfo(compornentChangedIDs);
                    // The current tag's import ID is passed where the earlier selections pass 0,
                    // which ties the selected components to that tag.
                    List<ImportColumnsData> importComponents = (SelectImportData(importDatas, new ushort[] { 5 }, dataRow.UpdateTypeId));
                    foreach (ImportColumnsData dataRowComp in importComponents)
                    {
                        // The component lookup takes the tag's new ID together with the
                        // component's import ID, so the same component ID can map differently
                        // under different tags.
                        if (dataRowComp.UpdateType != 3 && compChangedID.GetNewID(tagChangedID.NewDeviceTagID, dataRowComp.UpdateTypeId))
                        {
                            // This helper reads m_projectDataManager rather than the import
                            // manager, after ProjectDataMerge has run, so it sees the renumbered
                            // IDs.
                            DeviceTagsHelper deviceTagsHelper = new DeviceTagsHelper(m_projectDataManager);
                            DataTable compornent;
                            deviceTagsHelper.GetCompornetData(out compornent);

                            var rows = compornent.AsEnumerable();
                            // devID holds the DEV_ID of each component row whose TG_ID and
                            // CMPNT_ID equal the new IDs. For example, new tag 12 and new
                            // component 4 with a row (DEV_ID 7, TG_ID 12, CMPNT_ID 4) give 7. The
                            // query runs lazily, only when ElementAt is called.
                            var devID = rows.Where(reference => { return reference.Field<ushort>("TG_ID") == tagChangedID.NewDeviceTagID && reference.Field<ushort>("CMPNT_ID") == compChangedID.NewCompornentID; }).Select(reference => { return reference.Field<ushort>("DEV_ID"); });

                            // Existing data addresses for the new tag and component pair are
                            // removed first, so the import below replaces them instead of adding
                            // to them.
                            AMDataAddressIF.RemoveData(tagChangedID.NewDeviceTagID, compChangedID.NewCompornentID, ref ds2);
                            // ElementAt(0) takes the first matching device and throws when none
                            // matches, so the merged component table must already hold the new tag
                            // and component pair.
                            AMImportIF.ImportDataAddress(dataRow.UpdateTypeId, dataRowComp.UpdateTypeId,tagChangedID.NewDeviceTagID, compChangedID.NewCompornentID, devID.ElementAt(0),ref ds2);
                        }
                    }
                }
            }
            #endregion

                #region アッドインマスタデータ
            //過去に生成したアッドインマスタのデータ以外のマスタは機種追加のタイミングで生成して渡す
            ProjectDataHelper dataHelper = new ProjectDataHelper(m_projectDataManager);
            {
                DataSet full;

                //インポート管理dataから通常のデータセットをGetData
                dataHelper.GetData(out full);
                // The full DataSet comes from the merged project manager, so the add-in interface
                // can add the master data the import lacks. FinishEdit then closes the edit that
                // StartEdit opened.
                AMImportIF.SupplyLackOfAddinData(full, ref ds2);
                AMImportIF.FinishEdit();
                // Import has no path that returns false.
                return true;

            }
            #endregion
        }
        #endregion

        /// <summary>
        /// インポートされる当該ファイルがアッドイン生成した参照点を使用しているのか確認する
        /// </summary>
        /// <returns>アッドイン生成した参照点を使用しているリストを返す。</returns>
        public List<AccessTablesReferenceIDInfo> GetImportTableID()
        {
            DataTable fields;
            // This reads m_importCreateDataManager, so the result reflects the data loaded by the
            // last Import call.
            AccessTablesHelper tableHelp = new AccessTablesHelper(m_importCreateDataManager);
            tableHelp.GetFieldData(out fields);

            List<AccessTablesReferenceIDInfo> tableRefList = new List<AccessTablesReferenceIDInfo>();

            // Grouping by TableId and keeping only the first member of each group gives one entry
            // per distinct table ID. Fields with TableId 5, 5 and 7 give entries 5 and 7, and no
            // fields gives an empty list.
            var rows = from fld in FieldsColumnsData.GetLists(fields, null) group fld by fld.TableId;
            foreach (var groupData in rows)
            {
                foreach (var temp in groupData)
                {
                    tableRefList.Add(new AccessTablesReferenceIDInfo(temp.TableId));
                    break; 
                }
                
            }
            return tableRefList;
        }

        /// <summary>
        /// 読み込んだ参照点情報内で参照されるIDがすべて存在するか確認
        /// </summary>
        /// <param name="ds">診断対象のデータセット情報</param>
        /// <returns>チェック結果 正常ならTrue，異常ならFalse</returns>
        public bool CheckImportReference(DataSet ds, out bool isNameSolution)
        {
            // Error info and the out flag are reset before any early return can happen.
            m_errorInfo.Initialize();
            isNameSolution = false;

            List<ImportColumnsData> importData = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            // Distinct compares DataRow objects by reference, so it drops repeated row objects,
            // not rows that merely hold equal values.
            IEnumerable<DataRow> referenceIDRows = (from dst in m_ReferenceList.AsEnumerable() select dst).Distinct();
            // This keeps the reference rows whose referencing side (TYPE_ID, TYPE_CODE,
            // TYPE_PARENT_ID) matches an import row that is being updated.
            var referenceJoinQuery = from reference in referenceIDRows.AsEnumerable() join import in importData on 
                        new{ID = (ushort)reference["TYPE_ID"], code = (ushort)reference["TYPE_CODE"], pare = (ushort)reference["TYPE_PARENT_ID"]} equals
                        new{ID = import.UpdateTypeId, code = import.TypeCode  , pare = import.UpdateTypeParentId }  
                        where import.IsUpdateData() select reference;
           

            List<DataRow> datas = referenceJoinQuery.ToList();
            // For those rows, this looks up the referenced side (REFERENCE_ID,
            // REFERENCE_TYPE_CODE, REFERENCE_TYPE_PARENT_ID) among the updated import rows.
            var joinSelect = from reference in datas.AsEnumerable()
                     join import in importData on
                     new { ID = (ushort)reference["REFERENCE_ID"], code = (ushort)reference["REFERENCE_TYPE_CODE"], pare = (ushort)reference["REFERENCE_TYPE_PARENT_ID"] } equals
                     new { ID = import.UpdateTypeId, code = import.TypeCode, pare = import.UpdateTypeParentId }  
                     where import.IsUpdateData() select import;
            List<ImportColumnsData> importDatas = joinSelect.ToList();
            
            bool result = true;

            // For example, three referencing rows with only two targets found give 2 against 3,
            // and the name resolution below runs.
            if (importDatas.Count() != datas.Count)
            {
                result = false;
                // This left join also compares the parent code, and it keeps only the references
                // whose target has no matching import row.
                var referenceLeftOuterJoinQuery =
                from refre in datas
                join selectData in importDatas
                on new { ID = (ushort)refre["REFERENCE_ID"], code = (ushort)refre["REFERENCE_TYPE_CODE"], pare = (ushort)refre["REFERENCE_TYPE_PARENT_ID"], parecode = (ushort)refre["REFERENCE_TYPE_PARENT_CODE"] }
                equals new { ID = selectData.UpdateTypeId, code = selectData.TypeCode, pare = selectData.UpdateTypeParentId, parecode = selectData.TypeParentCode }
                into tempDept
                from item in tempDept.DefaultIfEmpty()
                where item == null
                select new {
                    id = refre["REFERENCE_ID"],
                    code = refre["REFERENCE_TYPE_CODE"],
                    pareId = refre["REFERENCE_TYPE_PARENT_ID"],
                    pareCode = refre["REFERENCE_TYPE_PARENT_CODE"],
                };
                // Anonymous types compare by value, so each missing target appears once.
                var distinctLeftOuterQuery = referenceLeftOuterJoinQuery.Distinct();

                // The matching earlier-tree rows for the missing targets are copied out.
                // CopyToDataTable throws when the query yields no rows, so every path reaching
                // here needs at least one match in m_PreTreeList.
                DataTable copyDt = (from preList in m_PreTreeList.AsEnumerable()
                                    join notselList in distinctLeftOuterQuery on new { id = preList["TYPE_ID"], code = preList["TYPE_CODE"], pareId = preList["TYPE_PARENT_ID"], pareCode = preList["TYPE_PARENT_CODE"] }
                                    equals new { notselList.id, notselList.code, notselList.pareId, notselList.pareCode }
                                    select preList).CopyToDataTable();

                // Each missing entry is paired with its parent in the earlier tree; entries
                // without a parent get an empty parent name and zero parent ID and code.
                var cureentTreeQuery = 
                from child in copyDt.AsEnumerable()
                join parent in m_PreTreeList.AsEnumerable()
                on new { id = (ushort)child["TYPE_PARENT_ID"], code = (ushort)child["TYPE_PARENT_CODE"] }
                equals new { id = (ushort)parent["TYPE_ID"], code = (ushort)parent["TYPE_CODE"] }
                into tempDept

                from item in tempDept.DefaultIfEmpty()
                select new
                {
                    // For type code 11 the entry's ID text is used in place of its name, as
                    // IsReferenceTypeCodeDiffID decides.
                    name = IsReferenceTypeCodeDiffID((ushort)child["TYPE_CODE"]) ? child["TYPE_ID"].ToString() : child["TYPE_NAME"],
                    id = child["TYPE_ID"],
                    code = child["TYPE_CODE"],
                    parentName = item == null ? string.Empty : item["TYPE_NAME"],
                    parentId = item == null ? (ushort)0 : item["TYPE_ID"],
                    parentCode = item == null ? (ushort)0 : item["TYPE_CODE"]
                };

                // The import rows are paired with their parents by TypeParentId and TypeCode, the
                // IDs as written in the import. The field named id holds TypeCode.
                var postChangeReferenceLeftOuterJoinQuery =
                from child in importData.AsEnumerable()
                join parent in importData
                on new { id = child.TypeParentId, code = child.TypeParentCode }
                equals new { id = parent.TypeId, code = parent.TypeCode }
                into tempDept

                from item in tempDept.DefaultIfEmpty()
                select new
                {
                    name = IsReferenceTypeCodeDiffID(child.TypeCode) ? child.TypeId.ToString() : child.TypeName,
                    id = child.TypeCode,
                    pareName = item == null ? string.Empty : item.TypeName,
                    pareCode = item == null ? (ushort)0 : item.TypeCode, 
                    importData = child,
                    importParentData = item == null ? null : item,
                };

                // Earlier-tree entries are matched to import entries by name, type code, parent
                // name and parent code, not by ID.
                var resultD = from preName in cureentTreeQuery.AsEnumerable()
                              join postName in postChangeReferenceLeftOuterJoinQuery
                              on new { name = (string)preName.name, code = (ushort)preName.code, parentName = (string)preName.parentName, parentCode = (ushort)preName.parentCode }
                              equals new { name = postName.name, code = postName.id, parentName = postName.pareName, parentCode = postName.pareCode }
                              into tempDept
                              from item in tempDept.DefaultIfEmpty()
                              select new
                              {
                                  preID = preName.id,
                                  preCode = preName.code,
                                  preParentID = preName.parentId,
                                  importData = item == null ? null : item.importData,
                                  importParentData = item == null ? null : item.importParentData
                              };

                foreach (var importSelecData in resultD)
                {
                    if (importSelecData.importData == null)
                    {
                        
                        // At the first entry with no name match the error code is recorded and the
                        // method returns false with isNameSolution still false. Rows rewritten
                        // earlier in the loop stay rewritten.
                        GetReferenceErrorCode((ushort)importSelecData.preCode);
                        return false;

                    }
                    else
                    {
                        // The import row is taken over as existing data: update type 3, with the
                        // earlier tree's ID and parent ID.
                        importSelecData.importData.UpdateType = 3;
                        importSelecData.importData.UpdateTypeId = (ushort)(importSelecData.preID);
                        importSelecData.importData.UpdateTypeParentId = (ushort)(importSelecData.preParentID);

                        // The parent is rewritten only while its UpdateType is still 0, so a
                        // parent that was already rewritten keeps its values.
                        if (importSelecData.importParentData != null && importSelecData.importParentData.UpdateType == 0)
                        {
                            importSelecData.importParentData.UpdateType = 3;
                            importSelecData.importParentData.UpdateTypeId = (ushort)(importSelecData.preParentID);
                        }
                    }
                }
                // After a successful name resolution, result is still false; callers must read
                // isNameSolution to tell this case from a plain pass (true, false).
                isNameSolution = true;
            }


            return result;
        }

        /// <summary>
        /// Returns true only for type code 11, whose entries CheckImportReference matches by ID
        /// text instead of by name.
        /// </summary>
        private bool IsReferenceTypeCodeDiffID(ushort typeCode)
        {
            bool result = false;

            if (typeCode == 11)
                result = true;

            return result;
        }

    }
}
