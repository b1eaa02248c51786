/*
 * Reads and edits the add-in registry held in the "ADDIN" DataTable that ToolAddinInfo.GetTable
 * hands back. Each method fetches that table again and, in most cases, finds an add-in by its
 * RALLEVIK_ID primary key. SetData is the only method that adds rows. Enable, Disable,
 * SetDeviceKindName and GetRow return NG until SetData has registered the ID. Methods that return
 * a plain value instead of AMResult fold a failed GetTable into the same default as a missing
 * add-in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer;
using GalleRex.MESInterfaceUnit.CommonLayer;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo
{
    /// <summary>
    /// Holds no state of its own, so every call takes the ToolAddinInfo whose table it reads or
    /// edits.
    /// </summary>
    static class AddinInfoAccessor
    {
        /// <summary>
        /// 指定したアドインの種類名を取得
        /// </summary>
        /// <returns>種類名</returns>
        internal static string GetKindName(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            AMResult wkResult = AMResult.OK;
            String retKindName = String.Empty;

            DataTable addinTable;
            // The method returns only a string, so a failed GetTable and an unregistered ID look
            // the same to the caller: both give an empty kind name.
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // Rows.Find needs a primary key on the table and looks up RALLEVIK_ID; when no row
                // matches, the kind name stays empty.
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // 言語取得
                    String language = CommonInterface.LanguageInfoDataIf.GetCultureName();

                    // アドイン種類名を決定
                    // 対象言語が日本語の場合、日本語のアドイン種類名を取得
                    if (language.Equals("ja-JP"))
                    {
                        // Field<String> returns null when the cell holds DBNull, so a registered
                        // add-in can give null here rather than an empty string.
                        retKindName = row.Field<String>("PD_NM_JP");
                    }
                    else
                    {
                        // Any culture name other than exactly "ja-JP" reads the English column,
                        // for example "en-US" or the neutral "ja".
                        retKindName = row.Field<String>("PD_NM_EN");
                    }
                }
            }

            return retKindName;
        }

        /// <summary>
        /// 全アドイン状態を取得
        /// </summary>
        /// <param name="dtAddinInfo">アドイン状態データテーブル</param>
        internal static AMResult GetAllData(ToolAddinInfo toolAddinInfo, out DataTable dtAddinInfo)
        {
            AMResult wkResult = AMResult.OK;
            // On failure the out table stays null, so callers must check the result before using
            // it.
            dtAddinInfo = null;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // An empty filter selects every row, and the sort string puts the copy in
                // ascending RALLEVIK_ID order whatever order the rows were added in.
                DataRow[] selectRow = addinTable.Select(String.Empty, "RALLEVIK_ID ASC");

                // Clone copies the columns and constraints, including the primary key, but no
                // rows. The caller gets a detached copy, and edits to it leave the ADDIN table
                // unchanged.
                dtAddinInfo = addinTable.Clone();

                foreach (DataRow selectItem in selectRow)
                {
                    DataRow row = dtAddinInfo.NewRow();
                    // A DataRow can belong to only one table, so values are copied through
                    // ItemArray into a new row. For example, rows added with IDs 5, 2 and 9 arrive
                    // in the copy as 2, 5, 9.
                    row.ItemArray = selectItem.ItemArray;
                    dtAddinInfo.Rows.Add(row);
                }
            }

            return wkResult;
        }

        /// <summary>
        /// アドイン状態に必要な情報を登録
        /// </summary>
        /// <param name="contextInfo">アドイン解析関数に渡す情報</param>
        /// <param name="installState">アドイン状態(AMInstallState構造体参照)</param>
        internal static AMResult SetData(ToolAddinInfo toolAddinInfo, AddinContextInfo contextInfo, UInt16 installState)
        {
            // Left unassigned here because GetTable sets it on every path, and that result is
            // returned as is.
            AMResult wkResult;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // An existing RALLEVIK_ID is overwritten in place and a new one is appended, so one
                // call both registers and updates and never makes a duplicate key.
                DataRow row = addinTable.Rows.Find(contextInfo.rallevikID);
                if (row != null)
                {
                    // The update branch rewrites every column except RALLEVIK_ID and DEV_NM. A
                    // device name set by SetDeviceKindName therefore survives a later SetData for
                    // the same ID.
                    row["SW_VER"] = contextInfo.swVer;
                    row["SB_VER"] = contextInfo.subVer;
                    row["RO_VER"] = contextInfo.rmesopdVer;
                    row["PD_NM_JP"] = contextInfo.kindNameJP;
                    row["PD_NM_EN"] = contextInfo.kindNameEN;
                    row["PUB"] = contextInfo.publisher;
                    row["MDL"] = contextInfo.typeName;
                    // installState is stored without checking. GetAddinUsable later hands back
                    // whatever value was stored here, and GetAddedRallevikIdList lists the ID only
                    // when it equals AMInstallState.Enable.
                    row["STT"] = installState;
                    row["CM_TST_ADR"] = contextInfo.comTestDataAddr;
                }
                else
                {
                    // A new row leaves DEV_NM at its column default until SetDeviceKindName is
                    // called for this ID.
                    row = addinTable.NewRow();
                    // The key is set before Rows.Add, which checks the primary-key constraint. The
                    // Find above has already shown the ID is absent.
                    row["RALLEVIK_ID"] = contextInfo.rallevikID;
                    row["SW_VER"] = contextInfo.swVer;
                    row["SB_VER"] = contextInfo.subVer;
                    row["RO_VER"] = contextInfo.rmesopdVer;
                    row["PD_NM_JP"] = contextInfo.kindNameJP;
                    row["PD_NM_EN"] = contextInfo.kindNameEN;
                    row["PUB"] = contextInfo.publisher;
                    row["MDL"] = contextInfo.typeName;
                    row["STT"] = installState;
                    row["CM_TST_ADR"] = contextInfo.comTestDataAddr;
                    addinTable.Rows.Add(row);
                }
            }
            return wkResult;
        }

        /// <summary>
        /// アドイン情報を削除
        /// </summary>
        /// <param name="rallevikID">削除するアドインのOPD_ID</param>
        internal static AMResult RemoveData(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            AMResult wkResult = AMResult.OK;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // DataRowCollection.Remove takes the row out of the table at once rather than
                    // marking it Deleted, so Find and Count no longer see it.
                    addinTable.Rows.Remove(row);
                }
                else
                {
                    // NG here means the RALLEVIK_ID was not registered; a failed GetTable result is
                    // passed back unchanged.
                    wkResult = AMResult.NG;
                }
            }

            return wkResult;
        }

        /// <summary>
        /// 全てのアドイン情報を削除
        /// </summary>
        internal static AMResult RemoveAllData(ToolAddinInfo toolAddinInfo)
        {
            AMResult wkResult = AMResult.OK;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // Clearing an empty table still gives OK. Afterwards GetAddinNum returns 0, and
                // every ID lookup returns NG or the default value.
                addinTable.Rows.Clear();
            }

            return wkResult;
        }

        /// <summary>
        /// 指定したアドイン状態取得
        /// </summary>
        internal static AMResult GetRow(ToolAddinInfo toolAddinInfo, UInt16 rallevikID, out DataRow row)
        {
            // row is null on both failure paths. NG means an unregistered ID only when GetTable
            // itself succeeded.
            row = null;
            AMResult wkResult = AMResult.OK;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // Unlike the copy from GetAllData, this is the table's own row, so the caller's
                // writes to it change the ADDIN table.
                row = addinTable.Rows.Find(rallevikID);
                if (row == null)
                {
                    wkResult = AMResult.NG;
                }
            }

            return wkResult;
        }

        /// <summary>
        /// 指定したアドインを使用可能にする
        /// </summary>
        /// <param name="rallevikID">使用可能にするアドインのOPD_ID</param>
        internal static AMResult EnableAddin(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            AMResult wkResult = AMResult.OK;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // Only STT changes. Unlike SetData, an unknown ID gives NG instead of adding a
                    // row.
                    row["STT"] = AMInstallState.Enable;
                }
                else
                {
                    wkResult = AMResult.NG;
                }
            }

            return wkResult;
        }

        /// <summary>
        /// 指定したアドインを使用不可能にする
        /// </summary>
        /// <param name="rallevikID">使用不可能にするアドインのOPD_ID</param>
        internal static AMResult DisableAddin(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            AMResult wkResult = AMResult.OK;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // Mirrors EnableAddin and writes only STT. Disable is also the value
                    // GetAddinUsable falls back to for unknown IDs.
                    row["STT"] = AMInstallState.Disable;
                }
                else
                {
                    wkResult = AMResult.NG;
                }
            }

            return wkResult;
        }

        /// <summary>
        /// アドインが存在するか判断
        /// </summary>
        internal static Boolean CheckAddinExist(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            AMResult wkResult = AMResult.OK;
            Boolean exist = false;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            // A failed GetTable yields false, the same answer as an absent ID.
            if (wkResult == AMResult.OK)
            {
                // Contains searches the primary key, so it needs the same keyed table that Find
                // relies on elsewhere.
                exist = addinTable.Rows.Contains(rallevikID);
            }

            return exist;
        }

        /// <summary>
        /// 登録アドイン数を取得
        /// </summary>
        internal static UInt16 GetAddinNum(ToolAddinInfo toolAddinInfo)
        {
            AMResult wkResult = AMResult.OK;
            UInt16 addinNum = 0;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // Counts every registered row whatever its STT. A failed GetTable gives 0, the
                // same as an empty table.
                addinNum = (UInt16)addinTable.Rows.Count;
            }

            return addinNum;
        }

        /// <summary>
        /// 指定したアドインの機種名を登録する
        /// </summary>
        internal static AMResult SetDeviceKindName(ToolAddinInfo toolAddinInfo, UInt16 rallevikID, String devTypeName)
        {
            AMResult wkResult;

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // Only DEV_NM is written, and SetData never overwrites it.
                    row["DEV_NM"] = devTypeName;
                }
                else
                {
                    wkResult = AMResult.NG;
                }
            }
            return wkResult;
        }

        /// <summary>
        /// 登録されているアドインのOPDIDリスト取得
        /// </summary>
        internal static AMResult GetAddedRallevikIdList(ToolAddinInfo toolAddinInfo, out List<UInt16> listRallevikID)
        {
            AMResult wkResult = AMResult.OK;
            // The list is created before GetTable, so the caller never receives null; on failure
            // it is simply empty.
            listRallevikID = new List<ushort>();

            DataTable addinTable;
            wkResult = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (wkResult == AMResult.OK)
            {
                // Keeps only enabled rows and returns their IDs in ascending order. For example, 3
                // Enable, 1 Disable and 2 Enable give [2, 3]. Field<UInt16> throws if STT holds
                // DBNull, so every row needs a stored state.
                var query = (addinTable.AsEnumerable()
                    // 有効アドインであるを判定する
                    .Where(row => row.Field<UInt16>("STT") == AMInstallState.Enable)
                    .OrderBy(row => row["RALLEVIK_ID"])
                    .Select(row => row["RALLEVIK_ID"])
                    .Distinct());

                // 取得したOPD_IDをリストに保存
                foreach (var item in query)
                {
                    // The unboxing cast needs RALLEVIK_ID to be stored as UInt16, or it throws
                    // InvalidCastException.
                    listRallevikID.Add((UInt16)item);
                }
            }
            return wkResult;
        }

        /// <summary>
        /// アドイン使用可能状態取得
        /// </summary>
        /// <param name="rallevikID">対象アドインのopdID</param>
        /// <returns>状態</returns>
        internal static UInt16 GetAddinUsable(ToolAddinInfo toolAddinInfo, UInt16 rallevikID)
        {
            // The NG start value is always replaced by the GetTable result before it is tested.
            var resultCode = AMResult.NG;     // アドインインフォ取得の結果
            // Disable is the default, so a failed fetch and an unknown RALLEVIK_ID both report the
            // add-in as unusable.
            UInt16 addinUsable = AMInstallState.Disable;

            DataTable addinTable;
            resultCode = toolAddinInfo.GetTable("ADDIN", out addinTable);
            if (resultCode == AMResult.OK)
            {
                // 対象アドインのアドイン情報を取得する
                DataRow row = addinTable.Rows.Find(rallevikID);
                if (row != null)
                {
                    // STTを取得してAMInstallStateを返す
                    addinUsable = row.Field<UInt16>("STT");
                }
                else
                {
                    // 指定したアドインが登録されていない場合は使用不可を返す
                    addinUsable = AMInstallState.Disable;
                }
            }

            return addinUsable;
        }
    }
}
