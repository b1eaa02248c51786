/*
 * Wraps one row of the DB_COM table as typed properties and links that row to job, action,
 * access-table and server objects. Each property reads a named column of m_row through
 * ColumnsData.ToUInt16 or ToString and writes the value straight back. The two-argument
 * constructor also binds four DataSelectControl objects to column groups for target number, select
 * number, max record and stored value; the parameterless one leaves those four fields null.
 * CommunicationTypeCode decides which option groups apply: the IsValid methods test it,
 * OptimaizeData resets groups that do not apply, and GetValidDataSelectControl picks controls by
 * the same tests. The Check methods add numbered errors to m_errorInfo and return true only when
 * the error count did not grow, so each reports just its own findings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½</summary>
    internal class DbCommunicationsColumnsData : ColumnsData
    {
        #region Privateï¿½Cï¿½ï¿½ï¿½oï¿½ï¿½
        /// <summary>
        /// ï¿½Tï¿½[ï¿½oï¿½[ï¿½f[ï¿½^</summary>
        private ServersColumnsData m_serverData;

        /// <summary>
        /// ï¿½Aï¿½Nï¿½Zï¿½Xï¿½eï¿½[ï¿½ï¿½ï¿½fï¿½[ï¿½^</summary>
        private AccessTablesColumnsData m_accessTableData;

        /// <summary>
        /// ï¿½Wï¿½ï¿½ï¿½uï¿½fï¿½[ï¿½^</summary>
        private JobsColumnsData m_jobsData;

        /// <summary>
        /// ï¿½Aï¿½Nï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½fï¿½[ï¿½^</summary>
        private ActionsColumnsData m_actionsData;
        #endregion

        #region diï¿½fï¿½[ï¿½^ï¿½Iï¿½ï¿½ï¿½Rï¿½ï¿½ï¿½gï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½Cï¿½ï¿½ï¿½Xï¿½^ï¿½ï¿½ï¿½X
        /// <summary>
        /// ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Łƒfï¿½[ï¿½^</summary>
        private DataSelectControl m_targetNumDataSelect;

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Łƒfï¿½[ï¿½^</summary>
        private DataSelectControl m_selectNumDataSelect;

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½fï¿½[ï¿½^</summary>
        private DataSelectControl m_maxRecordDataSelect;

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½fï¿½[ï¿½^</summary>
        private DataSelectControl m_storedValDataSelect;
        #endregion

        #region ï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B
        /// <summary>
        /// ï¿½Aï¿½Nï¿½Zï¿½Xï¿½eï¿½[ï¿½ï¿½ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public AccessTablesColumnsData AccessTableData
        {
            // Returns whatever object was last assigned; the parameterless constructor starts it
            // as a new empty AccessTablesColumnsData, so it is not null unless null is assigned.
            get 
            {
                return this.m_accessTableData;
            }

            // Assigning a table also replaces m_serverData with that table's ServersData, so
            // CheckDbServer, CheckCommunicationTypeCodeAndServer, IsValidStoredValFlg and
            // CheckStoredValNoticeAndServer all judge the server of the table assigned last.
            // Assigning null throws here when ServersData is read, before the server is replaced.
            set
            {
                this.m_accessTableData = value;
                this.m_serverData = this.m_accessTableData.ServersData;
            }
        }

        /// <summary>
        /// ï¿½Wï¿½ï¿½ï¿½uï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public JobsColumnsData JobsData
        {
            // Read by the buffering checks through DbBufferingCode, IsTriggerBuffering and
            // IsMonitoringTargetDataJob, so the job assigned here changes which errors those
            // checks raise.
            get 
            {
                return this.m_jobsData;
            }

            set
            {
                this.m_jobsData = value;
            }
        }

        /// <summary>
        /// ï¿½Aï¿½Nï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public ActionsColumnsData ActionsData
        {
            // Stored only for callers; no method in this class reads the action object.
            get 
            {
                return this.m_actionsData;
            }

            set
            {
                this.m_actionsData = value;
            }
        }

        /// <summary>
        /// ï¿½Wï¿½ï¿½ï¿½uIDï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public UInt16 JobId
        {
            get 
            {
                // This and the other UInt16 getters convert the stored column object with
                // ColumnsData.ToUInt16; the matching setters write the UInt16 into the column with
                // no range check.
                return ColumnsData.ToUInt16(this.m_row["JB_ID"]);
            }

            set
            {
                // ChangeID rewrites this column after the action id, because the action lookup
                // needs the job id it had before the change.
                this.m_row["JB_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½[ï¿½`ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public UInt16 RoutineTypeCode
        {
            get 
            {
                // Passed with JobId and ActionId to ActionsChangedIDInfo.GetNewID, so the three
                // columns together identify the action to remap.
                return ColumnsData.ToUInt16(this.m_row["RTN_TYP_CD"]);
            }

            set
            {
                this.m_row["RTN_TYP_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½Aï¿½Nï¿½Vï¿½ï¿½ï¿½ï¿½IDï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public UInt16 ActionId
        {
            get 
            {
                // Part of the three-column key used by ChangeID to find the action's new id.
                return ColumnsData.ToUInt16(this.m_row["ACT_ID"]);
            }

            set
            {
                this.m_row["ACT_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public UInt16 CommunicationTypeCode
        {
            get
            {
                // The code every IsValid method tests. Values 1 to 7 select behaviour in this
                // class; InitializeData sets 2, GetReferenceIDInfoForDbFieldCount treats 4
                // specially, 5 enables overflow and the select-number group, 6 requires a
                // procedure table, and 7 requires an SQL Server database server.
                return ColumnsData.ToUInt16(this.m_row["COM_TYP_CD"]);
            }

            set
            {
                // Changing the type does not reset the option columns by itself;
                // InitializeCommunicationTypeData or OptimaizeData has to run for options of the
                // old type to be cleared.
                this.m_row["COM_TYP_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½eï¿½[ï¿½uï¿½ï¿½IDï¿½vï¿½ï¿½ï¿½pï¿½eï¿½B</summary>
        public UInt16 TableId
        {
            get 
            {
                // A value of 0 means no table: CheckCommunicationTypeCode skips its table checks
                // then, and InitializeReferenceData writes 0 here when the referenced table is
                // removed.
                return ColumnsData.ToUInt16(this.m_row["TBL_ID"]);
            }

            set
            {
                this.m_row["TBL_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 TargetNumFlg
        {
            get
            {
                // Only the value 1 counts as set; IsValidTargetNum and IsValidSelectNumNotice both
                // read this one flag, so the select-number group has no flag column of its own.
                return ColumnsData.ToUInt16(this.m_row["TRGT_NM_FG"]);
            }

            set
            {
                this.m_row["TRGT_NM_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Ûƒfï¿½[ï¿½^ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 TargetNumClassCode
        {
            get
            {
                // Bound as the class-code column of m_targetNumDataSelect, so the control's
                // InitializeData and ChangeID can change it as well as this property.
                return ColumnsData.ToUInt16(this.m_row["TRGT_NM_CLS_CD"]);
            }

            set
            {
                this.m_row["TRGT_NM_CLS_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Ûƒfï¿½[ï¿½^ï¿½^ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 TargetNumDataTagId
        {
            get
            {
                // The tag column of m_targetNumDataSelect.
                return ColumnsData.ToUInt16(this.m_row["TRGT_NM_DT_TG_ID"]);
            }

            set
            {
                this.m_row["TRGT_NM_DT_TG_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Ûƒf[ï¿½^IDï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 TargetNumDataId
        {
            get
            {
                // The data id column of m_targetNumDataSelect.
                return ColumnsData.ToUInt16(this.m_row["TRGT_NM_DT_ID"]);
            }

            set
            {
                this.m_row["TRGT_NM_DT_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½ï¿½Ûƒfï¿½[ï¿½^ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 SelectNumClassCode
        {
            get
            {
                // Bound as the class-code column of m_selectNumDataSelect; the group counts as
                // valid only under type 5 with TargetNumFlg set to 1.
                return ColumnsData.ToUInt16(this.m_row["SLCT_NM_CLS_CD"]);
            }

            set
            {
                this.m_row["SLCT_NM_CLS_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½ï¿½Ûƒfï¿½[ï¿½^ï¿½^ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 SelectNumDataTagId
        {
            get
            {
                // The tag column of m_selectNumDataSelect.
                return ColumnsData.ToUInt16(this.m_row["SLCT_NM_DT_TG_ID"]);
            }

            set
            {
                this.m_row["SLCT_NM_DT_TG_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Ûƒf[ï¿½^IDï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 SelectNumDataId
        {
            get
            {
                // The data id column of m_selectNumDataSelect.
                return ColumnsData.ToUInt16(this.m_row["SLCT_NM_DT_ID"]);
            }

            set
            {
                this.m_row["SLCT_NM_DT_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½Iï¿½[ï¿½oï¿½[ï¿½tï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 OverflowNoticeFlg
        {
            get
            {
                // Only 1 counts as set, and only under type 5, as IsValidOverflowNotice shows;
                // under other types OptimaizeData puts it back to 0.
                return ColumnsData.ToUInt16(this.m_row["OVFLW_NTC_FG"]);
            }

            set
            {
                this.m_row["OVFLW_NTC_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½Iï¿½[ï¿½oï¿½[ï¿½tï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½oï¿½hï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 OverflowBehaviorCode
        {
            get
            {
                // Reset to 1 by InitializeData, InitializeCommunicationTypeData and OptimaizeData
                // whenever overflow handling does not apply.
                return ColumnsData.ToUInt16(this.m_row["OVFLW_BHVR_CD"]);
            }

            set
            {
                this.m_row["OVFLW_BHVR_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½Iï¿½[ï¿½oï¿½[ï¿½tï¿½ï¿½ï¿½[ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½ÍƒTï¿½Cï¿½Yï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 OverflowSelectFlg
        {
            get
            {
                // Reset to 1 together with the overflow behaviour code when overflow handling does
                // not apply.
                return ColumnsData.ToUInt16(this.m_row["OVFLW_SLCT_FG"]);
            }

            set
            {
                this.m_row["OVFLW_SLCT_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½ï¿½ï¿½È‚ï¿½ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 NoTargetNoticeFlg
        {
            get
            {
                // Only 1 counts as set, and only under types 1, 3, 4 and 5, which is the set
                // IsValidNoTarget accepts.
                return ColumnsData.ToUInt16(this.m_row["NO_TRGT_NTC_FG"]);
            }

            set
            {
                this.m_row["NO_TRGT_NTC_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½ï¿½ï¿½È‚ï¿½ï¿½oï¿½hï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 NoTargetBehaviorCode
        {
            get
            {
                // Under DB buffering this must equal BehaviorCodeUnkownUpdateDeleteEnum.Skip
                // whenever no-target handling applies, or CheckNoticeFlgAndDbBufferring reports
                // 9510, regardless of the notice flag.
                return ColumnsData.ToUInt16(this.m_row["NO_TRGT_BHVR_CD"]);
            }

            set
            {
                this.m_row["NO_TRGT_BHVR_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½ï¿½ï¿½È‚ï¿½ï¿½Nï¿½ï¿½ï¿½Aï¿½Pï¿½ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 NoTargetClearFlg
        {
            get
            {
                // Kept only under types 1 and 5; OptimaizeData sets it to 0 for any other type.
                return ColumnsData.ToUInt16(this.m_row["NO_TRGT_CLR_FG"]);
            }

            set
            {
                this.m_row["NO_TRGT_CLR_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½ï¿½ï¿½È‚ï¿½ï¿½}ï¿½ï¿½ï¿½qï¿½ï¿½ï¿½Ì”ï¿½ï¿½fï¿½p_Zï¿½gï¿½Pï¿½Ê‚Åƒï¿½ï¿½Oï¿½â“¯ï¿½ï¿½Dï¿½Tï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½ÖŒWï¿½İ’ï¿½ï¿½ï¿½jï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 NoTargetInsertFlg
        {
            get
            {
                // Kept only under type 3; under DB buffering a value of 1 with type 3 raises 9511.
                return ColumnsData.ToUInt16(this.m_row["NO_TRGT_INS_FG"]);
            }

            set
            {
                this.m_row["NO_TRGT_INS_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MultiNoticeFlg
        {
            get
            {
                // Only 1 counts as set, and only under types 1, 3 and 4, as IsValidMultiNotice
                // shows.
                return ColumnsData.ToUInt16(this.m_row["MLT_NTC_FG"]);
            }

            set
            {
                this.m_row["MLT_NTC_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½oï¿½hï¿½ï¿½ï¿½ï¿½ï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MultiBehaviorCode
        {
            get
            {
                // Value 2 together with MultiSelectFlg 1 under type 1 raises 9237 in
                // CheckMultiBehavior; under DB buffering it must equal Skip or 9510 is raised.
                return ColumnsData.ToUInt16(this.m_row["MLT_BHVR_CD"]);
            }

            set
            {
                this.m_row["MLT_BHVR_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MultiSelectFlg
        {
            get
            {
                // Only meaningful under type 1; elsewhere OptimaizeData puts it back to 1, which
                // is also its default.
                return ColumnsData.ToUInt16(this.m_row["MLT_SLCT_FG"]);
            }

            set
            {
                this.m_row["MLT_SLCT_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordFlg
        {
            get
            {
                // Only 1 counts as set, and only under types 5 and 7, as IsValidMaxRecord shows.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_FG"]);
            }

            set
            {
                this.m_row["MAX_REC_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordClassCode
        {
            get
            {
                // Bound as the class-code column of m_maxRecordDataSelect; when it holds
                // DataSelectClassEnum.ConstantData, CheckInsertRecordClassCode validates the
                // constant column.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_CLS_CD"]);
            }

            set
            {
                this.m_row["MAX_REC_CLS_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½fï¿½[ï¿½^ï¿½^ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordDataTagId
        {
            get
            {
                // The tag column of m_maxRecordDataSelect.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_DT_TG_ID"]);
            }

            set
            {
                this.m_row["MAX_REC_DT_TG_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½fï¿½[ï¿½^IDï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordDataId
        {
            get
            {
                // The data id column of m_maxRecordDataSelect.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_DT_ID"]);
            }

            set
            {
                this.m_row["MAX_REC_DT_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½Åmï¿½ï¿½ï¿½ï¿½ï¿½Õƒfï¿½[ï¿½^ï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public String MaxRecordConst
        {
            get
            {
                // The only string column; it is read with ColumnsData.ToString and is the constant
                // column given to m_maxRecordDataSelect, which CheckInsertRecordClassCode parses
                // as a whole number.
                return ColumnsData.ToString(this.m_row["MAX_REC_CNST"]);
            }

            set
            {
                // Stored as given, so any text is accepted here; the 1 to 1000 range is only
                // enforced by CheckInsertRecordClassCode.
                this.m_row["MAX_REC_CNST"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½Åmï¿½ï¿½ï¿½ï¿½ï¿½Õƒfï¿½[ï¿½^ï¿½^ï¿½Cï¿½vï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordDataTypeCode
        {
            get
            {
                // The data-type column handed to m_maxRecordDataSelect; no other group has one.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_DT_TYP_CD"]);
            }

            set
            {
                this.m_row["MAX_REC_DT_TYP_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½Pï¿½ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 MaxRecordClearFlg
        {
            get
            {
                // Kept only under type 5; OptimaizeData sets it to 0 for any other type.
                return ColumnsData.ToUInt16(this.m_row["MAX_REC_CLR_FG"]);
            }

            set
            {
                this.m_row["MAX_REC_CLR_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½fï¿½tï¿½Hï¿½ï¿½ï¿½gï¿½lï¿½Ý’ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 SelectFieldDefaultFlg
        {
            get
            {
                // Kept only under types 1 and 5; OptimaizeData sets it to 0 for any other type.
                return ColumnsData.ToUInt16(this.m_row["SLCT_FLD_DFLT_FG"]);
            }

            set
            {
                this.m_row["SLCT_FLD_DFLT_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 StoredValNoticeFlg
        {
            get
            {
                // Only 1 counts as set, and the group is valid only under type 6 on a server that
                // allows stored values.
                return ColumnsData.ToUInt16(this.m_row["STRD_VL_NTC_FG"]);
            }

            set
            {
                this.m_row["STRD_VL_NTC_FG"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 StoredValClassCode
        {
            get
            {
                // Bound as the class-code column of m_storedValDataSelect.
                return ColumnsData.ToUInt16(this.m_row["STRD_VL_CLS_CD"]);
            }

            set
            {
                this.m_row["STRD_VL_CLS_CD"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½ï¿½ï¿½Ûƒfï¿½[ï¿½^ï¿½^ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 StoredValDataTagId
        {
            get
            {
                // The tag column of m_storedValDataSelect.
                return ColumnsData.ToUInt16(this.m_row["STRD_VL_DT_TG_ID"]);
            }

            set
            {
                this.m_row["STRD_VL_DT_TG_ID"] = value;
            }
        }

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½ï¿½ï¿½Ûƒfï¿½[ï¿½^IDï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        public UInt16 StoredValDataId
        {
            get
            {
                // The data id column of m_storedValDataSelect.
                return ColumnsData.ToUInt16(this.m_row["STRD_VL_DT_ID"]);
            }

            set
            {
                this.m_row["STRD_VL_DT_ID"] = value;
            }
        }
        #endregion

        #region ï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^
        /// <summary>
        /// ï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^</summary>
        public DbCommunicationsColumnsData()
        {
            DataTable dt;
            // Builds an empty table from the DbCommunications sheet definition under the name
            // DB_COM, so the new row has every column the properties expect.
            TableDefinition.CreateDataTable(
                (ushort)TableDefinition.SheetEnum.DbCommunications,
                "DB_COM",
                out dt);
            // NewRow gives a row with the table's schema that is not yet added to the table's
            // Rows; the four data-select controls are not created on this path, so methods that
            // use them rely on the two-argument constructor.
            this.Row = dt.NewRow();
            // Fresh empty linked objects keep the getters from returning null; the AccessTableData
            // setter is not used here, so m_serverData is its own instance rather than the table's
            // ServersData.
            this.m_jobsData = new JobsColumnsData();
            this.m_actionsData = new ActionsColumnsData();
            this.m_serverData = new ServersColumnsData();
            this.m_accessTableData = new AccessTablesColumnsData();
        }

        /// <summary>
        /// ï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^</summary>
        /// <param name="row">ï¿½ï¿½</param>
        /// <param name="dataLinkHelper">ï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½ÌÌÙ°Ä¥ï¿½Ùƒï¿½ï¿½pï¿½[</param>
        public DbCommunicationsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            // Row is assigned first because the controls built below are handed m_row.
            this.Row = row;
            this.m_dataLinkHelper = dataLinkHelper;
            // Each control receives the class-code, tag and data id column names, then the
            // constant and data-type column names (empty when the group has none), and finally the
            // class-code column name again.
            this.m_targetNumDataSelect =
                new DataSelectControl(
                    m_row,
                    "TRGT_NM_CLS_CD",
                    "TRGT_NM_DT_TG_ID",
                    "TRGT_NM_DT_ID",
                    String.Empty,
                    String.Empty,
                    "TRGT_NM_CLS_CD");

            // Built like the target-number control, with the SLCT_NM columns and no constant or
            // type column.
            this.m_selectNumDataSelect =
                new DataSelectControl(
                    m_row,
                    "SLCT_NM_CLS_CD",
                    "SLCT_NM_DT_TG_ID",
                    "SLCT_NM_DT_ID",
                    String.Empty,
                    String.Empty,
                    "SLCT_NM_CLS_CD");


            // Only the max-record group gets the constant column MAX_REC_CNST and the type column
            // MAX_REC_DT_TYP_CD, which is why CheckInsertRecordClassCode can read ConstData from
            // this control.
            this.m_maxRecordDataSelect =
                new DataSelectControl(
                    m_row,
                    "MAX_REC_CLS_CD",
                    "MAX_REC_DT_TG_ID",
                    "MAX_REC_DT_ID",
                    "MAX_REC_CNST",
                    "MAX_REC_DT_TYP_CD",
                    "MAX_REC_CLS_CD");


            // Built like the target-number control, with the STRD_VL columns and no constant or
            // type column.
            this.m_storedValDataSelect =
                new DataSelectControl(
                    m_row,
                    "STRD_VL_CLS_CD",
                    "STRD_VL_DT_TG_ID",
                    "STRD_VL_DT_ID",
                    String.Empty,
                    String.Empty,
                    "STRD_VL_CLS_CD");
        }


        /// <summary>
        /// ï¿½eï¿½[ï¿½uï¿½ï¿½ï¿½ğ“¾ï¿½@ï¿½iï¿½Iï¿½[ï¿½gï¿½vï¿½ï¿½ï¿½xï¿½ï¿½ï¿½gï¿½jï¿½p</summary>
        /// <param name="dt">ï¿½eï¿½[ï¿½uï¿½ï¿½</param>
        /// <param name="dataLinkHelper">ï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½ÌÌÙ°Ä¥ï¿½Ùƒï¿½ï¿½pï¿½[</param>
        /// <returns>ï¿½ï¿½ï¿½R</returns>
        public static List<DbCommunicationsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            // One wrapper per row, in the order of dt.Rows, all sharing the same dataLinkHelper;
            // an empty table gives an empty list. The wrappers hold the table's own rows, so their
            // setters change dt in place.
            List<DbCommunicationsColumnsData> lists = new List<DbCommunicationsColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new DbCommunicationsColumnsData(row, dataLinkHelper));
            }
            return lists;
        }

        /// <summary>
        /// ï¿½ÊÏXï¿½ï¿½ï¿½ï¿½Âƒfï¿½[ï¿½^ï¿½Ìƒï¿½ï¿½tï¿½@ï¿½ï¿½ï¿½ï¿½ï¿½XIDï¿½@ï¿½æ“¾</summary>
        /// <returns>ï¿½ï¿½ï¿½ï¿½</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            // Combines the base class's references, this row's own TBL_ID reference carrying the
            // table's type code, and the access table's own references, in that order.
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            infos.AddRange(base.GetReferenceIDInfo());
            infos.Add(new AccessTablesReferenceIDInfo(this.TableId, "TBL_ID", m_accessTableData.TableTypeCode));
            infos.AddRange(m_accessTableData.GetReferenceIDInfo());

            return infos;
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Pï¿½uï¿½pï¿½ï¿½ï¿½ï¿½ï¿½[ï¿½^ï¿½Ûï¿½ï¿½ÌƒZï¿½ï¿½ï¿½ï¿½ï¿½tï¿½@ï¿½ï¿½ï¿½ï¿½ï¿½XIDï¿½@ï¿½æ“¾</summary>
        /// <returns>ï¿½ï¿½ï¿½R</returns>
        public override List<FieldsReferenceIDInfo> GetReferenceIDInfoForDbFieldCount()
        {
            // Communication type 4 yields an empty list; any other type asks the data link helper
            // for the fields of the table in TBL_ID. Example: type 2 with TableId 12 returns the
            // list from GetFields(12), which replaces the empty list created here rather than
            // being added to it.
            List<FieldsReferenceIDInfo> infos = new List<FieldsReferenceIDInfo>();
            if (4 != this.CommunicationTypeCode)
            {
                infos = this.m_dataLinkHelper.GetFields(this.TableId);
            }
            return infos;
        }

        /// <summary>
        /// ï¿½eï¿½[ï¿½uï¿½ï¿½ï¿½ï¿½ï¿½Iï¿½Øï¿½ï¿½Ä‚ï¿½ï¿½é‚©ï¿½@ï¿½mï¿½F</summary>
        /// <param name="infos">ï¿½ï¿½ï¿½Rï¿½ï¿½ï¿½ï¿½ï¿½æ“¾ï¿½ï¿½ï¿½ÖŒWID</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // The base handling runs first; then, if the list holds a reference equal to this
            // row's TBL_ID table, the table id is cleared to 0. The probe is built without a type
            // code, so whether a match needs one depends on ReferenceIDInfo.Equals.
            base.InitializeReferenceData(infos);
            if (infos.Exists(
                delegate(ReferenceIDInfo info) { return info.Equals(new AccessTablesReferenceIDInfo(this.TableId, "TBL_ID")); }))
            {
                this.TableId = 0;
            }
        }

        /// <summary>
        /// ï¿½fï¿½[ï¿½^ï¿½Ì—Lï¿½ï¿½ï¿½ï¿½ï¿½ï¿½mï¿½Fï¿½@ï¿½ï¿½ï¿½sï¿½Lï¿½ï¿½ï¿½ÈŒ`ï¿½ï¿½ï¿½Ìï¿½ï¿½Íƒï¿½ï¿½Zï¿½bï¿½gï¿½@ï¿½Ý’ï¿½</summary>
        public override void OptimaizeData()
        {
            // The base clean-up runs first; then each option group the current communication type
            // does not allow is set back to the same values InitializeData uses. Example: under
            // type 2 every group is reset except the target-number group, which stays when
            // TargetNumFlg is 1.
            base.OptimaizeData();

            // Overflow handling applies only under type 5, so under any other type its flag goes
            // to 0 and its behaviour and select codes go to 1.
            if (!this.IsValidOverflow())
            {
                this.OverflowNoticeFlg = 0;
                this.OverflowBehaviorCode = 1;
                this.OverflowSelectFlg = 1;
            }

            // No-target handling applies under types 1, 3, 4 and 5.
            if (!this.IsValidNoTarget())
            {
                this.NoTargetNoticeFlg = 0;
                this.NoTargetBehaviorCode = 1;
            }

            if (!this.IsValidNoTargetClearFlg())
            {
                this.NoTargetClearFlg = 0;
            }

            if (!this.IsValidNoTargetInsertFlg())
            {
                this.NoTargetInsertFlg = 0;
            }

            // Multiple-data handling applies under types 1, 3 and 4.
            if (!this.IsValidMulti())
            {
                this.MultiNoticeFlg = 0;
                this.MultiBehaviorCode = 1;
            }

            // The select flag goes to 1, not 0, when the type is not 1.
            if (!this.IsValidMultiSelectFlg())
            {
                this.MultiSelectFlg = 1;
            }

            // IsValidTargetNum is false when the flag is not 1 or the type is 6, so a flag that is
            // already off also has its data selection cleared here.
            if (!this.IsValidTargetNum())
            {
                this.TargetNumFlg = 0;
                this.m_targetNumDataSelect.InitializeData();
            }

            // This runs after the block above, which may just have set TargetNumFlg to 0; that
            // also makes this test false, so the select-number selection is cleared whenever the
            // target-number group was reset.
            if (!this.IsValidSelectNumNotice())
            {
                this.m_selectNumDataSelect.InitializeData();
            }

            // Valid only with MaxRecordFlg 1 under type 5 or 7; otherwise the flag and the whole
            // max-record selection, including its constant and type columns, are cleared by the
            // control.
            if (!this.IsValidMaxRecord())
            {
                this.MaxRecordFlg = 0;
                this.m_maxRecordDataSelect.InitializeData();
            }

            if (!this.IsValidMaxRecordClearFlg())
            {
                this.MaxRecordClearFlg = 0;
            }

            // This also depends on the server allowing stored values, so a change of server can
            // clear this group even while the type stays 6.
            if (!this.IsValidStoredValFlg())
            {
                this.StoredValNoticeFlg = 0;
                this.m_storedValDataSelect.InitializeData();
            }

            if (!this.IsValidSelectFieldDefaultFlg())
            {
                this.SelectFieldDefaultFlg = 0;
            }
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½ï¿½lï¿½Ì‘ï¿½ï¿½</summary>
        /// <param name="jobID">ï¿½Wï¿½ï¿½ï¿½uID</param>
        /// <param name="routineTypeCode">ï¿½ï¿½ï¿½[ï¿½`ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½</param>
        /// <param name="actionID">ï¿½Aï¿½Nï¿½Vï¿½ï¿½ï¿½ï¿½ID</param>
        public void InitializeData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID)
        {
            // The three key columns come from the arguments; every other column gets its default,
            // with communication type 2, no table, flags at 0, behaviour and select codes at 1 and
            // an empty constant.
            this.JobId = jobID;
            this.RoutineTypeCode = routineTypeCode;
            this.ActionId = actionID;

            this.CommunicationTypeCode = 2;
            this.TableId = 0;
            this.TargetNumFlg = 0;
            this.TargetNumClassCode = 0;
            this.TargetNumDataTagId = 0;
            this.TargetNumDataId = 0;
            this.SelectNumClassCode = 0;
            this.SelectNumDataTagId = 0;
            this.SelectNumDataId = 0;
            this.OverflowNoticeFlg = 0;
            this.OverflowBehaviorCode = 1;
            this.OverflowSelectFlg = 1;
            this.NoTargetClearFlg = 0;
            this.NoTargetInsertFlg = 0;
            this.NoTargetNoticeFlg = 0;
            this.NoTargetBehaviorCode = 1;
            this.MultiNoticeFlg = 0;
            this.MultiBehaviorCode = 1;
            this.MultiSelectFlg = 1;
            this.MaxRecordFlg = 0;
            this.MaxRecordClassCode = 0;
            this.MaxRecordDataTagId = 0;
            this.MaxRecordDataId = 0;
            this.MaxRecordConst = String.Empty;
            this.MaxRecordDataTypeCode = 0;
            this.MaxRecordClearFlg = 0;
            this.SelectFieldDefaultFlg = 0;
            this.StoredValNoticeFlg = 0;
            this.StoredValClassCode = 0;
            this.StoredValDataTagId = 0;
            this.StoredValDataId = 0;
        }

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Ì‘ï¿½ï¿½</summary>
        public void InitializeCommunicationTypeData()
        {
            // Keeps JobId, RoutineTypeCode, ActionId, CommunicationTypeCode and TableId, and
            // resets every option column to the values InitializeData uses. The columns are
            // written directly, not through the data-select controls' InitializeData.
            this.TargetNumFlg = 0;
            this.TargetNumClassCode = 0;
            this.TargetNumDataTagId = 0;
            this.TargetNumDataId = 0;
            this.SelectNumClassCode = 0;
            this.SelectNumDataTagId = 0;
            this.SelectNumDataId = 0;
            this.OverflowNoticeFlg = 0;
            this.OverflowBehaviorCode = 1;
            this.OverflowSelectFlg = 1;
            this.NoTargetClearFlg = 0;
            this.NoTargetInsertFlg = 0;
            this.NoTargetNoticeFlg = 0;
            this.NoTargetBehaviorCode = 1;
            this.MultiNoticeFlg = 0;
            this.MultiBehaviorCode = 1;
            this.MultiSelectFlg = 1;
            this.MaxRecordFlg = 0;
            this.MaxRecordClassCode = 0;
            this.MaxRecordDataTagId = 0;
            this.MaxRecordDataId = 0;
            this.MaxRecordConst = String.Empty;
            this.MaxRecordDataTypeCode = 0;
            this.MaxRecordClearFlg = 0;
            this.SelectFieldDefaultFlg = 0;
            this.StoredValNoticeFlg = 0;
            this.StoredValClassCode = 0;
            this.StoredValDataTagId = 0;
            this.StoredValDataId = 0;
        }

        /// <summary>
        /// IDï¿½Ì•ÏXï¿½ï¿½eï¿½ÍˆÄ‚ï¿½ï¿½é‚©ï¿½@ï¿½mï¿½F</summary>
        /// <param name="changeIDinfo">IDï¿½Ì•ÏXï¿½ï¿½ï¿½ï¿½</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Actions are matched on job, routine and action together and are remapped before the
            // job id changes, so the lookup uses the old JobId; doing the job first would look
            // actions up under the new job.
            ActionsChangedIDInfo actionsChangedIDInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);
            // When no action change info is in the list the call returns null and this step is
            // skipped; when GetNewID returns true, NewActionID replaces ActionId.
            if ((actionsChangedIDInfo != null) &&
                actionsChangedIDInfo.GetNewID(this.JobId, this.RoutineTypeCode, this.ActionId))
            {
                this.ActionId = actionsChangedIDInfo.NewActionID;
            }

            // The job is remapped on its own id alone.
            JobsChangedIDInfo jobChangedIDInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if ((jobChangedIDInfo != null) &&
                jobChangedIDInfo.GetNewID(this.JobId))
            {
                this.JobId = jobChangedIDInfo.NewJobID;
            }

            // The table id is remapped last among the plain columns; a TableId of 0 is still
            // passed to GetNewID.
            AccessTablesChangedIDInfo accessTablesChangedIDInfo = AccessTablesChangedIDInfo.GetAccessTablesChangedIDInfo(changeIDinfo);
            if ((accessTablesChangedIDInfo != null) &&
                accessTablesChangedIDInfo.GetNewID(this.TableId))
            {
                this.TableId = accessTablesChangedIDInfo.NewTableID;
            }

            // Each data selection then remaps the ids held in its own columns, whether or not its
            // group is currently valid.
            this.m_targetNumDataSelect.ChangeID(changeIDinfo);
            this.m_selectNumDataSelect.ChangeID(changeIDinfo);
            this.m_maxRecordDataSelect.ChangeID(changeIDinfo);
            this.m_storedValDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// ï¿½Iï¿½[ï¿½oï¿½[ï¿½tï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidOverflow()
        {
            // Type 5 is the only communication type that allows overflow handling.
            bool valid = false;

            if (5 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½^ï¿½[ï¿½Qï¿½bï¿½gï¿½kï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½@ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidNoTarget()
        {
            // Types 1, 3, 4 and 5 allow no-target handling; 2, 6, 7 and any other value do not.
            bool valid = false;

            if (1 == this.CommunicationTypeCode ||
                3 == this.CommunicationTypeCode ||
                4 == this.CommunicationTypeCode ||
                5 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidMulti()
        {
            // Types 1, 3 and 4 allow multiple-data handling; type 5 allows no-target handling but
            // not this.
            bool valid = false;

            if (1 == this.CommunicationTypeCode ||
                3 == this.CommunicationTypeCode ||
                4 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½Iï¿½[ï¿½oï¿½[ï¿½tï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½mï¿½Fï¿½@ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidOverflowNotice()
        {
            // The flag must be exactly 1 and the type must allow overflow. Example: flag 1 with
            // type 3 gives false because overflow is only valid under type 5.
            bool valid = false;

            if (1 == this.OverflowNoticeFlg)
            {
                valid = this.IsValidOverflow();
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½^ï¿½[ï¿½Qï¿½bï¿½gï¿½kï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½@ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidNoTargetNotice()
        {
            // Example: flag 1 with type 2 gives false, while flag 1 with type 4 gives true.
            bool valid = false;

            if (1 == this.NoTargetNoticeFlg)
            {
                valid = this.IsValidNoTarget();
            }

            return valid;
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½mï¿½Nï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidMultiNotice()
        {
            // Example: flag 1 with type 5 gives false, since type 5 does not allow multiple-data
            // handling.
            bool valid = false;

            if (1 == this.MultiNoticeFlg)
            {
                valid = this.IsValidMulti();
            }

            return valid;
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidMultiSelectFlg()
        {
            // Only type 1 allows the multiple-data select flag, so combined with IsValidMulti the
            // two together hold only for type 1.
            bool valid = false;

            if (1 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½}ï¿½ï¿½ï¿½qï¿½ï¿½ï¿½Ì”ï¿½ï¿½fï¿½p_Zï¿½gï¿½Pï¿½Ê‚Åƒï¿½ï¿½Oï¿½â“¯ï¿½ï¿½Dï¿½Tï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½ÖŒWï¿½İ’ï¿½ï¿½ï¿½jï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B
        /// </summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidNoTargetInsertFlg()
        {
            // Only type 3 allows the no-target insert flag.
            bool valid = false;

            if (3 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½Nï¿½ï¿½ï¿½Aï¿½Pï¿½ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidNoTargetClearFlg()
        {
            // Types 1 and 5 allow the no-target clear flag.
            bool valid = false;

            if (1 == this.CommunicationTypeCode ||
                5 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½fï¿½tï¿½Hï¿½ï¿½ï¿½gï¿½lï¿½Ý’ï¿½Ìƒtï¿½ï¿½ï¿½Oï¿½vï¿½ï¿½ï¿½pï¿½Eï¿½eï¿½B</summary>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidSelectFieldDefaultFlg()
        {
            // Types 1 and 5 allow the select-field default flag, matching the no-target clear
            // flag.
            bool valid = false;

            if (1 == this.CommunicationTypeCode 
                || 5 == this.CommunicationTypeCode)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½@ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½@ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <param name="noticeCode">ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½@IsValidNotice...Enum.Unknown(9ï¿½ï¿½)ï¿½Í—Lï¿½ï¿½</param>
        /// <returns>ï¿½Lï¿½ï¿½ï¿½È‚ï¿½true</returns>
        public bool IsValidNotice(UInt16 noticeCode)
        {
            bool valid = false;

            // Only the three listed notice codes are tested; any other code, including
            // DbBufferingNoticeEnum.Unknown, leaves valid at false.
            switch (noticeCode)
            {
                case (ushort)DbBufferingNoticeEnum.NoTargetDataNotice:
                    valid = this.IsValidNoTargetNotice();
                    break;
                case (ushort)DbBufferingNoticeEnum.MultiDataNotice:
                    valid = this.IsValidMultiNotice();
                    break;
                case (ushort)DbBufferingNoticeEnum.OverflowNotice:
                    valid = this.IsValidOverflowNotice();
                    break;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½gï¿½ï¿½ï¿½ï¿½ï¿½Õ‚ï¿½ï¿½Eï¿½gï¿½pï¿½ï¿½ï¿½èƒï¿½ï¿½Zï¿½bï¿½gï¿½@ï¿½eï¿½[ï¿½uï¿½ï¿½ï¿½@ï¿½ï¿½ï¿½[ï¿½`ï¿½ï¿½ï¿½Xï¿½L</summary>
        /// <returns>ï¿½gï¿½ï¿½ï¿½ï¿½ï¿½Õ‚È‚ï¿½true</returns>
        public bool IsProcedureTable()
        {
            // Delegates to the access table, so the answer follows the table assigned last through
            // AccessTableData.
            return this.m_accessTableData.IsProcedureTable();
        }
        #endregion

        #region ï¿½ï¿½ï¿½ÊƒNï¿½ï¿½ï¿½Xï¿½Ìƒï¿½ï¿½\ï¿½bï¿½hï¿½ÌƒIï¿½[ï¿½oï¿½[ï¿½ï¿½ï¿½Cï¿½h

        #region ï¿½`ï¿½Fï¿½bï¿½Nï¿½Öï¿½ï¿½ï¿½ï¿½pï¿½`ï¿½Fï¿½bï¿½Nï¿½iï¿½ÖŒWï¿½Aï¿½eï¿½É—ï¿½ï¿½Ëj

        /// <summary>
        /// ï¿½Tï¿½[ï¿½oï¿½[ï¿½ÖŒWï¿½ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckServer()
        {
            // The &= chain runs every check even after one fails, so all server and table errors
            // are recorded in one pass.
            bool valid = true;

            valid &= this.CheckDbServer();
            valid &= this.CheckCommunicationTypeCodeAndServer();
            valid &= this.CheckCommunicationTypeCodeAndAccessTable();
            valid &= this.CheckAccessTableAndDbBufferring();

            return valid;
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½^ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Ìƒ`ï¿½Fï¿½bï¿½Nï¿½@ï¿½ÖŒWï¿½n</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckCommunicationTypeCode()
        {
            // The two buffering checks always run; the server and table checks need a chosen
            // table, so with TableId 0 they are skipped.
            bool valid = true;

            valid &= this.CheckCommunicationTypeCodeAndDbBufferring();
            valid &= this.CheckCommunicationTypeCodeAndTriggerBufferring();

            if (this.TableId != 0)
            {
                valid &= this.CheckCommunicationTypeCodeAndServer();
                valid &= this.CheckCommunicationTypeCodeAndAccessTable();
                valid &= this.CheckAccessTableAndDbBufferring();
            }
            
            return valid;
        }

        /// <summary>
        /// ï¿½ÊPï¿½[ï¿½^ï¿½ï¿½ï¿½İ’ï¿½Æ‚ÌÅŒ`ï¿½Fï¿½bï¿½N</summary>
        /// <param name="dbNoticeCode">DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½h</param>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckNoticeFlg(UInt16 dbNoticeCode = (UInt16)DbBufferingNoticeEnum.Unknown)
        {
            // With the default Unknown code, every notice column is checked against DB buffering
            // and the stored-value server check also runs; with a specific code only that notice
            // is checked and the server check is skipped.
            bool valid = true;

            valid &= this.CheckNoticeFlgAndDbBufferring(dbNoticeCode);

            if (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown)
            {
                valid &= this.CheckStoredValNoticeAndServer();
            }

            return valid;
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Ûƒfï¿½[ï¿½^ï¿½ï¿½ï¿½ï¿½ ï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½pï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckTargetNum()
        {
            // Success is judged by whether m_errorInfo grew, so the return values of the checks
            // called below are not needed.
            int beforeCount = this.m_errorInfo.Count();

            // Without type 5 (and with TargetNumFlg 1 under any type but 6) only the target-number
            // selection is checked.
            if (this.IsValidTargetNum() && !this.IsValidSelectNumNotice())
            {
                this.CheckTargetNumClassCode();    //ï¿½ï¿½ï¿½×‚Äï¿½ï¿½ï¿½ï¿½@ï¿½ï¿½â‚¢ï¿½Oï¿½iï¿½ï¿½Aï¿½Nï¿½ï¿½ï¿½Gï¿½uï¿½ï¿½ï¿½jï¿½Ì‚İ
            }

            // Under type 5 with TargetNumFlg 1 both selections apply, and each is checked only if
            // it holds valid data.
            if (this.IsValidTargetNum() && this.IsValidSelectNumNotice())
            {
                if (this.m_targetNumDataSelect.IsValidData())
                {

                    this.CheckTargetNumClassCode();
                }

                if (this.m_selectNumDataSelect.IsValidData())
                {
                    this.CheckSelectNumClassCode();
                }

                // At least one of the two selections must hold data; if both are empty a single
                // 9235 error is raised against the target-number control's column.
                if ((!this.m_targetNumDataSelect.IsValidData())
                        && (!this.m_selectNumDataSelect.IsValidData()))
                {
                    this.m_errorInfo.Add(9235, this, this.m_targetNumDataSelect.ColumnName);
                }
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½Åİ’ï¿½Ìƒ`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckMaxRecordClassCode()
        {
            //ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½æ“¾
            List<UInt16> writeAllowedClassCode = new List<UInt16>() 
                {
                    (UInt16)DataSelectClassEnum.StepBlock,
                    (UInt16)DataSelectClassEnum.Tag,
                    (UInt16)DataSelectClassEnum.StepBlockSet,
                    (UInt16)DataSelectClassEnum.ConstantData
                };

            //ï¿½Qï¿½Æ‚ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ï¿½æ“¾
            List<UInt16> referenceClassCode = new List<UInt16>() 
                {
                (UInt16)DataSelectClassEnum.SocketCommunicationsVar,
                (UInt16)DataSelectClassEnum.ReceivedPacketSize,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationBeforeClear,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationAfterClear,
                (UInt16)DataSelectClassEnum.CendUFixAlarm,
                (UInt16)DataSelectClassEnum.SlotIndicator};

            // Nothing is checked unless the max-record group applies (MaxRecordFlg 1 under type 5
            // or 7).
            int beforeCount = this.m_errorInfo.Count();

            if (this.IsValidMaxRecord())
            {
                // The analyzer checks the max-record selection against the write-allowed and
                // reference class lists as input data; on failure its own error info is added
                // against this row.
                DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
                if (false == analyzer.CheckDataSelect(
                        this.m_maxRecordDataSelect,
                        writeAllowedClassCode,
                        referenceClassCode,
                        null,
                        DataSelectAnalyzer.DataAttr.Input))
                {
                    this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
                }

                // The high-speed access check runs even when the analyzer already failed; its
                // return value is ignored, so it affects the result only through what it adds to
                // m_errorInfo.
                CheckHighSpeedAccess(this.m_maxRecordDataSelect);
            }

            // True means neither check added an error; an inapplicable group always returns true.
            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½Ç‰ï¿½/ï¿½Xï¿½Vï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½ï¿½ ï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½pï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckInsertRecordClassCode()
        {
            //ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½æ“¾
            List<UInt16> writeAllowedClassCode = new List<UInt16>() 
                {
                    (UInt16)DataSelectClassEnum.StepBlock,
                    (UInt16)DataSelectClassEnum.Tag,
                    (UInt16)DataSelectClassEnum.StepBlockSet,
                    (UInt16)DataSelectClassEnum.ConstantData
                };

            //ï¿½Qï¿½Æ‚ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ï¿½æ“¾
            List<UInt16> referenceClassCode = new List<UInt16>() 
                {
                (UInt16)DataSelectClassEnum.SocketCommunicationsVar,
                (UInt16)DataSelectClassEnum.ReceivedPacketSize,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationBeforeClear,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationAfterClear,
                (UInt16)DataSelectClassEnum.CendUFixAlarm,
                (UInt16)DataSelectClassEnum.SlotIndicator};

            // Runs the same analyzer and high-speed checks on the max-record selection as
            // CheckMaxRecordClassCode, then adds the constant range test below.
            int beforeCount = this.m_errorInfo.Count();

            // Gated by the max-record validity, so outside types 5 and 7, or with MaxRecordFlg not
            // 1, no error can be raised.
            if (this.IsValidMaxRecord())
            {
                DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
                if (false == analyzer.CheckDataSelect(
                        this.m_maxRecordDataSelect,
                        writeAllowedClassCode,
                        referenceClassCode,
                        null,
                        DataSelectAnalyzer.DataAttr.Input))
                {
                    this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
                }

                CheckHighSpeedAccess(this.m_maxRecordDataSelect);
                // A constant must be a whole number from 1 to 1000. "0" or "1001" adds 9239, while
                // "1" and "1000" pass. Empty text or text that is not a number also adds 9239.
                if ((int)DataSelectClassEnum.ConstantData == this.m_maxRecordDataSelect.ClassCode)
                {
                    long maxRecordConst;
                    // Parsing as Int64 lets a large value such as 5000000000 parse and then fail
                    // the range test rather than the parse.
                    if (!Int64.TryParse(Convert.ToString(this.m_maxRecordDataSelect.ConstData), out maxRecordConst)
                        || 1 > maxRecordConst
                        || 1000 < maxRecordConst)
                    {
                        this.m_errorInfo.Add(9239, null, this.m_maxRecordDataSelect.ColumnName);
                    }
                }
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½Ûï¿½ï¿½lï¿½ÌÙ°solumnNameï¿½Ü‚ï¿½Cï¿½Xï¿½ï¿½Ü‚ï¿½ÖŒWï¿½ubgÌ¼ï¿½</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckStoredValClassCode()
        {
            //ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½æ“¾
            List<UInt16> writeAllowedClassCode = new List<UInt16>() 
                {
                    (UInt16)DataSelectClassEnum.StepBlock,
                    (UInt16)DataSelectClassEnum.Tag,
                    (UInt16)DataSelectClassEnum.StepBlockSet
                };

            //ï¿½Qï¿½Æ‚ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ï¿½æ“¾
            List<UInt16> referenceClassCode = new List<UInt16>() 
                {
                (UInt16)DataSelectClassEnum.ConstantData,
                (UInt16)DataSelectClassEnum.SocketCommunicationsVar,
                (UInt16)DataSelectClassEnum.ReceivedPacketSize,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationBeforeClear,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationAfterClear,
                (UInt16)DataSelectClassEnum.CendUFixAlarm,
                (UInt16)DataSelectClassEnum.SlotIndicator};

            // The starting count is taken before the early return, but the early path returns the
            // server check's own result instead.
            int beforeCount = this.m_errorInfo.Count();

            // When the stored-value group does not apply, only the server compatibility check
            // runs. Example: flag 1 with type 6 on a server that does not use stored values makes
            // the group invalid and makes that check report 9542.
            if (!IsValidStoredValFlg())
            {
                return (this.CheckStoredValNoticeAndServer());
            }

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            // Compared with the max-record check, ConstantData moves from the write-allowed list
            // to the reference list and the selection is checked as output data.
            if (false == analyzer.CheckDataSelect(
                    this.m_storedValDataSelect,
                    writeAllowedClassCode,
                    referenceClassCode,
                    null,
                    DataSelectAnalyzer.DataAttr.Output))
            {
                this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // The trigger-buffering check on the selection runs only for jobs that use trigger
            // buffering.
            if (this.m_jobsData.IsTriggerBuffering())
            {
                this.CheckDataSelectAndTriggerBuffering(this.m_storedValDataSelect);
            }

            // Runs whatever the analyzer found; only its effect on m_errorInfo counts.
            this.CheckHighSpeedAccess(this.m_storedValDataSelect);

            return (this.m_errorInfo.Count() == beforeCount);
        }

        #endregion

        #region ï¿½`ï¿½Fï¿½bï¿½Nï¿½@ï¿½Ûï¿½

        /// <summary>
        /// ï¿½fï¿½[ï¿½^ï¿½Ì—Lï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Ç‚ï¿½ï¿½ï¿½ï¿½ğ”»’è‚·ï¿½Eï¿½`ï¿½Fï¿½bï¿½Nï¿½Öï¿½ï¿½ÌŒÄ‚Ñoï¿½ï¿½</summary>
        /// <returns>ï¿½@true:OKï¿½@false:NG</returns>
        public override bool CheckValidity()
        {
            bool valid = true;

            // Chained with && so evaluation stops at the first check that reports an error and
            // later checks add nothing. Example: if CheckTargetNum adds 9235, the server and
            // notice checks are not run in that pass.
            valid &= this.CheckTargetNum()
                && this.CheckMaxRecordClassCode()
                && this.CheckStoredValClassCode()
                && this.CheckMultiBehavior()
                && this.CheckServer()
                && this.CheckCommunicationTypeCode()
                && this.CheckNoticeFlg();

            return valid;
        }

        /// <summary>
        /// ï¿½fï¿½[ï¿½^ï¿½Ì•Ê‚Ìƒtï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½Ì‚İ‚ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½fï¿½[ï¿½^ï¿½Ì—Lï¿½ï¿½ï¿½ÖŒWï¿½ï¿½ï¿½`ï¿½Fï¿½bï¿½Nï¿½Öï¿½ï¿½ÌŒÄ‚Ñoï¿½ï¿½</summary>
        /// <returns>ï¿½ï¿½Ê‚ï¿½Fï¿½@true:ï¿½@false:ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[</returns>
        public override bool CheckRelevance()
        {
            bool valid = true;

            // Unlike CheckValidity, &= runs every relation check, including the stored-value
            // server check that CheckStoredValClassCode runs only when the group does not apply.
            valid &= CheckDbServer(); 
            valid &= CheckCommunicationTypeCodeAndServer();
            valid &= CheckCommunicationTypeCodeAndAccessTable();
            valid &= CheckAccessTableAndDbBufferring();
            valid &= CheckStoredValNoticeAndServer();

            return valid;
        }

        /// <summary>
        /// DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½pï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckDbBufferring()
        {
            bool valid = true;

            // All three run; the notice check uses its default Unknown code, so every notice
            // column is tested.
            valid &= CheckCommunicationTypeCodeAndDbBufferring();
            valid &= CheckNoticeFlgAndDbBufferring();
            valid &= CheckAccessTableAndDbBufferring();

            return valid;
        }

        /// <summary>
        /// ï¿½gï¿½ï¿½ï¿½ï¿½ï¿½Õƒoï¿½bï¿½tï¿½@ï¿½[ï¿½ï¿½ï¿½oï¿½hï¿½pï¿½`ï¿½Fï¿½bï¿½Nï¿½@ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½gï¿½Â‚Åƒï¿½ï¿½sï¿½ï¿½ï¿½bï¿½Nï¿½ï¿½ï¿½Eï¿½Øİ½ï¿½Dï¿½È‚Æ‚Ìİ’ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckTriggerBufferring()
        {
            bool valid = true;

            // The type check always runs; type 5 under trigger buffering gives 9521.
            valid &= this.CheckCommunicationTypeCodeAndTriggerBufferring();

            if (this.m_jobsData.IsTriggerBuffering())
            {
                // The job-id overload of CheckDataSelectAndTriggerBuffering is used here, while
                // the class-code checks pass a single data-select control.
                valid &= this.CheckDataSelectAndTriggerBuffering((UInt16)this.JobId);
            }

            return valid;
        }

        /// <summary>
        /// ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Sï¿½ÌƒLï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½Éƒfï¿½tï¿½Hï¿½ï¿½ï¿½gï¿½lï¿½@ï¿½Xï¿½eï¿½bï¿½vï¿½[ï¿½vï¿½ï¿½İ’ï¿½j
        /// ï¿½pï¿½ï¿½ï¿½ï¿½ï¿½[ï¿½^ï¿½Ûï¿½ï¿½ï¿½ ï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½oï¿½hï¿½pï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½Ù·ï¿½ÌÙ„ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        public bool CheckMultiBehavior()
        {
            int beforeCount = this.m_errorInfo.Count();


            // IsValidMulti needs type 1, 3 or 4 and IsValidMultiSelectFlg needs type 1, so only
            // type 1 can fail. Example: type 1 with MultiSelectFlg 1 and MultiBehaviorCode 2 adds
            // 9237; the same codes under type 3 pass.
            if (this.IsValidMulti()
                  && this.IsValidMultiSelectFlg()
                  && (1 == this.MultiSelectFlg)
                  && (2 == this.MultiBehaviorCode))
            {
                this.m_errorInfo.Add(9237, this, "MLT_BHVR_CD");
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }
        #endregion

        #region ï¿½fï¿½[ï¿½^ï¿½Iï¿½ï¿½ï¿½Rï¿½ï¿½ï¿½gï¿½ï¿½ï¿½[ï¿½ï¿½ï¿½Cï¿½ï¿½ï¿½Xï¿½^ï¿½ï¿½ï¿½Xï¿½ï¿½ï¿½æ“¾

        /// <summary>
        ///  Mode ï¿½É‰ï¿½ï¿½ï¿½ï¿½ÄŒï¿½ï¿½ÊƒIï¿½uï¿½Wï¿½Fï¿½Nï¿½gï¿½^threeï¿½ï¿½ï¿½ï¿½dataSelectControlï¿½Iï¿½uï¿½Wï¿½Fï¿½Nï¿½gï¿½ï¿½Ô‚ï¿½ 
        ///ï¿½@Mode==Valid ï¿½Ì‚Æ‚ï¿½ï¿½Lï¿½ï¿½ï¿½È‚ï¿½ï¿½ï¿½Ì‚ï¿½ 
        ///ï¿½@Mode==Invalid ï¿½Ì‚Æ‚ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ÌˆÈŠOï¿½ï¿½
        /// ï¿½@Mode==All ï¿½Ì‚Æ‚ï¿½ï¿½ï¿½ï¿½ÎÛƒIï¿½uï¿½Wï¿½Fï¿½Nï¿½g
        ///
        /// </summary>
        /// <param name="mode"> ï¿½p  =0(Valid) =1(Invalid) =2(All)</param>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();
            bool getControlTargetNum = true;
            bool getControlSelectNumNotice = true;
            bool getControlMaxRecord = true;
            bool getControlStoredVArle = true;

            // Each flag compares a group's validity with whether Valid was asked, so Valid mode
            // keeps valid groups and Invalid mode keeps the rest; All keeps all four. Example:
            // type 5, TargetNumFlg 1, MaxRecordFlg 0 gives the target and select controls for
            // Valid and the max-record and stored-value controls for Invalid.
            if (mode != DataSelectMode.All)
            {
                getControlTargetNum = (IsValidTargetNum() == (mode == DataSelectMode.Valid));
                getControlSelectNumNotice = (IsValidSelectNumNotice() == (mode == DataSelectMode.Valid));
                getControlMaxRecord = (IsValidMaxRecord() == (mode == DataSelectMode.Valid));
                getControlStoredVArle = (IsValidStoredValFlg() == (mode == DataSelectMode.Valid));
            }

            // Controls are added in a fixed order: target number, select number, max record,
            // stored value.
            if (getControlTargetNum)
            {
                controls.Add(this.m_targetNumDataSelect);
            }

            if (getControlSelectNumNotice)
            {
                controls.Add(this.m_selectNumDataSelect);
            }

            if (getControlMaxRecord)
            {
                controls.Add(this.m_maxRecordDataSelect);
            }

            if (getControlStoredVArle)
            {
                controls.Add(this.m_storedValDataSelect);
            }

            return controls;
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½Ê‚Ìƒfï¿½Bï¿½Zï¿½ï¿½ï¿½vï¿½ï¿½ï¿½ï¿½ï¿½vï¿½^ï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^ï¿½É‚Í—Ìˆï¿½ï¿½ï¿½İ’è‚³ï¿½ï¿½Ä‚ï¿½ï¿½é‚©ï¿½m</summary>
        /// <returns>ï¿½@DataSelectControlï¿½^ï¿½Ì—vï¿½fï¿½Ìƒï¿½ï¿½Xï¿½gï¿½iï¿½ï¿½ï¿½İİ’è‚³ï¿½È‚ï¿½ï¿½jï¿½Oï¿½p</returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();
            // Starts from the valid controls only, so inapplicable groups never appear.
            List<DataSelectControl> datas = this.GetValidDataSelectControl(
                DataSelectMode.Valid);
            foreach (DataSelectControl data in datas)
            {
                // The max-record control is dropped by comparing column names, leaving only
                // target-number, select-number and stored-value controls.
                if (data.ColumnName != this.m_maxRecordDataSelect.ColumnName)
                {
                    controls.Add(data);
                }
            }

            return controls;
        }

        /// <summary>
        /// ï¿½wï¿½è‚³ï¿½ê‚½ï¿½Iï¿½×‚ï¿½ï¿½fï¿½[ï¿½^ï¿½Îï¿½ï¿½Ì‚ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½ï¿½ï¿½}ï¿½ï¿½ï¿½ï¿½ï¿½bï¿½Nï¿½ï¿½ï¿½Eï¿½Øİ½ï¿½^ï¿½ë¸²ï¿½É‚È‚Â‚Ì‚ï¿½ï¿½Aï¿½Nï¿½Zï¿½Xï¿½ï¿½ï¿½ï¿½
        ///ï¿½@ï¿½ï¿½ï¿½ê‚©ï¿½Ç‚ï¿½ï¿½ï¿½ï¿½ğ”»’è‚·ï¿½B
        ///ï¿½@ï¿½Nï¿½ï¿½ï¿½Xï¿½Ìƒ}ï¿½ï¿½ï¿½ï¿½ï¿½Oï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Â‚ÂŒÄ‚Î‚ï¿½ï¿½ï¿½ï¿½ç”»ï¿½è—¦ï¿½ï¿½ï¿½ï¿½ï¿½N</summary>
        /// <param name="control">ï¿½Iï¿½×‚ï¿½ï¿½fï¿½[ï¿½^ï¿½Zï¿½bï¿½gï¿½Zï¿½ï¿½ï¿½Nï¿½^ï¿½Rï¿½ï¿½ï¿½gï¿½ï¿½ï¿½[ï¿½ï¿½</param>
        /// <returns>ï¿½@true:ï¿½Iï¿½uï¿½Wï¿½Fï¿½Nï¿½gï¿½@false:ï¿½Iï¿½uï¿½Wï¿½Fï¿½Nï¿½gï¿½ï¿½ï¿½Æ‚È‚ï¿½ï¿½</returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool valid = false;
            // Only the max-record control can count, and only when the job is a monitoring-target
            // job and the control selects a device tag; every other control returns false.
            if ((this.m_jobsData.IsMonitoringTargetDataJob())
                && (control.IsDeviceTag())
                && (control.ColumnName == this.m_maxRecordDataSelect.ColumnName))
            {
                valid = true;
            }

            return valid;
        }
        #endregion 

        #region ï¿½ï¿½ï¿½[ï¿½Jï¿½ï¿½ï¿½Öï¿½

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½Ìï¿½ï¿½ÓÆƒ`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckCommunicationTypeCodeAndDbBufferring()
        {
            int beforeCount = this.m_errorInfo.Count();

            // With a non-zero DB buffering code on the job, types 1 and 5 are rejected with 9505.
            // Example: buffering code 3 with type 2 passes, while type 5 fails.
            if (0 != this.m_jobsData.DbBufferingCode)
            {
                bool codeValid = true;
                if (this.CommunicationTypeCode == 1 || this.CommunicationTypeCode == 5)
                {
                    codeValid = false;
                }

                if (!codeValid)
                {
                    this.m_errorInfo.Add(9505, this, "COM_TYP_CD");
                }
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½ÊPï¿½[ï¿½^ï¿½ï¿½ï¿½İ’ï¿½ÆÛï¿½Ü‚ï¿½DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½@ï¿½Ø‚Ìİ’ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <param name="dbNoticeCode">DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½h</param>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckNoticeFlgAndDbBufferring(UInt16 dbNoticeCode = (UInt16)DbBufferingNoticeEnum.Unknown)
        {
            // The three arrays are parallel and indexed together: a validity test, its flag column
            // and whether it is checked for the given notice code. They must keep the same order
            // and length, since the loop runs over CheckMethodTable.Length.
            Func<bool>[] CheckMethodTable ={
                            IsValidTargetNum,
                            IsValidOverflowNotice,
                            IsValidNoTargetNotice,
                            IsValidMultiNotice,
                            IsValidStoredValFlg};

            string[] CheckColumnTable ={
                            "TRGT_NM_FG",
                            "OVFLW_NTC_FG",
                            "NO_TRGT_NTC_FG",
                            "MLT_NTC_FG",
                            "STRD_VL_NTC_FG"
                            };

            // Unknown checks every entry; a specific notice code checks only its own entry. The
            // target-number and stored-value entries are checked only under Unknown. Example:
            // OverflowNotice checks only the overflow entry.
            bool[] NoticeCheckExpectedValue ={
                            (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown),
                            ((dbNoticeCode == (UInt16)DbBufferingNoticeEnum.OverflowNotice) || (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown)),
                            ((dbNoticeCode == (UInt16)DbBufferingNoticeEnum.NoTargetDataNotice) || (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown)),
                            ((dbNoticeCode == (UInt16)DbBufferingNoticeEnum.MultiDataNotice) || (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown)),
                            (dbNoticeCode == (UInt16)DbBufferingNoticeEnum.Unknown)};

            int beforeCount = this.m_errorInfo.Count();

            // With a zero DB buffering code nothing is checked and the method returns true.
            if (0 != this.m_jobsData.DbBufferingCode)
            {
                for (int checkTableCount = 0; checkTableCount < CheckMethodTable.Length; checkTableCount++)
                {
                    // A group that is set and applicable under DB buffering raises 9506 against
                    // its flag column.
                    if (CheckMethodTable[checkTableCount]() && NoticeCheckExpectedValue[checkTableCount])
                    {
                        m_errorInfo.Add(9506, this, CheckColumnTable[checkTableCount]);
                    }
                }

                // ï¿½ï¿½ï¿½ÎÛƒfï¿½[ï¿½^ï¿½È‚ï¿½ï¿½Ì‚İ’ï¿½
                if (IsValidNoTarget() && NoticeCheckExpectedValue[2])
                {
                    // The insert flag set under type 3 raises 9511.
                    if (IsValidNoTargetInsertFlg() && (NoTargetInsertFlg == 1))
                    {
                        this.m_errorInfo.Add(9511, this, "NO_TRGT_INS_FG");
                    }

                    // This runs whenever no-target handling applies to the type, even when its
                    // notice flag is 0, so the behaviour code must be Skip in every such case.
                    if (NoTargetBehaviorCode != (UInt16)BehaviorCodeUnkownUpdateDeleteEnum.Skip)
                    {
                        this.m_errorInfo.Add(9510, this, "NO_TRGT_BHVR_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
                    }
                }

                // ï¿½}ï¿½ï¿½ï¿½qï¿½ï¿½ï¿½Æ‚Ìİ’ï¿½
                if (IsValidMulti() && NoticeCheckExpectedValue[3])
                {
                    // The same rule for the multiple-data behaviour code, again independent of its
                    // notice flag.
                    if (MultiBehaviorCode != (UInt16)BehaviorCodeUnkownUpdateDeleteEnum.Skip)
                    {
                        this.m_errorInfo.Add(9510, this, "MLT_BHVR_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
                    }
                }
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }
        
        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ÆƒgÉƒï¿½ï¿½Oï¿½oï¿½bï¿½tï¿½@ï¿½[ï¿½ï¿½ï¿½oï¿½hï¿½Ì‘gï¿½ï¿½ï¿½ï¿½ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckCommunicationTypeCodeAndTriggerBufferring()
        {
            int beforeCount = this.m_errorInfo.Count();

            // Trigger buffering and type 5 cannot be combined; the error is raised against
            // COM_TYP_CD.
            if (this.m_jobsData.IsTriggerBuffering()
                && (this.CommunicationTypeCode == 5))
            {
                this.m_errorInfo.Add(9521, this, "COM_TYP_CD");
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ÆƒTï¿½[ï¿½oï¿½ÖŒWï¿½@DBï¿½T[ï¿½oï¿½[ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckDbServer()
        {
            int beforeCount = this.m_errorInfo.Count();

            // Raised whenever the linked server is not a DB server, whatever the communication
            // type; the error names the SRV_ID column.
            if (!m_serverData.IsDbServer())
            {
                this.m_errorInfo.Add(9537, this, "SRV_ID");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
            }

           return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½Æ‚ÆƒTï¿½[ï¿½oï¿½[ï¿½ÖŒWï¿½ï¿½ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckCommunicationTypeCodeAndServer()
        {
            int beforeCount = this.m_errorInfo.Count();

            // Type 6 needs a server that uses procedures and type 7 needs an SQL Server database
            // server; the two errors cannot occur together since each tests a different type.
            if (6 == this.CommunicationTypeCode && !m_serverData.IsDbServerUseProcedure())
            {
                this.m_errorInfo.Add(9538, this, "COM_TYP_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
            }

            if ((7 == this.CommunicationTypeCode) && (!m_serverData.IsDbServerSQLServer()))
            {
                this.m_errorInfo.Add(9552, this, "COM_TYP_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }
       
        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½eï¿½[ï¿½uï¿½ï¿½ï¿½ÖŒWï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckCommunicationTypeCodeAndAccessTable()
        {
            int beforeCount = this.m_errorInfo.Count();

            // Type 6 and procedure tables go together both ways: type 6 with a non-procedure table
            // gives 9539, and any other type with a procedure table gives 9540. Example: type 5
            // with a procedure table gives 9540.
            if (6 == this.CommunicationTypeCode)
            {
                if (!this.m_accessTableData.IsProcedureTable())
                {
                    this.m_errorInfo.Add(9539, this, "COM_TYP_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
                }
            }
            else
            {
                if (this.m_accessTableData.IsProcedureTable())
                {
                    this.m_errorInfo.Add(9540, this, "COM_TYP_CD");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
                }
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Ûƒfï¿½[ï¿½^ï¿½ÖŒWï¿½^ï¿½[ï¿½Qï¿½bï¿½gï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckTargetNumClassCode()
        {
            //ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½æ“¾
            List<UInt16> writeAllowedClassCode = new List<UInt16>() 
                {
                    (UInt16)DataSelectClassEnum.StepBlock,
                    (UInt16)DataSelectClassEnum.Tag,
                    (UInt16)DataSelectClassEnum.StepBlockSet
                };

            //ï¿½Qï¿½Æ‚ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ï¿½æ“¾
            List<UInt16> referenceClassCode = new List<UInt16>() 
                {
                (UInt16)DataSelectClassEnum.SocketCommunicationsVar,
                (UInt16)DataSelectClassEnum.ReceivedPacketSize,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationBeforeClear,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationAfterClear,
                (UInt16)DataSelectClassEnum.CendUFixAlarm,
                (UInt16)DataSelectClassEnum.SlotIndicator};

            int beforeCount = this.m_errorInfo.Count();

            // Checked as output data; ConstantData is in neither list.
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (false == analyzer.CheckDataSelect(
                    this.m_targetNumDataSelect,
                    writeAllowedClassCode,
                    referenceClassCode,
                    null,
                    DataSelectAnalyzer.DataAttr.Output))
            {
                this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // The trigger-buffering check on this selection runs only for jobs that use trigger
            // buffering.
            if (this.m_jobsData.IsTriggerBuffering())
            {
                this.CheckDataSelectAndTriggerBuffering(this.m_targetNumDataSelect);
            }

            // The high-speed check runs regardless of the analyzer result.
            this.CheckHighSpeedAccess(this.m_targetNumDataSelect);

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Ûƒfï¿½[ï¿½^ï¿½ÖŒWï¿½^ï¿½[ï¿½Qï¿½bï¿½gï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckSelectNumClassCode()
        {
            //ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½ï¿½ï¿½Ş”ï¿½ï¿½Ê•ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½æ“¾
            List<UInt16> writeAllowedClassCode = new List<UInt16>() 
                {
                    (UInt16)DataSelectClassEnum.StepBlock,
                    (UInt16)DataSelectClassEnum.Tag,
                    (UInt16)DataSelectClassEnum.StepBlockSet
                };

            //ï¿½Qï¿½Æ‚ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½Xï¿½È‚ï¿½ï¿½æ“¾
            List<UInt16> referenceClassCode = new List<UInt16>() 
                {
                (UInt16)DataSelectClassEnum.SocketCommunicationsVar,
                (UInt16)DataSelectClassEnum.ReceivedPacketSize,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationBeforeClear,
                (UInt16)DataSelectClassEnum.SocketCommunicationsOperationAfterClear,
                (UInt16)DataSelectClassEnum.CendUFixAlarm,
                (UInt16)DataSelectClassEnum.SlotIndicator};

            int beforeCount = this.m_errorInfo.Count();

            // Same lists and output attribute as the target-number check, applied to the
            // select-number control.
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            if (false == analyzer.CheckDataSelect(
                    this.m_selectNumDataSelect,
                    writeAllowedClassCode,
                    referenceClassCode,
                    null,
                    DataSelectAnalyzer.DataAttr.Output))
            {
                this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            if (this.m_jobsData.IsTriggerBuffering())
            {
                this.CheckDataSelectAndTriggerBuffering(this.m_selectNumDataSelect);
            }

            this.CheckHighSpeedAccess(this.m_selectNumDataSelect);

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½Æ’ï¿½ï¿½ÓÆƒ`ï¿½Fï¿½bï¿½Nï¿½@ï¿½Ó”Cï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½ï¿½true ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool IsValidTargetNum()
        {
            bool valid = false;
            // TargetNumFlg 1 is enough under any type except 6, including type 0 or values this
            // class does not otherwise name.
            if ((this.TargetNumFlg == 1)
                && (6 != this.CommunicationTypeCode))
            {
                valid = true;
            }
            return valid;
        }

        /// <summary>
        ///ï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½Æ’ï¿½ï¿½ÓÆƒ`ï¿½Fï¿½bï¿½Nï¿½@ï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½ï¿½true ï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½mï¿½F</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool IsValidSelectNumNotice()
        {
            bool valid = false;
            // Shares TargetNumFlg with the target-number group and adds the type 5 condition, so
            // this group can only be valid when that group is valid too.
            if ((1 == this.TargetNumFlg)
                &&(5 == this.CommunicationTypeCode))
            {
                valid = true;
            }
            return valid;
        }

        /// <summary>
        ///ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½Åİ’ï¿½ Ò˜ï¿½Ü‚ï¿½ ï¿½Zï¿½ï¿½ï¿½Nï¿½gï¿½tï¿½Bï¿½[ï¿½ï¿½ï¿½hï¿½ÅIï¿½Ğ˜Ò˜ï¿½Ì½ï¿½Ó¯ï¿½Ä‚ÌÙ¸ï¿½ï¿½ï¿½Ä°ï¿½ï¿½Iï¿½Nï¿½Lï¿½ï¿½c</summary>
        /// <returns></returns>
        private bool IsValidMaxRecord()
        {
            bool valid = false;
            // Example: MaxRecordFlg 1 under type 7 gives true; the same flag under type 6 gives
            // false.
            if (this.MaxRecordFlg == 1)
            {
                if ((this.CommunicationTypeCode == 5)
                    || (this.CommunicationTypeCode == 7))
                {
                    valid = true;
                }
            }
            return valid;
        }

        /// <summary>
        /// ï¿½÷¯‚İ’lï¿½ÏİœluL yL
        /// ï¿½ï¿½ï¿½İï¿½Ûƒtï¿½ï¿½ï¿½Oï¿½Æƒrï¿½ï¿½ï¿½@true ï¿½u_ï¿½$u_ï¿½âŠw=ï¿½Iï¿½ï¿½y u_ I
        /// </summary>
        /// <returns></returns>
        private bool IsValidStoredValFlg()
        {
            bool valid = false;
            // For flag 1 under type 6 this and CheckStoredValNoticeAndServer split on the server:
            // when it allows stored values the group is valid, otherwise 9542 is raised.
            if ((1 ==this.StoredValNoticeFlg) 
                && (this.m_serverData.IsDbServerUseStoredVal())
                && (6 == this.CommunicationTypeCode))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// ï¿½æ“¾ï¿½ï¿½ï¿½ï¿½ï¿½ÅIï¿½Ìƒxï¿½^ï¿½Rï¿½ï¿½ï¿½ÖŒWï¿½ï¿½ ï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool IsValidMaxRecordClearFlg()
        {
            bool valid = false;
            // Only type 5 keeps the max-record clear flag, although the max-record group itself
            // also applies under type 7.
            if (5 == this.CommunicationTypeCode)
            {
                valid = true;
            }
            return valid;
        }

        /// <summary>
        /// ï¿½eï¿½[ï¿½uï¿½ï¿½ï¿½É’ï¿½ï¿½Oï¿½oï¿½bï¿½tï¿½@ï¿½[ï¿½ï¿½ï¿½oï¿½hï¿½Ì‚ï¿½ï¿½Ûvï¿½ï¿½ğ¬_ï¿½ÖŒWï¿½Ì¨×²ï¿½ï¿½ï¿½İ³ï¿½ï¿½Ä‰ï¿½ï¿½ï¿½ï¿½ï¿½
        /// ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï½³ï¿½Õƒf[ï¿½^ï¿½Zï¿½bï¿½gï¿½Nï¿½ï¿½ï¿½Xï¿½ï¿½ ï¿½gï¿½ï¿½DBï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½gï¿½Â‚ï¿½ï¿½Åƒï¿½ï¿½sï¿½ï¿½ï¿½bï¿½Nï¿½ï¿½ï¿½Eï¿½Øİ½ï¿½Dï¿½È‚Æ‚Ìİ’ï¿½Rï¿½`ï¿½Fï¿½bï¿½N</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckAccessTableAndDbBufferring()
        {
            int beforeCount = this.m_errorInfo.Count();

            // All four conditions must hold; && stops early, so the data link helper is queried
            // only for a type 6 procedure table under DB buffering.
            if ((this.CommunicationTypeCode == 6)
                && (this.m_accessTableData.IsProcedureTable())
                && (0 != this.m_jobsData.DbBufferingCode)
                && this.m_dataLinkHelper.IsUsedProcedureOutDirection((UInt16)this.TableId))
            {
                this.m_errorInfo.Add(9509, this, "TBL_ID");
            }

            return (this.m_errorInfo.Count() == beforeCount);
        }

        /// <summary>
        /// ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ÆAï¿½Tï¿½[ï¿½oï¿½Cï¿½ğ¬_ï¿½ÖŒWï¿½Ì¨×²ï¿½ï¿½ï¿½İ³ï¿½ï¿½Ä‰ï¿½ï¿½ï¿½ï¿½ï¿½
        /// ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï½³ï¿½ï¿½ï¿½İ’è´¿Ò–ï¿½ï¿½Rï¿½~ï¿½ï¿½ï¿½jï¿½Pï¿½[ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½ï¿½ï¿½Â‚ï¿½ï¾³ï¿½Ê‚ï¿½Tï¿½[ï¿½oï¿½Cï¿½lï¿½ï¿½ï¿½Cï¿½ï¿½Tï¿½[ï¿½oï¿½Cï¿½ï¿½ï¿½La_ï¿½â½³ï¿½Í¯Ê¸ï¿½Ä‰ï¿½ï¿½ï¿½ï¿½ï¿½ê‡</summary>
        /// <returns>ï¿½ï¿½ï¿½Rï¿½[ï¿½hï¿½Í¸Ù‚ï¿½ï¿½ï¿½ ï¿½Fï¿½@true</returns>
        private bool CheckStoredValNoticeAndServer()
        {
            int beforeCount = this.m_errorInfo.Count();
            // The counterpart of IsValidStoredValFlg, raising 9542 against SRV_ID when the flag is
            // 1 under type 6 on a server that does not use stored values.
            if ((1 == this.StoredValNoticeFlg)
                && (!this.m_serverData.IsDbServerUseStoredVal())
                && (6 == this.CommunicationTypeCode))
            {
                this.m_errorInfo.Add(9542, this, "SRV_ID");    // ï¿½`ï¿½Fï¿½bï¿½Nï¿½Gï¿½ï¿½ï¿½[
            }


            return (this.m_errorInfo.Count() == beforeCount);
        }
        #endregion
        #endregion
    }
}
