using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using System;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
	/// <summary>
	/// システムアドインデータ・バージョン情報テーブルアクセサクラス
	/// </summary>
	internal static class VersionInfoAccessor
	{
		/// <summary>
		/// バージョン情報取得処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="rallevikID">RALLEVIK_ID</param>
		/// <param name="swVer">SW_VER</param>
		/// <param name="subVer">SB_VER</param>
		/// <param name="rmesopdVer">RO_VER</param>
		/// <param name="productName">PD_NM_JP/PD_NM_EN</param>
		/// <param name="publisher">PUB</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult GetData(ToolAddinData toolAddinData, ushort rallevikID,
			out ushort swVer, out ushort subVer, out ushort rmesopdVer, out string productName, out string publisher)
		{
			AMResult result = AMResult.OK;

			// The outputs are reset first, so on NG or ERROR callers get 0 and empty strings
			// rather than stale values.
			swVer = 0;
			subVer = 0;
			rmesopdVer = 0;
			productName = string.Empty;
			publisher = string.Empty;

			DataTable dtVersionInfo;
			result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				// Rows.Find needs a primary key on the VER table (RALLEVIK_ID). Without one it throws
				// instead of returning null.
				DataRow drVersionInfo = dtVersionInfo.Rows.Find(rallevikID);
				if (drVersionInfo != null)
				{
					swVer = drVersionInfo.Field<ushort>("SW_VER");
					subVer = drVersionInfo.Field<ushort>("SB_VER");
					rmesopdVer = drVersionInfo.Field<ushort>("RO_VER");
					// Only the exact culture name "ja-JP" picks the Japanese name. Every other
					// culture, including a bare "ja", falls back to PD_NM_EN.
					if (CommonLayer.CommonInterface.LanguageInfoDataIf.GetCultureName().Equals("ja-JP"))
					{
						productName = drVersionInfo.Field<string>("PD_NM_JP");
					}
					else
					{
						productName = drVersionInfo.Field<string>("PD_NM_EN");
					}
					publisher = drVersionInfo.Field<string>("PUB");
				}
				else
				{
					// NG means the table was read but this RALLEVIK_ID has no row. It is kept apart
					// from a GetTable failure, whose result is passed through unchanged.
					result = AMResult.NG;
				}
			}

			return result;
		}
		/// <summary>
		/// バージョン情報全取得処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="dtVersionInfo">バージョン情報(VER)のコピー</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult GetAllData(ToolAddinData toolAddinData, out DataTable dtVersionInfo)
		{
			AMResult result = AMResult.OK;

			dtVersionInfo = null;
			DataTable dtVersionInfo2;
			result = toolAddinData.GetTable("VER", out dtVersionInfo2);
			if (result == AMResult.OK)
			{
				// A copy is returned so that callers can edit or dispose it without touching the
				// stored VER table.
				dtVersionInfo = dtVersionInfo2.Copy();
			}

			return result;
		}

		/// <summary>
		/// バージョン情報設定処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="rallevikID">RALLEVIK_ID</param>
		/// <param name="swVer">SW_VER</param>
		/// <param name="subVer">SB_VER</param>
		/// <param name="rmesopdVer">RO_VER</param>
		/// <param name="deviceTypeName">DEV_NM</param>
		/// <param name="productNameJP">PD_NM_JP</param>
		/// <param name="productNameEN">PD_NM_EN</param>
		/// <param name="publisher">PUB</param>
		/// <param name="modelName">MDL</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult SetData(ToolAddinData toolAddinData, ushort rallevikID,
			ushort swVer, ushort subVer, ushort rmesopdVer, string deviceTypeName, string productNameJP, string productNameEN, string publisher, string modelName)
		{
			DataTable dtVersionInfo;
			AMResult result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				// This is an upsert. An existing RALLEVIK_ID row is overwritten field by field,
				// otherwise a new row is added. Either way the result stays OK.
				DataRow drFind = dtVersionInfo.Rows.Find(rallevikID);
				if (drFind != null)
				{
					drFind["SW_VER"] = swVer;
					drFind["SB_VER"] = subVer;
					drFind["RO_VER"] = rmesopdVer;
					drFind["DEV_NM"] = deviceTypeName;
					drFind["PD_NM_JP"] = productNameJP;
					drFind["PD_NM_EN"] = productNameEN;
					drFind["PUB"] = publisher;
					drFind["MDL"] = modelName;
				}
				else
				{
					// RALLEVIK_ID is set only on a new row, because on an existing row it is the key
					// that was just found.
					drFind = dtVersionInfo.NewRow();
					drFind["RALLEVIK_ID"] = rallevikID;
					drFind["SW_VER"] = swVer;
					drFind["SB_VER"] = subVer;
					drFind["RO_VER"] = rmesopdVer;
					drFind["DEV_NM"] = deviceTypeName;
					drFind["PD_NM_JP"] = productNameJP;
					drFind["PD_NM_EN"] = productNameEN;
					drFind["PUB"] = publisher;
					drFind["MDL"] = modelName;
					// Rows.Add throws if the row breaks a table constraint, for example a null in
					// a non-null column.
					dtVersionInfo.Rows.Add(drFind);
				}
			}
			return result;
		}
		/// <summary>
		/// バージョン情報削除処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="rallevikID">RALLEVIK_ID</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult RemoveData(ToolAddinData toolAddinData, ushort rallevikID)
		{
			AMResult result = AMResult.OK;
			DataTable dtVersionInfo;
			result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				DataRow drVersionInfo = dtVersionInfo.Rows.Find(rallevikID);
				if (drVersionInfo != null)
				{
					// Rows.Remove detaches the row at once instead of marking it Deleted, so no
					// deleted-row state is left for later change tracking.
					dtVersionInfo.Rows.Remove(drVersionInfo);
				}
				else
				{
					result = AMResult.NG;
				}
			}

			return result;
		}
		/// <summary>
		/// 全バージョン情報削除処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult RemoveAllData(ToolAddinData toolAddinData)
		{
			AMResult result = AMResult.OK;
			DataTable dtVersionInfo;
			result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				// This clears all rows with no per-row Deleted state. An empty table still returns
				// OK.
				dtVersionInfo.Rows.Clear();
			}

			return result;
		}
		/// <summary>
		/// システムアドインデータ・バージョン情報取得処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="rallevikID">RALLEVIK_ID</param>
		/// <param name="row">システムアドインデータ・バージョン情報</param>
		/// <returns>処理結果(OK/NG/ERROR)</returns>
		internal static AMResult GetRow(ToolAddinData toolAddinData, ushort rallevikID, out DataRow row)
		{
			row = null;
			AMResult result = AMResult.OK;
			DataTable dtVersionInfo;
			result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				// This returns the live row, not a copy, so edits by the caller change the VER
				// table directly.
				row = dtVersionInfo.Rows.Find(rallevikID);

				if (row == null)
				{
					result = AMResult.NG;
				}
			}
			return result;
		}

		/// <summary>
		/// アドイン名称取得処理
		/// </summary>
		/// <param name="toolAddinData">アクセス対象ツールアドインデータ</param>
		/// <param name="rallevikID">RALLEVIK_ID</param>
		/// <returns>アドイン名称</returns>
		internal static string GetKindName(ToolAddinData toolAddinData, ushort rallevikID)
		{
			// Any failure, whether the table is missing or the RALLEVIK_ID is unknown, yields an empty
			// string. Callers cannot tell the two apart from the return value.
			AMResult result = AMResult.OK;

			string name = string.Empty;

			DataTable dtVersionInfo;
			result = toolAddinData.GetTable("VER", out dtVersionInfo);
			if (result == AMResult.OK)
			{
				DataRow drVersionInfo = dtVersionInfo.Rows.Find(rallevikID);
				if (drVersionInfo != null)
				{
					if (CommonLayer.CommonInterface.LanguageInfoDataIf.GetCultureName().Equals("ja-JP"))
					{
						name = drVersionInfo.Field<string>("PD_NM_JP");
					}
					else
					{
						name = drVersionInfo.Field<string>("PD_NM_EN");
					}
				}
			}

			return name;
		}
	}
}
