using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Specification of TriggerConditionsHelper
    /// </summary>
    /// <remarks>
    /// [Logical name(Class name)]
    ///   TriggerConditionsHelper
    /// 
    /// [Version]
    ///   1.0.0
    /// 
    /// [Function explanation]
    ///   Handle data in each Jobs category and perform verification processing.
    /// 
    /// [Functional description]
    ///   GetTriggerConditionData
    ///     Acquire the data that corresponds to Trigger Conditions.
    ///     GetTriggerMonitorData
    ///       Acquire the data that corresponds to Trigger Monitor.
    ///       GetTriggerValueChangeData
    ///         Acquire the data that corresponds to Trigger Value change.
    ///       GetTriggerHandshakeData
    ///         Acquire the data that corresponds to Trigger Handshake.
    ///       GetTriggerAppointData
    ///         Acquire the data that corresponds to Trigger Appoint.
    ///       GetTriggerCycleData
    ///         Acquire the data that corresponds to Trigger Cycle.
    ///       GetTriggerUnitData
    ///         Acquire the data that corresponds to Trigger Unit.
    ///       SetTriggerConditionData
    ///         Store the data that corresponds to Trigger Conditions.
    ///       SetTriggerMonitorData
    ///         Store the data that corresponds to Trigger Monitor.
    ///       SetTriggerValueChangeData
    ///         Store the data that corresponds to Trigger Value change.
    ///       SetTriggerHandshakeData
    ///         Store the data that corresponds to Trigger Handshake.
    ///       SetTriggerAppointData
    ///         Store the data that corresponds to Trigger Appoint.
    ///       SetTriggerCycleData
    ///         Store the data that corresponds to Trigger Cycle.
    ///       SetTriggerUnitData
    ///         Store the data that corresponds to Trigger Unit.
    ///       ReplaceTriggerConditionData
    ///         Refresh the data that corresponds to Trigger Condition.
    ///       ReplaceTriggerMonitorData
    ///         Refresh the data that corresponds to Trigger Monitor.
    ///       ReplaceTriggerValueChangeData
    ///         Refresh the data that corresponds to Trigger Value change.
    ///       ReplaceTriggerHandshakeData
    ///         Refresh the data that corresponds to Trigger Handshake.
    ///       ReplaceTriggerAppointData
    ///         Refresh the data that corresponds to Trigger Appoint.
    ///       ReplaceTriggerCycleData
    ///         Refresh the data that corresponds to Trigger Cycle.
    ///       ReplaceTriggerUnitData
    ///         Refresh the data that corresponds to Trigger Unit.
    ///       AddNewData
    ///         Add a new empty data row.
    ///       IsUseDeviceTagWithHandshake
    ///         Confirm whether or not the device tag of the trigger Handshake data are used.
    ///       IsValidTriggerAccessTypeCode
    ///         Confirm whether or not the Trigger Access type code are valid.
    ///       InitializeReferenceData
    ///         Initialize the data that refers to specified ID if existence of referring column should not be set.
    ///       ChangeID
    ///         Change the referring ID for ID column and reference column.
    ///       OptimaizeData
    ///         Optimize output data. 
    ///       CheckNotExistData
    ///         Check non-existence of all data except valid data that refers to specified ID or for which use existence is set.
    ///       CheckNotExistUseWriteComponent
    ///         Check non-existence of all data except for valid data including a part of data for which "Function type code" is set to "3:Write" in all trigger data for valid data for non-use data and for data that use of a specified component.
    ///       CheckDuplicateWriteComponent
    ///         Check non-existence of using the same destination as Function type code "Write" at the same time in trigger data, as for valid, non-used data.
    ///       CheckValidity
    ///         Check data in this category.
    ///       CheckAddingData
    ///         Confirm whether or not triggered data are able to be added.
    ///       CheckTriggerBuffering
    ///         Check Trigger buffering. 
    ///       CheckHighSpeedAccess
    ///         Check High-speed access.
    ///       CheckConditionTypeDataAccess
    ///         Check Condition types data access.
    ///       CheckData
    ///         Check the data regarding the error.
    ///       CheckTriggerCombination
    ///         Check combined use for each trigger type.
    ///       CheckCompareValue
    ///         Check Compare value.
    ///       CheckValueChange
    ///         Check Value change.
    ///       CheckHandshake
    ///         Check Handshake type data. 
    ///       InitializeAccessTypeData
    ///         Initialize Monitor data corresponding to triggered data.
    /// [Notes]
    /// 
    /// [History]
    ///   2013/3/21  1.0.0  Consultant  Newly created
    /// </remarks>
    internal class TriggerConditionsHelper : CategoryHelper, IJobsHelper
    {
        #region Private fields

        /// <summary>TriggerCondition accessor</summary>
        private TriggerConditionsAccessor m_triggerConditionsAccessor = null;
        /// <summary>TriggerMonitor accessor</summary>
        private TriggerMonitorAccessor m_triggerMonitorAccessor = null;
        /// <summary>TriggerHandshake accessor</summary>
        private TriggerHandshakeAccessor m_triggerHandshakeAccessor = null;
        /// <summary>TriggerAppoint accessor</summary>
        private TriggerAppointAccessor m_triggerAppointAccessorr = null;
        /// <summary>TriggerCycle accessor</summary>
        private TriggerCycleAccessor m_triggerCycleAccessor = null;
        /// <summary>TriggerUnit accessor</summary>
        private TriggerUnitAccessor m_triggerUnitAccessor = null;
        /// <summary>TriggerValueChange accessor</summary>
        private TriggerValueChangeAccessor m_triggerValueChangeAccessor = null;

        #endregion

        #region Constructs and Destructs

        /// <summary>
        /// Initialize new instance of the TriggerConditionsHelper  class.
        /// </summary>
        /// <param name="projectDataManager"></param>
        public TriggerConditionsHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {   
            // Every accessor is taken from the same ProjectDataManager, so this helper and the
            // manager act on the same seven trigger tables; the accessors are never replaced after
            // construction.
            m_triggerConditionsAccessor = projectDataManager.TriggerConditionsAccessor;
            m_triggerMonitorAccessor = projectDataManager.TriggerMonitorAccessor;
            m_triggerHandshakeAccessor = projectDataManager.TriggerHandshakeAccessor;
            m_triggerAppointAccessorr = projectDataManager.TriggerAppointAccessor;
            m_triggerCycleAccessor = projectDataManager.TriggerCycleAccessor;
            m_triggerUnitAccessor = projectDataManager.TriggerUnitAccessor;
            m_triggerValueChangeAccessor = projectDataManager.TriggerValueChangeAccessor;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// <para>Initialize of data in this category.</para>
        /// <para>Acquire new input data and replace data again.</para>
        /// </summary>
        /// <param name="ds">DataSet that is called as a result of accessor's ReplaceAllData function.</param>
        /// <remarks>
        /// [Notes]
        ///   If all data items in data set are equal, don't refresh them.
        /// </remarks>
        public override void InitializeData(DataSet ds)
        {
            // Initialize Trigger Conditions.
            m_triggerConditionsAccessor.ReplaceAllData(ds, true);
            // Initialize Trigger Monitor.
            m_triggerMonitorAccessor.ReplaceAllData(ds, true);
            // Initialize Trigger Handshake.
            m_triggerHandshakeAccessor.ReplaceAllData(ds, true);
            // Initialize Trigger Appoint.
            m_triggerAppointAccessorr.ReplaceAllData(ds, true);
            // Initialize Trigger Cycle.
            m_triggerCycleAccessor.ReplaceAllData(ds, true);
            // Initialize Trigger Unit.
            m_triggerUnitAccessor.ReplaceAllData(ds, true);
            // Initialize Trigger Value change.
            m_triggerValueChangeAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Conditions.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerConditionData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerConditionsAccessor.GetDataByKey(jobID, 0);

            // Passing ConditionID 0 selects every condition of the job instead of one condition;
            // the same 0-as-wildcard rule holds for every GetDataByKey(jobID, 0) call in this
            // class.
            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the Trigger Conditions.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerConditionData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerConditionsAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Monitor.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerMonitorData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerMonitorAccessor.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the TriggerMonitor.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerMonitorData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerMonitorAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Value change.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerValueChangeData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerValueChangeAccessor.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the TriggerValueChange.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerValueChangeData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerValueChangeAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Handshake.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerHandshakeData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerHandshakeAccessor.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the Trigger Handshake.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerHandshakeData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerHandshakeAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Appoint.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerAppointData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerAppointAccessorr.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the Trigger Appoint.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerAppointData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerAppointAccessorr.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Cycle.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerCycleData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerCycleAccessor.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the Trigger Cycle.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerCycleData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerCycleAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID in the Trigger Unit.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The data row composed from the smallest ConditionID to the same data are obtained.
        /// </remarks>
        public bool GetTriggerUnitData(ushort jobID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerUnitAccessor.GetDataByKey(jobID, 0);

            return true;
        }

        /// <summary>
        /// Acquire the data that corresponds to the specified JobID and ConditionID in the TriggerUnit.
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="conditionID">ConditionID</param>
        /// <param name="dt">DataTable to be output</param>
        /// <returns>
        /// Seccess or failure of function (Returns success at all times)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Outputs a data table.
        /// </remarks>
        public bool GetTriggerUnitData(ushort jobID, ushort conditionID, out DataTable dt)
        {
            // Outputs a data table.
            dt = m_triggerUnitAccessor.GetDataByKey(jobID, conditionID);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Conditions and initialize the refering columns in the column for which existence of referring columns is set.</para>
        /// <para>In addition, if the triggered key in Trigger Conditions is odd, return false.</para>
        /// <para>Initialize the refering columns in the column for which existence of referring columns is set and back triggered keys for deletion.</para>
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   If Trigger Conditions has the key, Trigger Monitor and Trigger Handshake are also deleted because the data are unnecessary.
        /// </remarks>
        public bool SetTriggerConditionData(DataTable dt)
        {
            // Refresh the Trigger Conditions data.
            m_triggerConditionsAccessor.SetData(dt);
            // Acquire valid trigger Condition data.
            List<TriggerConditionsColumnsData> trgCondDatas = TriggerConditionsColumnsData.GetLists(dt,m_dataLinkHelper);

            // For a key pressed in Trigger Conditions.
            foreach (TriggerConditionsColumnsData trgCondData in trgCondDatas)
            {
                // In case it cannot be extracted into a Trigger Conditions Table.
                ushort[] keys = new ushort[] { trgCondData.JobId, trgCondData.ConditionId };
                // Keys here come from the table that was just stored, so a row counts as removed
                // when IsValidData no longer finds its JobID/ConditionID pair. The six dependent
                // tables are then cleared for that pair so no monitor, handshake, appoint, cycle,
                // unit or value-change row is left without its condition.
                if (!m_triggerConditionsAccessor.IsValidData(keys))
                {
                    // Eliminate data in Trigger Monitor Table.
                    m_triggerMonitorAccessor.RemoveData(keys);
                    // Eliminate data in Trigger Handshake Table.
                    m_triggerHandshakeAccessor.RemoveData(keys);
                    // Eliminate data in Trigger Appoint Table.
                    m_triggerAppointAccessorr.RemoveData(keys);
                    // Eliminate data in Trigger Cycle Table.
                    m_triggerCycleAccessor.RemoveData(keys);
                    // Eliminate data in Trigger Unit Table.
                    m_triggerUnitAccessor.RemoveData(keys);
                    // Eliminate data in Trigger Value Change Table.
                    m_triggerValueChangeAccessor.RemoveData(keys);
                }
            }

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Monitor and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerMonitorData(DataTable dt)
        {
            // Refresh the Trigger Monitor.
            m_triggerMonitorAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Value change and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerValueChangeData(DataTable dt)
        {
            // Refresh the value of the Trigger Value change.
            m_triggerValueChangeAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Handshake and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerHandshakeData(DataTable dt)
        {
            // Refresh the Trigger Handshake.
            m_triggerHandshakeAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Appoint and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerAppointData(DataTable dt)
        {
            // Refresh the Trigger Appoint.
            m_triggerAppointAccessorr.SetData(dt);

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Cycle and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerCycleData(DataTable dt)
        {
            // Refresh the Trigger Cycle.
            m_triggerCycleAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// Refresh the data that corresponds to the specified JobID and ConditionID in the Trigger Unit and initialize the refering columns in the column for which existence of referring columns is set.
        /// </summary>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool SetTriggerUnitData(DataTable dt)
        {
            // Refresh the Trigger Unit.
            m_triggerUnitAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Conditions table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   if Trigger Conditions is empty, the columns for which existence of the referring columns is set are initialized.
        /// </remarks>
        public bool ReplaceTriggerConditionData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Conditions data.
            m_triggerConditionsAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Monitor table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerMonitorData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Monitor.
            m_triggerMonitorAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Value change table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerValueChangeData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Value change.
            m_triggerValueChangeAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Handshake table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerHandshakeData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Handshake.
            m_triggerHandshakeAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Appoint table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerAppointData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Appoint.
            m_triggerAppointAccessorr.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Cycle table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerCycleData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Cycle.
            m_triggerCycleAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Refresh the data that corresponds to the specified JobID and Trigger Unit table.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <param name="dt">DataTable deriving input data</param>
        /// <returns>
        /// Seccess or failure of function
        /// <para>True : Success</para>
        /// <para>False：Failure</para>
        /// </returns>
        public bool ReplaceTriggerUnitData(ushort jobID, DataTable dt)
        {
            // Refresh the Trigger Unit.
            m_triggerUnitAccessor.ReplaceDataByKey(jobID, dt);

            return true;
        }

        /// <summary>
        /// <para>Delete the data that corresponds to the specified JobID.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <param name="jobID">JobsID</param>
        /// <remarks>
        /// [Notes]
        ///   Sets data within the related table at one time.
        /// </remarks>
        public void RemoveData(ushort jobID)
        {
            // Assume valid data as the same order as primary key.
            ushort[] keys = new ushort[] { jobID };
            // Eliminate data in the Trigger Conditions Table.
            m_triggerConditionsAccessor.RemoveData(keys);
            // Eliminate data in the Trigger Monitor Table.
            m_triggerMonitorAccessor.RemoveData(keys);
            // Eliminate data in the Trigger Handshake Table.
            m_triggerHandshakeAccessor.RemoveData(keys);
            // Eliminate data in the Trigger Appoint Table.
            m_triggerAppointAccessorr.RemoveData(keys);
            // Eliminate data in the Trigger Cycle Table.
            m_triggerCycleAccessor.RemoveData(keys);
            // Eliminate data in the Trigger Unit Table.
            m_triggerUnitAccessor.RemoveData(keys);
            // Eliminate data in Trigger value change Table.
            m_triggerValueChangeAccessor.RemoveData(keys);
        }

        /// <summary>
        /// <para>Add a new empty data row in the specified JobID.</para>
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <param name="conditionID">ConditionID added</param>
        /// <returns>
        /// True: success, False: failure
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Add a data row in the Trigger Conditions table, the Trigger Monitor table, and Trigger Handshake table.
        /// </remarks>
        public bool AddNewData(ushort jobID, out ushort conditionID)
        {
            // Designate it by increasing the No new Condition ID.
            conditionID = m_triggerConditionsAccessor.GetNewID(new ushort[] { jobID }, 1)[0];
            // Add a new data row to Trigger Conditions Table.
            AddNewTriggerConditionData(jobID, conditionID);
            // Add a new data row to Trigger Monitor Table.
            AddNewTriggerMonitorData(jobID, conditionID);
            // Add a new data row to Trigger Handshake Table.
            AddNewTriggerHandshakeData(jobID, conditionID);
            // Add a new data row to Trigger Appoint Table.
            AddNewTriggerAppointData(jobID, conditionID);
            // Add a new data row to Trigger Cycle Table.
            AddNewTriggerCycleData(jobID, conditionID);
            // Add a new data row to Trigger Unit Table.
            AddNewTriggerUnitData(jobID, conditionID);
            // Add a new data row to Trigger Value change Table.
            AddNewTriggerValueChangeData(jobID, conditionID);
            // The new ConditionID comes only from the Trigger Conditions table, and the same ID is
            // used to add one row to each of the seven tables, so every condition always has its
            // full set of rows. Callers should treat the out value as valid only when true is
            // returned, which is the only value this code returns.
            return true;
        }

        /// <summary>
        /// Confirm whether or not the device tag of the trigger Handshake data are used.
        /// </summary>
        /// <param name="deviceTagID">Device tagID</param>
        /// <param name="componentID">Component ID</param>
        /// <param name="isHandshakeData">Whether or not the trigger Handshake data are handshake data</param>
        /// <returns>
        /// <para>True : One or more data are referred to.</para>
        /// <para>False : Reference data are not used.</para>
        /// </returns>
        public bool IsUseDeviceTagWithHandshake(ushort deviceTagID, ushort componentID, bool isHandshakeData = false)
        {
            // Handshake data between the JobID and the conditionID.
            List<TriggerHandshakeColumnsData> hnds = GetTriggerHandshakeValidData();
            // Acquire extraction data of combined and designated Device tagID.
            IEnumerable<TriggerHandshakeColumnsData> hnds2 = hnds.Where(hnd => hnd.IsUsedComponent(deviceTagID, componentID) && hnd.IsValidData());

            // With isHandshakeData set, one matching row is allowed, because the handshake row
            // being edited already uses the tag. For example, a count of 1 gives false when
            // isHandshakeData is true and true when it is false.
            return (hnds2.Count() > (isHandshakeData ? 1 : 0));
        }

        /// <summary>
        /// <para>Confirm whether or not the Trigger Access type code for the functional process are valid.</para>
        /// </summary>
        /// <param name="jobID">jobsID</param>
        /// <returns>
        /// <para>True : Valid</para>
        /// <para>False：Not valid</para>
        /// </returns>
        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            // Monitor and value-change rows must also pass IsValidData, but condition rows are
            // tested only on their access type code. One matching row in any of the three lists is
            // enough for true.
            bool ret = false;
            // A trigger condition in a specified job.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData(jobID);
            // The monitor data in a specified job.
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData(jobID);
            // Value change data in a specified job.
            List<TriggerValueChangeColumnsData> trgValCngs = GetTriggerValueChangeValidData(jobID);

            // Confirm a Trigger Access type code for a given job.
            if (trgConds.Exists(conditionData => conditionData.IsValidTriggerAccessTypeCode()) ||
                trgMons.Exists(monitorData => monitorData.IsValidData() && monitorData.IsValidTriggerAccessTypeCode()) ||
                trgValCngs.Exists(changeData => changeData.IsValidData() && changeData.IsValidTriggerAccessTypeCode()))
            {
                // A valid Trigger Access type code exists.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Confirm Electronic Score of high-speed access a trigger job.
        /// </summary>
        /// <param name="referenceIDInfos">ReferenceIDInfo list of high speed access device</param>
        /// <returns>
        /// Success (always)
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   The reference information is output but the error of electronic score access excess is not added.
        /// </remarks>
        public bool GetHighSpeedAccessScore(out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Acquire all valid jobs.
            List<JobsColumnsData> jobs = GetJobsValidData(0);
            // ReferanceIDInfo of Highspeed access device initialization
            referenceIDInfos = new List<ReferenceIDInfo>();
            // Trigger job repetition operation
            foreach (JobsColumnsData job in jobs)
            {
                // Trigger Job 
                if (job.IsTriggerHighSpeedAccess())
                {
                    // Get and add the ReferenceID of the ColumnsData of the Device data type an 
                    // Job
                    referenceIDInfos.AddRange(GetReferenceID(job.JobId));
                }
            }
            return true;
        }

        /// <summary>
        /// <para>Obtain ReferenceIDInfo that refers to the data base on the specified JobID and the Trigger Conditions.</para>
        /// <para>Initialize the refering columns in the columns for which existence of referring columns is set.</para>
        /// </summary>
        /// <returns>
        /// <para>True : ReferenceIDInfo is obtained successfully.</para>
        /// <para>False：ReferenceIDInfo is not obtained successfully.</para>
        /// </returns>
        public bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Acquire all ReferenceIDInfo considered as all conditions within each category from JobID.
            referenceIDInfos = GetReferenceID(jobID);
            return true;
        }

        /// <summary>
        /// Obtain count information of DataCCFlash/File in the specified job. 
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="dataCountCalcInfo">Count Information of DataCCFlash/File</param>
        /// <returns>
        /// true:Success
        /// </returns>
        /// <remarks>
        /// [Notes]
        /// Operations related to CCFlash are defined as one operation.<br/> 
        /// Specifically, Numbers of WriteOperation, ReadOperation, and EraseOperation are 1.<br/> 
        /// File Numbers of ReadOperation and EraseOperation are 1.<br/> 
        /// File capacities of ReadOperation are sum of total capacities of the lead file.<br/> 
        /// Cannot acquire following count information : Application area specification erase, Read memory address specification, DataCCFlash/File write operation, DataCCFlash/File read operation of another job, Erase operation of another job, Verification.<br/> 
        /// Follow below classification to count ReadOperation, WriteOperation, and EraseOperation.<br/> 
        /// DataCCFlash Storage：ReadOperation, WriteOperation<br/> 
        /// DataCCFlash Load：ReadOperation<br/> 
        /// DataCCFlash Erase：EraseOperation<br/> 
        /// File Storage：WriteOperation<br/> 
        /// File Erase：EraseOperation<br/> 
        /// File Load：ReadOperation<br/> 
        /// </remarks>
        public bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo)
        {
            #region Get data list which has been outputted

            // List of Output data 
            List<ColumnsData> datas = new List<ColumnsData>();
            // Import all outputted data ( Trigger conditions ) 
            datas.AddRange(GetTriggerConditionsValidData(jobID));
            // Import all Outputted data ( Trigger monitor ) 
            datas.AddRange(GetTriggerMonitorValidData(jobID));
            // Import all Outputted data ( Trigger handshake ) 
            datas.AddRange(GetTriggerHandshakeValidData(jobID));
            // Import all Outputted data ( Trigger appoint ) 
            datas.AddRange(GetTriggerAppointValidData(jobID));
            // Import all Outputted data ( Trigger cycle ) 
            datas.AddRange(GetTriggerCycleValidData(jobID));
            // Import all Outputted data ( Trigger unit ) 
            datas.AddRange(GetTriggerUnitValidData(jobID));
            // Import all Outputted data ( Trigger value change ) 
            datas.AddRange(GetTriggerValueChangeValidData(jobID));

            #endregion

            // Execute count infomation of DataCCFlash/File.
            GetDataCountCalcInfoOfColumnsData(datas, dataCountCalcInfo);
            return true;
        }

        /// <summary>
        /// Obtain ReferenceIDInfo of high-speed access device in trigger selection data of the specified job.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="referenceIDInfos">ReferenceIDInfo list of high speed access device in SelectData</param>
        /// <returns>True : Success</returns>
        public bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // ReferenceIDInfo list of high speed access device initialization.
            referenceIDInfos = new List<ReferenceIDInfo>();

            // Acquire the reference ID that correponds to the valid datum of the Condition setting data.
            List<ColumnsData> datas = GetTriggerConditionsValidData(jobID).ToList<ColumnsData>();
            // High-speed reference IDs are gathered from each of the seven tables in turn, and the
            // results are appended without removing duplicates.
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));

            // Acquire the reference ID that correponds to the valid datum of the validated Monitor Data
            // Acquire the reference ID that correponds to the valid datum of the Handshake Data
            // Acquire the reference ID that corresponds to the valid datum of the Appointed data.
            // Acquire the reference ID that corresponds to the valid datum of the Cycle settings data.
            // Acquire the reference ID that corresponds to the valid datum of the Unit Data.
            // Acquire the reference ID that corresponds to the valid datum of the Value change data.
            datas = GetTriggerMonitorValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));
            datas = GetTriggerHandshakeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));
            datas = GetTriggerAppointValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));
            datas = GetTriggerCycleValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));
            datas = GetTriggerUnitValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));
            datas = GetTriggerValueChangeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfHighSpeedSelectDataOfColumnsData(datas));

            return true;
        }

        /// <summary>
        /// Obtain string variable charactor count within the specified job.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <returns>The character count of the String Variable </returns>
        /// <remarks>
        /// [Notes]
        /// Count Trigger Condition, Monitor, Handshake, Appoint, Cycle, Unit, and Value change.
        /// </remarks>
        public decimal GetConstStringNum(ushort jobID)
        {
            // Character string variable collation character number initialization
            decimal cnt = new decimal(0);
            // Effective data acquisition in the TriggerConditions
            List<ColumnsData> datas = GetTriggerConditionsValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within a TriggerConditions
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition within TriggerMonitor
            datas = GetTriggerMonitorValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within a TriggerMonitor
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition in Trigger Handshake
            datas = GetTriggerHandshakeValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within Trigger Handshake
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition within TriggerAppoint
            datas = GetTriggerAppointValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within TriggerAppoint
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition in TriggerCycle
            datas = GetTriggerCycleValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within TriggerCycle
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition in TriggerUnit
            datas = GetTriggerUnitValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within TriggerUnit
            cnt += GetConstStringNumOfColumnsData(datas);
            // Effective data acquisition in TriggerValueChange
            datas = GetTriggerValueChangeValidData(jobID).ToList<ColumnsData>();
            // Count the number of collation character with the number of character string variable 
            // within a TriggerValueChange
            cnt += GetConstStringNumOfColumnsData(datas);
            return cnt;
        }

        /// <summary>
        /// Obtain list of job name using the specified ReferenceIDInfo.
        /// </summary>
        /// <param name="referenceIDInfo">referenceIDInfo</param>
        /// <param name="jobNames">referenced job name list. Referenced job doesn't exist, the list becomes 0. Duplication may exist.</param>
        /// <returns>True : Success</returns>
        public bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames)
        {
            // The list grows by one entry for every referring row, so the same job name appears
            // once for each condition and table that uses the ID. When nothing refers to the ID,
            // the list stays empty.
            jobNames = new List<string>();
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo> { referenceIDInfo };
            // Acquire the Trigger Condition data.
            List<ColumnsData> trgConds = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerConditionsValidData().ToList<ColumnsData>());
            // Acquire reference JobID by the Trigger Condition.
            foreach (TriggerConditionsColumnsData trgCond in trgConds)
            {
                // The job is looked up by the referring row's JobId, and jobs[0] assumes the job
                // is still present and valid; with no such job the indexer throws. The same holds
                // for every loop below.
                List<JobsColumnsData> jobs = GetJobsValidData(trgCond.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }

            // Acquire the Trigger Monitor data.
            List<ColumnsData> trgMons = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerMonitorValidData().ToList<ColumnsData>());
            foreach (TriggerMonitorColumnsData trgMon in trgMons)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgMon.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }

            // Acquire the Trigger Handshake data
            List<ColumnsData> trgHnds = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerHandshakeValidData().ToList<ColumnsData>());
            foreach (TriggerHandshakeColumnsData trgHnd in trgHnds)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgHnd.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }
            // Acquire the Trigger appointment setting data
            List<ColumnsData> trgApps = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerAppointValidData().ToList<ColumnsData>());
            foreach (TriggerAppointColumnsData trgApp in trgApps)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgApp.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }
            // Acquire the Trigger Cycle setting data
            List<ColumnsData> trgCycs = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerCycleValidData().ToList<ColumnsData>());
            foreach (TriggerCycleColumnsData trgCyc in trgCycs)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgCyc.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }
            // Acquire the Trigger Unit Data.
            List<ColumnsData> trgUnts = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerUnitValidData().ToList<ColumnsData>());
            foreach (TriggerUnitColumnsData trgUnt in trgUnts)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgUnt.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }
            // Get the trigger value change setting data
            List<ColumnsData> trgVcs = GetExistDataOfColumnsData(referenceIDInfos, GetTriggerValueChangeValidData().ToList<ColumnsData>());
            foreach (TriggerValueChangeColumnsData trgVc in trgVcs)
            {
                List<JobsColumnsData> jobs = GetJobsValidData(trgVc.JobId);
                // If it succeeds in the acquisition, record the name of reference job.
                jobNames.Add(jobs[0].JobName);
            }
            return true;
        }

        /// <summary>
        /// <para>Get the changing order of ID since the referring columns of each data correspond to ConditionID.</para>
        /// <para>Return the changing order of ID.</para>
        /// </summary>
        /// <param name="changedIDInfos">Changed ID</param>
        /// <returns>
        /// <para>Returns success at all times</para>
        /// </returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            // Initialization of a changed ID corresponding table.
            changedIDInfos = new List<ChangedIDInfo>();
            // Acquire the changed ID corresponding table at this category.
            changedIDInfos.Add(GetChangedIDInfoOrderToConditionID());
            return true;
        }

        /// <summary>
        /// Initialize the data that corresponds to specified ID.
        /// </summary>
        /// <param name="infos">List "ReferenceIDInfo" storing an ID to be initialized.</param>
        /// <remarks>
        /// [Notes]
        ///   If target reference ID does not exist, the output data is not changed. 
        /// </remarks>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // Return if the List "ReferenceIDInfo" has no data.
            if (infos.Count == 0) { return; }

            // Acquire the trigger Condition data,
            DataTable dt = m_triggerConditionsAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            List<ColumnsData> datas = TriggerConditionsColumnsData.GetLists(dt,m_dataLinkHelper).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the Trigger Condition Data.
            m_triggerConditionsAccessor.SetData(dt);

            // Acquire the TriggerMonitor data,
            dt = m_triggerMonitorAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerMonitorColumnsData.GetLists(dt,m_dataLinkHelper).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the TriggerMonitor Data
            m_triggerMonitorAccessor.SetData(dt);

            // Acquire the trigger handshake data,
            dt = m_triggerHandshakeAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerHandshakeColumnsData.GetLists(dt,m_dataLinkHelper).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the TriggerHandshake data
            m_triggerHandshakeAccessor.SetData(dt);

            // Acquire the Trigger appointment setting data
            dt = m_triggerAppointAccessorr.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerAppointColumnsData.GetLists(dt).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the Trigger appointment Data
            m_triggerAppointAccessorr.SetData(dt);

            // Acquire the Trigger Cycle setting data,
            dt = m_triggerCycleAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerCycleColumnsData.GetLists(dt).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the Trigger Cycle Data
            m_triggerCycleAccessor.SetData(dt);

            // Retrieve the Trigger Unit data,
            dt = m_triggerUnitAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerUnitColumnsData.GetLists(dt).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            m_triggerUnitAccessor.SetData(dt);

            // Get the trigger value change setting data,
            dt = m_triggerValueChangeAccessor.GetDataByKey(0, 0);
            // Acquire effective data within the accessor that stores results.
            datas = TriggerValueChangeColumnsData.GetLists(dt, m_dataLinkHelper).ToList<ColumnsData>();
            // Initialize the data that corresponds to specified ID.
            InitializeReferenceData(datas, infos);
            // Refresh the Trigger value change Data
            m_triggerValueChangeAccessor.SetData(dt);
        }

        /// <summary>
        /// Change the specified ID.
        /// </summary>
        /// <param name="changedIDInfos">It changed an ID because it stored the old ID and the new ID.</param>
        /// <remarks>
        /// [Notes]
        ///   Target data of ID reference column is targeted.
        /// </remarks>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Acquire the trigger conditions data.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Acquire the TriggerMonitor Data,
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData();
            // Acquire the fired handshake data
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();
            // Acquire the Trigger appointment setting data
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData();
            // Acquire the trigger cycle setting data
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData();
            // Acquire the Trigger Unit Data,
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData();
            // Acquire Trigger value change setting data,
            List<TriggerValueChangeColumnsData> trgVcs = GetTriggerValueChangeValidData();

            // Store all data in the List.
            List<ColumnsData> datas = new List<ColumnsData>();
            // All seven lists are merged so that ChangeIDOfColumnsData sees every referring column
            // at once. The per-table lists still point to the same objects, so the changes show up
            // when each table is written back below.
            datas.AddRange(trgConds);
            datas.AddRange(trgMons);
            datas.AddRange(trgHnds);
            datas.AddRange(trgApps);
            datas.AddRange(trgCycs);
            datas.AddRange(trgUnts);
            datas.AddRange(trgVcs);
            // Change the specified ID.
            ChangeIDOfColumnsData(changedIDInfos, datas);

            // Store the valid data that is given within the accessor in the data.
            ReplaceAllDataFromColumnsData(m_triggerConditionsAccessor, trgConds.ToList<ColumnsData>());
            // Each table is written back from its own list; a table left out here would keep its
            // old IDs and no longer match the others.
            ReplaceAllDataFromColumnsData(m_triggerMonitorAccessor, trgMons.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerHandshakeAccessor, trgHnds.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerAppointAccessorr, trgApps.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerCycleAccessor, trgCycs.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerUnitAccessor, trgUnts.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerValueChangeAccessor, trgVcs.ToList<ColumnsData>());
            return true;
        }

        /// <summary>
        /// Optimize output data.
        /// </summary>
        /// <remarks>
        /// [Notes]
        ///   Delete after checking that any reference is not on the target data of ID reference column.
        /// </remarks>
        public override bool OptimaizeData()
        {
            // Acquire the trigger conditions data.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Acquire the TriggerMonitor Data,
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData();
            // Acquire the fired handshake data
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();
            // Acquire the Trigger appointment setting data
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData();
            // Acquire the trigger cycle setting data
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData();
            // Acquire the Trigger Unit Data,
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData();
            // Acquire Trigger value change setting data,
            List<TriggerValueChangeColumnsData> trgVcs = GetTriggerValueChangeValidData();

            // Store all data in the List.
            List<ColumnsData> datas = new List<ColumnsData>();
            // The lists are merged for the same reason as in ChangeID: the optimization acts on
            // the shared objects, and each list is stored back to its own table afterwards.
            datas.AddRange(trgConds);
            datas.AddRange(trgMons);
            datas.AddRange(trgHnds);
            datas.AddRange(trgApps);
            datas.AddRange(trgCycs);
            datas.AddRange(trgUnts);
            datas.AddRange(trgVcs);
            // Optimize data
            OptimizeOfColumnsData(datas);

            // Store the valid data that is given within the accessor in the data.
            ReplaceAllDataFromColumnsData(m_triggerConditionsAccessor, trgConds.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerMonitorAccessor, trgMons.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerHandshakeAccessor, trgHnds.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerAppointAccessorr, trgApps.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerCycleAccessor, trgCycs.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerUnitAccessor, trgUnts.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_triggerValueChangeAccessor, trgVcs.ToList<ColumnsData>());
            return true;
        }

        /// <summary>
        /// Return the version of project data.
        /// </summary>
        /// <returns>DataVersion</returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Acquire the version of Trigger Condition and Trigger Appoint.</para>
        /// </remarks>
        public override DataVersion GetDataVersion()
        {
            // Generate the list of the data version that can be stored.
            List<DataVersion> versions = new List<DataVersion>();

            // Get data version from trigger conditions.
            IEnumerable<DataVersion> trgConds = GetTriggerConditionsValidData().Select(trg => trg.GetDataVersion());
            versions.AddRange(trgConds);
            // Get data version from trigger appoints.
            IEnumerable<DataVersion> trgApps = GetTriggerAppointValidData().Select(trg => trg.GetDataVersion());
            versions.AddRange(trgApps);

            // Integrate data version.
            return DataVersion.Integrate(versions.ToList<DataVersion>());
        }

        /// <summary>
        /// Perform upgrade of the data version.
        /// </summary>
        /// <param name="major">
        /// Major version of target data version.
        /// </param>
        /// <param name="minor">
        /// Minor version of target data version.
        /// </param>
        /// <returns>
        /// Success or failure of function
        /// </returns>
        /// <remarks>
        /// [Notes]
        /// <para>Processing is performed in the following order.</para>
        /// <para>　Check the change history in order after major "1.0" at the above-mentioned version.</para>
        /// <para>　　When the target version is older than the version of the change history.</para>
        /// <para>　　　Perform processing that corresponds to the version.</para>
        /// <para>　　　Proceed to the version and continue processing repeatedly to the end of the version.</para>
        /// <para>　After accessing old data after conversion to the new data, finish the processing.</para>
        /// </remarks>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            // Acquire valid data of trigger conditions.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Acquire valid data of trigger handshake.
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();

            // In case the target version is older than the version of add a new function of trigger value change (1016:2).
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.TriggerValueChange, major, minor))
            {
                // Add empty data of trigger value change corresponds to each trigger conditions to the target.
                foreach (TriggerConditionsColumnsData trgCond in trgConds)
                {
                    // Data older than the value-change function has no value-change rows, so one
                    // empty row is created per existing condition to keep the
                    // one-row-per-condition rule.
                    AddNewTriggerValueChangeData(trgCond.JobId, trgCond.ConditionId);
                }
            }

            // In case the target version is older than the version of change trigger handshake from 32 devices to 128 devices (1016:17).
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.ChangeRelayDevice, major, minor))
            {
                // The device of trigger handshake from 32 devices to 128 devices.
                foreach (TriggerHandshakeColumnsData trgHnd in trgHnds)
                {
                    // Only handshake rows are converted here; the rows added above are already
                    // stored through AddNewTriggerValueChangeData.
                    trgHnd.UpGradeProjectDataVersion(major, minor);
                }
            }
            // Store converted data within the accessor in the data.
            ReplaceAllDataFromColumnsData(m_triggerHandshakeAccessor, trgHnds.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// Downgrade project data version.
        /// </summary>
        /// <param name="ds">Whole project data</param>
        /// <param name="version">Project data version</param>
        /// <returns>True : Success</returns>
        /// <remarks>
        /// <para>[Notability]</para>
        /// <para>Executes the process of the following procedure.</para>
        /// <para>Trigger Handshake: When the version number (1016) is less than 17</para>
        /// <para>  We delete the four column of three columns of the extended area 4 and column "end response code 2" of "start request code 2" because they do not exist original data.</para>
        /// <para>Trigger Value change：When the version number (1016) is less than 2</para>
        /// <para>  All of the tables You do not want to use, removed.</para>
        /// </remarks>
        public override bool DownGradeProjectDataVersion(DataSet ds, DataVersion version)
        {
            // Columns and the table are removed from the DataSet that is passed in, not from the
            // accessors, so the live project data keeps its current form. Columns.Remove throws if
            // a column is missing, so the target version must be older than a DataSet that still
            // holds these columns.
            bool ret = true;
            // Trigger Handshake ( before 1016: 17 )
            // Delete the column of extended 4 area in the case of after 1016: 17
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.ChangeRelayDevice, version.GetMajorVersion(), version.GetMinorVersion()))
            {
                // Available in the original data purged "start request code 2"
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("STRT_REQ2_CLS_CD");
                // Available in the original data purged "start request Device tag id 2"
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("STRT_REQ2_DT_TG_ID");
                // Available in the original data purged "start request Device id 2"
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("STRT_REQ2_DT_ID");
                // Available in the original data purged "end response code 2"
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("END_RES2_CLS_CD");
                // Available in the original data purged "end response device tag id 2 "
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("END_RES2_DT_TG_ID");
                // Available in the original data purged "end response Device id 2"
                ds.Tables[m_triggerHandshakeAccessor.TableName].Columns.Remove("END_RES2_DT_ID");
            }

            // Trigger Value change of the before 1016:2versions 
            // Trigger Value change to erase the table in the case of before the 1016:2 version so, because it does not exist original graph chart 
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.TriggerValueChange, version.GetMajorVersion(), version.GetMinorVersion()))
            {
                // Leave table Value change setting data.
                ds.Tables.Remove(m_triggerValueChangeAccessor.TableName);
            }
            return ret;
        }

        /// <summary>Check the non-existence of all data except valid data within reference ID Information</summary>
        /// <param name="referenceIDInfos">Reference ID Information</param>
        /// <returns>Success or failure of function</returns>
        /// <remarks>
        /// <para>[Notability]</para>
        /// <para>Perform a validation to the data referring to the specified ID.</para>
        /// <para>Perform a validation to the data for which use existence setting is inservice.</para>
        /// </remarks>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Define the return value and assume success at the time of method entry.
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Acquire the trigger conditions data.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Retrieve the Trigger Monitor Data,
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData();
            // Acquire the trigger handshake data.
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();
            // Acquiring the trigger assignment setting data
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData();
            // Acquire the trigger cycle setting data
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData();
            // Acquire the Trigger Unit Data,
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData();
            // Get the value change setting data,
            List<TriggerValueChangeColumnsData> trgValChgs = GetTriggerValueChangeValidData();

            // Execute checkup of non-existence of data within each data.
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgConds.ToList<ColumnsData>());
            // The &= operator does not short-circuit, so every table is checked and adds its
            // errors even after an earlier table has failed.
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgMons.ToList<ColumnsData>());
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgHnds.ToList<ColumnsData>());
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgApps.ToList<ColumnsData>());
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgCycs.ToList<ColumnsData>());
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgUnts.ToList<ColumnsData>());
            ret &= CheckNotExistDataOfColumnsData(referenceIDInfos, trgValChgs.ToList<ColumnsData>());

            return ret;
        }

        /// <summary>Check the non-existence of all data except valid data of unuse, including a part of all data for which "server work like-code" is set to "3:write" in Trigger data and a part of all data for the specified DeviceTagID component.</summary>
        /// <param name="deviceTagID">DeviceTagID</param>
        /// <returns>Success or failure of function</returns>
        /// <remarks>
        /// <para>[Notability]</para>
        /// <para>Perform a validation to the data for which "server work like-code" is set to "3:write" in Trigger data.</para>
        /// <para>Perform a validation to the data for which use existence setting is inservice.</para>
        /// </remarks>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // Define the return value and assume success at the time of method entry.
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Acquire the trigger conditions data.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Retrieve the Trigger Monitor Data,
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData();
            // Acquire the trigger handshake data.
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();
            // Acquiring the trigger assignment setting data
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData();
            // Acquire the trigger cycle setting data
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData();
            // Acquire the Trigger Unit Data,
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData();
            // Get the value change setting data,
            List<TriggerValueChangeColumnsData> trgValChgs = GetTriggerValueChangeValidData();

            // Execute checkup of non-existence of data within each data.
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgConds.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgMons.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgHnds.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgApps.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgCycs.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgUnts.ToList<ColumnsData>());
            ret &= CheckNotExistUseWriteComponent(deviceTagID, trgValChgs.ToList<ColumnsData>());

            return ret;
        }

        /// <summary>Check the non-existence of using the same destination of FunctionType Write at the same time in trigger data, for use and valid data for logging target data.</summary>
        /// <param name="targetDatas">Valid data of Logging target</param>
        /// <returns>Success or failure of function</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            // Define the return value and assume success at the time of method entry.
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Acquire the trigger conditions data.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData();
            // Retrieve the Trigger Monitor Data,
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData();
            // Acquire the trigger handshake data.
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData();
            // Acquiring the trigger assignment setting data
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData();
            // Acquire the trigger cycle setting data
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData();
            // Acquire the Trigger Unit Data,
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData();
            // Get the value change setting data,
            List<TriggerValueChangeColumnsData> trgValChgs = GetTriggerValueChangeValidData();

            // Execute checkup of non-existence of data within each data.
            ret &= CheckDuplicateWriteComponent(targetDatas, trgConds.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgMons.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgHnds.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgApps.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgCycs.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgUnts.ToList<ColumnsData>());
            ret &= CheckDuplicateWriteComponent(targetDatas, trgValChgs.ToList<ColumnsData>());

            return ret;
        }

        /// <summary>Check the validity of valid data within this category</summary>
        /// <param name="targetInfos">list of reference data specified as target</param>
        /// <returns>Success (always success)</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            // Clear error information.
            m_errorInfo.Initialize();

            // Store all individual data results to the List<ColumnsData>.
            List<ColumnsData> datas = new List<ColumnsData>();
            datas.AddRange(GetTriggerConditionsValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerMonitorValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerHandshakeValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerAppointValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerCycleValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerUnitValidData().ToList<ColumnsData>());
            datas.AddRange(GetTriggerValueChangeValidData().ToList<ColumnsData>());

            // Check the validity of data contained in List<ColumnsData>.
            return CheckValidity(targetInfos, datas);

        }

        /// <summary>
        /// Confirm whether or not triggered data are able to be added.
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <returns>True : Valid, False : Invalid</returns>
        public bool CheckAddingData(ushort jobID)
        {
            bool ret = true;
            // Plural Condition No. max configuration permission number situation under the Job.
            List<JobsColumnsData> jobs = GetJobsValidData(jobID);
            // Case which exceeded 
            if (jobs[0].GetTriggerConditionsMaxNum() <= GetTriggerConditionsValidData(jobID).Count)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Check Trigger buffering. 
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Perform validation of Condition types / Trigger buffering.</para>
        /// <para>If Function types code of transmission target torigger job is "3 (Write)" at validation target, Go to Error.</para>
        /// <para>Perform validation of Monitor Data Type/ Trigger buffering. </para>
        /// <para>In the case of Data type code is Virtual, Devices or CCLINK indirect specification and DeviceTagID "9 (File)", or</para>
        /// <para>Trigger Buffering is set to ON and ConditionTypeData Access is set to Yes</para> 
        /// <para>Perform error detection. </para>
        /// <para>In the case of Data type code of Constant, String Variable or Expression, connect to error as a non-existent initial setting.</para>
        /// <para>Perform validation of Value change exist/ no leading sign of Trigger buffering/ Trigger Buffering. </para>
        /// <para>In case of effective data, I will detour error. </para>
        /// <para>Business of the above is skipped, when unuse or invalid data.</para>
        /// </remarks>
        public bool CheckTriggerBuffering(ushort jobID)
        {
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the Trigger Condition category data.
            ret &= CheckTriggerCondition(conditionData => conditionData.CheckTriggerBuffering(), jobID);
            // Perform a validation to the Trigger Monitor category data.
            ret &= CheckTriggerMonitor(monitorData => monitorData.CheckTriggerBuffering(), jobID);
            // Perform a validation to the Trigger value change category data.
            ret &= CheckTriggerValueChange(changeData => changeData.CheckTriggerBuffering(), jobID);

            return ret;
        }

        /// <summary>
        /// Check High-speed access.
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Perform validation of Monitor Data Type/ High-speed access. </para>
        /// <para>In case when Data type code is Constant, Strint variable, Expression, Device File specification or Direct specification, High speed is set to Yes, Exchange type for trigger job to Station router link information, perform error detection of Station router link specification exist/ no </para>
        /// <para>Function type code for the transmission target trigger job is" 3 (Write)" as the validation target perform the validity of high-speed access In this case, connect to error. </para>
        /// <para>Perform validation of Value change exist/ no leading sign of Device information of Trigger Value change. </para>
        /// <para>In this case, in the Data types code are Direct designation, Device exchange recipient of Trigger exchange type for job are High speed is Yes and Gateway Information, Gateway Information specify Gateway device/ no error Detects. </para>
        /// <para>Function type code for the transmission target trigger job is" 3 (Write)" as the validation target perform the validity of high-speed access In this case, connect to error. </para>
        /// <para>Perform validation of Trigger Handshake/ The Device Tag high-speed access. </para>
        /// <para>In the case of Data type code of Virtual, Devices, CCLINK indirect specification and DeviceTagID "9 (File)", or case of that Device information of Trigger Handshake and Trigger for changing mode job are High speed is Yes, </para>
        /// <para>Gateway Information, perform error detection of exist/ no Gateway Information specify Gateway device. </para>
        /// </remarks>
        public bool CheckHighSpeedAccess(ushort jobID)
        {
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the Trigger Monitor category data.
            ret &= CheckTriggerMonitor(monitorData => monitorData.CheckHighSpeedAccess(), jobID);
            // Perform a validation to the trigger Value Change category data.
            ret &= CheckTriggerValueChange(changeData => changeData.CheckHighSpeedAccess(), jobID);
            // Perform a validation to the Trigger Handshake category data.
            ret &= CheckTriggerHandshake(handshakeData => handshakeData.CheckHighSpeedAccess(), jobID);

            return ret;
        }

        /// <summary>
        /// <para>Check Condition types data access.</para>
        /// <para>Check the Condition Type Data Access and Inspection function of shape at the same time specifies a transmission target condition types data on behalf of the same each Device or Device component overlap.</para> 
        /// </summary>
        /// <param name="jobID">Trigger JobID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>In order to each, when ConditionTypeDataAccess variable for other cocndition types are"No", error occurs.</para>
        /// <para>Operation of the above in the case of unused data or invalid data are skipped if there is no variable perform by the Condition types of Job of transmission target.</para>
        /// </remarks>
        public bool CheckConditionTypeDataAccess(ushort jobID)
        {
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the Trigger Condition data.
            return CheckTriggerCondition(conditionData => conditionData.CheckConditionTypeDataAccess(), jobID);
        }

        /// <summary>
        /// Check the data regarding the error.
        /// </summary>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Perform validation of Monitor Data Type/ Data Type of the corresponding error. </para>
        /// <para>In the case of "S0000" to "S9601", perform error detection according to Error type code. </para>
        /// <para>Perform validation of Trigger Handshake/ Trigger Start Request device/ Device identification. </para>
        /// <para>In case when Device type for Trigger Start Request is "3 (work flag)" as 0 ~ 9,999, 20,000 ~ 99,999, 200,000 ~ 999,999, error occurs. </para>
        /// <para>Perform validation of Trigger Handshake/ Trigger end response device/ Device identification. </para>
        /// <para>In case when Device type of cycle end response is 3 (work flag) as, for "0 ~ 9,999, 20,000 ~ 99,999, 200,000 ~ 999,999", error occurs. </para>
        /// <para>Perform validation of application designation setting data/ Alarm information. </para>
        /// <para>0 only dem is used in alarm information ~ 48,959, it will be error otherwise. </para>
        /// <para>Perform validation of trigger job/ trigger job. </para>
        /// <para>The number of all conditions for all data of Trigger conditions data contained in a specified job (Condition No.), when more than 16, and set that an error has occurred. </para>
        /// </remarks>
        public override bool CheckData()
        {
            return CheckDataError();
        }

        /// <summary>
        /// Check the data regarding the error.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        public bool CheckData(ushort jobID)
        {
            return CheckDataError(jobID);
        }

        /// <summary>
        /// Check combined use for each trigger type.
        /// </summary>
        /// <param name="jobID">Trigger JobID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Exist/ absence of Condition types of Condition types data judge on the basis condition No..</para>
        /// </remarks>
        public bool CheckTriggerCombination(ushort jobID)
        {
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the Trigger Condition category data.
            ret &= CheckTriggerCondition(conditionData => conditionData.CheckConditionTypeCode(), jobID);

            return ret;
        }

        /// <summary>
        /// Check Compare value.
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Perform validation of Monitor Data Type/ Device concent class / Device identification In case when Data type code is Constant, Strint variable, Expression, Out of range value, error occurs. </para>
        /// <para>Value display type exist/ absence determine by data type. </para>
        /// <para>Value of error is to constant , perform detect out of range.</para>
        /// <para>About the " -200,000,000 ~ 200,000,000 " that is the compare value set with ASCII, Halt and throw an error. </para>
        /// <para>To the rest that is about the others – Since verifying out of 2,147,483648, this method should not be a problem. </para>
        /// <para>When Value display type is ASCII or boolean type value, the amount of digits is 2 is to skip the range.</para>
        /// </remarks>
        public bool CheckCompareValue(ushort jobID, ushort conditionID)
        {
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the trigger Monitor category data.
            return CheckTriggerMonitor(monitorData => monitorData.CheckValidity(), jobID, conditionID);
        }

        /// <summary>
        /// Check Value change.
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>Perform validation of Value change exist/ no leading sign of Device classification / Device identification In case when Data type code is Constant, Strint variable, Expression, Out of range value, error occurs. </para>
        /// <para>Value of error is to the Device , perform detect out of range. </para>
        /// <para>To Bit device, as "0" , Error "1" occurs as out of range. </para>
        /// <para>To the rest that is about the others – Since verifying out of 2,147,483648, this method should not be a problem. </para>
        /// </remarks>
        public bool CheckValueChange(ushort jobID, ushort conditionID)
        {
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform a validation to the Trigger Value change category data.
            return CheckTriggerValueChange(changeData => changeData.CheckValidity(), jobID, conditionID);
        }

        /// <summary>
        /// Check Handshake type data. 
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        public bool CheckHandshake(ushort jobID, ushort conditionID)
        {
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();
            // Perform a validation to the Trigger Start Request device/ Device identification.
            ret &= CheckTriggerHandshake(handshakData => handshakData.CheckValidity(), jobID, conditionID);
            // Check duplication of Trigger Handshake/ Trigger end response device/ Device identification.
            ret &= CheckEndResponseDuplicate(jobID);
            return ret;
        }

        /// <summary>
        /// <para>Initialize and reset monitor data corresponding to Condition No. 0 within specified job ID.</para>
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <remarks>
        /// [Notes]
        ///   In case of Job ID "0", initialize monitor data of all Job ID.
        /// </remarks>
        public void InitializeAccessTypeData(ushort jobID)
        {
        }

        #endregion

        #region overrideをしないpublic methods

        /// <summary>Acquire the valid data of the trigger handshake</summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <returns>The valid trigger Handshake data</returns>
        public List<TriggerHandshakeColumnsData> GetTriggerHandshakeValidData(ushort jobID = 0)
        {
            // ConditionID 0 makes this return every condition of the job, and a jobID of 0 makes
            // it return every job.
            return GetTriggerHandshakeValidData(jobID, 0);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Add a new data row to Trigger Conditions Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerConditionData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerConditionsAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerConditionsColumnsData cols = new TriggerConditionsColumnsData(newRow, m_dataLinkHelper);
            // The row is filled before it is added to the table, so the table never holds a row
            // without its key values.
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerConditionsAccessor.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Monitor Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerMonitorData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerMonitorAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerMonitorColumnsData cols = new TriggerMonitorColumnsData(newRow, m_dataLinkHelper);
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerMonitorAccessor.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Value change Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerValueChangeData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerValueChangeAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerValueChangeColumnsData cols = new TriggerValueChangeColumnsData(newRow, m_dataLinkHelper);
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerValueChangeAccessor.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Handshake Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerHandshakeData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerHandshakeAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerHandshakeColumnsData cols = new TriggerHandshakeColumnsData(newRow, m_dataLinkHelper);
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerHandshakeAccessor.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Appoint Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerAppointData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerAppointAccessorr.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerAppointColumnsData cols = new TriggerAppointColumnsData(newRow);
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerAppointAccessorr.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Cycle Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerCycleData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerCycleAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerCycleColumnsData cols = new TriggerCycleColumnsData(newRow);
            cols.InitializeData(jobID, conditionID);
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerCycleAccessor.SetData(dt);
        }

        /// <summary>
        /// Add a new data row to Trigger Unit Table.
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        private void AddNewTriggerUnitData(ushort jobID, ushort conditionID)
        {
            // Create a data table with the table structure of the data storage destination.
            DataTable dt;
            // Store the column of constant that need initial values along with a column of reserve.
            m_triggerUnitAccessor.GetTableStructure(out dt);
            // Add a new data row.
            DataRow newRow = dt.NewRow();
            // Create an instance of the column object.
            TriggerUnitColumnsData cols = new TriggerUnitColumnsData(newRow);
            // Unit rows are set up field by field here, unlike the other tables, which call
            // InitializeData. These four values are the starting state of every new unit
            // condition.
            cols.JobId = jobID;
            cols.ConditionId = conditionID;
            cols.UnitStateCode = 1;
            cols.StartJobFlg = 1;
            cols.RestartJobFlg = 0;
            cols.ChangeStateCode = 1;
            dt.Rows.Add(newRow);

            // Have a state to be able to access as settings of Condition No..
            m_triggerUnitAccessor.SetData(dt);
        }

        /// <summary>
        /// Obtain the reference ID within each data that matches the specified JobID.
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <returns>
        /// <para>True : Return the reference ID that matches the JobID.</para>
        /// </returns>
        /// <remarks>
        /// [Notes]
        ///   Return all reference ID which are independent upon job ID.
        /// </remarks>
        private List<ReferenceIDInfo> GetReferenceID(ushort jobID = 0)
        {
            List<ReferenceIDInfo> referenceIDInfos = new List<ReferenceIDInfo>();
            // Store the refence ID that corresponds to the Trigger Condition data in List<ReferenceIDInfo>.
            List<ColumnsData> datas = GetTriggerConditionsValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger Monitor data in List<ReferenceIDInfo>.
            datas = GetTriggerMonitorValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger Handshake data in List<ReferenceIDInfo>.
            datas = GetTriggerHandshakeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger Appoint data in List<ReferenceIDInfo>.
            datas = GetTriggerAppointValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger Cycle data in List<ReferenceIDInfo>.
            datas = GetTriggerCycleValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger Unit data in List<ReferenceIDInfo>.
            datas = GetTriggerUnitValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));
            // Store the refence ID that corresponds to the Trigger value change data in List<ReferenceIDInfo>.
            datas = GetTriggerValueChangeValidData(jobID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(datas));

            return referenceIDInfos;
        }

        /// <summary>
        /// <para>Get the changing order of ID since the referring columns of each data correspond to ConditionID.</para>
        /// </summary>
        /// <returns>
        /// <para>The changed order of condition ID.</para>
        /// </returns>
        private TriggerConditionsChangedIDInfo GetChangedIDInfoOrderToConditionID()
        {
            // Sort the task setting data pursuant to JobIDCondition Nostarting with the smallest number.
            IOrderedEnumerable<TriggerConditionsColumnsData> trgConds
                = GetTriggerConditionsValidData().OrderBy(con => con.JobId).ThenBy(con => con.Order);
            // Remains valid at the top of primary key for the configuration
            ushort bufferJobID = 0;
            // Assume it as top JobID.
            ushort nextConditionOrder = 0;
            // Initialize the change new item in the change front and back item.
            TriggerConditionsChangedIDInfo changedIDInfo = new TriggerConditionsChangedIDInfo();
            // Conditions are renumbered per job from 1 in their Order sequence. Only IDs that
            // actually move are recorded. For example, a job with ConditionIDs 1, 3, 4 in that
            // order yields 3→2 and 4→3, and 1 is left as it is.
            foreach (TriggerConditionsColumnsData trgCond in trgConds)
            {
                // In case the JobID counter is different from the count.
                if (bufferJobID != trgCond.JobId)
                {
                    bufferJobID = trgCond.JobId;
                    // The numbering restarts at 1 whenever the job changes. bufferJobID starts at
                    // 0, so the first job always triggers this reset, provided no valid job uses
                    // ID 0.
                    nextConditionOrder = 1;
                }
                // In case of the condition number will be changed.
                if (trgCond.ConditionId != nextConditionOrder)
                {
                    // Store a pre-change Condition No. and a post-change Condition No. combination 
                    // List<ReferenceIDInfo>in.
                    changedIDInfo.Add(trgCond.JobId, trgCond.ConditionId, nextConditionOrder);
                }
                nextConditionOrder++;
            }
            return changedIDInfo;
        }

        /// <summary>
        /// <para>Confirm whether or not the specified task setting data table, Condition setting data, monitor data, handshake data, assignment setting data, cycle setting data, and unit setting data are an error.</para>
        /// </summary>
        /// <param name="jobID">The Job ID of validity data that is compared to verify its validity.</param>
        /// <returns>
        /// <para>True：Operating in normal state</para>
        /// <para>False：Error occurs</para>
        /// </returns>
        /// <remarks>
        /// <para>If none of Function type code is"3 (Write)" as the transmission target trigger job, </para>
        /// <para>since method to skip checking in the case of unused, skips the processing.</para>
        /// </remarks>
        private new bool CheckDataError(ushort jobID = 0)
        {
            bool ret = true;
            // Clear error information.
            m_errorInfo.Initialize();

            // Perform the validity of Trigger monitor/ data.
            ret &= CheckTriggerMonitor(monitorData => monitorData.CheckValidity(), jobID);
            // Execute a validation to the Trigger Handshake category data.
            ret &= CheckTriggerHandshake(handshakData => handshakData.CheckValidity(), jobID);
            // Execute a validation to the Trigger Appoint category data.
            ret &= CheckTriggerAppoint(appointData => appointData.CheckValidity(), jobID);
            // Execute a validation to the Trigger Cycle category data.
            ret &= CheckTriggerCycle(cycleData => cycleData.CheckValidity(), jobID);
            // Execute a validation to the Trigger Unit category data.
            ret &= CheckTriggerUnit(unitData => unitData.CheckValidity(), jobID);
            // Check duplication of Trigger Handshake/ Trigger end response device/ Device identification.
            ret &= CheckEndResponseDuplicate(jobID);
            // Execute a validation to the Trigger value change category data.
            ret &= CheckTriggerValueChange(changeData => changeData.CheckValidity(), jobID);
            // Execute a validation to the Trigger Condition category data.
            ret &= CheckTriggerCondition(conditionData => conditionData.CheckValidity(), jobID);
            // Perform the validity of the trigger job/ the number of the Trigger Condition.
            ret &= CheckTriggerCondiotionsNum(jobID);

            return ret;
        }

        /// <summary>
        /// Perform a validation to the effective data in the independent model for Trigger Condition category except for unused data or invalidity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        /// <remarks>
        /// <para>[Notes]</para>
        /// <para>If the specified Function type code is not"3 (Write)" as the transmission target trigger job,</para>
        /// <para>since method to skip checking in the case of unused, skips the processing.</para>
        /// </remarks>
        private bool CheckTriggerCondition(CheckTriggerConditionsMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Trigger Condition data is retrieved from the jobID and conditionID.
            List<TriggerConditionsColumnsData> trgConds = GetTriggerConditionsValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerConditionsColumnsData trgCond in trgConds)
            {
                // Perform a validation to the trigger Condition category data.
                if (!method(trgCond))
                {
                    // When validation fails, it is an error.
                    ret = false;
                    // Condition rows get no IsValidData filter, so each valid condition row is
                    // passed to the check. An error is recorded for each failing row, and the loop
                    // goes on so that all failures are collected.
                    m_errorInfo.Add(trgCond.GetErrorInfo());
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the valid data of the Monitor Data Type for isochronal movement in Monitor data category, except in the case of unused data or validity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerMonitor(CheckTriggerMonitorMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Trigger monitor data is retrieved from the jobID and conditionID.
            List<TriggerMonitorColumnsData> trgMons = GetTriggerMonitorValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerMonitorColumnsData trgMon in trgMons)
            {
                // Rows that fail IsValidData are skipped rather than reported, so unused or
                // invalid rows never add errors; every per-table check below works the same way
                // except CheckTriggerCondition.
                if (trgMon.IsValidData())
                {
                    // Perform a validation to the Trigger monitor category data.
                    if (!method.Invoke(trgMon))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgMon.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the Valid Data of the trigger value change whose Trigger mode job is isochronal movement in the trigger value change category, except in the case of unused data or validity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerValueChange(CheckTriggerValueChangeMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Trigger value change data is retrieved from the jobID and conditionID.
            List<TriggerValueChangeColumnsData> trgVcs = GetTriggerValueChangeValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerValueChangeColumnsData trgVc in trgVcs)
            {
                if (trgVc.IsValidData())
                {
                    // Perform a validation to the Trigger value change category data.
                    if (!method.Invoke(trgVc))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgVc.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the Trigger Handshake within the trigger Handshake category for the effective data except for unused data or invalidity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerHandshake(CheckTriggerHandshakeMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Trigger Handshake data is retrieved from the jobID and conditionID.
            List<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerHandshakeColumnsData trgHnd in trgHnds)
            {
                if (trgHnd.IsValidData())
                {
                    // Perform a validation to the Trigger Handshake category data.
                    if (!method.Invoke(trgHnd))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgHnd.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the valid data of appoint for application in the trigger assignment setting category, except in the case of unused data or validity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerAppoint(CheckTriggerAppointMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Trigger assignment setting data is retrieved from the jobID and conditionID.
            List<TriggerAppointColumnsData> trgApps = GetTriggerAppointValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerAppointColumnsData trgApp in trgApps)
            {
                if (trgApp.IsValidData())
                {
                    // Perform a validation to the Trigger Appoint category data.
                    if (!method.Invoke(trgApp))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgApp.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the valid data desired in the Trigger Cycle category cycle data designation in the case of using data or valid data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Trigger job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerCycle(CheckTriggerCycleMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Acquire Trigger Cycle setting data from accesor based on jobID and conditionID.
            List<TriggerCycleColumnsData> trgCycs = GetTriggerCycleValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerCycleColumnsData trgCyc in trgCycs)
            {
                if (trgCyc.IsValidData())
                {
                    // Perform a validation to the Trigger Cycle category data.
                    if (!method.Invoke(trgCyc))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgCyc.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Perform a validation to the valid data of the Trigger Unit category, except in the case of unused data or validity data.
        /// </summary>
        /// <param name="method">Method that performs the verification</param>
        /// <param name="jobID">Job ID</param>
        /// <param name="conditionID">Condition ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerUnit(CheckTriggerUnitMethod method, ushort jobID = 0, ushort conditionID = 0)
        {
            // Acquire Trigger Unit setting data from accesor based on jobID and conditionID.
            List<TriggerUnitColumnsData> trgUnts = GetTriggerUnitValidData(jobID, conditionID);
            bool ret = true;
            // Perform verification in order.
            foreach (TriggerUnitColumnsData trgUnt in trgUnts)
            {
                if (trgUnt.IsValidData())
                {
                    // Perform a validation to the Trigger Unit category data.
                    if (!method.Invoke(trgUnt))
                    {
                        // When validation fails, it is an error.
                        ret = false;
                        m_errorInfo.Add(trgUnt.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// <para>Situation which has the same Device type that is specified to the condition of Trigger Handshake under a job,</para>
        /// <para>and the same Device number or same Device number + Device component, duplicate check.</para>
        /// </summary>
        /// <param name="jobID">Job ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckEndResponseDuplicate(ushort jobID = 0)
        {
            bool ret = true;
            // Trigger Handshake data.
            IEnumerable<TriggerHandshakeColumnsData> trgHndDatas =
                GetTriggerHandshakeValidData().Where(trg => trg.IsValidData());
            // JobID 0 compares every valid handshake row with all the others. With a specific job,
            // only that job's rows are checked, but each one is still compared against the valid
            // rows of every job.
            if (jobID == 0)
            {
                // Execute duplicate check of all end response.
                foreach (TriggerHandshakeColumnsData trgHnd in trgHndDatas)
                {
                    // When duplicate check finds the duplicate.
                    if (!trgHnd.CheckEndResponseDuplicate())
                    {
                        ret = false;
                        m_errorInfo.Add(trgHnd.GetErrorInfo());
                        // The loop continues after a duplicate is found,
                        // in order to catch all data to indicate the error.
                    }
                }
            }
            else
            {
                IEnumerable<TriggerHandshakeColumnsData> trgHnds = GetTriggerHandshakeValidData(jobID);
                // Acquire Trigger handshake in JobID range.
                foreach (TriggerHandshakeColumnsData trgHnd in trgHnds)
                {
                    // Check for duplication of Trigger Handshake against all valid Trigger Handshake data.
                    if (!trgHnd.CheckEndResponseDuplicate(trgHndDatas.ToList<TriggerHandshakeColumnsData>()))
                    {
                        ret = false;
                        m_errorInfo.Add(trgHnd.GetErrorInfo());
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// <para>Check the relation of both validation of task setting data and assignment setting data on job ID.</para>
        /// <para>And also, check the validity of Condition No. numbers on job ID . </para>
        /// </summary>
        /// <param name="jobID">Trigger job ID</param>
        /// <returns>
        /// <para>True : No problem</para>
        /// <para>False : Problem is found</para>
        /// </returns>
        private bool CheckTriggerCondiotionsNum(ushort jobID = 0)
        {
            // Success is judged by whether the error count grew, so errors already recorded by
            // earlier checks in CheckDataError do not make this check fail.
            int bufCount = m_errorInfo.Count();

            // Job setting data is retrieved.
            List<JobsColumnsData> jobs = GetJobsValidData(jobID);
            foreach (JobsColumnsData job in jobs)
            {
                // Plural Condition No. max configuration permission number situation under the Job.
                if (GetTriggerConditionsValidData(job.JobId).Count > job.GetTriggerConditionsMaxNum())
                {
                    // Add Condition No. numbers the error on the job ID .
                    m_errorInfo.Add(9073, job, string.Empty);
                }
            }
            // A job is in error only when its valid condition count goes above its maximum. For
            // example, with a maximum of 16, 17 conditions give error 9073 and 16 pass.
            // CheckAddingData uses <=, so it refuses an addition as soon as the count reaches the
            // maximum.
            return bufCount == m_errorInfo.Count();
        }
        #endregion
        #region "delegate（method for checks)"

        private delegate bool CheckTriggerConditionsMethod(TriggerConditionsColumnsData conditionData);

        private delegate bool CheckTriggerMonitorMethod(TriggerMonitorColumnsData monitorData);

        private delegate bool CheckTriggerValueChangeMethod(TriggerValueChangeColumnsData changeData);

        private delegate bool CheckTriggerHandshakeMethod(TriggerHandshakeColumnsData handshakeData);

        private delegate bool CheckTriggerAppointMethod(TriggerAppointColumnsData appointData);

        private delegate bool CheckTriggerCycleMethod(TriggerCycleColumnsData cycleData);

        private delegate bool CheckTriggerUnitMethod(TriggerUnitColumnsData unitData);

        #endregion
    }
}
