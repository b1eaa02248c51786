/*
 * Reads and writes addin accessory rows in the "ACS" table that each method fetches from the given
 * ToolAddinData. A row holds a device ID (the key used by Rows.Find), an operation ID
 * (RALLEVIK_ID) and a DATA byte array. Single-device methods get, upsert, remove, copy or replace
 * a row. The mapping methods turn the rows for one operation into AccessoryMap entries of a
 * MappingList, and FromMappingInfo writes them back through SetData. A failed GetTable result is
 * returned unchanged, and a missing device usually gives NG.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    internal static class AccessoryAccessor
    {

        /// <summary>
        /// アドイン専用補助データ取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="devID">デバイスID</param>
        /// <param name="data">OUT:取得データ</param>
        /// <returns></returns>
        internal static AMResult GetData(ToolAddinData toolAddinData, ushort devID, out byte[] data)
        {
            // Data stays null on every path except a found row, so callers should check the result
            // before using it.
            data = null;
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // Find with one key value depends on DEV_ID being the table's whole primary key.
                DataRow row = accessory.Rows.Find(new object[] { devID });

                if (row != null)
                {
                    // Field<byte[]> gives null when the stored DATA value is DBNull.
                    data = row.Field<byte[]>(AddinDB.AccessoryCol.DATA.ToString());
                }
                else
                {
                    // No row for the device: NG is returned and data stays null.
                    result = AMResult.NG;
                }
            }

            return result;
        }

        /// <summary>
        /// アドイン専用補助データ設定
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="devID">デバイスID</param>
        /// <param name="rallevikID">新規 オペID</param>
        /// <param name="data">新規 取得データ</param>
        /// <returns></returns>
        internal static AMResult SetData(ToolAddinData toolAddinData, ushort devID, ushort rallevikID, byte[] data)
        {
            DataTable accessory;
            AMResult result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // SetData is an upsert: it updates an existing row for the device or adds a new
                // one.
                DataRow row = accessory.Rows.Find(new object[] { devID });

                if (row != null)
                {
                    // The existing row is edited in place, so its key is unchanged and only the
                    // operation ID and data are replaced.
                    row[AddinDB.AccessoryCol.RALLEVIK_ID.ToString()] = rallevikID;
                    row[AddinDB.AccessoryCol.DATA.ToString()] = data;
                }
                else
                {
                    // A new row gets the device ID, operation ID and data. Any other columns keep
                    // their defaults.
                    row = accessory.NewRow();
                    row[AddinDB.AccessoryCol.DEV_ID.ToString()] = devID;
                    row[AddinDB.AccessoryCol.RALLEVIK_ID.ToString()] = rallevikID;
                    row[AddinDB.AccessoryCol.DATA.ToString()] = data;
                    accessory.Rows.Add(row);
                }
            }

            return result;
        }

        /// <summary>
        /// アドイン専用補助データ配列からの削除
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="devID">デバイスID</param>
        /// <returns></returns>
        internal static AMResult RemoveData(ToolAddinData toolAddinData, ushort devID)
        {
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                DataRow row = accessory.Rows.Find(new object[] { devID });

                if (row != null)
                {
                    // Rows.Remove detaches the row from the table. It is not marked Deleted the
                    // way row.Delete() would mark it.
                    accessory.Rows.Remove(row);
                }
                else
                {
                    // The device has no row, so nothing is removed and NG is returned.
                    result = AMResult.NG;
                }
            }

            return result;
        }

        /// <summary>
        /// アドイン専用補助データ複製
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="srcDevID">コピー元デバイスID</param>
        /// <param name="dstDevID">コピー先デバイスID</param>
        /// <returns></returns>
        internal static AMResult CopyData(ToolAddinData toolAddinData, ushort srcDevID, ushort dstDevID)
        {
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                DataRow rowAccessorySrc = accessory.Rows.Find(new object[] { srcDevID });
                // The copy fails when the source is absent or the destination already has a row.
                // For example, copying device 3 to device 7 when 7 exists returns NG and leaves
                // 7's data untouched.
                if (rowAccessorySrc == null)
                {
                    result = AMResult.NG;
                }
                else if (accessory.Rows.Contains(new object[] { dstDevID }))
                {
                    result = AMResult.NG;
                }
                else
                {
                    //アドイン専用補助データ情報複製
                    DataRow rowNewAccessory = accessory.NewRow();
                    // ItemArray copies every column value, including RALLEVIK_ID and DATA. Only
                    // the device ID is swapped afterwards.
                    rowNewAccessory.ItemArray = rowAccessorySrc.ItemArray;
                    //デバイスID更新
                    rowNewAccessory[AddinDB.AccessoryCol.DEV_ID.ToString()] = dstDevID;

                    // The row is added only after DEV_ID is set to the destination, so the key
                    // check sees the new ID.
                    accessory.Rows.Add(rowNewAccessory);
                }
            }

            return result;
        }

        /// <summary>
        /// アドイン専用補助データ情報取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="devID">デバイスID</param>
        /// <param name="row">OUT:取得行データ</param>
        /// <returns></returns>
        internal static AMResult GetRow(ToolAddinData toolAddinData, ushort devID, out DataRow row)
        {
            // Row is null unless the device is found.
            row = null;
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // Find returns the live table row, so a caller's edits to it change the table
                // directly.
                row = accessory.Rows.Find(new object[] { devID });
                if (row == null)
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }

        /// <summary>
        /// オペIDからのアドイン専用補助データ情報取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">オペID</param>
        /// <param name="rows">OUT:取得行データ配列</param>
        /// <returns></returns>
        internal static AMResult GetRowByRALLEVIKId(ToolAddinData toolAddinData, ushort rallevikID, out DataRow[] rows)
        {
            // Starting with an empty array means a GetTable failure hands back zero rows, not
            // null.
            rows = new DataRow[0];
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // With rallevikID 5 the filter is "RALLEVIK_ID = 5". Select returns all matching
                // rows, or an empty array when none match.
                rows = accessory.Select(string.Format("{0} = {1}", AddinDB.AccessoryCol.RALLEVIK_ID.ToString(), rallevikID));
                if (rows == null)
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }
        /// <summary>
        /// アドイン専用補助データ情報設定
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="row">取得行データ</param>
        /// <returns></returns>
        internal static AMResult SetRow(ToolAddinData toolAddinData, DataRow row)
        {
            AMResult result = AMResult.OK;

            DataRow rowAccessory;
            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);
            if (result == AMResult.OK)
            {
                // The incoming row may belong to another table. Its values are copied into a new
                // row of this table, which needs matching column order and types.
                rowAccessory = accessory.NewRow();
                rowAccessory.ItemArray = row.ItemArray;

                // The device ID is looked up from the copied values, so replacement is keyed on
                // the incoming row's DEV_ID.
                DataRow rowAcceSrc = accessory.Rows.Find(rowAccessory[AddinDB.AccessoryCol.DEV_ID.ToString()]);
                // 同じIDがあったら削除
                if (rowAcceSrc != null)
                {
                    // Removing the existing row first lets the Add below replace it and not clash
                    // on the key.
                    accessory.Rows.Remove(rowAcceSrc);
                }

                // A ConstraintException from Add becomes NG and is not thrown. By this point any
                // earlier row for that device is already removed.
                try
                {
                    accessory.Rows.Add(rowAccessory);
                }
                catch (ConstraintException)
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }



        /// <summary>
        /// 指定オペIDを使ったアドイン補助データの存在確認
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">参照先オペID</param>
        /// <returns>参照されているか</returns>
        internal static bool CheckAddinUsed(ToolAddinData toolAddinData, ushort rallevikID)
        {
            // False is also returned when the table cannot be fetched.
            bool isExist = false;

            DataTable accessory;
            AMResult result = toolAddinData.GetTable("ACS", out accessory);
            if (result == AMResult.OK)
            {
                // Builds a filter such as "RALLEVIK_ID = 5". The invariant culture keeps the number
                // free of culture-specific formatting.
                DataRow[] rows = accessory.Select(string.Format(CultureInfo.InvariantCulture,
                    "{0} = {1}",
                    AddinDB.AccessoryCol.RALLEVIK_ID.ToString(),
                    rallevikID));
                // A single matching row is enough to report the operation ID as used.
                if (0 < rows.Length)
                {
                    isExist = true;
                }
            }

            return isExist;
        }

        /// <summary>
        /// マッピング情報利用OP取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="listRallevikID">OP配列</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult GetUsedRallevikIdList(ToolAddinData toolAddinData, out List<ushort> listRallevikID)
        {
            AMResult result = AMResult.OK;
            listRallevikID = new List<ushort>();

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // Rows are sorted by operation ID before Distinct, which keeps first occurrences.
                // Operation IDs 4, 2, 4 give [2, 4]: sorted and unique.
                IEnumerable<object> ids =
                    accessory.AsEnumerable()
                    .OrderBy(row => row[AddinDB.AccessoryCol.RALLEVIK_ID.ToString()])
                    .Select(row => row[AddinDB.AccessoryCol.RALLEVIK_ID.ToString()]).Distinct();
                foreach (object id in ids)
                {
                    // This unboxing cast requires the column to hold ushort values exactly.
                    listRallevikID.Add((ushort)id);
                }
            }

            return result;
        }

        /// <summary>
        /// マッピング情報取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">オペID</param>
        /// <param name="mappingList">マッピング情報</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult ToMappingInfo(ToolAddinData toolAddinData, ushort rallevikID, ref MappingList mappingList)
        {
            AMResult result = AMResult.OK;
            // The accessory list is replaced before reading, so on a GetTable failure the caller
            // gets an empty list, not stale entries.
            mappingList.SetAccessory(new SortedList<ushort, AccessoryMap>());

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // Only rows for this operation are taken. The SortedList below orders entries by
                // device ID.
                IEnumerable<AccessoryResultView> query =
                    accessory.AsEnumerable()
                    .Where(
                        row => (row.Field<ushort>(AddinDB.AccessoryCol.RALLEVIK_ID.ToString()) == rallevikID))
                    .OrderBy(row => row[AddinDB.AccessoryCol.DEV_ID.ToString()])
                    .Select(row =>
                        new AccessoryResultView
                        {
                            deviceID = row.Field<ushort>(AddinDB.AccessoryCol.DEV_ID.ToString()),
                            separatedBin = row.Field<byte[]>(AddinDB.AccessoryCol.DATA.ToString())
                        })
                    .Distinct();
                foreach (AccessoryResultView view in query)
                {
                    AccessoryMap am = new AccessoryMap();
                    // The stored binary is handed to AccessoryMap as is; it is not parsed here.
                    am.SetSeparatedBinary(view.separatedBin);
                    mappingList.Accessory.Add(view.deviceID, am);
                }
            }

            return result;
        }

        /// <summary>
        /// マッピング情報取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">オペID</param>
        /// <param name="listDevID">絞込みデバイスID</param>
        /// <param name="mappingList">マッピング情報</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult ToMappingInfo(ToolAddinData toolAddinData, ushort rallevikID, List<ushort> listDevID, ref MappingList mappingList)
        {
            AMResult result = AMResult.OK;
            // As in the overload above, the accessory list is reset first, so failure leaves it
            // empty.
            mappingList.SetAccessory(new SortedList<ushort, AccessoryMap>());

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);

            if (result == AMResult.OK)
            {
                // Rows must match both the operation ID and the device list. Listed devices with
                // no row are skipped, and an empty list gives an empty result.
                IEnumerable<AccessoryResultView> query =
                    accessory.AsEnumerable()
                    .Where(
                        row => (row.Field<ushort>(AddinDB.AccessoryCol.RALLEVIK_ID.ToString()) == rallevikID) &&
                            listDevID.Contains(row.Field<ushort>(AddinDB.AccessoryCol.DEV_ID.ToString())))
                    .Select(row =>
                        new AccessoryResultView
                        {
                            deviceID = row.Field<ushort>(AddinDB.AccessoryCol.DEV_ID.ToString()),
                            separatedBin = row.Field<byte[]>(AddinDB.AccessoryCol.DATA.ToString())
                        })
                    .Distinct();
                foreach (AccessoryResultView view in query)
                {
                    AccessoryMap am = new AccessoryMap();
                    am.SetSeparatedBinary(view.separatedBin);
                    mappingList.Accessory.Add(view.deviceID, am);
                }
            }

            return result;
        }

        /// <summary>
        /// マッピング情報反映
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">オペID</param>
        /// <param name="mappingList">マッピング情報</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult FromMappingInfo(ToolAddinData toolAddinData, ushort rallevikID, MappingList mappingList)
        {
            AMResult result = AMResult.OK;
            ushort deviceId;
            AccessoryMap am;

            // Entries are written in ascending device order, each under the given operation ID.
            // Table rows for devices not in the mapping list are not touched, and an empty mapping
            // returns OK without changes.
            foreach (KeyValuePair<ushort, AccessoryMap> pair in mappingList.Accessory)
            {
                deviceId = pair.Key;
                am = pair.Value;

                // SetData fails only when GetTable fails. A failure therefore happens on the first
                // entry, before anything is written.
                result = SetData(toolAddinData, deviceId, rallevikID, am.GetSeparatedBinary());
                if (result != AMResult.OK)
                {
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// テーブルデータをデバイスIDで並べ替える
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult SortToolAddinData(ToolAddinData toolAddinData)
        {
            AMResult result = AMResult.OK;

            DataTable accessory;
            result = toolAddinData.GetTable("ACS", out accessory);
            if (result == AMResult.OK)
            {
                DataView sortDv = new DataView(accessory);
                // The view sorts ascending by device ID. ToTable materializes that order.
                sortDv.Sort = AddinDB.AccessoryCol.DEV_ID.ToString();
                // ToTable returns a new sorted table. Its rows are copied back so the table held
                // in toolAddinData takes the sorted row order.
                DataTable sortedAccessory = sortDv.ToTable();
                // Clear empties the live table. It is then refilled row by row from the sorted
                // copy, with the same values in device order.
                accessory.Rows.Clear();
                foreach (DataRow sortedRow in sortedAccessory.Rows)
                {
                    accessory.ImportRow(sortedRow);
                }
            }

            return result;
        }

        /// <summary>
        /// オペIDからのデバイスID取得
        /// </summary>
        /// <param name="toolAddinData">ツール・アドインデータ</param>
        /// <param name="rallevikID">オペレーション番号</param>
        /// <param name="devIDList">デバイス番号</param>
        /// <returns>成功／失敗</returns>
        internal static AMResult GetDevIDListByRallevikID(ToolAddinData toolAddinData, ushort rallevikID, out List<ushort> devIDList)
        {
            AMResult result = AMResult.OK;
            devIDList = new List<ushort>();

            DataRow[] rows;
            // The device IDs keep the order Select returned them in. No matching rows, or no
            // table, gives an empty list.
            result = GetRowByRALLEVIKId(toolAddinData, rallevikID, out rows);
            if (result == AMResult.OK)
            {
                ushort devId;
                foreach (DataRow row in rows)
                {
                    devId = row.Field<ushort>(AddinDB.AccessoryCol.DEV_ID.ToString());
                    devIDList.Add(devId);
                }
            }

            return result;
        }
    }
}
