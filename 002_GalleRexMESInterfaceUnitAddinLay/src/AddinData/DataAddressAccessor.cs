/*
 * Reads and edits the "DADDR" table of a ToolAddinData, whose rows are keyed by a TAG_ID and
 * COMP_ID pair and carry a DEV_ID and a DATA byte array. It also converts between that table and
 * the DataAddress list of a MappingList. Single-row methods look rows up with Rows.Find on the
 * two-part key, while tag-wide and device-wide methods filter with DataTable.Select or LINQ.
 * Methods scoped by a RALLEVIK_ID join DADDR to the "ACS" table on DEV_ID, so a DADDR row whose
 * device has no ACS row drops out of their results. Most methods return an AMResult, NG when a key
 * or row is missing, and leave the table alone when GetTable fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using System.Data;

using GalleRex.MESInterfaceUnit.AddinLayer.Common;

using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    // DataAdress accessor
    internal static class DataAddressAccessor
    {
        // get data
        internal static AMResult GetData(
            ToolAddinData toolAddinData,
            ushort tagID,
            ushort compID,
            out byte[] data)
        {
            // Looks up the row keyed by (tagID, compID) and hands back its DATA array. data stays
            // null on every failure path, so callers must check the result first. Find relies on
            // the table's primary key being TAG_ID followed by COMP_ID, the order of the key
            // array.
            data = null;

            AMResult result = AMResult.OK;

            // Get table
            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // select row
                DataRow row = table.Rows.Find(new object[] { tagID, compID });
                if (row != null)
                {
                    // Field<byte[]> yields null for a DBNull DATA value, so a row without data
                    // still returns OK with data null.
                    data = row.Field<byte[]>("DATA");
                }
                else
                {
                    // A missing key pair is the only NG case once the table has been fetched.
                    result = AMResult.NG;
                }
            }

            return result;
        }

        // set data
        internal static AMResult SetData(
            ToolAddinData toolAddinData,
            ushort tagID,
            ushort compID,
            ushort devID,
            byte[] data)
        {
            // Get table
            DataTable table;
            // Inserts or updates the row for (tagID, compID). An existing row has DEV_ID and DATA
            // overwritten in place; otherwise a new row is built and added. Both paths return OK,
            // so callers cannot tell an insert from an update. FromMappingInfo writes every child
            // entry through this method.
            AMResult result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // select row
                DataRow row = table.Rows.Find(new object[] { tagID, compID });
                if (row != null)
                {
                    // update
                    row["DEV_ID"] = devID;
                    row["DATA"] = data;
                }
                else
                {
                    // add row
                    row = table.NewRow();
                    // Key columns are set only on a new row; an existing row already holds this
                    // key, so only DEV_ID and DATA change there.
                    row["TAG_ID"] = tagID;
                    row["COMP_ID"] = compID;
                    row["DEV_ID"] = devID;
                    row["DATA"] = data;
                    table.Rows.Add(row);
                } // if
            } // if

            return result;
        }

        // remove data
        internal static AMResult RemoveData(
            ToolAddinData toolAddinData,
            ushort tagID,
            ushort compID)
        {
            // Deletes the single row for (tagID, compID) and returns NG when it does not exist,
            // whereas RemoveTagData and RemoveDataByDevID return OK even when nothing matched.
            AMResult result = AMResult.OK;

            // Get table
            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // select row
                DataRow row = table.Rows.Find(new object[] { tagID, compID });
                if (row != null)
                {
                    // remove
                    table.Rows.Remove(row);
                }
                else
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }

        internal static AMResult GetRow(
            ToolAddinData toolAddinData,
            ushort tagID,
            ushort compID,
            out DataRow row)
        {
            // Returns the table's own row, so writes to it change the table directly; row stays
            // null and the result is NG when the key is absent.
            row = null;

            AMResult result = AMResult.OK;

            // Get table
            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // select row
                row = table.Rows.Find(new object[] { tagID, compID });
                if (row == null)
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }

        internal static AMResult SetRow(
            ToolAddinData toolAddinData,
            DataRow row)
        {
            // Stores a row that may belong to another table or be detached. Its values are copied
            // into a fresh row of this table, any existing row with the same TAG_ID and COMP_ID is
            // removed, and the copy is added. The passed row itself is not attached here, so the
            // caller keeps it.
            AMResult result = AMResult.OK;

            // Get table
            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // select row
                DataRow newrow = table.NewRow();
                // Copying ItemArray needs the source row to have the same columns in the same
                // order as DADDR.
                newrow.ItemArray = row.ItemArray;
                // Removing the old row first lets the add below store a replacement for the same
                // key without a duplicate-key conflict.
                DataRow oldrow = table.Rows.Find(new object[] { newrow["TAG_ID"], newrow["COMP_ID"] });
                if (oldrow != null)
                {
                    // update
                    table.Rows.Remove(oldrow);
                }
                // A ConstraintException from Add, such as a key or unique violation, is turned
                // into NG instead of propagating.
                try
                {
                    // add row
                    table.Rows.Add(newrow);
                }
                catch(ConstraintException)
                {
                    result = AMResult.NG;
                }
            } // if

            return result;
        }

        // Delete DataAddres table at TagID
        internal static AMResult RemoveTagData(
            ToolAddinData toolAddinData,
            ushort tagID)
        {
            // Removes every row of one tag; for example, tag 12 gives the filter "TAG_ID = 12". OK
            // is returned even when the tag has no rows.
            AMResult result = AMResult.OK;

            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                // Select returns an array snapshot, so removing rows from the table inside the
                // loop does not disturb the enumeration. InvariantCulture keeps the number in the
                // filter free of culture-specific formatting.
                DataRow[] rows = table.Select(string.Format(CultureInfo.InvariantCulture,
                    "{0} = {1}", "TAG_ID", tagID));
                foreach (DataRow row in rows)
                {
                    table.Rows.Remove(row);
                }
            }

            return result;
        }

        internal static AMResult GetTagInfo(
            ToolAddinData toolAddinData,
            ushort tagID,
            out DataRow[] rows)
        {
            DataTable table;
            AMResult result = toolAddinData.GetTable("DADDR", out table);
            // rows remains null when the table cannot be fetched, which separates that failure
            // from an empty match.
            rows = null;
            if (result == AMResult.OK)
            {
                // Select returns an empty array when the tag has no rows, so an unknown tag gives
                // OK with an empty array.
                rows = table.Select(string.Format(CultureInfo.InvariantCulture,
                    "{0} = {1}", "TAG_ID", tagID));
                if (rows == null)
                {
                    result = AMResult.NG;
                }
            }

            return result;
        }

        internal static AMResult SortToolAddinData(
            ToolAddinData toolAddinData)
        {
            // Rewrites the table so its rows are stored in ascending TAG_ID, then COMP_ID order.
            // It sorts a DataView, copies it with ToTable and re-adds the copied values.
            AMResult result = AMResult.OK;

            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                DataView dataView = new DataView(table);
                dataView.Sort = string.Format("{0},{1}", "TAG_ID", "COMP_ID");
                DataTable sortedTable = dataView.ToTable();
                // Clearing detaches every current row, so DataRow references obtained earlier, for
                // example from GetRow or GetTagInfo, no longer belong to the table. The re-added
                // rows are new objects with RowState Added.
                table.Rows.Clear();
                foreach (DataRow sortedRow in sortedTable.Rows)
                {
                    table.Rows.Add(sortedRow.ItemArray);
                }
            }

            return result;
        }

        internal static AMResult CopyTagData(
            ToolAddinData toolAddinData,
            ushort srcTagID,
            ushort dstTagID)
        {
            DataTable table;
            // Duplicates every component row of srcTagID under dstTagID, keeping COMP_ID, DEV_ID
            // and DATA. For example, copying tag 3 with components 1 and 2 to tag 5 adds rows
            // (5,1) and (5,2).
            AMResult result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                DataRow[] rows = table.Select(string.Format(CultureInfo.InvariantCulture,
                    "{0} = {1}", "TAG_ID", dstTagID));

                // The copy is refused with NG when the destination tag already has any row, so
                // this method does not overwrite or mix into existing data of dstTagID. Copying a
                // tag onto itself is refused the same way unless it has no rows.
                if (rows.Length > 0)
                {
                    result = AMResult.NG;
                }
                else
                {
                    DataRow[] srcrows = table.Select(string.Format(CultureInfo.InvariantCulture,
                        "{0} = {1}", "TAG_ID", srcTagID));

                    DataRow newrow;
                    foreach (DataRow srcrow in srcrows)
                    {
                        // Each copy is a new row, so the source rows are unchanged; a source tag
                        // with no rows adds nothing and still returns OK.
                        newrow = table.NewRow();
                        newrow.ItemArray = srcrow.ItemArray;
                        newrow["TAG_ID"] = dstTagID;
                        table.Rows.Add(newrow);
                    }
                } // if
            }

            return result;
        }

        // To MappingList
        internal static AMResult ToMappingInfo(
            ToolAddinData toolAddinData,
            ushort RallevikID,
            ref MappingList mappingList)
        {
            // Rebuilds mappingList.DataAddress as a flat list keyed from 1, for devices whose ACS
            // row has the given RALLEVIK_ID. First it adds one parent entry per tag, then one
            // child entry per tag-component row, and each child points to its parent through
            // ParentKey.
            AMResult result = AMResult.OK;

            uint nCountKey = 1;
            Dictionary<ushort, uint> dictTagDataKeys = new Dictionary<ushort, uint>();
            // The list is replaced before the tables are fetched, so an NG return leaves
            // mappingList with an empty DataAddress list.
            mappingList.SetDataAddress(new SortedList<uint, DataAddressMap>());

            // get ACS
            DataTable tableACS;
            result = toolAddinData.GetTable("ACS", out tableACS);
            if (result != AMResult.OK)
            {
                return AMResult.NG;
            }

            // get DADDR
            DataTable tableDADDR;
            result = toolAddinData.GetTable("DADDR", out tableDADDR);
            if (result != AMResult.OK)
            {
                return AMResult.NG;
            }

            // Joins DADDR to ACS on DEV_ID and keeps tags whose device belongs to the requested
            // ID. Distinct leaves each TAG_ID once even when it has many components.
            var results1 = from dataAddr in tableDADDR.AsEnumerable()
                            join acs in tableACS.AsEnumerable()
                            on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                            where (ushort)acs["RALLEVIK_ID"] == RallevikID
                            orderby dataAddr["TAG_ID"]
                            select dataAddr["TAG_ID"];
            var results2 = results1.Distinct();
            foreach (var result1 in results2)
            {
                // A parent entry uses ParentKey 0, carries the TAG_ID as ID and has no binary
                // data. dictTagDataKeys remembers each tag's key for the child pass.
                DataAddressMap dataAddressMap = new DataAddressMap();
                dataAddressMap.ParentKey = 0;
                dataAddressMap.ID = (ushort)result1;
                dataAddressMap.SetSeparatedBinary(null);

                mappingList.DataAddress.Add((uint)nCountKey, dataAddressMap);
                dictTagDataKeys.Add((ushort)result1, (uint)nCountKey);
                nCountKey++;
            }

            // Uses the same join and filter as the parent pass, so every child's TAG_ID already
            // has a key in dictTagDataKeys. Tag 10 with components 1 and 2 and tag 20 with
            // component 1 give keys 1 and 2 for the tags, then keys 3 and 4 under parent 1 and key
            // 5 under parent 2.
            var results3 = from dataAddr in tableDADDR.AsEnumerable()
                            join acs in tableACS.AsEnumerable()
                            on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                            where (ushort)acs["RALLEVIK_ID"] == RallevikID
                            orderby dataAddr["TAG_ID"], dataAddr["COMP_ID"]
                            select new DataAddressResultView
                            {
                                tagID = dataAddr.Field<ushort>("TAG_ID"),
                                compID = dataAddr.Field<ushort>("COMP_ID"),
                                devID = dataAddr.Field<ushort>("DEV_ID"),
                                separatedBin = dataAddr.Field<byte[]>("DATA"),
                            };

            foreach (var result3 in results3)
            {
                DataAddressMap dataAddressMap = new DataAddressMap();
                dataAddressMap.ParentKey = dictTagDataKeys[result3.tagID];
                dataAddressMap.ID = result3.compID;
                dataAddressMap.SetSeparatedBinary(result3.separatedBin);

                mappingList.DataAddress.Add((uint)nCountKey, dataAddressMap);
                // mappingList.Accessory must already hold every joined DEV_ID as a key, because
                // IndexOfKey returns -1 for a missing key and Values[-1] throws. The child's key
                // goes into that accessory's DataAddressKeys, which FromMappingInfo reads back to
                // find each child's DEV_ID.
                int nCountIndex = mappingList.Accessory.IndexOfKey(result3.devID);
                mappingList.Accessory.Values[nCountIndex].DataAddressKeys.Add((uint)nCountKey);
                nCountKey++;
            }

            return AMResult.OK;
        }

        internal static AMResult ToMappingInfo(
            ToolAddinData toolAddinData,
            ushort RallevikID,
            List<ushort> listTagID,
            ref MappingList mappingList)
        {
            // Works like the overload above, but only tags listed in listTagID are included. A
            // listed tag with no matching row produces no entry, and numbering still starts at 1.
            AMResult result = AMResult.OK;

            uint nCountKey = 1;
            Dictionary<ushort, uint> dictTagDataKeys = new Dictionary<ushort, uint>();
            mappingList.SetDataAddress(new SortedList<uint, DataAddressMap>());

            // get ACS
            DataTable tableACS;
            result = toolAddinData.GetTable("ACS", out tableACS);
            if (result != AMResult.OK)
            {
                return AMResult.NG;
            }

            // get DADDR
            DataTable tableDADDR;
            result = toolAddinData.GetTable("DADDR", out tableDADDR);
            if (result != AMResult.OK)
            {
                return AMResult.NG;
            }

            // listTagID.Contains is a linear search run for every joined row; a null list throws
            // once the query is enumerated.
            var results1 = from dataAddr in tableDADDR.AsEnumerable()
                           join acs in tableACS.AsEnumerable()
                           on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                           where (ushort)acs["RALLEVIK_ID"] == RallevikID && listTagID.Contains(dataAddr.Field<ushort>("TAG_ID"))
                           orderby dataAddr["TAG_ID"]
                           select dataAddr["TAG_ID"];
            var results2 = results1.Distinct();
            foreach (var result1 in results2)
            {
                DataAddressMap dataAddressMap = new DataAddressMap();
                dataAddressMap.ParentKey = 0;
                dataAddressMap.ID = (ushort)result1;
                dataAddressMap.SetSeparatedBinary(null);

                mappingList.DataAddress.Add((uint)nCountKey, dataAddressMap);
                dictTagDataKeys.Add((ushort)result1, (uint)nCountKey);
                nCountKey++;
            }

            // This filter must match the parent query exactly, or dictTagDataKeys would lack a tag
            // and the lookup below would throw KeyNotFoundException.
            var results3 = from dataAddr in tableDADDR.AsEnumerable()
                           join acs in tableACS.AsEnumerable()
                           on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                           where (ushort)acs["RALLEVIK_ID"] == RallevikID && listTagID.Contains(dataAddr.Field<ushort>("TAG_ID"))
                           orderby dataAddr["TAG_ID"], dataAddr["COMP_ID"]
                           select new DataAddressResultView
                           {
                               tagID = dataAddr.Field<ushort>("TAG_ID"),
                               compID = dataAddr.Field<ushort>("COMP_ID"),
                               devID = dataAddr.Field<ushort>("DEV_ID"),
                               separatedBin = dataAddr.Field<byte[]>("DATA"),
                           };

            foreach (var result3 in results3)
            {
                DataAddressMap dataAddressMap = new DataAddressMap();
                dataAddressMap.ParentKey = dictTagDataKeys[result3.tagID];
                dataAddressMap.ID = result3.compID;
                dataAddressMap.SetSeparatedBinary(result3.separatedBin);

                mappingList.DataAddress.Add((uint)nCountKey, dataAddressMap);
                // As in the other overload, a DEV_ID missing from mappingList.Accessory makes this
                // index -1 and the next line throw.
                int nCountIndex = mappingList.Accessory.IndexOfKey(result3.devID);
                mappingList.Accessory.Values[nCountIndex].DataAddressKeys.Add((uint)nCountKey);
                nCountKey++;
            }

            return AMResult.OK;
        }


        // From MappingList
        internal static AMResult FromMappingInfo(
            ToolAddinData toolAddinData,
            MappingList mappingList)
        {
            // Writes the child entries of mappingList back into DADDR through SetData, the inverse
            // of ToMappingInfo. TAG_ID comes from the parent entry's ID, COMP_ID from the child's
            // ID, and DEV_ID from the accessory whose DataAddressKeys holds the child's key.
            AMResult result = AMResult.OK;

            // Maps each data-address key to its owning accessory key. A key listed under two
            // accessories is ambiguous and returns NG before the table is touched.
            Dictionary<uint, ushort> dictAcsKeyDevID = new Dictionary<uint, ushort>();
            // make dictionary
            foreach (var accessoryItr in mappingList.Accessory)
            {
                ushort nAcsID = accessoryItr.Key;
                AccessoryMap accessoryMap = accessoryItr.Value;
                foreach (var itr in accessoryMap.DataAddressKeys)
                {
                    if (dictAcsKeyDevID.ContainsKey(itr))
                    {
                        return AMResult.NG;
                    }

                    dictAcsKeyDevID.Add(itr, nAcsID);
                }
            }

            // set DataAddress table
            foreach (var dataAddrItr in mappingList.DataAddress)
            {
                uint nKey = dataAddrItr.Key;
                DataAddressMap dataAddressMap = dataAddrItr.Value;

                // if child
                if (dataAddressMap.ParentKey != 0)
                {
                    // Parent entries (ParentKey 0) are skipped, since tags are stored only through
                    // child rows. The parent key must exist in DataAddress, or the indexer throws
                    // KeyNotFoundException.
                    ushort nTagID = mappingList.DataAddress[dataAddressMap.ParentKey].ID;

                    // A child that no accessory claims has no DEV_ID, so the loop stops with NG;
                    // rows written by earlier iterations stay in the table.
                    if (dictAcsKeyDevID.ContainsKey(nKey) == false)
                    {
                        result = AMResult.NG;
                        break;
                    }
                    ushort nDevID = dictAcsKeyDevID[nKey];

                    // Existing rows are updated and new ones added; DADDR rows with no entry in
                    // the list are kept.
                    result = SetData(toolAddinData, nTagID, dataAddressMap.ID, nDevID, dataAddressMap.GetSeparatedBinary());
                    if (result != AMResult.OK)
                        break;
                }
            }

            return result;
        }

        internal static AMResult GetTagIDList(
            ToolAddinData toolAddinData,
            out List<ushort> tagIDList)
        {
            AMResult result = AMResult.OK;

            // tagIDList is always a new list, and it stays empty when either table cannot be
            // fetched.
            tagIDList = new List<ushort>();

            // get DADDR
            DataTable tableDADDR = null;
            result = toolAddinData.GetTable("DADDR", out tableDADDR);

            // get ACS
            DataTable tableACS = null;
            if (result == AMResult.OK)
            {
                result = toolAddinData.GetTable("ACS", out tableACS);
            }

            if (result == AMResult.OK)
            {
                // Collects TAG_IDs sorted ascending before duplicates are dropped, across all
                // RALLEVIK_IDs. A tag whose rows all use a DEV_ID missing from ACS is left out.
                var results = from dataAddr in tableDADDR.AsEnumerable()
                              join acs in tableACS.AsEnumerable()
                              on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                              orderby dataAddr["TAG_ID"]
                              select dataAddr.Field<ushort>("TAG_ID");
                var distinctResults = results.Distinct();
                foreach (var itr in distinctResults)
                {
                    tagIDList.Add(itr);
                }
            }

            return result;
        }

        internal static AMResult GetTagIDListByRallevikID(
            ToolAddinData toolAddinData,
            ushort rallevikID,
            out List<Tuple<ushort, ushort>> tagIDList)
        {
            AMResult result = AMResult.OK;

            // Fills one (TAG_ID, COMP_ID) pair per joined row for devices of rallevikID, ordered
            // by tag then component; DEV_ID and DATA are not returned.
            tagIDList = new List<Tuple<ushort, ushort>>();

            // get DADDR
            DataTable tableDADDR = null;
            result = toolAddinData.GetTable("DADDR", out tableDADDR);

            // get ACS
            DataTable tableACS = null;
            if (result == AMResult.OK)
            {
                result = toolAddinData.GetTable("ACS", out tableACS);
            }

            if (result == AMResult.OK)
            {
                var results = from dataAddr in tableDADDR.AsEnumerable()
                              join acs in tableACS.AsEnumerable()
                              on dataAddr["DEV_ID"] equals acs["DEV_ID"]
                              where (ushort)acs["RALLEVIK_ID"] == rallevikID
                              orderby dataAddr["TAG_ID"], dataAddr["COMP_ID"]
                              select new DataAddressResultView
                              {
                                  tagID = dataAddr.Field<ushort>("TAG_ID"),
                                  compID = dataAddr.Field<ushort>("COMP_ID"),
                              };

                foreach (var itr in results)
                {
                    tagIDList.Add(new Tuple<ushort, ushort>(itr.tagID, itr.compID));
                }
            }

            return result;
        }

        internal static AMResult GetUsedRallevikIdList(
            ToolAddinData toolAddinData,
            ushort tagID,
            out List<ushort> listRallevikID,
            out List<ushort> listDevID)
        {
            // Finds which devices a tag's rows use and which RALLEVIK_IDs those devices belong to.
            // The returned result reflects only fetching the two tables.
            AMResult result = AMResult.OK;
            AMResult result1 = AMResult.OK;

            // get DADDR
            DataTable tableDADDR = null;

            // get ACS
            DataTable tableACS = null;

            listDevID = new List<ushort>();
            listRallevikID = new List<ushort>();
            // get DADDR
            result = toolAddinData.GetTable("DADDR", out tableDADDR);
            // get ACS
            if (result == AMResult.OK)
            {
                result = toolAddinData.GetTable("ACS", out tableACS);
            }

            if (result == AMResult.OK)
            {
                // get DevID list
                var results = from dataAddr in tableDADDR.AsEnumerable()
                              where (ushort)dataAddr["TAG_ID"] == tagID
                              orderby dataAddr["DEV_ID"]
                              select dataAddr.Field<ushort>("DEV_ID");
                // DEV_IDs come straight from DADDR without a join, so a device missing from ACS
                // still appears in listDevID but adds no RALLEVIK_ID.
                var distinctResults = results.Distinct();
                foreach (var itr in distinctResults)
                {
                    listDevID.Add(itr);
                }

                foreach (var devID in listDevID)
                {
                    DataRow accessoryRow;
                    // Each device is looked up through AccessoryAccessor.GetRow; failed lookups or
                    // missing rows are skipped and do not turn the result into NG.
                    result1 = AccessoryAccessor.GetRow(toolAddinData, devID, out accessoryRow);
                    if ((result1 == AMResult.OK) && (accessoryRow != null))
                    {
                        ushort nRallevikID = accessoryRow.Field<ushort>("RALLEVIK_ID");
                        // Keeps each RALLEVIK_ID once, in first-met order while walking devices by
                        // ascending DEV_ID; devices 4 and 7 both under ID 2 give the single entry
                        // 2.
                        if (!listRallevikID.Contains(nRallevikID))
                        {
                            listRallevikID.Add(nRallevikID);
                        }
                    }
                }
            }

            return result;
        }

        // CreateDeviceTagComponentToken
        internal static DeviceTagComponentToken CreateDeviceTagComponentToken(DataRow rowTag, DataRow rowComp)
        {
            // Builds a token from two rows: rowComp supplies the start address, data type code and
            // string length, and rowTag supplies the array settings. These ushort columns must be
            // non-null, since Field<ushort> throws on DBNull.
            DeviceTagComponentToken deviceTagComponentToken = new DeviceTagComponentToken();

            deviceTagComponentToken.DeviceMemoryStart = rowComp["TP_ADDR"].ToString();
            deviceTagComponentToken.DataType = rowComp.Field<ushort>("DT_TYP_CD");
            deviceTagComponentToken.StringLength = rowComp.Field<ushort>("STR_SZ");

            ushort ArrayFlag = rowTag.Field<ushort>("ARY_FG");
            // Array flag 0 means a single value: type 0, size 1 and no block size.
            if (ArrayFlag == 0)
            {
                deviceTagComponentToken.ArrayType = 0;
                deviceTagComponentToken.ArraySize = 1;
                deviceTagComponentToken.ArrayBlockSize = 0;
            }
            else
            {
                ushort ArrayTypeCode = rowTag.Field<ushort>("ARY_TYP_CD");
                // Type code 1 is a fixed array; any other code with a nonzero array flag becomes a
                // variable array, type 2.
                if (1 == ArrayTypeCode)
                {
                    // Fixed Array
                    deviceTagComponentToken.ArrayType = 1;
                    deviceTagComponentToken.ArraySize = rowTag.Field<ushort>("ARY_SZ");
                    deviceTagComponentToken.ArrayBlockSize = 0;
                }
                else
                {
                    ushort ArrayBlockFlag = rowTag.Field<ushort>("ARY_BLK_FG");
                    // Block size is read only when ARY_BLK_FG is nonzero. ARY_FG 1, ARY_TYP_CD 2,
                    // ARY_BLK_FG 1, ARY_SZ 10 and ARY_BLK_SZ 4 give type 2, size 10 and block size
                    // 4; with ARY_BLK_FG 0 the block size would be 0.
                    if (ArrayBlockFlag == 0)
                    {
                        // Variable Array (Blocking Off)
                        deviceTagComponentToken.ArrayType = 2;
                        deviceTagComponentToken.ArraySize = rowTag.Field<ushort>("ARY_SZ");
                        deviceTagComponentToken.ArrayBlockSize = 0;
                    }
                    else
                    {
                        // Variable Array (Blocking On)
                        deviceTagComponentToken.ArrayType = 2;
                        deviceTagComponentToken.ArraySize = rowTag.Field<ushort>("ARY_SZ");
                        deviceTagComponentToken.ArrayBlockSize = rowTag.Field<ushort>("ARY_BLK_SZ");
                    }
                }
            }

            return deviceTagComponentToken;
        }

        internal static AMResult RemoveDataByDevID(
            ToolAddinData toolAddinData,
            ushort devID)
        {
            // Removes every row that uses devID, whatever its tag; devID 7 gives the filter
            // "DEV_ID = 7". OK is returned even when no row matched, and the array from Select
            // allows removing rows inside the loop.
            AMResult result = AMResult.OK;

            DataTable table;
            result = toolAddinData.GetTable("DADDR", out table);
            if (result == AMResult.OK)
            {
                DataRow[] rows = table.Select(string.Format("{0} = {1}", "DEV_ID", devID));
                foreach (DataRow row in rows)
                {
                    table.Rows.Remove(row);
                }
            }

            return result;
        }
       
    } // class DataAddressAccessor
} // namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
