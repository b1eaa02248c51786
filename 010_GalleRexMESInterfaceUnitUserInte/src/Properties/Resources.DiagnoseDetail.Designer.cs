namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {

        internal static string DiagnoseDetailActionDBComControl_RecordNumUpdate_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_RecordNumUpdate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionDBComControl_Text_Hyphen {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_Text_Hyphen", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_ColumnReturn_Hyphen {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_ColumnReturn_Hyphen", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_m_actionCommand_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_m_actionCommand_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_m_actionException_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_m_actionException_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_m_actionResult_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_m_actionResult_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_m_backValue_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_m_backValue_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionExternalComControl_m_hopeValue_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionExternalComControl_m_hopeValue_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_actionArraySize_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_actionArraySize_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_actionResult_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_actionResult_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignData_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignData_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignDataType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignDataType_HeaderText" +
                        "", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstData_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstData_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstDataType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstDataType_HeaderText" +
                        "", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationKind_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationKind_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondData_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondData_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondDataType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondDataType_HeaderText" +
                        "", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_m_detailOperationListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_m_detailOperationListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseDetailActionOperationControl_Text_Hyphen {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionOperationControl_Text_Hyphen", resourceCulture);
            }
        }

        internal static string DiagnoseDetailErrorControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailErrorControl_m_closeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailErrorControl_m_errorInfoTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailErrorControl_m_errorInfoTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailErrorForm_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailErrorForm_m_closeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailErrorForm_m_unitStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailErrorForm_m_unitStateTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailErrorForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailErrorForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailFailLogControl_m_actionResultOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailFailLogControl_m_actionResultOutline_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailFailLogControl_m_actionResultTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailFailLogControl_m_actionResultTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailFailLogControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailFailLogControl_m_closeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailFailLogForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailFailLogForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_JobResult_DBBuffering {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_JobResult_DBBuffering", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_JobResult_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_JobResult_Failure", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_JobResult_Inhibit {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_JobResult_Inhibit", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_JobResult_Success {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_JobResult_Success", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_JobResult_Suspend {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_JobResult_Suspend", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_LogCreateDialog_Description {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_LogCreateDialog_Description", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_LogCreateDialog_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_LogCreateDialog_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_actionResult_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_actionResult_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_actionResultOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_actionResultOutline_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_actionResultTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_actionResultTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_actionTime_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_actionTime_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_closeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessSever_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessSever_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessTable_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAccessTable_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAction_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_columnDiagnoseDetailLogAction_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_columnDiagnoseDetailLogKind_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_columnDiagnoseDetailLogKind_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_columnDiagnoseDetailLogProcess_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_columnDiagnoseDetailLogProcess_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_detailLogActionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_detailLogActionListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_detailLogActionOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_detailLogActionOutline_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_detailLogActionTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_detailLogActionTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_errorInformationButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_errorInformationButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_jobName_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_jobName_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogControl_m_logCreate_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogControl_m_logCreate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDetailLogForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_DeviceStatus_Connect {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_DeviceStatus_Connect", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_DeviceStatus_Disconnect {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_DeviceStatus_Disconnect", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_DeviceStatus_NotConnect {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_DeviceStatus_NotConnect", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_accessStateListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_accessStateListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_accessStateOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_accessStateOutline_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_accessStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_accessStateTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_closeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceDeviceName_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceDeviceName_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceNetwork_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceNetwork_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceNo_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceNo_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columndiagnoseDeviceState_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columndiagnoseDeviceState_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceType_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceWarning_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_columnDiagnoseDeviceWarning_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_performanceStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_performanceStateTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_performanceStateTitleButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_performanceStateTitleButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_startMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_startMonitorButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_m_stopMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_m_stopMonitorButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_NetworkSetting_DiffNetwork {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_NetworkSetting_DiffNetwork", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_NetworkSetting_Not {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_NetworkSetting_Not", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessControl_NetworkSetting_Single {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_NetworkSetting_Single", resourceCulture);
            }
        }

        internal static string DiagnoseDeviceAccessForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorAction_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorAction_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorErrorCode_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorErrorCode_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorOutbreakTime_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorOutbreakTime_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorOutline_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_columnDiagnoseNowErrorOutline_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_errorInfoTitle_Action_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_errorInfoTitle_Action_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_errorInfoTitle_OneShot_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_errorInfoTitle_OneShot_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_factor_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_factor_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_info_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_info_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_nowErrorListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_nowErrorListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseErrorInfoControl_m_treatment_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorInfoControl_m_treatment_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_LogCreateDialog_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_LogCreateDialog_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_columnDiagnoseErrorLogAction_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_columnDiagnoseErrorLogAction_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_columnDiagnoseErrorLogErrorCode_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_columnDiagnoseErrorLogErrorCode_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_columnDiagnoseErrorLogOutbreakTime_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_columnDiagnoseErrorLogOutbreakTime_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_columnDiagnoseErrorLogOutline_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_columnDiagnoseErrorLogOutline_HeaderText", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_errorLogListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_errorLogListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_errorLogTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_errorLogTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_factor_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_factor_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_info_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_info_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_labelHistoryNo_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_labelHistoryNo_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_labelNote_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_labelNote_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_logClear_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_logClear_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_logCreate_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_logCreate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_newestStateUpDate_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_newestStateUpDate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseErrorLog_m_treatment_Text {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_m_treatment_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Permission {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Permission", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Prohibition {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Prohibition", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_labelCaptionFirmwareUpdate_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_labelCaptionFirmwareUpdate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_labelFirmwareUpdate_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_labelFirmwareUpdate_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_labelProhibitedStatus_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_labelProhibitedStatus_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Permission {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Permission", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Prohibition {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Prohibition", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Permission {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Permission", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Prohibition {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Prohibition", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelPasswordConfirm_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelPasswordConfirm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelPasswordNew_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelPasswordNew_Text", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Permission {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Permission", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Prohibition {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Prohibition", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgControl_m_toolTipPassword_Title {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgControl_m_toolTipPassword_Title", resourceCulture);
            }
        }

        internal static string DiagnoseFWUpdateProhibitDlgForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateProhibitDlgForm_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_DirectDBStart {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_DirectDBStart", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_HandshakeEnd {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_HandshakeEnd", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_HandshakeStart {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_HandshakeStart", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_JobInhibit {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_JobInhibit", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_JobStart {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_JobStart", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_UnitStart {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_UnitStart", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_EventStatus_UnitStop {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_EventStatus_UnitStop", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_FailLogCreateDialog_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_FailLogCreateDialog_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_LogCreateDialog_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_LogCreateDialog_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_acionLog_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_acionLog_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_acionLogFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_acionLogFail_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogList_NoChange {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogList_NoChange", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogList_NotUse {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogList_NotUse", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogList_Use {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogList_Use", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogTitle_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_actionLogTitleFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_actionLogTitleFail_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_changeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_changeButton_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_changeDebug_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_changeDebug_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_changeDebugOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_changeDebugOutline_Text", resourceCulture);
            }
        }

        internal static string DiagnoseJobControl_m_changeExplanation_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_changeExplanation_Text", resourceCulture);
            }
        }
    }
}
