/*
 * Copies the display order of device tags, components, servers and access tables from an import
 * post list into a second data manager. Each method reads the current rows through a helper bound
 * to m_importDataManager and parses the DataSet's IMPORT_POST_LIST table. It inner-joins the two
 * by id and keeps only rows with its own type code that IsUpdateData accepts. It then sets each
 * kept row's Order from the import entry's TypeOrder, copies those rows into an empty clone of the
 * source table and passes that table to a helper bound to m_importCreateDataManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    partial class ProjectImporter
    {
        // 装置情報インポート処理.
		private void DeviceTagImport( DataSet ds )
		{
			DeviceTagsHelper			deviceTagsHelper;					// 装置情報テーブルヘルパー
			DeviceTagsHelper			deviceTagsHelperImp;				// インポート装置情報テーブルヘルパー
			List<ImportColumnsData>		importPostDatas;					// インポートデータリスト
			DataTable					deviceTagsDataTable;				// 装置情報データテーブル
			List<DeviceTagsColumnsData>	deviceTagsColumnsDataList;			// 装置情報カラムデータリスト
			DataTable					deviceTagsCreateMgrDataTable;		// 装置情報データテーブル

			// Rows are read through m_importDataManager, while the result is written through
			// m_importCreateDataManager by the second helper.
			deviceTagsHelper           = new DeviceTagsHelper( m_importDataManager );
			deviceTagsHelperImp        = new DeviceTagsHelper( m_importCreateDataManager );
			importPostDatas            = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );
			deviceTagsDataTable        = new DataTable();
			// The empty table created above is discarded, because the out parameter replaces it
			// with the table the helper returns.
			deviceTagsHelper.GetDeviceTagData( out deviceTagsDataTable );
			deviceTagsColumnsDataList  = DeviceTagsColumnsData.GetLists( deviceTagsDataTable );

			// Inner join: import entries whose UpdateTypeId matches no TagId drop out, as do tags
			// with no import entry. If two entries share an id, the same tag object appears twice.
			// The query is deferred and only runs when enumerated.
			var updateDatas = from import in importPostDatas
							  join tag in deviceTagsColumnsDataList on import.UpdateTypeId equals tag.TagId
							  select new { import = import, tag = tag };

			updateDatas = from a in updateDatas
						  where (a.import.TypeCode == (ushort)(ImportTags.I_装置情報)) && (a.import.IsUpdateData())
						  select new { import = a.import, tag = a.tag };

			// The loop runs the joined query and sets Order on the tag objects held in
			// deviceTagsColumnsDataList. The updateTags query later re-runs the join over those
			// same objects, so it sees the new values. With duplicate ids, the last matching
			// entry's TypeOrder wins.
			foreach( var  data in updateDatas )
			{
				data.tag.Order		= data.import.TypeOrder;;
			}

			var updateTags = from data in updateDatas
							 select data.tag;

			// Clone copies only the schema. The table passed on therefore holds just the updated
			// tags: for example, 3 matched tags out of 10 existing ones give a 3-row table.
			deviceTagsCreateMgrDataTable = deviceTagsDataTable.Clone();
			// ToList<ColumnsData> views each tag as its ColumnsData base type, so one SetLists
			// routine can fill any of these tables.
			ColumnsData.SetLists( updateTags.ToList<ColumnsData>(), deviceTagsCreateMgrDataTable );
			
			deviceTagsHelperImp.SetDeviceTagData( deviceTagsCreateMgrDataTable );
		}

		private void CompornentsImport( DataSet ds )
		{
			DeviceTagsHelper				deviceTagsHelper;					// 装置情報テーブルヘルパー
			DeviceTagsHelper				deviceTagsHelperImp;				// インポート装置情報テーブルヘルパー
			List<ImportColumnsData>			importPostDatas;					// インポートデータリスト
			DataTable						componentDataTable;					// 構成機器情報データテーブル
			List<CompornentsColumnsData>	componentColumnsDataList;			// 構成機器情報カラムデータリスト
			DataTable						deviceTagsCreateMgrDataTable;		// 装置情報データテーブル

			deviceTagsHelper            = new DeviceTagsHelper( m_importDataManager );
			deviceTagsHelperImp         = new DeviceTagsHelper( m_importCreateDataManager );
			importPostDatas             = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );
			componentDataTable          = new DataTable();
			deviceTagsHelper.GetCompornetData( out componentDataTable );
			componentColumnsDataList    = CompornentsColumnsData.GetLists( componentDataTable );

			// The composite key matches UpdateTypeParentId to the component's TagId and
			// UpdateTypeId to its ComponentId. Both anonymous types need the same property names
			// and types for the keys to compare.
			var updateDatas = from import in importPostDatas
							  join comp in componentColumnsDataList on new { parend = import.UpdateTypeParentId, child = import.UpdateTypeId } equals new { parend = comp.TagId, child = comp.ComponentId }
							  select new { import = import, comp = comp };

			updateDatas = from a in updateDatas
						  where (a.import.TypeCode == (ushort)(ImportTags.I_構成機器)) && (a.import.IsUpdateData())
						  select new { import = a.import, comp = a.comp };

			// As with device tags, the Order set here carries into updateTags, because both
			// queries enumerate the same component objects.
			foreach( var data in updateDatas )
			{
				data.comp.Order		= data.import.TypeOrder;
			}

			var updateTags = from data in updateDatas
							 select data.comp;

			deviceTagsCreateMgrDataTable = componentDataTable.Clone();
			ColumnsData.SetLists( updateTags.ToList<ColumnsData>(), deviceTagsCreateMgrDataTable );
			
			// Components are written through the DeviceTagsHelper of the create manager, not
			// through a helper of their own.
			deviceTagsHelperImp.SetCompornentData( deviceTagsCreateMgrDataTable );
		}

		private void ServerImport( DataSet ds )
		{
			ServersHelper					serversHelper;						// サーバテーブルヘルパー
			ServersHelper					serversHelperImp;					// インポートサーバテーブルヘルパー
			List<ImportColumnsData>			importPostDatas;					// インポートデータリスト
			DataTable						serverDataTable;					// サーバテーブルデータ
			List<ServersColumnsData>		serverColumnsDataList;				// サーバテーブルデータ
			DataTable						serverCreateMgrDataTable;			// サーバテーブルデータ

			serversHelper            = new ServersHelper( m_importDataManager );
			serversHelperImp         = new ServersHelper( m_importCreateDataManager );
			importPostDatas          = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );
			serverDataTable          = new DataTable();
			serversHelper.GetServerData( out serverDataTable );
			serverColumnsDataList    = ServersColumnsData.GetLists( serverDataTable, null );

			// Servers are matched on ServerId alone, so an import entry whose id matches no server
			// is skipped.
			var updateDatas = from import in importPostDatas
							  join server in serverColumnsDataList on import.UpdateTypeId equals server.ServerId
							  select new { import = import, server = server };

			updateDatas = from a in updateDatas
						  where (a.import.TypeCode == (ushort)(ImportTags.I_サーバ)) && (a.import.IsUpdateData())
						  select new { import = a.import, server = a.server };

			foreach( var  data in updateDatas )
			{
				data.server.Order		= data.import.TypeOrder;;
			}

			var updateTags = from data in updateDatas
							 select data.server;

			// Only the updated servers go into this schema copy; unmatched servers are absent from
			// the table passed on.
			serverCreateMgrDataTable = serverDataTable.Clone();
			ColumnsData.SetLists( updateTags.ToList<ColumnsData>(), serverCreateMgrDataTable );
			
			serversHelperImp.SetServerData( serverCreateMgrDataTable );
		}

		private void AccessTableImport( DataSet ds )
		{
			AccessTablesHelper				accessTablesHelper;				// アクセステーブルヘルパー
			AccessTablesHelper				accessTablesHelperImp;			// インポートアクセステーブルヘルパー
			List<ImportColumnsData>			importPostDatas;				// インポートデータリスト
			DataTable						accessTableDataTable;			// アクセステーブルデータ
			List<AccessTablesColumnsData>	accessTableColumnsDataList;		// アクセステーブルデータ
			DataTable						accessTableCreateMgrDataTable;	// アクセステーブルデータ

			accessTablesHelper            = new AccessTablesHelper( m_importDataManager );
			accessTablesHelperImp         = new AccessTablesHelper( m_importCreateDataManager );
			importPostDatas               = ImportColumnsData.GetLists( ds.Tables["IMPORT_POST_LIST"] );
			accessTableDataTable          = new DataTable();
			accessTablesHelper.GetAccessTableData( out accessTableDataTable );
			accessTableColumnsDataList    = AccessTablesColumnsData.GetLists( accessTableDataTable, null );

			var updateDatas = from import in importPostDatas
							  join table in accessTableColumnsDataList on import.UpdateTypeId equals table.TableId
							  select new { import = import, table = table };

			// Both access table and alias table entries refer to rows of the access table, so
			// either type code can update a row with a matching TableId.
			updateDatas = from a in updateDatas
						  where ((a.import.TypeCode == (ushort)(ImportTags.I_アクセステーブル)) || ( a.import.TypeCode == (ushort)(ImportTags.I_エイリアステーブル)))
									&& (a.import.IsUpdateData())
						  select new { import = a.import, table = a.table };

			foreach( var  data in updateDatas )
			{
				data.table.Order		= data.import.TypeOrder;;
			}

			var updateTags = from data in updateDatas
							 select data.table;

			accessTableCreateMgrDataTable = accessTableDataTable.Clone();
			ColumnsData.SetLists( updateTags.ToList<ColumnsData>(), accessTableCreateMgrDataTable );
			
			// The table written here holds only the access and alias rows whose Order was just
			// set.
			accessTablesHelperImp.SetAccessTableData( accessTableCreateMgrDataTable );
		}
    }
}
