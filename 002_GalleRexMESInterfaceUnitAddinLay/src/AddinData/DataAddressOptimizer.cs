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
    internal class DataAddressOptimizer : System.IDisposable
    {
        /// <summary>
        /// Temporary storage.
        /// </summary>
        private System.Data.DataSet     m_optimizeDataAddressData;

        /// <summary>
        /// Oneshot Flag.
        /// </summary>
        private static bool m_oneShotFlag;

        /// <summary>
        /// Oneshot Flag.
        /// </summary>
        public static bool OneShotFlag
        {
            // Shared by every caller and kept until set again. Each Set method reads it at its
            // start to choose the ONESHOT settings set instead of NORMAL, so set it before
            // SetData.
            set { m_oneShotFlag = value; }
        }

        /// <summary>
        /// Object of DataAddressOptimizer.
        /// </summary>
        private static DataAddressOptimizer s_instance = new DataAddressOptimizer();

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DataAddressOptimizer()
        {

        }

        /// <summary>
        /// Initialize.
        /// </summary>
        internal void Initialize()
        {
            //Create Dataset.
            m_optimizeDataAddressData = new DataSet();

            //Create DataAddress table.
            DataTable dataAddressTable;
            // Initialize must run before any Keep or Set call, because until then the DataSet is
            // null and those calls throw NullReferenceException. Calling it again builds a fresh
            // DataSet and drops any kept change rows.
            GalleRex.MESInterfaceUnit.AddinLayer.AddinData.TableDefinition.DataAddress(out dataAddressTable);
            m_optimizeDataAddressData.Tables.Add(dataAddressTable);

            //Create table that stores TAG ID information.
            DataTable changeTagTable = new DataTable("CHANGE_TAG");
            changeTagTable.Locale = CultureInfo.InvariantCulture;

            // IDs are stored as UInt16, and SetCompData and SetTagData unbox them with UInt16
            // casts. A different column type would make those casts throw InvalidCastException.
            changeTagTable.Columns.Add("PRE_TAG_ID", typeof(UInt16));
            changeTagTable.Columns.Add("NEW_TAG_ID", typeof(UInt16));

            m_optimizeDataAddressData.Tables.Add(changeTagTable);

            //Create table that stores Component ID information.
            DataTable changeCompTable = new DataTable("CHANGE_COMP");
            changeCompTable.Locale = CultureInfo.InvariantCulture;

            // A component is located by its pre-change tag ID plus its old component ID. This is
            // the tag ID that exists before SetTagData renumbers tags.
            changeCompTable.Columns.Add("PRE_TAG_ID", typeof(UInt16));
            changeCompTable.Columns.Add("PRE_COMP_ID", typeof(UInt16));
            changeCompTable.Columns.Add("NEW_COMP_ID", typeof(UInt16));

            m_optimizeDataAddressData.Tables.Add(changeCompTable);
        }

        /// <summary>
        /// Dispose data.
        /// </summary>
        /// <param name="disposing">True:Execute managed object release.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_optimizeDataAddressData.Dispose();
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
        /// <returns>DataAddressOptimizer Instance.</returns>
        internal static DataAddressOptimizer Instance()
        {
            // This is always the same instance, created at type load. Its tables exist only after
            // Initialize.
            return s_instance;
        }

        /// <summary>
        /// Keep the  change information of Component ID.
        /// </summary>
        /// <param name="preTagID">pre-change TAG ID.</param>
        /// <param name="preTagCompID">pre-change Component ID.</param>
        /// <param name="newTagCompID">post-change Component ID.</param>
        /// <returns>Process result.</returns>
        internal bool KeepChangeCompIDInfo(UInt16 preTagID, UInt16 preTagCompID, UInt16 newTagCompID)
        {
            DataTable changeCompTable = m_optimizeDataAddressData.Tables["CHANGE_COMP"];

            DataRow newRow = changeCompTable.NewRow();
            newRow["PRE_TAG_ID"] = preTagID;
            newRow["PRE_COMP_ID"] = preTagCompID;
            newRow["NEW_COMP_ID"] = newTagCompID;

            // Rows are appended as given, with no duplicate or no-change check. The method always
            // returns true.
            changeCompTable.Rows.Add(newRow);
            return true;
        }
        
        /// <summary>
        /// Keep the  change information of TAG ID.
        /// </summary>
        /// <param name="preTagID">pre-change TAG ID.</param>
        /// <param name="newTagID">post-change TAG ID.</param>
        /// <returns>Process result.</returns>
        internal bool KeepChangeTagIDInfo(UInt16 preTagID, UInt16 newTagID)
        {
            DataTable changeTagTable = m_optimizeDataAddressData.Tables["CHANGE_TAG"];

            DataRow newRow = changeTagTable.NewRow();
            newRow["PRE_TAG_ID"] = preTagID;
            newRow["NEW_TAG_ID"] = newTagID;

            // Rows are appended as given, with no duplicate or no-change check. The method always
            // returns true.
            changeTagTable.Rows.Add(newRow);
            return true;
        }

        /// <summary>
        /// Set data.
        /// </summary>
        /// <returns>Result.</returns>
        internal bool SetData()
        {
            bool result = true;

            // Components move before tags because SetCompData looks entries up by the pre-change
            // tag ID, which SetTagData would already have replaced. Example: with comp 1 → 2 under
            // tag 5 and tag 5 → 9, the entry first becomes (5,2) and then (9,2). SetTagData is
            // skipped if this step fails. Kept change rows are not cleared here; only Initialize
            // empties them.
            result = SetCompData();
            if (result == true)
            {
                result = SetTagData();
            }

            return result;
        }

        /// <summary>
        /// Save the data that has Component ID information of TAG ID changed.
        /// </summary>
        /// <returns>Process result.</returns>
        internal bool SetCompData()
        {
            bool result = true;

            var tableName = TAUse.NORMAL;

            if (m_oneShotFlag == true)
            {
                tableName = TAUse.ONESHOT;
            }

            //Initialization
            m_optimizeDataAddressData.Tables["DADDR"].Clear();
            //End of Initialization

            //Process
            //Get the data associated with Component ID change.
            foreach (DataRow changedCompItem in m_optimizeDataAddressData.Tables["CHANGE_COMP"].Rows)
            {
                //Get one data of CHANGE_COMP table.
                UInt16 changedTagID = (UInt16)changedCompItem["PRE_TAG_ID"];
                UInt16 changeTagFromCompID = (UInt16)changedCompItem["PRE_COMP_ID"];
                UInt16 changeTagToCompID = (UInt16)changedCompItem["NEW_COMP_ID"];

                //Get row of TAG data.
                AMResult getDataResult = AMResult.OK;
                DataRow tagRow;
                // Every kept component change must resolve to an existing entry, otherwise the
                // whole pass fails.
                getDataResult = DataAddressAccessor.GetRow(AddinManager.Instance().ToolAddinData(tableName), changedTagID, changeTagFromCompID, out tagRow);

                if (getDataResult == AMResult.OK)
                {
                    //Store the result in temporary table.
                    DataTable tempTagTable = m_optimizeDataAddressData.Tables["DADDR"];
                    DataRow newRow = tempTagTable.NewRow();
                    newRow["TAG_ID"] = changedTagID;
                    newRow["COMP_ID"] = changeTagToCompID;
                    // Device ID and data are copied into the temporary table before the source
                    // entry is removed, so they survive the removal.
                    newRow["DEV_ID"] = tagRow["DEV_ID"];
                    newRow["DATA"] = tagRow["DATA"];

                    tempTagTable.Rows.Add(newRow);

                    //Delete the processed the data.
                    AMResult removeResult = AMResult.OK;
                    // Old entries are removed inside the loop, but new ones are written only after
                    // it. This keeps swaps from colliding. Example: with comp 1 → 2 and 2 → 1
                    // under tag 5, both (5,1) and (5,2) are read and removed first, then re-added
                    // with each other's data.
                    removeResult = DataAddressAccessor.RemoveData(AddinManager.Instance().ToolAddinData(tableName), changedTagID, changeTagFromCompID);
                    if (removeResult != AMResult.OK)
                    {
                        //Error when deleting tag data.
                        tempTagTable.Rows.Remove(newRow);
                        result = false;
                        break;
                    }
                }
                else
                {
                    //Failed to get tag data.
                    result = false;
                    break;
                }
            }

            //Store tag data in DataAddress table, where was re-defined.
            if (m_optimizeDataAddressData.Tables["DADDR"].Rows.Count > 0)
            {
                // Write-back runs for every entry that was removed, even if a later lookup or
                // removal failed. The sort below runs either way.
                foreach (DataRow row in m_optimizeDataAddressData.Tables["DADDR"].Rows)
                {
                    UInt16 tagID = (UInt16)row["TAG_ID"];
                    UInt16 compID = (UInt16)row["COMP_ID"];
                    // These unboxing casts need the temporary columns to hold exactly UInt16 and
                    // byte[].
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
            //End of Process

            //Sort DataAddress.
            DataAddressAccessor.SortToolAddinData(AddinManager.Instance().ToolAddinData(tableName));

            //Finalization.
            m_optimizeDataAddressData.Tables["DADDR"].Clear();
            //End of Finalization

            return result;
        }

        /// <summary>
        /// Save the data that has TAG ID information of TAG ID changed.
        /// </summary>
        /// <returns>Process result.</returns>
        internal bool SetTagData()
        {
            bool result = true;

            var tableName = TAUse.NORMAL;

            if (m_oneShotFlag == true)
            {
                tableName = TAUse.ONESHOT;
            }

            //Initialization
            m_optimizeDataAddressData.Tables["DADDR"].Clear();
            //End of Initialization

            //Process
            //Get the data associated with TAG ID change.
            foreach (DataRow changedTagItem in m_optimizeDataAddressData.Tables["CHANGE_TAG"].Rows)
            {
                //Get one data of CHANGE_TAG table.
                UInt16 changeTagFromID = (UInt16)changedTagItem["PRE_TAG_ID"];
                UInt16 changeTagToID = (UInt16)changedTagItem["NEW_TAG_ID"];

                //Get row of TAG data.
                AMResult getDataResult = AMResult.OK;
                DataRow[] changedTagArray;
                // Returns every entry of the old tag. A null array counts as failure; an empty
                // array adds nothing but still calls RemoveTagData.
                getDataResult = DataAddressAccessor.GetTagInfo(AddinManager.Instance().ToolAddinData(tableName), changeTagFromID, out changedTagArray);

                if (getDataResult == AMResult.OK && changedTagArray != null)
                {
                    int keptRowCount = m_optimizeDataAddressData.Tables["DADDR"].Rows.Count;
                    foreach (DataRow changedTagRow in changedTagArray)
                    {
                        //Store the result in temporary table.
                        DataTable tempTagTable = m_optimizeDataAddressData.Tables["DADDR"];

                        DataRow newRow = tempTagTable.NewRow();
                        // The component ID is carried over, so component moves already applied by
                        // SetCompData keep their new IDs.
                        newRow["TAG_ID"] = changeTagToID;
                        newRow["COMP_ID"] = changedTagRow["COMP_ID"];
                        newRow["DEV_ID"] = changedTagRow["DEV_ID"];
                        newRow["DATA"] = changedTagRow["DATA"];

                        tempTagTable.Rows.Add(newRow);
                    }

                    //Delete the processed the data.
                    AMResult removeResult = AMResult.OK;
                    // All entries of the old tag are removed in one call, after they were copied
                    // above. New entries are added only after the loop, so a tag swap such as 3 →
                    // 4 and 4 → 3 does not overwrite itself.
                    removeResult = DataAddressAccessor.RemoveTagData(AddinManager.Instance().ToolAddinData(tableName), changeTagFromID);
                    if (removeResult != AMResult.OK)
                    {
                        //Error when deleting tag data.
                        while (m_optimizeDataAddressData.Tables["DADDR"].Rows.Count > keptRowCount)
                        {
                            m_optimizeDataAddressData.Tables["DADDR"].Rows.RemoveAt(keptRowCount);
                        }
                        result = false;
                        break;
                    }
                }
                else
                {
                    //Failed to get tag data.
                    result = false;
                    break;
                }
            }

            //Store tag data in DataAddress table, where was re-defined.
            if (m_optimizeDataAddressData.Tables["DADDR"].Rows.Count > 0)
            {
                // Write-back runs for every entry that was removed, even if a later lookup or
                // removal failed. The sort below runs either way.
                foreach (DataRow row in m_optimizeDataAddressData.Tables["DADDR"].Rows)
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
            //End of Process

            //Sort DataAddress.
            DataAddressAccessor.SortToolAddinData(AddinManager.Instance().ToolAddinData(tableName));

            //Finalization.
            m_optimizeDataAddressData.Tables["DADDR"].Clear();
            //End of Finalization

            return result;
        }
    }
}
