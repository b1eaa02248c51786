/*
 * Static getters, each pulling one field from an InfoPjdAccessTables record during CSV import and
 * returning it as an object for the database conversion. Numeric text is parsed to ushort, with 0
 * as the fallback, and the table type is looked up in CSVImAccessTable.dicTableProcType. The order
 * value is taken from the access table number.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	#region プロジェクトデータDB変換に必要な関数宣言
	internal static class CSVImPjdAccessTables
	{
		internal static object GetTableId( InfoBase infoBase )
		{
			// Any argument that is not an InfoPjdAccessTables makes info null, and reading its
			// property then throws NullReferenceException.
			var info = infoBase as InfoPjdAccessTables;
			// A value such as "12" becomes ushort 12; empty, negative or over-65535 text fails
			// TryParse and leaves the boxed int 0.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.AccessTableNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetTableName( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdAccessTables;
			object ret = info.AccessTableName;

			return ret;
		}

		internal static object GetComment( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdAccessTables;
			object ret = info.Comment;

			return ret;
		}

		internal static object GetServerId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdAccessTables;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.TargetServerNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetDbTableName( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdAccessTables;
			object ret = info.DbTableName;

			return ret;
		}

		internal static object GetTableTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdAccessTables;
			// The entry under key 0 is the default for a TableProcType that dicTableProcType does
			// not contain.
			object ret = CSVImAccessTable.dicTableProcType[ 0 ];

			if ( CSVImAccessTable.dicTableProcType.Contains( info.TableProcType ) )
			{
				ret = CSVImAccessTable.dicTableProcType[ info.TableProcType ];
			}

			return ret;
		}

		internal static object GetOrder( InfoBase infoBase )
		{
			// 順序はACCESS TABLE NOから取得
			var info = infoBase as InfoPjdAccessTables;
			// Order repeats the AccessTableNo parse of GetTableId, so table "4" gets both id 4 and
			// order 4.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.AccessTableNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetDeleteFlg( InfoBase infoBase )
		{
			// Imported rows always get a delete flag of boxed int 0.
			return 0;
		}
	}
	#endregion
}
