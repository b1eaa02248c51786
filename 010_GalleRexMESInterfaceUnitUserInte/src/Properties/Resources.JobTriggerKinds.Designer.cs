namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string JobTriggerControl_m_triggerKindExplanationPremiseAnd_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationPremiseAnd_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationPremiseOr_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationPremiseOr_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindExplanationSingle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindExplanationSingle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerKindTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerKindTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerList_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerList_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerListOutline_Handshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerListOutline_Handshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerListOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerListOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerTitle_Handshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerTitle_Handshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_m_triggerTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControl_m_triggerTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_columnJobTriggerControlCPUUnitEvent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_columnJobTriggerControlCPUUnitEvent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_controlCPUUnitOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_controlCPUUnitOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_controlCPUUnitTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_controlCPUUnitTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_grid_Header {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_grid_Header", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_tableActionState_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_tableActionState_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_tableActionState_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_tableActionState_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerControlCPUControl_m_tableActionState_Rows2 {
            get {
                return ResourceManager.GetString("JobTriggerControlCPUControl_m_tableActionState_Rows2", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_appointIntervalDataGridView_Row0 {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_appointIntervalDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_appointTimeDataGridView_Row0 {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_appointTimeDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeInterval_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeInterval_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeMinute_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeMinute_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeSecond_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeSecond_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeTime_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeTime_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeUnit_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_columnJobTriggerFixedTimeUnit_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_explanation_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_explanation_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_tableUnit_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_tableUnit_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_tableUnit_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_tableUnit_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_tableUnit_Rows2 {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_tableUnit_Rows2", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_timeOfDayIntervalOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_timeOfDayIntervalOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_m_timeOfDayIntervalTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_m_timeOfDayIntervalTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_columnJobTriggerCycleAppointCycle_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_columnJobTriggerCycleAppointCycle_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycle_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycleKind_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycleKind_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycleKindExplanationTimeOfDayInterval_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycleKindExplanationTimeOfDayInterval_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycleKindExplanationTimerInterval_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycleKindExplanationTimerInterval_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycleOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycleOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_cycleTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_cycleTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_grid_Header {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_grid_Header", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_hour_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_hour_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_interval_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_interval_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_minute_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_minute_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_second_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_second_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_standardTime_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_standardTime_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timeOfDayInterval_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timeOfDayInterval_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timeOfDayIntervalExplanation_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timeOfDayIntervalExplanation_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timeOfDayIntervalOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timeOfDayIntervalOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timeOfDayIntervalTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timeOfDayIntervalTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timerInterval_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timerInterval_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timerIntervalOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timerIntervalOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleControl_m_timerIntervalTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerCycleControl_m_timerIntervalTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_allCheck_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_allCheck_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_appointDateDataGridView_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_appointDateDataGridView_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_appointDayOfWeek_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_appointDayOfWeek_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_appointDays_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_appointDays_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_appointTime_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_appointTime_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_appointWeekDataGridView_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_appointWeekDataGridView_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeMinute_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeMinute_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeSecond_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeSecond_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeTime_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnJobTriggerFixedTimeTime_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeDay_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeDay_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeEveryDay_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeEveryDay_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeFriday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeFriday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeMonday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeMonday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeMonth_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeMonth_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeSaturday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeSaturday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeSunday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeSunday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeThursday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeThursday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeTuesday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeTuesday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeWednesday_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeWednesday_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_columnTriggerFixedTimeWeek_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_columnTriggerFixedTimeWeek_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_day_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_day_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_fixedExplanation_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_fixedExplanation_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_fixedTimeOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_fixedTimeOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_fixedTimeOutlineAllTimeON_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_fixedTimeOutlineAllTimeON_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_fixedTimeOutlineEvent_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_fixedTimeOutlineEvent_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_fixedTimeTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_fixedTimeTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_friday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_friday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_labelLegend11_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_labelLegend11_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_labelLegend12_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_labelLegend12_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_labelLegend21_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_labelLegend21_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_labelLegend31_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_labelLegend31_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_labelLegend41_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_labelLegend41_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_monday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_monday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_month_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_month_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_saturday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_saturday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_sunday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_sunday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_thursday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_thursday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_tuesday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_tuesday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_m_wednesday_Text {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_m_wednesday_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0 {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0_Event {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0_Event", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows1 {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows1", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_columnJobTriggerValueWatchHandshakeData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_columnJobTriggerValueWatchHandshakeData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_columnJobTriggerValueWatchHandshakeDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_columnJobTriggerValueWatchHandshakeDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_gridHandshake_Row0 {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_gridHandshake_Row0", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_gridHandshake_Row1 {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_gridHandshake_Row1", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_handshakeOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_handshakeOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_handshakeTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_handshakeTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_menuClearHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_menuClearHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_menuCopyHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_menuCopyHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_menuDeleteHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_menuDeleteHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_menuEditHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_menuEditHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerHandShakeControl_m_menuPasteHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerHandShakeControl_m_menuPasteHandshake_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_actionStateChange_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_actionStateChange_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row0 {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row1 {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row1", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_columnJobTriggerUnitStateEvent_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_columnJobTriggerUnitStateEvent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_controlCPUUnit_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_controlCPUUnit_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_controlCPUUnitOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_controlCPUUnitOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_controlCPUUnitTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_controlCPUUnitTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterfaceUnit_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterfaceUnit_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitRestartAndUodate_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitRestartAndUodate_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitStart_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitStart_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitStateChange_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitStateChange_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_mesInterFaceUnitTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateChange_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateChange_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateKind_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateKind_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateKindExplanationControlCPUUnit_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateKindExplanationControlCPUUnit_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateKindExplanationMESInterfaceUnit_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateKindExplanationMESInterfaceUnit_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerUnitStateTriggerControl_m_unitStateTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerUnitStateTriggerControl_m_unitStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_columnWatchData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_columnWatchData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_columnWatchDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_columnWatchDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_valueChangedOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_valueChangedOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueChangedControl_m_valueChangedTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueChangedControl_m_valueChangedTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareCondition_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareCondition_HeaderText", resourceCulture);
            }
        }
    }
}
