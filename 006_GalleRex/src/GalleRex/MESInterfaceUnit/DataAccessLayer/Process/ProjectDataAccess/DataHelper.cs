/*
 * Holds a project's settings DataSet and reads its tables for binary creation. SetProjectData must
 * run first: it stores the DataSet, builds a sorted DataView over each known table that is
 * present, and clears the cached initial-value streams and lists. Every GetToolXXXX method and
 * CreateDataView dereference that stored DataSet. Most GetToolXXXX methods fetch one table by name
 * through GetToolDataTable, wrap it in a one-element list, and on a miss record a method-specific
 * sub-error code into errorInfo while still returning the list. GetToolAllocations instead splits
 * its table into per-job tables for job IDs 1 to 64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Security.Cryptography;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    public partial class DataHelper
    {
        #region メンバフィールド
        //親プロジェクトからの持越しDataSet。
        private ushort m_dataType;
        /// <summary>
        /// Plain backing value for FileName; nothing in this class reads it besides the property.
        /// </summary>
        private string m_fileName;
        private string m_dirPath;
        /// <summary>
        /// Value exposed through CRCForBin; it is only stored and returned here, never computed.
        /// </summary>
        private uint m_crcForBin;
        /// <summary>
        /// Reference to the caller's DataSet, not a copy, so every view below reflects later edits
        /// the caller makes to its tables. It stays null until SetProjectData is called, and
        /// GetProjectData reports 1 in that state.
        /// </summary>
        private DataSet m_projectData;
        private DataSet m_addinData;

        /// <summary>
        /// Backing value for ToolAddinUse; it is only stored and returned here.
        /// </summary>
        private AddinLayer.Common.TAUse m_taUse;

        //インスタンスメソッドから呼び出される各テーブルのビュー。
        private DataView m_devices;
        /// <summary>
        /// Each view is null when its table was missing from the DataSet passed to SetProjectData,
        /// so code using a view must allow for null.
        /// </summary>
        private DataView m_deviceTags;
        private DataView m_components;
        private DataView m_servers;
        private DataView m_accessTables;
        private DataView m_fields;
        private DataView m_jobs;
        private DataView m_jobsNoticeData;
        /// <summary>
        /// A K-number suffix marks a second view over the same table whose sort uses only that many
        /// leading key columns. For example, m_jobsNoticeData sorts JOB_NTC by
        /// JB_ID,JB_NTC_CD,NTC_ID, while the K2 view sorts by the first two columns,
        /// JB_ID,JB_NTC_CD.
        /// </summary>
        private DataView m_jobsNoticeDataK2;
        private DataView m_triggerConditions;
        private DataView m_triggerConditionsK1;
        private DataView m_triggerMonitor;
        private DataView m_triggerMonitorK1;
        private DataView m_triggerHandshake;
        private DataView m_triggerHandshakeK1;
        private DataView m_triggerValueChanged;
        private DataView m_triggerValueChangedK1;
        private DataView m_triggerAppoint;
        private DataView m_triggerCycle;
        private DataView m_triggerUnit;
        private DataView m_actions;
        private DataView m_actionsK2;
        /// <summary>
        /// The K1 view sorts ACT by JB_ID alone, K2 by JB_ID,RTN_TYP_CD, and the unsuffixed view by
        /// the full three-column key.
        /// </summary>
        private DataView m_actionsK1;
        private DataView m_DBCommunications;
        private DataView m_allocations;
        private DataView m_allocationsK3;
        private DataView m_whereConditions;
        private DataView m_whereConditionsK3;
        private DataView m_orderByConditions;
        private DataView m_DBNoticeData;
        private DataView m_DBNoticeDataK4;
        /// <summary>
        /// Three views over DB_NTC_DAT: the full five-column key, its first four columns (K4) and
        /// its first three columns (K3).
        /// </summary>
        private DataView m_DBNoticeDataK3;
        private DataView m_operations;
        private DataView m_operationsK3;
        private DataView m_externalCommunications;
        private DataView m_externalNoticeData;
        private DataView m_externalNoticeDataK4;
        private DataView m_network;
        private DataView m_networkChannels;
        private DataView m_localVariables;
        private DataView m_globalVariables;
        private DataView m_systemVariables;
        private DataView m_DBBuffers;
        private DataView m_DBBuffersRequest;
        private DataView m_DBBuffersNotice;
        /// <summary>
        /// The SCRTY, MTRX_LED and PRJ_INFO views are built with an empty sort string, so they keep
        /// the table's own row order.
        /// </summary>
        private DataView m_security;
        private DataView m_users;
        private DataView m_connections;
        private DataView m_matrixLED;
        private DataView m_projectInfo;


        /// <summary>
        /// All three streams are set back to null by SetProjectData, so nothing built from an
        /// earlier DataSet carries over.
        /// </summary>
        private MemoryStream m_localVarInitValStream;
        private MemoryStream m_globalVarInitValStream;
        private MemoryStream m_actionParamValStream;

        //変数への初期値設定のみでしか使用されないデータテーブル。
        private List<object> m_unitVariablesTable = null;
        //ParameterValue設定のみでしか使用されないデータテーブル。
        private List<object> m_unitActionParamTable = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// プロジェクトタイプを取得します。
        /// <param name="type">プロジェクトタイプ</param>
        /// </summary>
        public UInt16 DataType
        {
            // A raw project type value; this class only stores and returns it.
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        /// <summary>
        /// プロジェクトファイル名を取得します。
        /// <param name="type">プロジェクトファイル名</param>
        /// </summary>
        public String FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public String DirPath
        {
            get { return m_dirPath; }
            // The setter stores whatever DataConverter.CheckDirPath returns for the value, so the
            // getter can return a different string from the one that was assigned.
            set { m_dirPath = DataConverter.CheckDirPath(value); }
        }

        public UInt32 CRCForBin
        {
            get { return m_crcForBin; }
            // Stored and returned unchanged; no checksum is calculated in this property.
            set { m_crcForBin = value; }
        }

        /// <summary>
        /// 旧バージョンのデータに対応して対処するために使用しているツールアドインの種別を
        /// 設定／取得します。
        /// </summary>
        public AddinLayer.Common.TAUse ToolAddinUse
        {
            // Stores the add-in kind as given, with no validation.
            get { return m_taUse; }
            set { m_taUse = value; }
        }
        /// <summary>
        /// Auto-property with no logic; this class neither reads nor sets it.
        /// </summary>
        public byte UnitFWVer { get; set; }

        /// <summary>
        /// Auto-property that defaults to false; no code in this class reads or sets it.
        /// </summary>
        public bool IsExistISNULL { get; set; }
        #endregion

        #region プロジェクトコンポーネントインスタンス化
        /// <summary>
        /// ツールからプロジェクトファイルの設定データを取得します。
        /// <param name="projectData">プロジェクトファイルの設定データ</param>
        /// </summary>
        public UInt16 GetProjectData(ref DataSet projectData, ref DataSet errorInfo)
        {
            // Returns 1 with a null out value when SetProjectData has not run or was given null.
            // errorInfo is never touched on either path.
            if (m_projectData == null)
            {
                projectData = null;
                return 1;
            }
            // Hands back the same DataSet reference that was stored, so changes the caller makes
            // to it also change this helper's data.
            projectData = m_projectData;
            return 0;
        }

        /// <summary>
        /// DataHelperインスタンスをコンストラクトします。
        /// <param name="projectData">プロジェクトファイルの設定データ</param>
        /// <returns>内部処理結果</returns>
        /// </summary>
        public UInt16 SetProjectData(DataSet projectData, ref DataSet errorInfo)
        {
            // No null check here: a null projectData makes the first CreateDataView call throw
            // when it reads Tables, so callers must pass a real DataSet.
            m_projectData = projectData;

            #region データビュー作成
            // A view whose table is absent is left null rather than causing an error, so a DataSet
            // with only some tables still loads.
            CreateDataView(out m_devices, "DEV", "DEV_ID");
            CreateDataView(out m_deviceTags, "DEV_TAG", "TG_ID");
            CreateDataView(out m_components, "CMPNT", "TG_ID,CMPNT_ID");
            CreateDataView(out m_servers, "SRV", "SRV_ID");
            CreateDataView(out m_accessTables, "ACS_TBL", "TBL_ID");
            CreateDataView(out m_fields, "FLD", "TBL_ID,FLD_ID");
            CreateDataView(out m_jobs, "JOB", "JB_ID");
            CreateDataView(out m_jobsNoticeData, "JOB_NTC", "JB_ID,JB_NTC_CD,NTC_ID");
            CreateDataView(out m_jobsNoticeDataK2, "JOB_NTC", "JB_ID,JB_NTC_CD");

            CreateDataView(out m_triggerConditions, "TRG_CND", "JB_ID,CND_ID");
            CreateDataView(out m_triggerConditionsK1, "TRG_CND", "JB_ID");
            CreateDataView(out m_triggerMonitor, "TRG_MNTR", "JB_ID,CND_ID");
            CreateDataView(out m_triggerMonitorK1, "TRG_MNTR", "JB_ID");
            CreateDataView(out m_triggerHandshake, "TRG_HNDSHK", "JB_ID,CND_ID");
            CreateDataView(out m_triggerHandshakeK1, "TRG_HNDSHK", "JB_ID");
            CreateDataView(out m_triggerValueChanged, "TRG_VLCG", "JB_ID,CND_ID");
            CreateDataView(out m_triggerValueChangedK1, "TRG_VLCG", "JB_ID");
            CreateDataView(out m_triggerAppoint, "TRG_APPNT", "JB_ID,CND_ID");
            CreateDataView(out m_triggerCycle, "TRG_CYCL", "JB_ID,CND_ID");
            CreateDataView(out m_triggerUnit, "TRG_UNT", "JB_ID,CND_ID");

            CreateDataView(out m_actions, "ACT", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_actionsK2, "ACT", "JB_ID,RTN_TYP_CD");
            CreateDataView(out m_actionsK1, "ACT", "JB_ID");
            CreateDataView(out m_DBCommunications, "DB_COM", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_allocations, "ALLOC", "JB_ID,RTN_TYP_CD,ACT_ID,ALLOC_ID");
            CreateDataView(out m_allocationsK3, "ALLOC", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_whereConditions, "WHR_CND", "JB_ID,RTN_TYP_CD,ACT_ID,WHR_ID");
            CreateDataView(out m_whereConditionsK3, "WHR_CND", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_orderByConditions, "ODR_BY_CND", "JB_ID,RTN_TYP_CD,ACT_ID,ODR_BY_ID");
            CreateDataView(out m_DBNoticeData, "DB_NTC_DAT", "JB_ID,RTN_TYP_CD,ACT_ID,DB_NTC_CD,NTC_ID");
            CreateDataView(out m_DBNoticeDataK4, "DB_NTC_DAT", "JB_ID,RTN_TYP_CD,ACT_ID,DB_NTC_CD");
            CreateDataView(out m_DBNoticeDataK3, "DB_NTC_DAT", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_operations, "OP", "JB_ID,RTN_TYP_CD,ACT_ID,OP_ID");
            CreateDataView(out m_operationsK3, "OP", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_externalCommunications, "EXT_COM", "JB_ID,RTN_TYP_CD,ACT_ID");
            CreateDataView(out m_externalNoticeData, "EXT_NTC_DAT", "JB_ID,RTN_TYP_CD,ACT_ID,EXT_NTC_CD,NTC_ID");
            CreateDataView(out m_externalNoticeDataK4, "EXT_NTC_DAT", "JB_ID,RTN_TYP_CD,ACT_ID,EXT_NTC_CD");

            CreateDataView(out m_network, "NET", "HST_NM");
            CreateDataView(out m_networkChannels, "NET_CH", "CH_ID");
            CreateDataView(out m_localVariables, "LCL_VAR", "LCL_VAR_ID");
            CreateDataView(out m_globalVariables, "GLBL_VAR", "GLBL_VAR_ID");
            CreateDataView(out m_systemVariables, "SYS_VAR", "SYS_VAR_ID");
            CreateDataView(out m_DBBuffers, "DB_BUF", "DB_BUF_ID");
            CreateDataView(out m_DBBuffersRequest, "DB_BUF_REQ", "DB_BUF_ID,REQ_CD");
            CreateDataView(out m_DBBuffersNotice, "DB_BUF_NTC", "DB_BUF_ID,DB_BUF_NTC_CD");

            // An empty sort string means these views keep insertion order instead of sorting by a
            // key.
            CreateDataView(out m_security, "SCRTY", String.Empty);
            CreateDataView(out m_users, "USR", "USR_ID");
            CreateDataView(out m_connections, "CNCT", "CNCT_ID");
            CreateDataView(out m_matrixLED, "MTRX_LED", String.Empty);
            CreateDataView(out m_projectInfo, "PRJ_INFO", String.Empty);
            #endregion

            // The cached streams and lists are cleared after the views are built, so any data
            // derived from a previously set DataSet is rebuilt for this one.
            m_localVarInitValStream = null;
            m_globalVarInitValStream = null;
            m_actionParamValStream = null;
            m_unitVariablesTable = null;
            m_unitActionParamTable = null;

            // Always returns 0; a missing table is shown only by a null view, never by the return
            // code.
            return 0;
        }

        /// <summary>
        /// ツールアドインのデータにアクセスするためのビューを作成します。
        /// </summary>
        /// <param name="view"></param>
        /// <param name="tableName"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        private UInt16 CreateDataView(out DataView view, String tableName, String sort)
        {
            // The out parameter must be assigned on every path, so it starts as null and stays
            // null when the table is absent.
            view = null;
            // Checking with Contains first avoids a view bound to a null table for an optional
            // table.
            if (m_projectData.Tables.Contains(tableName))
            {
                view = new DataView();
                view.Table = m_projectData.Tables[tableName];
                // A comma-separated Sort such as "JB_ID,CND_ID" orders rows by JB_ID first and
                // then by CND_ID within equal JB_ID values, both ascending.
                view.Sort = sort;
            }
            // Always 0, even when no view was created.
            return 0;
        }
        #endregion

        #region バイナリ作成用GetPrjXXXXメソッド
        #region ツール側データテーブル取得の内部実装
        /// <summary>
        /// プロジェクトデータより、指定されたテーブルを取得する共通処理。
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="toolTable"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        private UInt16 GetToolDataTable(String tableName, out DataTable toolTable, ref DataSet errorInfo)
        {
            // The DataTableCollection name indexer returns null for an unknown name instead of
            // throwing, which is what makes the null check below work. A null m_projectData,
            // however, throws here.
            toolTable = m_projectData.Tables[tableName];
            if (toolTable == null)
            {
                // Only the code 1 is returned; the caller, not this method, records the specific
                // sub-error into errorInfo.
                return 1;       //Read error.
            }
            return 0;
        }
        #endregion
        #region ツール側データテーブル個別取得

        /// <summary>
        /// 指定した項目のツール側テーブルをプロジェクトデータより読込む
        /// ※ 以下の「GetToolXXXXXXXX」のメソッド。
        /// </summary>
        /// <param name="toolDevicesList"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public UInt16 GetToolDevices(out List<DataTable> toolDevicesList, ref DataSet errorInfo)
        {
            // The list is created before the lookup, so the out value is never null, even when the
            // table is missing.
            toolDevicesList = new List<DataTable>();
            DataTable toolDevices;
            // GetToolDataTable returns only 0 or 1, so comparing with 1 covers every failure it
            // can report.
            UInt16 result = GetToolDataTable("DEV", out toolDevices, ref errorInfo);
            if (result == 1)
            {
                // Each GetToolXXXX method passes its own sub-error code, so the recorded error
                // identifies which table was missing.
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820385);
            }
            // Added unconditionally: on a miss the list holds a single null entry, so callers must
            // check the return code or the element rather than the list's Count.
            toolDevicesList.Add(toolDevices);

            // The lookup's 0 or 1 is passed back unchanged.
            return result;
        }
        /// <summary>
        /// Same pattern as GetToolDevices for DEV_TAG: one element, which is null on a miss,
        /// together with its own sub-error code.
        /// </summary>
        public UInt16 GetToolDeviceTags(out List<DataTable> toolDeviceTagsList, ref DataSet errorInfo)
        {
            toolDeviceTagsList = new List<DataTable>();
            DataTable toolDeviceTags;
            UInt16 result = GetToolDataTable("DEV_TAG", out toolDeviceTags, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308203E9);
            }
            toolDeviceTagsList.Add(toolDeviceTags);

            return result;
        }
        /// <summary>
        /// Reads CMPNT in the single-element pattern; the table comes back unfiltered, in its
        /// stored order.
        /// </summary>
        public UInt16 GetToolComponents(out List<DataTable> toolComponentsList, ref DataSet errorInfo)
        {
            toolComponentsList = new List<DataTable>();
            DataTable toolComponents;
            UInt16 result = GetToolDataTable("CMPNT", out toolComponents, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x3082044D);
            }
            toolComponentsList.Add(toolComponents);

            return result;
        }
        /// <summary>
        /// Reads SRV in the single-element pattern with its own sub-error code.
        /// </summary>
        public UInt16 GetToolServers(out List<DataTable> toolServersList, ref DataSet errorInfo)
        {
            toolServersList = new List<DataTable>();
            DataTable toolServers;
            UInt16 result = GetToolDataTable("SRV", out toolServers, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308204B1);
            }
            toolServersList.Add(toolServers);

            return result;
        }
        /// <summary>
        /// Reads ACS_TBL; on a miss the result is 1 and the list holds one null entry.
        /// </summary>
        public UInt16 GetToolAccessTables(out List<DataTable> toolAccessTablesList, ref DataSet errorInfo)
        {
            toolAccessTablesList = new List<DataTable>();
            DataTable toolAccessTables;
            UInt16 result = GetToolDataTable("ACS_TBL", out toolAccessTables, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820515);
            }
            toolAccessTablesList.Add(toolAccessTables);

            return result;
        }
        /// <summary>
        /// Reads FLD; the whole table is returned, not the per-table subsets that the m_fields
        /// view's key allows.
        /// </summary>
        public UInt16 GetToolFields(out List<DataTable> toolFieldsList, ref DataSet errorInfo)
        {
            toolFieldsList = new List<DataTable>();
            DataTable toolFields;
            UInt16 result = GetToolDataTable("FLD", out toolFields, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820579);
            }
            toolFieldsList.Add(toolFields);

            return result;
        }
        /// <summary>
        /// Reads JOB in the single-element pattern.
        /// </summary>
        public UInt16 GetToolJobs(out List<DataTable> toolJobsList, ref DataSet errorInfo)
        {
            toolJobsList = new List<DataTable>();
            DataTable toolJobs;
            UInt16 result = GetToolDataTable("JOB", out toolJobs, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308205DD);
            }
            toolJobsList.Add(toolJobs);

            return result;
        }
        /// <summary>
        /// Reads JOB_NTC as one table, not split by job.
        /// </summary>
        public UInt16 GetToolJobsNoticeData(out List<DataTable> toolJobsNoticeDataList, ref DataSet errorInfo)
        {
            toolJobsNoticeDataList = new List<DataTable>();
            DataTable toolJobsNoticeData;
            UInt16 result = GetToolDataTable("JOB_NTC", out toolJobsNoticeData, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820641);
            }
            toolJobsNoticeDataList.Add(toolJobsNoticeData);

            return result;
        }

        /// <summary>
        /// Reads TRG_CND in the single-element pattern with its own sub-error code.
        /// </summary>
        public UInt16 GetToolTriggerConditions(out List<DataTable> toolTriggerConditionsList, ref DataSet errorInfo)
        {
            toolTriggerConditionsList = new List<DataTable>();
            DataTable toolTriggerConditions;
            UInt16 result = GetToolDataTable("TRG_CND", out toolTriggerConditions, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308206A5);
            }
            toolTriggerConditionsList.Add(toolTriggerConditions);

            return result;
        }
        /// <summary>
        /// Reads TRG_MNTR in the single-element pattern.
        /// </summary>
        public UInt16 GetToolTriggerMonitor(out List<DataTable> toolTriggerMonitorList, ref DataSet errorInfo)
        {
            toolTriggerMonitorList = new List<DataTable>();
            DataTable toolTriggerMonitor;
            UInt16 result = GetToolDataTable("TRG_MNTR", out toolTriggerMonitor, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820709);
            }
            toolTriggerMonitorList.Add(toolTriggerMonitor);

            return result;
        }
        /// <summary>
        /// Reads TRG_HNDSHK; on a miss errorInfo receives this method's sub-error code.
        /// </summary>
        public UInt16 GetToolTriggerHandshake(out List<DataTable> toolTriggerHandshakeList, ref DataSet errorInfo)
        {
            toolTriggerHandshakeList = new List<DataTable>();
            DataTable toolTriggerHandshake;
            UInt16 result = GetToolDataTable("TRG_HNDSHK", out toolTriggerHandshake, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x3082076D);
            }
            toolTriggerHandshakeList.Add(toolTriggerHandshake);

            return result;
        }
        /// <summary>
        /// Reads TRG_VLCG in the single-element pattern.
        /// </summary>
        public UInt16 GetToolTriggerValueChanged(out List<DataTable> toolTriggerValueChangedList, ref DataSet errorInfo)
        {
            toolTriggerValueChangedList = new List<DataTable>();
            DataTable toolTriggerValueChanged;
            UInt16 result = GetToolDataTable("TRG_VLCG", out toolTriggerValueChanged, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x3082076D);
            }
            toolTriggerValueChangedList.Add(toolTriggerValueChanged);

            return result;
        }
        /// <summary>
        /// Reads TRG_APPNT in the single-element pattern.
        /// </summary>
        public UInt16 GetToolTriggerAppoint(out List<DataTable> toolTriggerAppointList, ref DataSet errorInfo)
        {
            toolTriggerAppointList = new List<DataTable>();
            DataTable toolTriggerAppoint;
            UInt16 result = GetToolDataTable("TRG_APPNT", out toolTriggerAppoint, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308207D1);
            }
            toolTriggerAppointList.Add(toolTriggerAppoint);

            return result;
        }
        /// <summary>
        /// Reads TRG_CYCL in the single-element pattern.
        /// </summary>
        public UInt16 GetToolTriggerCycle(out List<DataTable> toolTriggerCycleList, ref DataSet errorInfo)
        {
            toolTriggerCycleList = new List<DataTable>();
            DataTable toolTriggerCycle;
            UInt16 result = GetToolDataTable("TRG_CYCL", out toolTriggerCycle, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820835);
            }
            toolTriggerCycleList.Add(toolTriggerCycle);

            return result;
        }
        /// <summary>
        /// Reads TRG_UNT in the single-element pattern.
        /// </summary>
        public UInt16 GetToolTriggerUnit(out List<DataTable> toolTriggerUnitList, ref DataSet errorInfo)
        {
            toolTriggerUnitList = new List<DataTable>();
            DataTable toolTriggerUnit;
            UInt16 result = GetToolDataTable("TRG_UNT", out toolTriggerUnit, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820899);
            }
            toolTriggerUnitList.Add(toolTriggerUnit);

            return result;
        }

        /// <summary>
        /// Reads ACT as one table; the per-job split is done only for allocations.
        /// </summary>
        public UInt16 GetToolActions(out List<DataTable> toolActionsList, ref DataSet errorInfo)
        {
            toolActionsList = new List<DataTable>();
            DataTable toolActions;
            UInt16 result = GetToolDataTable("ACT", out toolActions, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308208FD);
            }
            toolActionsList.Add(toolActions);

            return result;
        }
        /// <summary>
        /// Reads DB_COM in the single-element pattern.
        /// </summary>
        public UInt16 GetToolDBCommunications(out List<DataTable> toolDBCommunicationsList, ref DataSet errorInfo)
        {
            toolDBCommunicationsList = new List<DataTable>();
            DataTable toolDBCommunications;
            UInt16 result = GetToolDataTable("DB_COM", out toolDBCommunications, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820961);
            }
            toolDBCommunicationsList.Add(toolDBCommunications);

            return result;

        }
        /// <summary>
        /// Unlike the other GetToolXXXX methods, the list here holds one table per job ID, not the
        /// source table. On a miss the list stays empty instead of holding a null entry, so Count
        /// is 0 on failure and 64 on success.
        /// </summary>
        public UInt16 GetToolAllocations(out List<DataTable> toolAllocationsList, ref DataSet errorInfo)
        {
            toolAllocationsList = new List<DataTable>();
            DataTable toolAllocations;
            UInt16 result = GetToolDataTable("ALLOC", out toolAllocations, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x308209C5);
            }

            // Skipping the split when the table is missing avoids calling Clone and Select on
            // null.
            if (toolAllocations != null)
            {
                // ジョブIDごとに割付テーブルを分割する
                for (int jobId = 1; jobId <= 64; jobId++)
                {
                    // Clone copies only the schema (columns and constraints) and no rows, giving
                    // an empty table that ImportRow can fill.
                    DataTable jobAllocations = toolAllocations.Clone();
                    // For jobId 3 the filter reads "JB_ID = 3", an exact-match expression
                    // understood by DataTable.Select.
                    String filter = String.Format("{0} = {1}", "JB_ID", jobId);
                    // ImportRow copies each matching row's values and row state into the new
                    // table, so the source ALLOC table keeps all of its rows.
                    foreach (DataRow row in toolAllocations.Select(filter))
                    {
                        jobAllocations.ImportRow(row);
                    }
                    // Index i in the list holds job i + 1, so index 0 is job 1 and index 63 is job
                    // 64. A job with no rows still gets an empty table, and rows whose JB_ID falls
                    // outside 1 to 64 appear in none of the tables.
                    toolAllocationsList.Add(jobAllocations);
                }
            }

            // The lookup result is returned even when the split produced only empty tables.
            return result;
        }
        /// <summary>
        /// Reads WHR_CND in the single-element pattern.
        /// </summary>
        public UInt16 GetToolWhereConditions(out List<DataTable> toolWhereConditionsList, ref DataSet errorInfo)
        {
            toolWhereConditionsList = new List<DataTable>();
            DataTable toolWhereConditions;
            UInt16 result = GetToolDataTable("WHR_CND", out toolWhereConditions, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820A29);
            }
            toolWhereConditionsList.Add(toolWhereConditions);

            return result;
        }
        /// <summary>
        /// Reads ODR_BY_CND in the single-element pattern.
        /// </summary>
        public UInt16 GetToolOrderByConditions(out List<DataTable> toolOrderByConditionsList, ref DataSet errorInfo)
        {
            toolOrderByConditionsList = new List<DataTable>();
            DataTable toolOrderByConditions;
            UInt16 result = GetToolDataTable("ODR_BY_CND", out toolOrderByConditions, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820A8D);
            }
            toolOrderByConditionsList.Add(toolOrderByConditions);

            return result;

        }

        /// <summary>
        /// Reads DB_NTC_DAT as one table.
        /// </summary>
        public UInt16 GetToolDBNoticeData(out List<DataTable> toolDBNoticeDataList, ref DataSet errorInfo)
        {
            toolDBNoticeDataList = new List<DataTable>();
            DataTable toolDBNoticeData;
            UInt16 result = GetToolDataTable("DB_NTC_DAT", out toolDBNoticeData, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820AF1);
            }
            toolDBNoticeDataList.Add(toolDBNoticeData);

            return result;
        }
        /// <summary>
        /// Reads OP in the single-element pattern.
        /// </summary>
        public UInt16 GetToolOperations(out List<DataTable> toolOperationsList, ref DataSet errorInfo)
        {
            toolOperationsList = new List<DataTable>();
            DataTable toolOperations;
            UInt16 result = GetToolDataTable("OP", out toolOperations, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820B55);
            }
            toolOperationsList.Add(toolOperations);

            return result;
        }
        /// <summary>
        /// Reads EXT_COM in the single-element pattern.
        /// </summary>
        public UInt16 GetToolExternalCommunications(out List<DataTable> toolExternalCommunicationsList, ref DataSet errorInfo)
        {
            toolExternalCommunicationsList = new List<DataTable>();
            DataTable toolExternalCommunications;
            UInt16 result = GetToolDataTable("EXT_COM", out toolExternalCommunications, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820BB9);
            }
            toolExternalCommunicationsList.Add(toolExternalCommunications);

            return result;
        }
        /// <summary>
        /// Reads EXT_NTC_DAT in the single-element pattern.
        /// </summary>
        public UInt16 GetToolExternalNoticeData(out List<DataTable> toolExternalNoticeDataList, ref DataSet errorInfo)
        {
            toolExternalNoticeDataList = new List<DataTable>();
            DataTable toolExternalNoticeData;
            UInt16 result = GetToolDataTable("EXT_NTC_DAT", out toolExternalNoticeData, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820C1D);
            }
            toolExternalNoticeDataList.Add(toolExternalNoticeData);

            return result;
        }

        /// <summary>
        /// Reads NET; the list holds the whole table, unsorted.
        /// </summary>
        public UInt16 GetToolNetwork(out List<DataTable> toolNetworkList, ref DataSet errorInfo)
        {
            toolNetworkList = new List<DataTable>();
            DataTable toolNetwork;
            UInt16 result = GetToolDataTable("NET", out toolNetwork, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820C81);
            }
            toolNetworkList.Add(toolNetwork);

            return result;
        }
        /// <summary>
        /// Reads NET_CH in the single-element pattern.
        /// </summary>
        public UInt16 GetToolNetworkChannels(out List<DataTable> toolNetworkChannelsList, ref DataSet errorInfo)
        {
            toolNetworkChannelsList = new List<DataTable>();
            DataTable toolNetworkChannels;
            UInt16 result = GetToolDataTable("NET_CH", out toolNetworkChannels, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820CE5);
            }
            toolNetworkChannelsList.Add(toolNetworkChannels);

            return result;
        }

        /// <summary>
        /// Reads LCL_VAR in the single-element pattern.
        /// </summary>
        public UInt16 GetToolLocalVariables(out List<DataTable> toolLocalVariablesList, ref DataSet errorInfo)
        {
            toolLocalVariablesList = new List<DataTable>();
            DataTable toolLocalVariables;
            UInt16 result = GetToolDataTable("LCL_VAR", out toolLocalVariables, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820D49);
            }
            toolLocalVariablesList.Add(toolLocalVariables);

            return result;

        }
        /// <summary>
        /// Reads GLBL_VAR in the single-element pattern.
        /// </summary>
        public UInt16 GetToolGlobalVariables(out List<DataTable> toolGlobalVariablesList, ref DataSet errorInfo)
        {
            toolGlobalVariablesList = new List<DataTable>();
            DataTable toolGlobalVariables;
            UInt16 result = GetToolDataTable("GLBL_VAR", out toolGlobalVariables, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820DAC);
            }
            toolGlobalVariablesList.Add(toolGlobalVariables);

            return result;
        }
        /// <summary>
        /// Reads SYS_VAR in the single-element pattern.
        /// </summary>
        public UInt16 GetToolSystemVariables(out List<DataTable> toolSystemVariablesList, ref DataSet errorInfo)
        {
            toolSystemVariablesList = new List<DataTable>();
            DataTable toolSystemVariables;
            UInt16 result = GetToolDataTable("SYS_VAR", out toolSystemVariables, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820E10);
            }
            toolSystemVariablesList.Add(toolSystemVariables);

            return result;
        }

        /// <summary>
        /// Reads DB_BUF in the single-element pattern.
        /// </summary>
        public UInt16 GetToolDBBuffers(out List<DataTable> toolDBBuffersList, ref DataSet errorInfo)
        {
            toolDBBuffersList = new List<DataTable>();
            DataTable toolDBBuffers;
            UInt16 result = GetToolDataTable("DB_BUF", out toolDBBuffers, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820E75);
            }
            toolDBBuffersList.Add(toolDBBuffers);

            return result;
        }
        /// <summary>
        /// Reads DB_BUF_REQ in the single-element pattern.
        /// </summary>
        public UInt16 GetToolDBBuffersRequest(out List<DataTable> toolDBBuffersRequestList, ref DataSet errorInfo)
        {
            toolDBBuffersRequestList = new List<DataTable>();
            DataTable toolDBBuffersRequest;
            UInt16 result = GetToolDataTable("DB_BUF_REQ", out toolDBBuffersRequest, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820ED9);
            }
            toolDBBuffersRequestList.Add(toolDBBuffersRequest);

            return result;
        }
        /// <summary>
        /// Reads DB_BUF_NTC in the single-element pattern.
        /// </summary>
        public UInt16 GetToolDBBuffersNotice(out List<DataTable> toolDBBuffersNoticeList, ref DataSet errorInfo)
        {
            toolDBBuffersNoticeList = new List<DataTable>();
            DataTable toolDBBuffersNotice;
            UInt16 result = GetToolDataTable("DB_BUF_NTC", out toolDBBuffersNotice, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820F3D);
            }
            toolDBBuffersNoticeList.Add(toolDBBuffersNotice);

            return result;
        }

        /// <summary>
        /// Reads SCRTY; the table is returned as stored, without the view's ordering.
        /// </summary>
        public UInt16 GetToolSecurity(out List<DataTable> toolSecurityList, ref DataSet errorInfo)
        {
            toolSecurityList = new List<DataTable>();
            DataTable toolSecurity;
            UInt16 result = GetToolDataTable("SCRTY", out toolSecurity, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30820FA1);
            }
            toolSecurityList.Add(toolSecurity);

            return result;
        }
        /// <summary>
        /// Reads USR in the single-element pattern; on a miss errorInfo receives this method's
        /// sub-error code and the list holds one null entry.
        /// </summary>
        public UInt16 GetToolUsers(out List<DataTable> toolUsersList, ref DataSet errorInfo)
        {
            toolUsersList = new List<DataTable>();
            DataTable toolUsers;
            UInt16 result = GetToolDataTable("USR", out toolUsers, ref errorInfo);
            if (result == 1)
            {
                DataAccessError.SetSubError(ref errorInfo, (UInt32)0x30821005);
            }
            toolUsersList.Add(toolUsers);

            return result;
        }

        #endregion
        #endregion
    }
}
