using System;
using System.Data;
using System.Globalization;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    /// <summary>
    /// Classify data address.
    /// </summary>
    internal class AccessoryOptimizer : System.IDisposable
    {
        /// <summary>
        /// Temporary storage.
        /// </summary>
        private System.Data.DataSet     m_optimizeAccessoryData;

        /// <summary>
        /// Oneshot Flag.
        /// </summary>
        private static bool m_oneShotFlag;

        /// <summary>
        /// Oneshot Flag.
        /// </summary>
        public static bool OneShotFlag
        {
            // Shared by every caller and kept until set again. SetAccessory and SetDataAddress
            // read it at their start to choose ONESHOT instead of NORMAL.
            set { m_oneShotFlag = value; }
        }

        /// <summary>
        /// Object of AccessoryOptimizer.
        /// </summary>
        private static AccessoryOptimizer s_instance = new AccessoryOptimizer();

        /// <summary>
        /// Constructor.
        /// </summary>
        internal AccessoryOptimizer()
        {

        }

        /// <summary>
        /// Initialize.
        /// </summary>
        internal void Initialize()
        {
            //Create Dataset.
            m_optimizeAccessoryData = new DataSet();

            //Create Accessory table.
            DataTable accessoryTable;
            // Initialize must run before any Keep or Set call, because until then the DataSet is
            // null. Calling it again discards kept device changes.
            GalleRex.MESInterfaceUnit.AddinLayer.AddinData.TableDefinition.Accessory(out accessoryTable);
            m_optimizeAccessoryData.Tables.Add(accessoryTable);

            //Create DataAddress table.
            DataTable dataAddressTable;
            GalleRex.MESInterfaceUnit.AddinLayer.AddinData.TableDefinition.DataAddress(out dataAddressTable);
            m_optimizeAccessoryData.Tables.Add(dataAddressTable);

            //Create table that stores Device ID information.
            DataTable changeDevTable = new DataTable("CHANGE_DEV");
            changeDevTable.Locale = CultureInfo.InvariantCulture;

            // Both passes unbox these values as UInt16, so the column type must stay UInt16.
            changeDevTable.Columns.Add("PRE_ID", typeof(UInt16));
            changeDevTable.Columns.Add("NEW_ID", typeof(UInt16));

            m_optimizeAccessoryData.Tables.Add(changeDevTable);
        }

        /// <summary>
        /// Dispose data.
        /// </summary>
        /// <param name="disposing">True:Execute managed object release.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_optimizeAccessoryData.Dispose();
            }
        }

        /// <summary>
        /// Process for releasing unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);   // Suppresses finalization.
        }

        /// <summary>
        /// Return the instance.
        /// </summary>
        /// <returns>ID Optimizer Instance.</returns>
        internal static AccessoryOptimizer Instance()
        {
            // This is always the same instance, created at type load. Its tables exist only after
            // Initialize.
            return s_instance;
        }

        /// <summary>
        /// Keep the association of the device ID before and after change.
        /// </summary>
        /// <param name="preDevID">Pre-change device ID.</param>
        /// <param name="newDevID">Post-change device ID.</param>
        internal void KeepChangeDevIDInfo(UInt16 preDevID, UInt16 newDevID)
        {
            DataTable changedDevTable = m_optimizeAccessoryData.Tables["CHANGE_DEV"];

            DataRow newRow = changedDevTable.NewRow();
            newRow["PRE_ID"] = preDevID;
            newRow["NEW_ID"] = newDevID;

            // Rows are appended as given, with no duplicate or no-change check.
            changedDevTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Set data.
        /// </summary>
        /// <returns>Result.</returns>
        internal bool SetData()
        {
            bool result = true;

            // Accessories move first, and data-address entries move only if that succeeded. Both
            // passes read the same CHANGE_DEV rows, which are not cleared here.
            result = SetAccessory();
            if (result == true)
            {
                result = SetDataAddress();
            }

            return result;
        }

        /// <summary>
        /// Make to new Accessory table, and save it.
        /// </summary>
        /// <returns>Process result.</returns>
        internal bool SetAccessory()
        {

            bool result = true;

            var tableName = TAUse.NORMAL;

            if (m_oneShotFlag == true)
            {
                tableName = TAUse.ONESHOT;
            }

            //Initialization
            m_optimizeAccessoryData.Tables["ACS"].Clear();
            //End of Initialization

            ToolAddinData toolAddinData = AddinManager.Instance().ToolAddinData(tableName);

            //Process
            //Get the data associated with device ID change.
            foreach (DataRow changedItem in m_optimizeAccessoryData.Tables["CHANGE_DEV"].Rows)
            {
                //Get one data of CHANGE_DEV table.
                UInt16 preDevID = (UInt16)changedItem["PRE_ID"];
                UInt16 newDevID = (UInt16)changedItem["NEW_ID"];

                //Get Accessory data.
                AMResult getDataResult = AMResult.OK;
                DataRow accessoryRow;
                // Only one accessory row is read per device ID. A kept device ID without an
                // accessory fails the whole pass.
                getDataResult = AccessoryAccessor.GetRow(toolAddinData, preDevID, out accessoryRow);

                if (getDataResult == AMResult.OK)
                {
                    //Store the result in temporary table.
                    DataTable tempAccessoryTable = m_optimizeAccessoryData.Tables["ACS"];
                    DataRow newRow = tempAccessoryTable.NewRow();
                    newRow["DEV_ID"] = newDevID;
                    newRow["RALLEVIK_ID"] = accessoryRow["RALLEVIK_ID"];
                    newRow["DATA"] = accessoryRow["DATA"];
                    tempAccessoryTable.Rows.Add(newRow);

                    //Delete the processed the data.
                    AMResult removeResult = AMResult.OK;
                    // Old rows are removed as they are read, and new rows are written only after
                    // the loop. This way a device swap such as 1 → 2 and 2 → 1 does not overwrite
                    // itself.
                    removeResult = AccessoryAccessor.RemoveData(AddinManager.Instance().ToolAddinData(tableName), preDevID);
                    if (removeResult != AMResult.OK)
                    {
                        //Error when deleting accessory data.
                        tempAccessoryTable.Rows.Remove(newRow);
                        RestoreAccessory(toolAddinData);
                        result = false;
                        // This early return and the ones below skip the sort and the final clear.
                        // The clear at the start of the next call removes any leftover temporary
                        // rows.
                        return result;
                    }
                }
                else
                {
                    //Failed to get accessory data.
                    RestoreAccessory(toolAddinData);
                    result = false;
                    return result;
                }
            }

            //Store accessory data in Accessory table, where was re-defined.
            foreach (DataRow row in m_optimizeAccessoryData.Tables["ACS"].Rows)
            {
                UInt16 devID = (UInt16)row["DEV_ID"];
                // These unboxing casts need the temporary columns to hold exactly UInt16 and
                // byte[].
                UInt16 rallevikID = (UInt16)row["RALLEVIK_ID"];
                byte[] data = (byte[])row["DATA"];

                AMResult addResult = AMResult.OK;
                addResult = AccessoryAccessor.SetData(AddinManager.Instance().ToolAddinData(tableName), devID, rallevikID, data);
                if (addResult != AMResult.OK)
                {
                    result = false;
                    return result;
                }
            }
            //End of Process

            //Sort accesory.
            AccessoryAccessor.SortToolAddinData(AddinManager.Instance().ToolAddinData(tableName));

            //Finalization.
            m_optimizeAccessoryData.Tables["ACS"].Clear();
            //End of Finalization  

            return result;
        }

        /// <summary>
        /// Write accessory rows already removed back under their pre-change device IDs.
        /// </summary>
        /// <param name="toolAddinData">Target tool add-in data.</param>
        private void RestoreAccessory(ToolAddinData toolAddinData)
        {
            DataTable tempAccessoryTable = m_optimizeAccessoryData.Tables["ACS"];
            DataTable changedDevTable = m_optimizeAccessoryData.Tables["CHANGE_DEV"];
            for (int i = 0; i < tempAccessoryTable.Rows.Count; i++)
            {
                DataRow row = tempAccessoryTable.Rows[i];
                AccessoryAccessor.SetData(toolAddinData, (UInt16)changedDevTable.Rows[i]["PRE_ID"], (UInt16)row["RALLEVIK_ID"], (byte[])row["DATA"]);
            }
            tempAccessoryTable.Clear();
        }

        /// <summary>
        /// Save the data that has device ID information of DataAddress changed.
        /// </summary>
        /// <returns>Process result.</returns>
        internal bool SetDataAddress()
        {
            bool result = true;

            var tableName = TAUse.NORMAL;

            if (m_oneShotFlag == true)
            {
                tableName = TAUse.ONESHOT;
            }

            //Initialization
            m_optimizeAccessoryData.Tables["DADDR"].Clear();
            //End of Initialization

            //Get DataAddress table
            ToolAddinData toolAddinData = AddinManager.Instance().ToolAddinData(tableName);
            AMResult dataResult = AMResult.OK;
            DataTable dataAddressTable;
            // If the table cannot be fetched, nothing is moved and the result is false. The sort
            // below still runs.
            dataResult = toolAddinData.GetTable("DADDR", out dataAddressTable);//DataAddress
            if (dataResult == AMResult.OK)
            {
                //Process
                //Get the data associated with Device ID change.
                foreach (DataRow accessoryItem in m_optimizeAccessoryData.Tables["CHANGE_DEV"].Rows)
                {
                    //Get one data of CHANGE_DEV table.
                    UInt16 changedDevIDFrom = (UInt16)accessoryItem["PRE_ID"];
                    // The filter below is formatted with the invariant culture, so PRE_ID 7 gives
                    // "DEV_ID = 7". Select returns an array, so RemoveData inside the loop does
                    // not disturb its enumeration.
                    UInt16 changedDevIDTo = (UInt16)accessoryItem["NEW_ID"];

                    //Get rows that has the device ID.
                    DataRow[] matchedTagArray = dataAddressTable.Select(
                        string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} = {1}",
                        "DEV_ID",
                        changedDevIDFrom));

                    //Processing rows are from TAG ID 
                    foreach (DataRow dataItem in matchedTagArray)
                    {
                        UInt16 tagID = (UInt16)dataItem["TAG_ID"];
                        UInt16 compID = (UInt16)dataItem["COMP_ID"];

                        //Store the rows only matched the condition
                        DataTable tempDataTable = m_optimizeAccessoryData.Tables["DADDR"];

                        DataRow newRow = tempDataTable.NewRow();
                        newRow["TAG_ID"] = tagID;
                        newRow["COMP_ID"] = compID;
                        // Only the device ID changes; tag and component IDs stay as they were.
                        newRow["DEV_ID"] = changedDevIDTo;
                        newRow["DATA"] = dataItem["DATA"];

                        tempDataTable.Rows.Add(newRow);

                        //Delete the processed the data.
                        AMResult removeResult = AMResult.OK;
                        // Removal is by tag and component ID only, after the row was copied above.
                        // New entries are written only after all device IDs are processed, so with
                        // a swap each Select sees only entries that have not been moved yet.
                        removeResult = DataAddressAccessor.RemoveData(AddinManager.Instance().ToolAddinData(tableName), tagID, compID);
                        if (removeResult == AMResult.OK)
                        {
                            result = true;
                        }
                        else
                        {
                            //Error when deleting Component data.
                            result = false;
                            break;
                        }
                    }

                    // A failed removal also stops the outer loop, so no further device IDs are
                    // processed.
                    if (result == false)
                    {
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }

            //Store Component data in DataAddress table, where was re-defined.
            if (result == true && dataResult == AMResult.OK)
            {
                // Write-back runs only if the table was fetched and every removal succeeded.
                foreach (DataRow row in m_optimizeAccessoryData.Tables["DADDR"].Rows)
                {
                    UInt16 tagID = (UInt16)row["TAG_ID"];
                    UInt16 compID = (UInt16)row["COMP_ID"];
                    UInt16 devID = (UInt16)row["DEV_ID"];
                    byte[] data = (byte[])row["DATA"];

                    AMResult addResult = AMResult.OK;
                    addResult = DataAddressAccessor.SetData(AddinManager.Instance().ToolAddinData(tableName), tagID, compID, devID, data);
                    if (addResult != AMResult.OK)
                    {
                        result = false;
                        break;
                    }
                }
            }

            //Sort DataAddress.
            DataAddressAccessor.SortToolAddinData(AddinManager.Instance().ToolAddinData(tableName));

            //Finalization.
            m_optimizeAccessoryData.Tables["DADDR"].Clear();
            return result;
        }
    }
}
