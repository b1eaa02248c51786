/*
 * Reads, replaces, deletes and finds the highest order-by ID for rows of a project-data table
 * keyed by job, routine type, action and order-by ID. A key part of 0 means it is not given. Each
 * public method turns the given key parts into a filter string and passes it to a base-class call:
 * SelectData, DeleteInsert, Delete or SelectMax.
 */
using System.Data;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	internal class OrderByConditionsAccessor : ProjectDataAccessor
	{
		public OrderByConditionsAccessor(ProjectDatabase projectDatabase, string tableName) : base(projectDatabase, tableName)
		{
		}

		public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort orderByID = 0)
		{
			DataTable dataTable;
			// With no order-by ID a partial-key filter is used; otherwise all four key values go
			// to SelectData directly.
			if (orderByID == 0)
			{
				string filterString = CreateFilterString(jobID, routineTypeCode, actionID, orderByID);
				dataTable = SelectData(filterString, null);
			}
			else
			{
				dataTable = SelectData(new ushort[]
				{
					jobID,
					routineTypeCode,
					actionID,
					orderByID
				});
			}
			return dataTable;
		}

		public void ReplaceDataByKey(ushort jobID, DataTable dt)
		{
			// The filter names only the job, so DeleteInsert covers every row of that job.
			string filterString = CreateFilterString(jobID, 0, 0, 0);
			DeleteInsert(filterString, dt);
		}

		public void ReplaceDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
		{
			string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
			DeleteInsert(filterString, dt);
		}

		public void RemoveDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
		{
			string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
			Delete(filterString);
		}

		public void GetMaxOrderByID(ushort jobID, ushort routineTypeCode, ushort actionID, ref ushort orderByID)
		{
			orderByID = 0;
			object obj;
			string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
			SelectMax(filterString, "ODR_BY_ID", out obj);
			// A null result gives 0.
			orderByID = ((ushort?)obj).GetValueOrDefault();
		}

		protected override bool IsLogicalDeleteData(DataRow row)
		{
			// A row counts as logically deleted only when the table has DLT_FG and its value is 1.
			return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG");
		}

		protected override string GetOrderString()
		{
			string result = string.Format("{0}, {1}, {2}, {3}", new object[]
			{
				"JB_ID",
				"RTN_TYP_CD",
				"ACT_ID",
				"ODR"
			});
			return result;
		}

		private string CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort orderByID = 0)
		{
			string text = null;
			// Each later nonzero part overwrites the text with a longer filter that repeats the
			// earlier parts, even zero ones: job 5, routine type 0 and action 3 give "JB_ID=5 and
			// RTN_TYP_CD=0 and ACT_ID=3". All zeros return null.
			if (jobID != 0)
			{
				text = string.Format("JB_ID={0}", jobID);
			}
			if (routineTypeCode != 0)
			{
				text = string.Format("JB_ID={0} and RTN_TYP_CD={1}", jobID, routineTypeCode);
			}
			if (actionID != 0)
			{
				text = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}", new object[]
				{
					jobID,
					routineTypeCode,
					actionID
				});
			}
			if (orderByID != 0)
			{
				text = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and ODR_BY_ID={3}", new object[]
				{
					jobID,
					routineTypeCode,
					actionID,
					orderByID
				});
			}
			return text;
		}
	}
}
