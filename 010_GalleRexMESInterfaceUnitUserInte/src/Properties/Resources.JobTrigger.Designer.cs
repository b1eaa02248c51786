namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string JobSummaryControl_DBBufferSize_NotUse {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBufferSize_NotUse", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DBBufferSize_Use {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBufferSize_Use", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_DB {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_DB", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_Detail {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_Detail", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_Device {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_Device", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_Inhibit {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_Inhibit", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_Job {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_Job", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_DebugSetting_Working {
            get {
                return ResourceManager.GetString("JobSummaryControl_DebugSetting_Working", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_Delimiter {
            get {
                return ResourceManager.GetString("JobSummaryControl_Delimiter", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_buttonDelete_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_buttonEdit_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_buttonEdit_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_buttonHome_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_buttonHome_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnAccessType_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnAccessType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnComposition_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnComposition_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnCondition_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnCondition_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnCondition1_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnCondition1_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnCondition2_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnCondition2_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnDBBuffering_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnDBBuffering_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnDBBufferSize_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnDBBufferSize_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnDebugSetting_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnDebugSetting_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnJobName_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnJobName_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnMonitorCycle_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnMonitorCycle_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnReadTarget_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnReadTarget_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_columnTriggerBuffering_HeaderText {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_columnTriggerBuffering_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_grid_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_menuAddCopy_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_menuAddCopy_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_m_menuOneShot_Text {
            get {
                return ResourceManager.GetString("JobSummaryControl_m_menuOneShot_Text", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_MonitorCycle_MilliSecond {
            get {
                return ResourceManager.GetString("JobSummaryControl_MonitorCycle_MilliSecond", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_MonitorCycle_None {
            get {
                return ResourceManager.GetString("JobSummaryControl_MonitorCycle_None", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_MonitorCycle_Second {
            get {
                return ResourceManager.GetString("JobSummaryControl_MonitorCycle_Second", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_None {
            get {
                return ResourceManager.GetString("JobSummaryControl_None", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text0 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text0", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text1 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text1", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text2 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text2", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text3 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text3", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text4 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text4", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_StatusBar_Text5 {
            get {
                return ResourceManager.GetString("JobSummaryControl_StatusBar_Text5", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_compositionButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_compositionButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_debugButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_debugButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_jobTabBarControl_Font {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_jobTabBarControl_Font", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_mainProcessButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_mainProcessButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_postProcessButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_postProcessButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_preProcessButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_preProcessButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_readOutButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_readOutButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTabBarControl_m_triggerButton_Text {
            get {
                return ResourceManager.GetString("JobTabBarControl_m_triggerButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_Equal {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_Equal", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_Greater {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_Greater", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_GreaterEqual {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_GreaterEqual", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_Less {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_Less", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_LessEqual {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_LessEqual", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CompairingType_NotEqual {
            get {
                return ResourceManager.GetString("JobTriggerControl_CompairingType_NotEqual", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Cycle_Clock {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Cycle_Clock", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Cycle_Timer {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Cycle_Timer", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Day {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Day", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_DayOfWeek {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_DayOfWeek", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_FixedTime_End {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_FixedTime_End", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_FixedTime_Event {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_FixedTime_Event", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_FixedTime_Start {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_FixedTime_Start", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Handshake {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Handshake", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_HourCycle {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_HourCycle", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_MES_OFF {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_MES_OFF", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_MES_ON {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_MES_ON", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_MinuteCycle {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_MinuteCycle", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Month {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Month", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Pause {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Pause", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Run {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Run", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_SecondCycle {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_SecondCycle", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Stop {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Stop", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Time {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Time", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_UnitState_CPU {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_UnitState_CPU", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_UnitState_MES {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_UnitState_MES", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_ValueWatch {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_ValueWatch", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Four {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Four", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Friday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Friday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Last {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Last", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Monday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Monday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_One {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_One", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Saturday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Saturday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Sunday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Sunday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Three {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Three", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Thursday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Thursday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Tuesday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Tuesday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Two {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Two", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_Content_Week_Wednesday {
            get {
                return ResourceManager.GetString("JobTriggerControl_Content_Week_Wednesday", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_AllTimeON {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_AllTimeON", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_Clock {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_Clock", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_CPU {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_CPU", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_MES {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_MES", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_None {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_None", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_SetTime {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_SetTime", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_DetailType_Timer {
            get {
                return ResourceManager.GetString("JobTriggerControl_DetailType_Timer", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionDetail_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionDetail_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionDetailEvent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionDetailEvent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionDetailJoin_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionDetailJoin_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionKind_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionKind_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionKindEvent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionKindEvent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerConditionKindJoin_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerConditionKindJoin_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerContent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerContent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerContentEvent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerContentEvent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerContentJoin_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerContentJoin_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerHandshakeEndResData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerHandshakeEndResData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerHandshakeEndResDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerHandshakeEndResDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerHandshakeStartReqData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerHandshakeStartReqData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_columnJobTriggerHandshakeStartReqDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_columnJobTriggerHandshakeStartReqDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_deleteButton2_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_deleteButton2_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_editButton_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_editButton_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_editButton2_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_editButton2_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_event_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_event_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_eventTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_eventTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_eventTitleOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_eventTitleOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_gridTrigger_Event {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_gridTrigger_Event", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_gridTrigger_Premise {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_gridTrigger_Premise", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_gridTrigger_TopLeft {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_gridTrigger_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_Join_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_Join_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_joinCondition_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_joinCondition_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuClearHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuClearHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuCopyHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuCopyHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuDeleteHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuDeleteHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuEditHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuEditHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_menuPasteHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_menuPasteHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows2 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows2", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows3 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows3", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows3_1st {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows3_1st", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows4 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows4", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tablejobConstruct_Rows5 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tablejobConstruct_Rows5", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableJoin_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableJoin_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableJoin_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableJoin_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableJoin_Rows2 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableJoin_Rows2", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableJoin_Rows3 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableJoin_Rows3", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableTriggerBuffering_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableTriggerBuffering_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_tableTriggerBuffering_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_tableTriggerBuffering_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerBuf_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerBuf_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerBufExplanationActive_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerBufExplanationActive_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerBufExplanationNonActive_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerBufExplanationNonActive_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerBufferingTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerBufferingTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerBufOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerBufOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKind_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKind_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationAllNGtoOneOK_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationAllNGtoOneOK_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationAllOKtoOneNG_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationAllOKtoOneNG_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationJoinAnd_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationJoinAnd_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationJoinOr_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationJoinOr_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationMulti_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationMulti_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationMultiHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationMultiHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationOKtoNG_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationOKtoNG_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationOneNGtoAllOK_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationOneNGtoAllOK_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationOneOKtoAllNG_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationOneOKtoAllNG_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationPremise1stLimit_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationPremise1stLimit_Text", resourceCulture);
            }
        }
    }
}
