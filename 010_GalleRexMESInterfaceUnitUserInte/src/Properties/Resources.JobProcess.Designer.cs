namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows3 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows3", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows4 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows4", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows5 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows5", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows6 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows6", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationCPUUnitState_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationCPUUnitState_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationCycle_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationCycle_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationCycleBase_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationCycleBase_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationFixedTime_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationFixedTime_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationFixedTimeAllTimeON_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationFixedTimeAllTimeON_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationFixedTimeEvent_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationFixedTimeEvent_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationHand_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationHand_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationUnitState_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationUnitState_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationValueChanged_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationValueChanged_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindExplanationValueWatch_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindExplanationValueWatch_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionOutline_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionTitle_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_detailKind_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_detailKind_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindCycle_Rows0 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindCycle_Rows0", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindCycle_Rows1 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindCycle_Rows1", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindFixTime_Rows0 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindFixTime_Rows0", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindFixTime_Rows1 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindFixTime_Rows1", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindUnit_Rows0 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindUnit_Rows0", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_tableDetailKindUnit_Rows1 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_tableDetailKindUnit_Rows1", resourceCulture);
            }
        }
        
        internal static string JobConditionForm_Text {
            get {
                return ResourceManager.GetString("JobConditionForm_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_columnJobDBBufArrow_HeaderText {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_columnJobDBBufArrow_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_columnJobDBBufNoticeDataData_HeaderText {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_columnJobDBBufNoticeDataData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_columnJobDBBufNoticeDataDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_columnJobDBBufNoticeDataDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_columnJobDBBufNoticePointData_HeaderText {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_columnJobDBBufNoticePointData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_columnJobDBBufNoticePointDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_columnJobDBBufNoticePointDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_dbBuffering_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_dbBuffering_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_dbBufferingNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_dbBufferingNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_dbBufferingOutline_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_dbBufferingOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_dbBufferingTitle_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_dbBufferingTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_gridNotice_TopLeft {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_gridNotice_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_nextAction_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_nextAction_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_nextActionOutline_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_nextActionOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_nextActionTitle_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_nextActionTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_notice_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_notice_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingForm_Text {
            get {
                return ResourceManager.GetString("JobDBBufferingForm_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_actionLog_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_actionLog_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_actionLogTitle_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_actionLogTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_detailLog_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_detailLog_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_jobStartingStop_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_jobStartingStop_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_jobStartingStopTitle_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_jobStartingStopTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_jobStartingStopTrigger_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_jobStartingStopTrigger_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_logOutput_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_logOutput_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_outputDataStop_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_outputDataStop_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_outputDataStopDB_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_outputDataStopDB_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_outputDataStopDeviceMemory_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_outputDataStopDeviceMemory_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_outputDataStopTitle_Text {
            get {
                return ResourceManager.GetString("JobDebugControl_m_outputDataStopTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_tableActionLog_Rows0 {
            get {
                return ResourceManager.GetString("JobDebugControl_m_tableActionLog_Rows0", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_tableActionLog_Rows1 {
            get {
                return ResourceManager.GetString("JobDebugControl_m_tableActionLog_Rows1", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_tableDetailLog_Rows0 {
            get {
                return ResourceManager.GetString("JobDebugControl_m_tableDetailLog_Rows0", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_m_tableDetailLog_Rows1 {
            get {
                return ResourceManager.GetString("JobDebugControl_m_tableDetailLog_Rows1", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionError_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionError_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionErrorTextBox_Action {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionErrorTextBox_Action", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionErrorTextBox_Notice {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionErrorTextBox_Notice", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionList_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionStop_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionStop_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionStopextBox_Action {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionStopextBox_Action", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_actionStopextBox_End {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_actionStopextBox_End", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_changeDBBufButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_changeDBBufButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_changeErrorButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_changeErrorButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_columnJobMainProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_columnJobMainProcessActionKind_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_columnJobMainProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_columnJobMainProcessComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_columnJobMainProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_columnJobMainProcessContent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBuffering_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBuffering_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBufferingTextBox_Buf1 {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBufferingTextBox_Buf1", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBufferingTextBox_Buf2 {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBufferingTextBox_Buf2", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBufferingTextBox_Not {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBufferingTextBox_Not", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBufferingTitle_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBufferingTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_dbBufSize_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_dbBufSize_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_editButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_editButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_mainProcessErrorSettingTitle_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_mainProcessErrorSettingTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_mainProcessErrorSettingTitle_Text_OnlyError {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_mainProcessErrorSettingTitle_Text_OnlyError", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_mainProcessOutline_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_mainProcessOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_mainProcessTitle_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_mainProcessTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("JobMainProcessControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_mainNotice_NotUse {
            get {
                return ResourceManager.GetString("JobMainProcessControl_mainNotice_NotUse", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_mainNotice_Use {
            get {
                return ResourceManager.GetString("JobMainProcessControl_mainNotice_Use", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_mainProcessError_End {
            get {
                return ResourceManager.GetString("JobMainProcessControl_mainProcessError_End", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_mainProcessError_Main {
            get {
                return ResourceManager.GetString("JobMainProcessControl_mainProcessError_Main", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_mainProcessError_Post {
            get {
                return ResourceManager.GetString("JobMainProcessControl_mainProcessError_Post", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_columnJobMainProcessErrorArrow_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_columnJobMainProcessErrorArrow_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticeDataData_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticeDataData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticeDataDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticeDataDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticePointData_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticePointData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticePointDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_columnJobMainProcessErrorNoticePointDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_gridNotice_TopLeft {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_gridNotice_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_mainProcessErorrOutline_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_mainProcessErorrOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_mainProcessErorrTitle_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_mainProcessErorrTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_mainProcessErrorNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_mainProcessErrorNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_mainProcessStopOutline_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_mainProcessStopOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_mainProcessStopTitle_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_mainProcessStopTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_nextAction_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_nextAction_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_notice_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_notice_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_m_stopNextAction_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_m_stopNextAction_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorForm_Text {
            get {
                return ResourceManager.GetString("JobMainProcessErrorForm_Text", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorForm_Text_1st {
            get {
                return ResourceManager.GetString("JobMainProcessErrorForm_Text_1st", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_actionError_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_actionError_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_actionErrorTextBox_NotUse {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_actionErrorTextBox_NotUse", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_actionErrorTextBox_Use {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_actionErrorTextBox_Use", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_actionList_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_actionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_actionListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_changeButton_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_changeButton_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_columnJobPostProcessActionkind_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_columnJobPostProcessActionkind_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_columnJobPostProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_columnJobPostProcessComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_columnJobPostProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_columnJobPostProcessContent_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_editButton_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_editButton_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_max_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_max_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_piece_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_piece_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_postProcessErrorSettingTitle_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_postProcessErrorSettingTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_postProcessLimit_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_postProcessLimit_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_postProcessOutline_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_postProcessOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_postProcessTitle_Text {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_postProcessTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_m_toolTipMax_Title {
            get {
                return ResourceManager.GetString("JobPostProcessControl_m_toolTipMax_Title", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_columnJobPostProcessErrorArrow_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_columnJobPostProcessErrorArrow_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticeDataData_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticeDataData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticeDataDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticeDataDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticePointData_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticePointData_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticePointDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_columnJobPostProcessErrorNoticePointDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_gridNotice_TopLeft {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_gridNotice_TopLeft", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
    }
}
