namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeServerMax_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeServerMax_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeServerNow_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeServerNow_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_gridJob_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_gridJob_TopLeft", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_gridServer_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_gridServer_TopLeft", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_jobAccessTimeOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_jobAccessTimeOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_jobAccessTimeTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_jobAccessTimeTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_renewButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_renewButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_serverAccessTimeOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_serverAccessTimeOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_m_serverAccessTimeTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_m_serverAccessTimeTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_ColumnMaxNum {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_ColumnMaxNum", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_CurrentNum {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_CurrentNum", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax" +
                        "_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_m_columnDiagnoseAccessTriggerBufferStateNow_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_m_columnDiagnoseAccessTriggerBufferStateNow_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_m_renewButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_m_renewButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_m_triggerBufferStateOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_m_triggerBufferStateOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_m_triggerBufferStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_m_triggerBufferStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_DeviceNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_DeviceNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_GlovalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_GlovalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_JobNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_JobNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_LocalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_LocalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_MainProcessNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_MainProcessNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_OperationNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_OperationNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_PostProcessNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_PostProcessNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_PreProcessNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_PreProcessNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_ServerNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_ServerNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_TagElemNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_TagElemNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Action_TagNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Action_TagNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base1 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base1", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base2 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base2", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base3 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base3", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base4 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base4", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base5 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base5", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base6 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base6", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_Base7 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_Base7", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BaseNo_BasicBase {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BaseNo_BasicBase", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BracketLeft {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BracketLeft", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_BracketRight {
            get {
                return ResourceManager.GetString("DiagnoseCommon_BracketRight", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_CPUNo_CPU1 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_CPUNo_CPU1", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_CPUNo_CPU2 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_CPUNo_CPU2", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_CPUNo_CPU3 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_CPUNo_CPU3", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_CPUNo_CPU4 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_CPUNo_CPU4", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Device_DeviceNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Device_DeviceNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Device_JobNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Device_JobNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Device_TagElemNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Device_TagElemNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Device_TagNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Device_TagNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Drive_FileName {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Drive_FileName", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_DriveName_DataMemory {
            get {
                return ResourceManager.GetString("DiagnoseCommon_DriveName_DataMemory", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_DriveName_DeviceMemory {
            get {
                return ResourceManager.GetString("DiagnoseCommon_DriveName_DeviceMemory", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_DriveName_ProgramMemory {
            get {
                return ResourceManager.GetString("DiagnoseCommon_DriveName_ProgramMemory", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_DriveName_SDMemory {
            get {
                return ResourceManager.GetString("DiagnoseCommon_DriveName_SDMemory", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_EzSocketAPI2_ErrorCode {
            get {
                return ResourceManager.GetString("DiagnoseCommon_EzSocketAPI2_ErrorCode", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_CPU {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_CPU", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_Detail1 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_Detail1", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_Detail2 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_Detail2", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_Detail3 {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_Detail3", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_Drive {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_Drive", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Info_System {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Info_System", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_System_IONo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_System_IONo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_System_Network {
            get {
                return ResourceManager.GetString("DiagnoseCommon_System_Network", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_System_PowerNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_System_PowerNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_System_SlotNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_System_SlotNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_System_StationNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_System_StationNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_Cycle {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_Cycle", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_DeviceNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_DeviceNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_FixedTime {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_FixedTime", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_GlovalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_GlovalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_HandShake {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_HandShake", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_JobNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_JobNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_LocalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_LocalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_TagElemNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_TagElemNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_TagNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_TagNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_UnitState {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_UnitState", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_ValueChanged {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_ValueChanged", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Trigger_ValueWatch {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Trigger_ValueWatch", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Variable_GlovalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Variable_GlovalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Variable_JobNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Variable_JobNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Variable_LocalNo {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Variable_LocalNo", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_Behavior_Buf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_Behavior_Buf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_Behavior_NotBuf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_Behavior_NotBuf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_CurrentCapacity {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_CurrentCapacity", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_DBBufferTarget_Buf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_DBBufferTarget_Buf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_clearDBBufButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_clearDBBufButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnCapacity_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnCapacity_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnCurrentUseBuf_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnCurrentUseBuf_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnMaxBafClear_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnMaxBafClear_CellValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnMaxBafClear_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnMaxBafClear_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnMaxBuf_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnMaxBuf_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnNowBuf_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnNowBuf_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnResendingStatus_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnResendingStatus_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnResendingTiming_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnResendingTiming_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnRestoreAction_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnRestoreAction_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnUseMaxBuf_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnUseMaxBuf_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnUseMaxBufClear_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnUseMaxBufClear_CellValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnUseMaxBufClear_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnUseMaxBufClear_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_columnWarning_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_columnWarning_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_dbBufOperationOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_dbBufOperationOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_dbBufOperationTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_dbBufOperationTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_dbBufStateDataGridView_Row {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_dbBufStateDataGridView_Row", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_dbBufStateOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_dbBufStateOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_dbBufStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_dbBufStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_labelTarget_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_labelTarget_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_reSendingButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_reSendingButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_startMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_startMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_stopButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_stopButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_m_stopMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_m_stopMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartStatus_Nothing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartStatus_Nothing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartStatus_NowResend {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartStatus_NowResend", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartStatus_Stop {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartStatus_Stop", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartTiming_Fixed {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartTiming_Fixed", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartTiming_Manual {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartTiming_Manual", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStartTiming_Resend {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStartTiming_Resend", resourceCulture);
            }
        }

        internal static string DiagnoseDBBufForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseDBBufForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionException_NoException {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionException_NoException", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionException_RecordMulti {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionException_RecordMulti", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionException_RecordNotFound {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionException_RecordNotFound", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionException_RecordOver {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionException_RecordOver", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionException_ReturnMismatch {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionException_ReturnMismatch", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_ExceptionFalure {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_ExceptionFalure", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_ExceptionInsertErr {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_ExceptionInsertErr", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_ExceptionSuccess {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_ExceptionSuccess", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_ExceptionSuspend {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_ExceptionSuspend", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_Failure", resourceCulture);
            }
        }

        internal static string DiagnoseDetailAction_ActionResult_Success {
            get {
                return ResourceManager.GetString("DiagnoseDetailAction_ActionResult_Success", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_HeaderText_AccessField {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_HeaderText_AccessField", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_HeaderText_AccessParameter {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_HeaderText_AccessParameter", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_actionException_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_actionException_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_actionProcedure_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_actionProcedure_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_actionResult_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_actionResult_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_actionSQL_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_actionSQL_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_backNum_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_backNum_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDBComMESDataType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDBComMESDataType_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAccessDataType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAccessDataType_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAccessField_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAccessField_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComArrow_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComArrow_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAssignValue_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAssignValue_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComMESData_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComMESData_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_dbErrorFactorMsg_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_dbErrorFactorMsg_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_dbErrorNo_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_dbErrorNo_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_detailDBListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_detailDBListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_recordNum1_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_recordNum1_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_recordNum2_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_recordNum2_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_m_recordNum3_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_m_recordNum3_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_RecordNumDelete_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumDelete_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_RecordNumHit_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumHit_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_RecordNumInsert_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumInsert_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_RecordNumRequest_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumRequest_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_RecordNumSelect_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumSelect_Text", resourceCulture);
            }
        }
    }
}
