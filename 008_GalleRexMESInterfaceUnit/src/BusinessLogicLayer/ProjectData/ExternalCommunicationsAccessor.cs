using System;
using System.Data;
using System.Linq;

using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
	/// 外部連携テーブルの処理を記述するクラスです。
	/// </summary>
	internal class ExternalCommunicationsAccessor : ProjectDataAccessor
    {
			#region [Constructor]

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="projectDatabase">紐付け用のProjectDatabaseオブジェクト</param>
				public ExternalCommunicationsAccessor(ProjectDatabase projectDatabase, string tableName)
						: base(projectDatabase, tableName)
            {
            }

			#endregion

						/// <summary>
						/// 定義IDを条件に、外部連携定義のフィルタリング結果のすべてのColumnを持つデータテーブルを返します。
						/// </summary>
						/// <param name="jobID">フィルタリング条件の定義ID（省略時は定義IDでのフィルタリングは行われません）</param>
						/// <param name="routineTypeCode">ルーチン種別コード</param>
						/// <param name="actionID">アクションID</param>
						public DataTable GetDataByKey(UInt16 jobID = 0, UInt16 routineTypeCode = 0, UInt16 actionID = 0)
						{
								// A non-zero action ID takes the keyed SelectData overload;
								// otherwise a filter string is built from the job and routine
								// type.
								if (actionID != 0)
								{
										return SelectData(jobID, routineTypeCode, actionID);
								}
								else
								{
										string filter = CreateFilterString(jobID, routineTypeCode, actionID);
										return SelectData(filter);
								}
						}

				#region 論理削除のデータが取れてきていないかどうかを確認するメソッドです。

						protected override bool IsLogicalDeleteData(DataRow row)
						{
								// A table without DLT_FG never treats a row as deleted; only the
								// value 1 marks a logical delete.
								return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<UInt16>("DLT_FG");
						}

						protected override string GetOrderString()
						{
						// Orders by job, routine type, then ODR; the action ID is not part of the
						// sort order.
						string order = string.Format("{0}, {1}, {2}", "JB_ID", "RTN_TYP_CD", "ODR");
								return order;
						}
				#endregion
						
				/// <summary>
						/// 定義IDを条件に、外部連携定義テーブルのデータを置き換えます。
						/// </summary>
						/// <param name="dt">定義IDが同じ外部連携定義のDataTable</param>
						public void ReplaceDataByKey(UInt16 jobID, DataTable dt)
						{
								// Deletes every row of the job and inserts the rows of dt in their
								// place.
								string filter = CreateFilterString(jobID, 0, 0);
								DeleteInsert(filter, dt);
						}

						/// <summary>
						/// DataTableを取得する際の条件を生成します。
						/// </summary>
						private string CreateFilterString(UInt16 jobID = 0, UInt16 routineTypeCode = 0, UInt16 actionID = 0)
						{
								// Each non-zero key replaces the whole filter with a longer one
								// that keeps the earlier keys, even when they are 0, except that a
								// job ID of 0 is left out of the routine type filter; with all keys
								// 0 the filter stays null.
								string filter = null;
								if (jobID != 0)
								{
										filter = string.Format("JB_ID={0}", jobID);
								}
								if (routineTypeCode != 0)
								{
										filter = jobID != 0
												? string.Format("JB_ID={0} and RTN_TYP_CD={1}", jobID, routineTypeCode)
												: string.Format("RTN_TYP_CD={0}", routineTypeCode);
								}
								if (actionID != 0)
								{
										filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}", jobID, routineTypeCode, actionID);
								}
								return filter;
						}
				}
}
