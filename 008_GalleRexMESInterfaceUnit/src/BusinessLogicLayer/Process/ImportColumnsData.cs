/*
 * Wraps one row of an import list table so its type, parent type and update columns can be read
 * and written as typed properties, each getter converting the cell with the base-class helpers and
 * each setter writing the value into the row. GetLists turns a whole table into wrappers, and two
 * predicates classify a row by its type code and update type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
	/// <summary>
	/// インポートCSVファイルの情報操作クラスです。
	/// </summary>
	class ImportColumnsData : ProjectData.ColumnsData
	{
		#region IMPORT_LIST
		/// <summary>
		/// 種別IDを取得または設定します。
		/// </summary>
		public UInt16 TypeId { get { return ToUInt16(m_row["TYPE_ID"]); } set { m_row["TYPE_ID"] = value; } }
		/// <summary>
		/// 種別名を取得または設定します。
		/// </summary>
		public string TypeName { get { return ToString(m_row["TYPE_NAME"]); } set { m_row["TYPE_NAME"] = value; } }
		/// <summary>
		/// 種別コードを取得または設定します。
		/// </summary>
		public UInt16 TypeCode { get { return ToUInt16(m_row["TYPE_CODE"]); } set { m_row["TYPE_CODE"] = value; } }
		/// <summary>
		/// 種別順序を取得または設定します。
		/// </summary>
		public UInt16 TypeOrder { get { return ToUInt16(m_row["TYPE_ORDER"]); } set { m_row["TYPE_ORDER"] = value; } }
		/// <summary>
		/// 親種別IDを取得または設定します。
		/// </summary>
		public UInt16 TypeParentId { get { return ToUInt16(m_row["TYPE_PARENT_ID"]); } set { m_row["TYPE_PARENT_ID"] = value; } }
		/// <summary>
		/// 親種別コードを取得または設定します。
		/// </summary>
		public UInt16 TypeParentCode { get { return ToUInt16(m_row["TYPE_PARENT_CODE"]); } set { m_row["TYPE_PARENT_CODE"] = value; } }
		/// <summary>
		/// 更新種別を取得または設定します。
		/// </summary>
		public UInt16 UpdateType { get { return ToUInt16(m_row["UPDATE_TYPE"]); } set { m_row["UPDATE_TYPE"] = value; } }
		/// <summary>
		/// 更新種別IDを取得または設定します。
		/// </summary>
		public UInt16 UpdateTypeId { get { return ToUInt16(m_row["UPDATE_TYPE_ID"]); } set { m_row["UPDATE_TYPE_ID"] = value; } }
		/// <summary>
		/// 更新種別親IDを取得または設定します。
		/// </summary>
		public UInt16 UpdateTypeParentId { get { return ToUInt16(m_row["UPDATE_TYPE_PARENT_ID"]); } set { m_row["UPDATE_TYPE_PARENT_ID"] = value; } }
		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="row">DataRowです。</param>
		public ImportColumnsData(DataRow row)
		{
			// The row is handed to the base class through Row, and every property below reads and
			// writes that row.
			Row = row;
		}
		/// <summary>
		/// 引数にあるDataTableを本クラスに割り当てたリストを返します。
		/// </summary>
		/// <param name="dt">DataTableです。</param>
		/// <returns>本クラスに割り当てたリストを返します。</returns>
		public static List<ImportColumnsData> GetLists(DataTable dt)
		{
			// One wrapper per row in table order; an empty table yields an empty list, not null.
			List<ImportColumnsData> columnsDatas = new List<ImportColumnsData>();

			foreach (DataRow row in dt.Rows)
			{
				columnsDatas.Add(new ImportColumnsData(row));
			}
			return columnsDatas;
		}
		/// <summary>
		/// 省略しているデバイスNo.が有効であるかを判定します。
		/// </summary>
		/// <returns></returns>
		public bool IsDeviceNo1()
		{
			// True only when TypeCode is 3 and either TypeId or UpdateTypeId is 1; for example
			// TypeCode 3, TypeId 2, UpdateTypeId 1 gives true, while TypeCode 2 gives false
			// whatever the ids are.
			bool ret = false;
			// 種類なら
			if (3 == TypeCode)
			{
				// デバイスNo.が1かチェック
				if ((1 == this.TypeId) || (1 == this.UpdateTypeId))
				{
					ret = true;
				}
			}
			return ret;
		}
		/// <summary>
		/// 更新データか
		/// </summary>
		/// <returns></returns>
		public bool IsUpdateData()
		{
			// Update types 1 and 2 both count as update data; 0 or any other value gives false.
			bool ret = false;
			if (1 == this.UpdateType)
			{
				ret = true;
			}
			else if (2 == this.UpdateType)
			{
				ret = true;
			}
			return ret;
		}
	}
}
