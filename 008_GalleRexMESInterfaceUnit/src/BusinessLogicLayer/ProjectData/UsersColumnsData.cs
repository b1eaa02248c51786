/*
 * Wraps one row of the USR table as a user entry, with typed properties for id, name, password,
 * order and delete flag read from and written to the row. The user name alone identifies the entry
 * for uniqueness checks, and ChangeID replaces the user id whenever the remap list has a users
 * entry covering it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// ユーザ情報の情報操作クラスです。
	/// </summary>
	class UsersColumnsData : ColumnsData
	{
		#region USR
		/// <summary>
		/// ユーザIDを取得または設定します。
		/// </summary>
		public UInt16 UserId { get { return ToUInt16(m_row["USR_ID"]); } set { m_row["USR_ID"] = value; } }
		/// <summary>
		/// ユーザ名を取得または設定します。
		/// </summary>
		public string UserName { get { return ToString(m_row["USR_NM"]); } set { m_row["USR_NM"] = value; } }
		/// <summary>
		/// パスワードを取得または設定します。
		/// </summary>
		public string Password { get { return ToString(m_row["PSW"]); } set { m_row["PSW"] = value; } }
		/// <summary>
		/// 順序を取得または設定します。
		/// </summary>
		public UInt16 Order { get { return ToUInt16(m_row["ODR"]); } set { m_row["ODR"] = value; } }
		/// <summary>
		/// データの削除サインを取得または設定します。
		/// </summary>
		public UInt16 DeleteFlg { get { return ToUInt16(m_row["DLT_FG"]); } set { m_row["DLT_FG"] = value; } }
		#endregion
		
		/// <summary>
		/// ユニークの名前のセットを取得します。
		/// </summary>
		public override string UniqueName
		{
			get
			{
				// The name alone is the key, so two users with the same name count as duplicates.
				return UserName;
			}
		}
		
		/// <summary>
		/// ユニークの名前と対応しているカラムの名前を取得します。
		/// </summary>
		public override string UniqueNameColumnsName
		{
			get
			{
				return "USR_NM";
			}
		}
			
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public UsersColumnsData()
		{
			// A blank row from the USR schema gives a new entry columns to fill.
			System.Data.DataTable dt = new System.Data.DataTable();
			GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.TableDefinition.CreateDataTable(1, "USR", out dt);
			Row = dt.NewRow();
		}
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="row">DataRowです。</param>
		public UsersColumnsData(DataRow row)
		{
			Row=row;
		}
		/// <summary>
		/// 引数にあるDataTableを本クラスに割り当てたリストを返します。
		/// </summary>
		/// <param name="dt">DataTableです。</param>
		/// <returns>本クラスに割り当てたリストを返します。</returns>
		public static List<UsersColumnsData> GetLists(DataTable dt)
		{
			// One wrapper per row in table order; an empty table gives an empty list.
			List<UsersColumnsData> columnsDatas = new List<UsersColumnsData>();

			foreach (DataRow row in dt.Rows)
			{
				columnsDatas.Add(new UsersColumnsData(row));
			}
			return columnsDatas;
		}
		/// <summary>
		/// 新しいIDに更新します。
		/// </summary>
		/// <param name="changeIDinfo">新旧のIDが入った情報です。</param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			// Without a users remap entry, or when GetNewID returns false, UserId is left
			// unchanged.
			UsersChangedIDInfo info = UsersChangedIDInfo.GetUserChangedIDInfo(changeIDinfo);
			if (null != info)
			{
				if (info.GetNewID(UserId))
				{
					UserId = info.NewUserID;
				}
			}
		}
	}
}
