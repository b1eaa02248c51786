/*
 * Copies selected project data from the source data manager into the data manager used to rebuild
 * the imported project, driven by the rows of the IMPORT_POST_LIST table in the given data set.
 * Each method wraps both managers in the same kind of helper, reads the import list, and keeps
 * only rows that have its own type code and pass IsUpdateData. Fields, local variables and global
 * variables are joined with the source rows by id, take their Order from the import row's
 * TypeOrder, and are written as one table holding only the matched rows. DB buffers are copied id
 * by id together with their notice and request tables. Network and project information are copied
 * whole when at least one matching import row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
	/// <summary>
	/// プロジェクトインポートを行うクラスです。
	/// </summary>
	internal class ProjectImporter
	{
		/// <summary>
		/// プロジェクトインポートで使用するデータを管理するクラスです。
		/// インポートする元のデータを管理します。
		/// </summary>
		private ProjectDataManager m_importDataManager = null;
		/// <summary>
		/// プロジェクトインポートで使用するデータを管理するクラスです。
		/// インポートするデータを再生成するためのデータを管理します。
		/// </summary>
		private ProjectDataManager m_importCreateDataManager = null;
		/// <summary>
		/// フィールドデータのインポートを行います。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void FieldImport(DataSet ds)
		{
			// 情報アクセスクラス
			AccessTablesHelper importAccessTable = new AccessTablesHelper(m_importDataManager);
			// The first helper only reads from the source manager; this one receives the result.
			AccessTablesHelper importCreateAccessTable = new AccessTablesHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// 現プロジェクトのリスト作成
			DataTable createTable = new DataTable();
			// createTable receives every field row of the source project, and its schema is reused
			// below for the output table.
			importAccessTable.GetFieldData(out createTable);
			List<FieldsColumnsData> fieldColumnsDataList = FieldsColumnsData.GetLists(createTable, null);

			// インポートリストに存在する改定種別行番号のみのインポートリストを作成
			var filteredImportedList =
				from import in importList
				join field in fieldColumnsDataList
				on new
				{
					// Fields match on two parts, the parent id against TableId and the id against
					// FieldId. For example, an import row with 3 and 7 matches only the field with
					// TableId 3 and FieldId 7, not field 7 of table 4.
					parent = import.UpdateTypeParentId,
					child = import.UpdateTypeId
				} equals new
				{
					parent = field.TableId,
					child = field.FieldId
				}
				where ((int)ImportTypeCode.Field == import.TypeCode) && (import.IsUpdateData())
				select new
				{
					import,
					field
				};

			// 順番を更新
			foreach (var data in filteredImportedList)
			{
				// If two import rows name the same field, the join yields that field twice, and it
				// keeps the TypeOrder of the later row.
				data.field.Order = data.import.TypeOrder;
			}

			// The query is deferred and runs again at the ToList call below. The new Order values
			// still hold because the join returns the same objects that fieldColumnsDataList
			// holds.
			var importedFieldList = filteredImportedList.Select(data => data.field);

			// Clone copies only the columns, so the output holds just the matched fields. For
			// example, a source field with TableId 3 and FieldId 8 that no import row names is
			// left out.
			DataTable outputDataTable = createTable.Clone();
			ColumnsData.SetLists(importedFieldList.ToList<ColumnsData>(), outputDataTable);

			// If nothing matched, an empty table with the source schema is passed on.
			importCreateAccessTable.SetFieldData(outputDataTable);
		}

		/// <summary>
		/// ローカル変数データのインポートを行います。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void LocalVariableImport(DataSet ds)
		{
			// 情報アクセスクラス
			LocalVariablesHelper importAccessTable = new LocalVariablesHelper(m_importDataManager);
			LocalVariablesHelper importCreateAccessTable = new LocalVariablesHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// 現プロジェクトのリスト作成
			DataTable createTable = new DataTable();
			importAccessTable.GetLocalVariableData(out createTable);
			List<LocalVariablesColumnsData> localVariableColumnsDataList = LocalVariablesColumnsData.GetLists(createTable);

			// インポートリストに存在する改定種別行番号のみのインポートリストを作成
			var filteredImportedList =
				from import in importList
				join local in localVariableColumnsDataList
				on import.UpdateTypeId equals local.LocalVariableId
				where ((int)ImportTypeCode.LocalVariable == import.TypeCode) && (import.IsUpdateData())
				select new
				{
					import,
					local
				};

			// 順番を更新
			foreach (var data in filteredImportedList)
			{
				// As with fields, this change survives the second run of the deferred query at
				// ToList below.
				data.local.Order = data.import.TypeOrder;
			}

			var importedLocalVariableList = filteredImportedList.Select(data => data.local);

			// Only the local variables named in the import list are written.
			DataTable outputDataTable = createTable.Clone();
			ColumnsData.SetLists(importedLocalVariableList.ToList<ColumnsData>(), outputDataTable);

			importCreateAccessTable.SetLocalVariableData(outputDataTable);
		}

		/// <summary>
		/// グローバル変数データのインポートを行います。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void GlobalVariableImport(DataSet ds)
		{
			// 情報アクセスクラス
			GlobalVariablesHelper importAccessTable = new GlobalVariablesHelper(m_importDataManager);
			GlobalVariablesHelper importCreateAccessTable = new GlobalVariablesHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// 現プロジェクトのリスト作成
			DataTable createTable = new DataTable();
			importAccessTable.GetGlobalVariableData(out createTable);
			List<GlobalVariablesColumnsData> globalVariableColumnsDataList = GlobalVariablesColumnsData.GetLists(createTable);

			// インポートリストに存在する改定種別行番号のみのインポートリストを作成
			var filteredImportedList =
				from import in importList
				join global in globalVariableColumnsDataList
				on import.UpdateTypeId equals global.GlobalVariableId
				where ((int)ImportTypeCode.GlobalVariable == import.TypeCode) && (import.IsUpdateData())
				select new
				{
					import,
					global
				};

			// 順番を更新
			foreach (var data in filteredImportedList)
			{
				data.global.Order = data.import.TypeOrder;
			}

			// Unlike the field and local-variable methods, the result is materialized here, so the
			// later ToList works on this list and does not run the join again.
			var importedGlobalVariableList = filteredImportedList.Select(data => data.global).ToList();

			DataTable outputDataTable = createTable.Clone();
			ColumnsData.SetLists(importedGlobalVariableList.ToList<ColumnsData>(), outputDataTable);

			importCreateAccessTable.SetGlobalVariableData(outputDataTable);
		}

		/// <summary>
		/// DBバッファのインポートを行います。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void DbBufferImport(DataSet ds)
		{
			// 情報アクセスクラス
			DbBuffersHelper importAccessTable = new DbBuffersHelper(m_importDataManager);
			DbBuffersHelper importCreateAccessTable = new DbBuffersHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// 現プロジェクトのリスト作成
			DataTable createTable = new DataTable();
			importAccessTable.GetDbBufferData(out createTable);
			// These rows are used only to confirm that each requested DB buffer id exists in the
			// source; the data itself is read again per id below.
			List<DbBuffersColumnsData> localVariableColumnsDataList = DbBuffersColumnsData.GetLists(createTable);

			// インポートリストに存在する改定種別行番号のみのインポートリストを作成
			var filteredImportedList =
				from import in importList
				join dbbuffer in localVariableColumnsDataList
				on import.UpdateTypeId equals dbbuffer.DbBufferId
				where ((int)ImportTypeCode.DbBuffer == import.TypeCode) && (import.IsUpdateData())
				select new
				{
					import,
					dbbuffer
				};

			// DB buffers are not reordered. For each matching id, three tables are read from the
			// source and written to the destination: the buffer, its notices and its requests.
			foreach (var data in filteredImportedList)
			{
				// The same ushort id is used for all three lookups. If the import list repeats an
				// id, that buffer is copied twice.
				ushort updateTypeId = data.import.UpdateTypeId;
				DataTable dtDbBuffer;
				DataTable dtDbBufferNotice;
				DataTable dtDbBufferRequiest;
				// DBバッファ情報取得
				importAccessTable.GetDbBufferData(updateTypeId, out dtDbBuffer);
				importCreateAccessTable.SetDbBufferData(dtDbBuffer);
				// DBバッファ通知情報取得
				importAccessTable.GetDbBufferNoticeData(updateTypeId, out dtDbBufferNotice);
				importCreateAccessTable.SetDbBufferNoticeData(dtDbBufferNotice);
				// DBバッファ要求情報取得
				importAccessTable.GetDbBufferRequiestData(updateTypeId, out dtDbBufferRequiest);
				importCreateAccessTable.SetDbBufferRequiestData(dtDbBufferRequiest);
			}
		}

		/// <summary>
		/// ネットワークのインポートを行います。
		/// 読み込みリスト内に、ネットワーク改定種が存在する場合は、改定種内のすべてのデータを
		/// インポートします。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void NetworkImport(DataSet ds)
		{
			// 情報アクセスクラス
			NetworkHelper importAccessTable = new NetworkHelper(m_importDataManager);
			NetworkHelper importCreateAccessTable = new NetworkHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// Only the type code and IsUpdateData are checked here. UpdateTypeId and TypeOrder of
			// network rows play no part.
			var filteredList =
				from import in importList
				where ((int)ImportTypeCode.Network == import.TypeCode) && (import.IsUpdateData())
				select import;

			// Any number of matching rows above zero gives the same result: both the network table
			// and the channel table are copied in full.
			if (0 < filteredList.Count())
			{
				DataTable dtNetwork;
				DataTable dtNetworkChannel;
				importAccessTable.GetNetWorkData(out dtNetwork);
				importCreateAccessTable.SetNetWorkData(dtNetwork);
				importAccessTable.GetNetworkChannelData(out dtNetworkChannel);
				importCreateAccessTable.SetNetworkChannelData(dtNetworkChannel);
			}
		}

		/// <summary>
		/// プロジェクト情報のインポートを行います。
		/// 読み込みリスト内に、プロジェクト情報改定種が存在する場合のみ、
		/// プロジェクト情報すべてのデータをインポートします。
		/// </summary>
		/// <param name="ds">インポート対象データセット</param>
		private void ProjectInfoImport(DataSet ds)
		{
			// 情報アクセスクラス
			ProjectInfoHelper importAccessTable = new ProjectInfoHelper(m_importDataManager);
			ProjectInfoHelper importCreateAccessTable = new ProjectInfoHelper(m_importCreateDataManager);
			// インポートリスト作成
			List<ImportColumnsData> importList = ImportColumnsData.GetLists(ds.Tables["IMPORT_POST_LIST"]);

			// As with network data, the ids and order values of these rows are not used.
			var filteredList =
				from import in importList
				where ((int)ImportTypeCode.ProjectInfo == import.TypeCode) && (import.IsUpdateData())
				select import;

			// When no project-information row is flagged, the destination receives no project
			// information from this method.
			if (0 < filteredList.Count())
			{
				DataTable dtNetwork;
				importAccessTable.GetProjectInfoData(out dtNetwork);
				importCreateAccessTable.SetProjectInfoData(dtNetwork);
			}
		}
	}
}
