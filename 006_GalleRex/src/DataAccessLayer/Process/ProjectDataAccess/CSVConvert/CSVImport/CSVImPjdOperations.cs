/*
 * Static getters that turn one InfoPjdOperations record into the column values of an operation row
 * during CSV import. The destination and first-source fields are copied from SubstitutionItem and
 * FirstItem as they are. IDs are parsed from text to ushort with 0 as the fallback, and the
 * operator is mapped through CSVImOperation.dicOperator. Second-source fields are passed on only
 * when the operator is in SingleOperation's list of operators that take a second item; otherwise
 * each gets a zero or empty default.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	#region プロジェクトデータDB変換に必要な関数宣言
	internal static class CSVImPjdOperations
	{
		internal static object GetSrc2ClassCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;

			// Here and for the data type code the default is a boxed ushort, but the tag and data
			// ID getters default to boxed int 0 and the constant defaults to an empty string.
			object ret = (ushort)0;

			// A SingleOperation is built on each call only to reach its operator list. The match
			// is exact and case-sensitive, so "CONCAT" passes and "concat" gives the default.
			var dummySingle = new SingleOperation();
			if ( dummySingle.m_opUsedSecondItemList.Contains( info.Operator ) )
			{
				ret = info.SecondItem.ClassCode;
			}

			return ret;
		}

		internal static object GetSrc2DataTagId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = 0;

			var dummySingle = new SingleOperation();
			if ( dummySingle.m_opUsedSecondItemList.Contains( info.Operator ) )
			{
				ret = info.SecondItem.DataTagId;
			}

			return ret;
		}

		internal static object GetSrc2DataId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = 0;

			var dummySingle = new SingleOperation();
			if ( dummySingle.m_opUsedSecondItemList.Contains( info.Operator ) )
			{
				ret = info.SecondItem.DataId;
			}

			return ret;
		}

		internal static object GetSrc2Const( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = string.Empty;

			var dummySingle = new SingleOperation();
			if ( dummySingle.m_opUsedSecondItemList.Contains( info.Operator ) )
			{
				ret = info.SecondItem.Const;
			}

			return ret;
		}

		internal static object GetSrc2DataTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = (ushort)0;

			var dummySingle = new SingleOperation();
			if ( dummySingle.m_opUsedSecondItemList.Contains( info.Operator ) )
			{
				ret = info.SecondItem.DataTypeCode;
			}

			return ret;
		}

		internal static object GetJobId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			// A job number of "2" yields ushort 2; unparsable text leaves the boxed int 0.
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
			var info = infoBase as InfoPjdOperations;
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
			var info = infoBase as InfoPjdOperations;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.ActionId, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetOperationId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.OperationNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetDstClassCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			// Unlike the second item, the substitution and first items are read for every
			// operator, with no check on the operator.
			object ret = info.SubstitutionItem.ClassCode;

			return ret;
		}

		internal static object GetDstDataTagId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.SubstitutionItem.DataTagId;

			return ret;
		}

		internal static object GetDstDataId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.SubstitutionItem.DataId;

			return ret;
		}

		internal static object GetSrc1ClassCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.FirstItem.ClassCode;

			return ret;
		}

		internal static object GetSrc1DataTagId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.FirstItem.DataTagId;

			return ret;
		}

		internal static object GetSrc1DataId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.FirstItem.DataId;

			return ret;
		}

		internal static object GetSrc1Const( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.FirstItem.Const;

			return ret;
		}

		internal static object GetSrc1DataTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			object ret = info.FirstItem.DataTypeCode;

			return ret;
		}

		internal static object GetOperationTypeCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdOperations;
			// An operator that dicOperator does not contain falls back to the entry under key 0.
			object ret = CSVImOperation.dicOperator[ 0 ];

			if ( CSVImOperation.dicOperator.Contains( info.Operator ) )
			{
				ret = CSVImOperation.dicOperator[ info.Operator ];
			}

			return ret;
		}

		internal static object GetOrder( InfoBase infoBase )
		{
			// 順序はOPERATION NOから取得
			var info = infoBase as InfoPjdOperations;
			// Order repeats the OperationNo parse of GetOperationId, so operation "7" is both id 7
			// and order 7.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.OperationNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetDeleteFlg( InfoBase infoBase )
		{
			// Imported operation rows always get a delete flag of boxed int 0.
			return 0;
		}
	}
	#endregion
}
