
/*
 * Binds a project database and table name to ProjectDataAccessor for the matrix LED table,
 * overriding only the order string.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// マトリクスLEDテーブルのデータアクセッサです。
	/// </summary>
	internal class MatrixLedAccessor : ProjectDataAccessor
	{
		#region コンストラクタ

		public MatrixLedAccessor(ProjectDatabase projectDatabase, string tableName)
			: base(projectDatabase, tableName)
		{ }

		#endregion


		#region 並び順

		protected override string GetOrderString()
		{
			// Stays empty, so this table supplies no order terms.
			string orderString = string.Empty;

			return orderString;
		}

		#endregion
	}
}
