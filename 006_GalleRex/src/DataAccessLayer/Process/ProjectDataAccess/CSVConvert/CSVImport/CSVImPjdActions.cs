/*
 * Static getters used during CSV import to read the job, routine type, action and action type
 * numbers from an InfoPjdActions record as objects for the database conversion. Each getter parses
 * its text with ushort.TryParse and returns 0 when parsing fails. The order is the parsed action
 * id, so GetOrder and GetActionId return the same value.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	#region プロジェクトデータDB変換に必要な関数宣言
	internal static class CSVImPjdActions
	{
		internal static object GetJobId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdActions;
			// Text such as "5" gives ushort 5; blank or non-numeric text gives the boxed int 0.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.JobId, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetRoutineTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdActions;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.RoutineTypeCode, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetActionId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdActions;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.ActionId, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetActionTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdActions;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.ActionTypeCode, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetOrder( InfoBase infoBase )
		{
			// 順序はACTION NOから取得
			var info = infoBase as InfoPjdActions;
			// Order reuses ActionId, so action "3" gets order 3 and a blank one gets 0.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.ActionId, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetDeleteFlg( InfoBase infoBase )
		{
			// Imported action rows always get a delete flag of boxed int 0.
			return 0;
		}
	}
	#endregion
}
