/*
 * Copies chosen parts of a project from the data manager that holds the imported project into the
 * data manager that builds the import result. The choice is driven by the IMPORT_POST_LIST table
 * of the given DataSet. Each method parses that list on its own and keeps the entries with its own
 * type code for which IsUpdateData() is true. Fields and local and global variables copy only
 * matched rows, with Order overwritten. Database buffers copy the rows of three tables for each
 * matched id. Network and project info copy whole tables once at least one entry exists. Reads
 * always go through a helper on m_importDataManager and writes through a helper on
 * m_importCreateDataManager.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// インポートの内容からデータの更新を行うクラス
    /// </summary>
    internal partial class ProjectImporter
    {
        /// <summary>
        /// フィールド情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void FieldImport(DataSet ds)
        {
            // The first helper only reads from the source manager and the second only writes to
            // the target manager; every method below keeps this split.
            AccessTablesHelper tableHelper = new AccessTablesHelper(m_importDataManager);
            AccessTablesHelper importTableHelper = new AccessTablesHelper(m_importCreateDataManager);

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            DataTable fieldTable = new DataTable();
            tableHelper.GetFieldData(out fieldTable);
            // These objects are the ones updated and written below. Because lists is a built List,
            // running the query again returns the same instances rather than copies.
            List<FieldsColumnsData> lists = FieldsColumnsData.GetLists(fieldTable, null);

            // アップデートタイプ、更新するカラムが同じインポートツールのデータ
            var updateImports = from import in importLists
                                join field in lists on new { ParentId = import.UpdateTypeParentId, Id = import.UpdateTypeId }
                                                    equals new { ParentId = field.TableId, Id = field.FieldId }
                                where import.TypeCode == 8
                                   && import.IsUpdateData()
                                select new { import, field };

            // The inner join matches (UpdateTypeParentId, UpdateTypeId) against (TableId,
            // FieldId), so entries with no matching field are dropped. If two type-8 entries both
            // point at table 3, field 5, with TypeOrder 2 and then 7, that field's Order ends as 7
            // and it is emitted twice into insertDatas.
            foreach( var data in updateImports )
            {
                // The query is deferred, and insertDatas runs the join again. Because the join
                // yields the same objects from lists, the Order set here is what reaches the
                // target table.
                data.field.Order = data.import.TypeOrder;
            }

            // データを作成
            var insertDatas = from data in updateImports
                              select data.field;


            // Clone copies only the schema, so the target receives the matched fields alone, not
            // the whole source field table.
            DataTable importFieldTable = fieldTable.Clone();

            ColumnsData.SetLists( insertDatas.ToList<ColumnsData>(), importFieldTable );

            importTableHelper.SetFieldData( importFieldTable );

        }

        /// <summary>
        /// ローカル変数情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void LocalVariableImport(DataSet ds)
        {
            // Follows the FieldImport pattern but joins on LocalVariableId alone. The one-property
            // anonymous types are compared by value, so this is a plain id match.
            LocalVariablesHelper localHelper = new LocalVariablesHelper(m_importDataManager);
            LocalVariablesHelper importLocalHelper = new LocalVariablesHelper(m_importCreateDataManager);

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            DataTable localTable = new DataTable();
            localHelper.GetLocalVariableData(out localTable);
            List<LocalVariablesColumnsData> lists = LocalVariablesColumnsData.GetLists(localTable);

            // アップデートタイプ、更新するカラムが同じインポートツールのデータ
            var updateImports = from import in importLists
                                join local in lists on new { Id = import.UpdateTypeId }
                                                    equals new { Id = local.LocalVariableId }
                                where import.TypeCode == 9
                                   && import.IsUpdateData()
                                select new { import, local };

            foreach( var data in updateImports )
            {
                // As with fields, the second run of the query returns these same objects, so the
                // new Order is what gets written.
                data.local.Order = data.import.TypeOrder;
            }

            // データを作成
            var insertDatas = from data in updateImports
                              select data.local;


            DataTable importLocalTable = localTable.Clone();

            // Only local variables named by a type-9 update entry end up in importLocalTable.
            ColumnsData.SetLists( insertDatas.ToList<ColumnsData>(), importLocalTable );

            importLocalHelper.SetLocalVariableData( importLocalTable );

        }

        /// <summary>
        /// グローバル変数情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void GlobalVariableImport(DataSet ds)
        {
            // Same pattern again, for type code 10 and GlobalVariableId.
            GlobalVariablesHelper globalHelper = new GlobalVariablesHelper(m_importDataManager);
            GlobalVariablesHelper importGlobalHelper = new GlobalVariablesHelper(m_importCreateDataManager);

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

            DataTable globalTable = new DataTable();
            globalHelper.GetGlobalVariableData(out globalTable);
            List<GlobalVariablesColumnsData> lists = GlobalVariablesColumnsData.GetLists(globalTable);

            // アップデートタイプ、更新するカラムが同じインポートツールのデータ
            var updateImports = from import in importLists
                                join global in lists on new { Id = import.UpdateTypeId }
                                                    equals new { Id = global.GlobalVariableId }
                                where import.TypeCode == 10
                                   && import.IsUpdateData()
                                select new { import, global };
            foreach( var data in updateImports )
            {
                data.global.Order = data.import.TypeOrder;
            }

            // データを作成
            var insertDatas = from data in updateImports
                              select data.global;

            // Runs the query once here; the ToList<ColumnsData> call then relies on IEnumerable
            // covariance to pass the list as base-class items.
            List<GlobalVariablesColumnsData> temp = insertDatas.ToList();

            DataTable importGlobalTable = globalTable.Clone();
            ColumnsData.SetLists( temp.ToList<ColumnsData>(), importGlobalTable );

            importGlobalHelper.SetGlobalVariableData( importGlobalTable );
        }

        /// <summary>
        /// データベースバッファ情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void DbBufferImport( DataSet ds )
        {
            // Unlike the methods above, this one leaves Order untouched. The join only limits the
            // work to ids that exist in the source buffer list.
            DbBuffersHelper dbBufferHelper = new DbBuffersHelper( m_importDataManager );
            DbBuffersHelper importDbBufferHelper = new DbBuffersHelper( m_importCreateDataManager );

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );

            DataTable dbBufferTable = new DataTable();
            dbBufferHelper.GetDbBufferData( out dbBufferTable );
            List<DbBuffersColumnsData> lists = DbBuffersColumnsData.GetLists( dbBufferTable );


            // アップデートタイプ、更新するカラムが同じインポートツールのデータ
            var updateImports = from import in importLists
                                join dbbuffer in lists on new { Id = import.UpdateTypeId }
                                                      equals new { Id = dbbuffer.DbBufferId }
                                where import.TypeCode == 11
                                   && import.IsUpdateData()
                                select new { import, dbbuffer };

            // データを作成
            foreach( var data in updateImports )
            {
                // For each matched entry, the rows for that UpdateTypeId are copied from the
                // buffer, notice and request tables. A duplicate entry copies the same rows again.
                DataTable temp;

                // temp is reused, and each Get call replaces it through the out parameter before
                // the matching Set call.
                dbBufferHelper.GetDbBufferData( data.import.UpdateTypeId, out temp );
                importDbBufferHelper.SetDbBufferData( temp );

                dbBufferHelper.GetDbBufferNoticeData( data.import.UpdateTypeId, out temp );
                importDbBufferHelper.SetDbBufferNoticeData( temp );

                dbBufferHelper.GetDbBufferRequiestData( data.import.UpdateTypeId, out temp );
                importDbBufferHelper.SetDbBufferRequiestData( temp );
            }

        }

        /// <summary>
        /// ネットワーク情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void NetworkImport( DataSet ds )
        {
            NetworkHelper networkHelper = new NetworkHelper( m_importDataManager );
            NetworkHelper importNetworkHelper = new NetworkHelper( m_importCreateDataManager );

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );

            // No join is made here; only whether a type-12 update entry exists matters.
            var updateImports = from import in importLists
                    where import.TypeCode == 12
                       && import.IsUpdateData()
                    select import;

            // ネットワーク情報は常に更新する
            if( 0 < updateImports.Count() )
            {
                // Any count above zero copies the whole network table and then the whole channel
                // table, whether there is one entry or many.
                DataTable networkTable = new DataTable();

                networkHelper.GetNetWorkData( out networkTable );
                importNetworkHelper.SetNetWorkData( networkTable );

                // networkTable is replaced by the channel data through the out parameter before
                // being handed to the target.
                networkHelper.GetNetworkChannelData( out networkTable );
                importNetworkHelper.SetNetworkChannelData( networkTable );
            }
        }

        /// <summary>
        /// プロジェクト情報に関するデータ処理
        /// </summary>
        /// <param name="ds">IMPORTデータ</param>
        private void ProjectInfoImport( DataSet ds )
        {
            ProjectInfoHelper projectHelper = new ProjectInfoHelper( m_importDataManager );
            ProjectInfoHelper importProjectHelper = new ProjectInfoHelper( m_importCreateDataManager );

            // インポートツールからのリストを作る
            List<ImportColumnsData> importLists
                = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );

            // Project info uses type code 1 and, like network, needs only at least one entry.
            var updateImports = from import in importLists
                    where import.TypeCode == 1
                       && import.IsUpdateData()
                    select import;

            // プロジェクト情報は常に更新する
            if( 0 < updateImports.Count() )
            {
                // The whole project info table is copied unfiltered from the source manager to the
                // target.
                DataTable projectInfoTable = new DataTable();
                projectHelper.GetProjectInfoData( out projectInfoTable );
                importProjectHelper.SetProjectInfoData( projectInfoTable );
            }

        }
    }
}
