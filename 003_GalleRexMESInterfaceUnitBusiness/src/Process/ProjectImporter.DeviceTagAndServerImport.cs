/*
 * Copies selected device tag, component, server and access table rows from the existing project
 * data into the project being created by an import. Each method reads a whole table through a
 * helper bound to m_importDataManager and joins its rows with the IMPORT_POST_LIST rows of the
 * given DataSet by id. It keeps the pairs whose import row has that method's type code and passes
 * IsUpdateData(), and copies the import row's TypeOrder into the row's Order. The kept rows are
 * then written, under the source table's schema, through a second helper bound to
 * m_importCreateDataManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.CommonFunction;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトのインポートを管理するクラスを表します。
    /// </summary>
    internal partial class ProjectImporter
    {
        /// <summary>
        /// デバイスタグテーブルのインポート処理を行います。
        /// </summary>
        /// <param name="ds">一時保存されたインポートデータ</param>
        private void DeviceTagImport(DataSet ds)
        {
            // helper only reads the existing data and helperNew only writes the data being
            // created, so swapping them would read from and write to the wrong side.
            DeviceTagsHelper helper = new DeviceTagsHelper(m_importDataManager);
            DeviceTagsHelper helperNew = new DeviceTagsHelper(m_importCreateDataManager);
            List<ImportColumnsData> importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable dataTable = new DataTable();
            // The out parameter replaces the new empty table, and its schema is reused below by
            // Clone.
            helper.GetDeviceTagData(out dataTable);

            List<DeviceTagsColumnsData> tagLists = DeviceTagsColumnsData.GetLists(dataTable);

            // This is an inner join, so a tag is dropped when no import row's UpdateTypeId equals
            // its TagId. A tag matched by several import rows appears once per match.
            var resultLists = from import in importLists
                              join tag in tagLists
                              on new { Key1 = import.UpdateTypeId } equals new { Key1 = tag.TagId }
                              select new
                              {
                                  import = import,
                                  tag = tag
                              };
            // Only type code 4 rows that pass IsUpdateData() are kept. The query is deferred, so
            // it runs once in the loop below and again when tagData is read.
            var datas = from a in resultLists
                        where 
                            4 == a.import.TypeCode &&
                            a.import.IsUpdateData()
                        select new
                        {
                            import = a.import,
                            tag = a.tag
                        };
            // Running the query again returns the same instances held in tagLists, so the Order
            // set here is still present when tagData reads them. For example, a tag joined to an
            // import row with TypeOrder 3 is written with Order 3. If two qualifying rows match
            // it, it keeps the later row's value.
            foreach (var data in datas)
            {
                data.tag.Order = data.import.TypeOrder;
            }
            {
                var tagData = from data in datas
                              select data.tag;
                {
                    // Clone copies the columns and constraints but no rows, so SetDeviceTagData
                    // receives only the kept tags. If nothing matched, it receives an empty table.
                    DataTable addTable = dataTable.Clone();
                    ColumnsData.SetLists(tagData.ToList<ColumnsData>(), addTable);
                    helperNew.SetDeviceTagData(addTable);
                }
            }
        }
        /// <summary>
        /// 部品テーブルのインポート処理を行います。
        /// </summary>
        /// <param name="ds">一時保存されたインポートデータ</param>
        private void CompornentsImport(DataSet ds)
        {
            DeviceTagsHelper helper = new DeviceTagsHelper(m_importDataManager);
            DeviceTagsHelper helperNew = new DeviceTagsHelper(m_importCreateDataManager);
            List<ImportColumnsData> importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable dataTable = new DataTable();
            helper.GetCompornetData(out dataTable);

            List<CompornentsColumnsData> compLists = CompornentsColumnsData.GetLists(dataTable);

            // Both parts of the key must match: UpdateTypeParentId against the component's TagId,
            // and UpdateTypeId against its ComponentId. The anonymous types compare equal only
            // when the property names Key1 and Key2 and their types agree on both sides.
            var resultLists = from import in importLists
                              join comp in compLists
                              on new { Key1 = import.UpdateTypeParentId, Key2 = import.UpdateTypeId } equals new { Key1 = comp.TagId, Key2 = comp.ComponentId }
                              select new
                              {
                                  import = import,
                                  comp = comp
                              };
            // Type code 5 keeps the component pairs. As above, this query runs again when
            // compDatas is read.
            var datas = from a in resultLists
                        where 
                            5 == a.import.TypeCode &&
                            a.import.IsUpdateData()
                        select new
                        {
                            import = a.import,
                            comp = a.comp
                        };
            // Order survives the second enumeration for the same reason as in DeviceTagImport:
            // compLists holds the instances that the query returns.
            foreach (var data in datas)
            {
                data.comp.Order = data.import.TypeOrder;
            }
            {
                var compDatas = from data in datas
                              select data.comp;
                {
                    // Only the kept components go into this schema copy; an empty match still
                    // yields an empty table for SetCompornentData.
                    DataTable addTable = dataTable.Clone();
                    ColumnsData.SetLists(compDatas.ToList<ColumnsData>(), addTable);
                    helperNew.SetCompornentData(addTable);
                }
            }
        }

        /// <summary>
        /// サーバテーブルのインポート処理を行います。
        /// </summary>
        /// <param name="ds">一時保存されたインポートデータ</param>
        private void ServerImport(DataSet ds)
        {
            ServersHelper helper = new ServersHelper(m_importDataManager);
            ServersHelper helperNew = new ServersHelper(m_importCreateDataManager);
            List<ImportColumnsData> importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable dataTable = new DataTable();
            helper.GetServerData(out dataTable);

            List<ServersColumnsData> serverLists = ServersColumnsData.GetLists(dataTable, null);

            // Servers are matched on ServerId alone, against the import row's UpdateTypeId.
            var resultLists = from import in importLists
                              join server in serverLists
                              on new { Key1 = import.UpdateTypeId } equals new { Key1 = server.ServerId }
                              select new
                              {
                                  import = import,
                                  server = server
                              };
            // Type code 6 keeps the server pairs, and the loop and serverData each run this query.
            var datas = from a in resultLists
                        where 
                            6 == a.import.TypeCode &&
                            a.import.IsUpdateData()
                        select new
                        {
                            import = a.import,
                            server = a.server
                        };
            foreach (var data in datas)
            {
                data.server.Order = data.import.TypeOrder;
            }
            {
                var serverData = from data in datas
                                select data.server;
                {
                    // The copy carries the server table's schema with only the kept servers.
                    DataTable addTable = dataTable.Clone();
                    ColumnsData.SetLists(serverData.ToList<ColumnsData>(), addTable);
                    helperNew.SetServerData(addTable);
                }
            }
        }

        /// <summary>
        /// アクセステーブルのインポート処理を行います。
        /// </summary>
        /// <param name="ds">一時保存されたインポートデータ</param>
        private void AccessTableImport(DataSet ds)
        {
            AccessTablesHelper helper = new AccessTablesHelper(m_importDataManager);
            AccessTablesHelper helperNew = new AccessTablesHelper(m_importCreateDataManager);
            List<ImportColumnsData> importLists = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);
            DataTable dataTable = new DataTable();
            helper.GetAccessTableData(out dataTable);

            List<AccessTablesColumnsData> accessLists = AccessTablesColumnsData.GetLists(dataTable, null);

            var resultLists = from import in importLists
                              join table in accessLists
                              on new { Key1 = import.UpdateTypeId } equals new { Key1 = table.TableId }
                              select new
                              {
                                  import = import,
                                  table = table
                              };
            // Type codes 7 and 14 both select access tables. A table matched by a qualifying row
            // of each code is emitted twice and keeps the Order of the later pair.
            var datas = from a in resultLists
                        where 
                            (7 == a.import.TypeCode ||
                            14 == a.import.TypeCode) &&
                            a.import.IsUpdateData()
                        select new
                        {
                            import = a.import,
                            table = a.table
                        };
            foreach (var data in datas)
            {
                data.table.Order = data.import.TypeOrder;
            }
            {
                var accessData = from data in datas
                                select data.table;
                {
                    // SetAccessTableData receives only the kept rows, under the source table's
                    // schema.
                    DataTable addTable = dataTable.Clone();
                    ColumnsData.SetLists(accessData.ToList<ColumnsData>(), addTable);
                    helperNew.SetAccessTableData(addTable);
                }
            }
        }
    }
}
