/*
 * Turns the record numbers read from the imported CSV tables (job, tag, tag component, global and
 * local variable, target device, target server, access table and access field) into compact
 * 1-based IDs. Initialize reads each table through CSVDataTableManager, sorts its distinct numbers
 * ascending, and numbers them 1, 2, 3 in that order, keeping the results in static dictionaries
 * that every lookup method shares. For tag components and access fields the key is a pair, and
 * numbering starts again at 1 under each tag or table. Initialize must run before any Get method;
 * afterwards each Get method returns the stored ID, or 0 for a number that was not in the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CommonLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport.Information
{
    /// <summary>
    /// Static, so there is one set of tables for the whole process; calling Initialize again
    /// replaces every table with one built from the current CSV data.
    /// </summary>
    internal static class InfoOrder2ID
    {
        /// <summary>
        /// Each map is null until Initialize has run, so a Get call made before then throws
        /// NullReferenceException on ContainsKey.
        /// </summary>
        static Dictionary<UInt16, UInt16> dicOrder2JobID;
        static Dictionary<UInt16, UInt16> dicOrder2TagID;
        /// <summary>
        /// Keyed by (TAG NO, COMPONENT NO). Tuple compares by its items, so a new tuple with the
        /// same numbers finds the entry.
        /// </summary>
        static Dictionary<Tuple<UInt16,UInt16>, UInt16> dicOrder2TagCompID;
        static Dictionary<UInt16, UInt16> dicOrder2GVarID;
        static Dictionary<UInt16, UInt16> dicOrder2LVarID;
        static Dictionary<UInt16, UInt16> dicOrder2DeviceID;
        static Dictionary<UInt16, UInt16> dicOrder2ServerID;
        static Dictionary<UInt16, UInt16> dicOrder2TableID;
        static Dictionary<Tuple<UInt16,UInt16>, UInt16> dicOrder2FieldID;
        //------------------------------------------------------------------
        //	brief: Builds all order number to ID tables
        //------------------------------------------------------------------
        internal static void Initialize()
        {
            // Each builder reads only its own CSV table, so the call order does not change any
            // result.
            CreateDicJobID();
            CreateDicTagID();
            CreateDicTagCompID();
            CreateDicGVarID();
            CreateDicLVarID();
            CreateDicDeviceID();
            CreateDicServerID();
            CreateDicTableID();
            CreateDicFieldID();
        }
        //------------------------------------------------------------------
        //	brief: JOB NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicJobID()
        {
            // A new dictionary is made each time, so entries from an earlier Initialize never
            // remain.
            dicOrder2JobID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.JOB, out dtInfo);

            // The query is lazy, so it only runs in the foreach below. Rows are sorted by the
            // parsed number, and Distinct keeps that order while dropping repeated numbers. An
            // empty cell gives "" from ToString, so Parse throws FormatException; a value above
            // 65535 throws OverflowException; a missing column name throws ArgumentException from
            // the row indexer.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["JOB NO"].ToString())).
                         Select(row => new {Order = UInt16.Parse(row["JOB NO"].ToString()) }).
                         Distinct();

            // Example: JOB NO values 10, 4, 10, 25 sort to 4, 10, 10, 25 and reduce to 4, 10, 25,
            // which map to IDs 1, 2, 3. Starting at 1 leaves 0 free as the "not found" value of
            // the Get methods.
            UInt16 id = 1;
            foreach (var val in result)
            {
                // Add would throw on a repeated key, but Distinct has already removed repeated
                // numbers, so each key arrives only once.
                dicOrder2JobID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: TAG NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicTagID()
        {
            dicOrder2TagID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DEVICE_TAG, out dtInfo);

            // Same scheme as the job table, using the TAG NO column of the device tag table.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["TAG NO"].ToString())).
                         Select(row => new { Order = UInt16.Parse(row["TAG NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2TagID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: TAG NO / COMPONENT NO -> ID
        //	memo : IDs restart at 1 for each tag
        //------------------------------------------------------------------
        private static void CreateDicTagCompID()
        {
            dicOrder2TagCompID = new Dictionary<Tuple<UInt16, UInt16>, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DEVICE_TAG_COMPONENT, out dtInfo);

            // Sorted by tag and then by component, so all components of one tag come together and
            // in rising component order; Distinct drops rows whose pair is repeated.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["TAG NO"].ToString())).
                         ThenBy(row => UInt16.Parse(row["COMPONENT NO"].ToString())).
                         Select(row => new
                         {
                             TagNo = UInt16.Parse(row["TAG NO"].ToString()),
                             CompNo = UInt16.Parse(row["COMPONENT NO"].ToString())
                         }).
                         Distinct();

            // TagOrder holds the tag whose components are being numbered. It starts at 0, so a
            // first tag numbered 0 does not trigger the reset, but id already starts at 1, so the
            // result is the same.
            UInt16 TagOrder = 0;
            UInt16 id = 1;
            foreach (var val in result)
            {
                // A new tag number means the previous tag's group has ended, so numbering
                // restarts. Example: pairs (3,5), (3,9), (7,2) become IDs 1, 2, 1.
                if(TagOrder != val.TagNo)
                {
                    id = 1;
                    TagOrder = val.TagNo;
                }
                // The ID depends only on the component's place within its tag, so two different
                // tags can both hold ID 1.
                dicOrder2TagCompID.Add(new Tuple<UInt16, UInt16>(val.TagNo, val.CompNo), id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: global VARIABLE NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicGVarID()
        {
            dicOrder2GVarID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.GLOBAL_VARIABLE, out dtInfo);

            // Numbers taken from the VARIABLE NO column of the global variable table and numbered
            // apart from the local variables.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["VARIABLE NO"].ToString())).
                         Select(row => new {Order = UInt16.Parse(row["VARIABLE NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2GVarID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: local VARIABLE NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicLVarID()
        {
            dicOrder2LVarID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.LOCAL_VARIABLE, out dtInfo);

            // Uses the same VARIABLE NO column name as the global table but reads the local
            // variable table, so local and global IDs both start at 1 and can overlap.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["VARIABLE NO"].ToString())).
                         Select(row => new { Order = UInt16.Parse(row["VARIABLE NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2LVarID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: TARGET DEVICE NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicDeviceID()
        {
            dicOrder2DeviceID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TARGET_DEVICE, out dtInfo);

            // Numbered from the TARGET DEVICE NO column, in the same way as jobs.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["TARGET DEVICE NO"].ToString())).
                         Select(row => new { Order = UInt16.Parse(row["TARGET DEVICE NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2DeviceID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: TARGET SERVER NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicServerID()
        {
            dicOrder2ServerID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TARGET_SERVER, out dtInfo);

            // Numbered from the TARGET SERVER NO column, in the same way as jobs.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["TARGET SERVER NO"].ToString())).
                         Select(row => new { Order = UInt16.Parse(row["TARGET SERVER NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2ServerID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: ACCESS TABLE NO -> ID
        //------------------------------------------------------------------
        private static void CreateDicTableID()
        {
            dicOrder2TableID = new Dictionary<UInt16, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.ACCESS_TABLE, out dtInfo);

            // Numbered from the ACCESS TABLE NO column of the access table CSV. The field map
            // below is built from a separate CSV, so a table number can appear in one map and not
            // in the other.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["ACCESS TABLE NO"].ToString())).
                         Select(row => new { Order = UInt16.Parse(row["ACCESS TABLE NO"].ToString()) }).
                         Distinct();

            UInt16 id = 1;
            foreach (var val in result)
            {
                dicOrder2TableID.Add(val.Order, id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: ACCESS TABLE NO / ACCESS FIELD NO -> ID
        //	memo : IDs restart at 1 for each table
        //------------------------------------------------------------------
        private static void CreateDicFieldID()
        {
            dicOrder2FieldID = new Dictionary<Tuple<UInt16, UInt16>, UInt16>();

            DataTable dtInfo;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.ACCESS_FIELD, out dtInfo);

            // Sorted by table and then by field, so each table's fields come together and the
            // restart below gives per-table positions.
            var result = dtInfo.AsEnumerable().
                         OrderBy(row => UInt16.Parse(row["ACCESS TABLE NO"].ToString())).
                         ThenBy(row => UInt16.Parse(row["ACCESS FIELD NO"].ToString())).
                         Select(row => new {
                                            TableNo = UInt16.Parse(row["ACCESS TABLE NO"].ToString()),
                                            FieldNo = UInt16.Parse(row["ACCESS FIELD NO"].ToString())
                                           }).
                         Distinct();

            // Works like TagOrder: example pairs (1,4), (1,8), (2,4) become IDs 1, 2, 1.
            UInt16 TableOrder = 0;
            UInt16 id = 1;
            foreach (var val in result)
            {
                // Changes of table number are detected only between neighbouring entries, which
                // holds because the query sorted by table first.
                if (TableOrder != val.TableNo)
                {
                    id = 1;
                    TableOrder = val.TableNo;
                }
                // The key is the pair of numbers, so the same field number under two tables gives
                // two separate entries.
                dicOrder2FieldID.Add(new Tuple<UInt16, UInt16>(val.TableNo, val.FieldNo), id++);
            }
        }
        //------------------------------------------------------------------
        //	brief: JOB NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetJobID(UInt16 order)
        {
            // 0 is the result when the number is absent; real IDs start at 1, so a caller can test
            // for 0 to find a number that was not in the CSV.
            UInt16 jobId = 0;

               // ContainsKey followed by the indexer searches the dictionary twice; the result is
               // the same as a single TryGetValue.
               if (dicOrder2JobID.ContainsKey(order))
            {
                jobId = dicOrder2JobID[order];
            }

            return jobId;
        }

        //------------------------------------------------------------------
        //	brief: TAG NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetTagID(UInt16 order)
        {
            UInt16 tagId = 0;

               if (dicOrder2TagID.ContainsKey(order))
            {
                tagId = dicOrder2TagID[order];
            }

            return tagId;
        }

        //------------------------------------------------------------------
        //	brief: TAG NO / COMPONENT NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetTagCompID(UInt16 tagNo, UInt16 tagCompNo)
        {
            UInt16 compId = 0;
            // A new tuple is built for the lookup; it matches the stored key because Tuple
            // equality compares the two numbers, not the object.
            Tuple<UInt16, UInt16> key = new Tuple<UInt16,UInt16>(tagNo, tagCompNo);

            // Returns 0 both when the tag is unknown and when the tag exists but lacks that
            // component number.
            if (dicOrder2TagCompID.ContainsKey(key))
            {
                compId = dicOrder2TagCompID[key];
            }

            return compId;
        }

        //------------------------------------------------------------------
        //	brief: global VARIABLE NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetGlobalVerID(UInt16 order)
        {
            // Looks only in the global variable map; a local variable number must be passed to
            // GetLocalVerID.
            UInt16 varId = 0;

               if (dicOrder2GVarID.ContainsKey(order))
            {
                varId = dicOrder2GVarID[order];
            }

            return varId;
        }

        //------------------------------------------------------------------
        //	brief: local VARIABLE NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetLocalVerID(UInt16 order)
        {
            // Looks only in the local variable map, which is numbered on its own, so the same
            // number can give a different ID than GetGlobalVerID.
            UInt16 varId = 0;

               if (dicOrder2LVarID.ContainsKey(order))
            {
                varId = dicOrder2LVarID[order];
            }

            return varId;
        }

        //------------------------------------------------------------------
        //	brief: TARGET DEVICE NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetDeviceID(UInt16 order)
        {
            // Looks up the map built from TARGET DEVICE NO; an absent number gives 0.
            UInt16 deviceId = 0;

               if (dicOrder2DeviceID.ContainsKey(order))
            {
                deviceId = dicOrder2DeviceID[order];
            }

            return deviceId;
        }
        //------------------------------------------------------------------
        //	brief: TARGET SERVER NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetServerID(UInt16 order)
        {
            // Looks up the map built from TARGET SERVER NO; an absent number gives 0.
            UInt16 serverId = 0;

               if (dicOrder2ServerID.ContainsKey(order))
            {
                serverId = dicOrder2ServerID[order];
            }

            return serverId;
        }
        //------------------------------------------------------------------
        //	brief: ACCESS TABLE NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetTableID(UInt16 order)
        {
            // Looks up the map built from ACCESS TABLE NO; an absent number gives 0.
            UInt16 tableId = 0;

               if (dicOrder2TableID.ContainsKey(order))
            {
                tableId = dicOrder2TableID[order];
            }

            return tableId;
        }
        //------------------------------------------------------------------
        //	brief: ACCESS TABLE NO / ACCESS FIELD NO -> ID
        //	return : ID, 0 if not found
        //------------------------------------------------------------------
        internal static UInt16 GetFieldID(UInt16 tableNo, UInt16 fieldNo)
        {
            UInt16 fieldId = 0;
               // The pair is (table, field) in that order, matching how the keys were stored;
               // swapping the arguments finds a different entry or none.
               Tuple<UInt16, UInt16> key = new Tuple<UInt16,UInt16>(tableNo, fieldNo);

            // Example: after the pairs (1,4), (1,8), (2,4) were loaded, GetFieldID(1, 8) returns
            // 2, GetFieldID(2, 4) returns 1, and GetFieldID(2, 8) returns 0.
            if (dicOrder2FieldID.ContainsKey(key))
            {
                fieldId = dicOrder2FieldID[key];
            }

            return fieldId;
        }
    }
}
