namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {

        internal static string JobPostProcessErrorControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorControl_m_notice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_notice_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_okButton_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorControl_m_postProcessErorrOutline_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_postProcessErorrOutline_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorControl_m_postProcessErorrTitle_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_postProcessErorrTitle_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorControl_m_postProcessErrorNotice_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_m_postProcessErrorNotice_Text", resourceCulture);
            }
        }

        internal static string JobPostProcessErrorForm_Text {
            get {
                return ResourceManager.GetString("JobPostProcessErrorForm_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_actionError_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_actionError_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_actionErrorTextBox_Action {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_actionErrorTextBox_Action", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_actionErrorTextBox_Notice {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_actionErrorTextBox_Notice", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_actionList_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_actionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_actionListDataGridView_TopLeft", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_changeButton_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_changeButton_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_columnJobPreProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_columnJobPreProcessActionKind_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_columnJobPreProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_columnJobPreProcessComment_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_columnJobPreProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_columnJobPreProcessContent_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_deleteButton_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_editButton_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_editButton_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_max_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_max_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_menuDelete_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_menuEdit_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_piece_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_piece_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_preProcessErrorSettingTitle_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_preProcessErrorSettingTitle_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_preProcessLimit_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_preProcessLimit_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_preProcessOutline_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_preProcessOutline_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_preProcessTitle_Text {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_preProcessTitle_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_m_toolTipMax_Title {
            get {
                return ResourceManager.GetString("JobPreProcessControl_m_toolTipMax_Title", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_preNotice_NotUse {
            get {
                return ResourceManager.GetString("JobPreProcessControl_preNotice_NotUse", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_preNotice_Use {
            get {
                return ResourceManager.GetString("JobPreProcessControl_preNotice_Use", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_preProcessError_End {
            get {
                return ResourceManager.GetString("JobPreProcessControl_preProcessError_End", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_preProcessError_Main {
            get {
                return ResourceManager.GetString("JobPreProcessControl_preProcessError_Main", resourceCulture);
            }
        }

        internal static string JobPreProcessControl_preProcessError_Post {
            get {
                return ResourceManager.GetString("JobPreProcessControl_preProcessError_Post", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_cancelButton_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_columnJobPreProcessErrorArrow_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_columnJobPreProcessErrorArrow_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticeDataData_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticeDataData_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticeDataDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticeDataDataType_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticePointData_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticePointData_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticePointDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_columnJobPreProcessErrorNoticePointDataType_HeaderText", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_gridNotice_TopLeft {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_gridNotice_TopLeft", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_menuClearNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_menuEditNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_nextAction_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_nextAction_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_notice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_notice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_okButton_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_preProcessErorrOutline_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_preProcessErorrOutline_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_preProcessErorrTitle_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_preProcessErorrTitle_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorControl_m_preProcessErrorNotice_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_m_preProcessErrorNotice_Text", resourceCulture);
            }
        }

        internal static string JobPreProcessErrorForm_Text {
            get {
                return ResourceManager.GetString("JobPreProcessErrorForm_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceControlCPU_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceControlCPU_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceControlCPU_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceControlCPU_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceControlCPU2_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceControlCPU2_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceControlCPU2_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceControlCPU2_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceUniversal_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceUniversal_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceUniversal_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceUniversal_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceUniversal2_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceUniversal2_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessDeviceUniversal2_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessDeviceUniversal2_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessInterval_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessInterval_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessIntervalOutline_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessIntervalOutline_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessIntervalTitle_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessIntervalTitle_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKind_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKind_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU1_EachScan_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU1_EachScan_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU1_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU1_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU2_EachScan_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU2_EachScan_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU2_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU2_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU3_EachScan_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU3_EachScan_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationControlCPU3_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationControlCPU3_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationUniversal1_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationUniversal1_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationUniversal2_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationUniversal2_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindExplanationUniversal3_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindExplanationUniversal3_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_accessKindOutline_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_accessKindOutline_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_change_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_change_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_mesInterfaceUnitControlCPU_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_mesInterfaceUnitControlCPU_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_mesInterfaceUnitControlCPU_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_mesInterfaceUnitControlCPU_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_mesInterfaceUnitUniversal_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_mesInterfaceUnitUniversal_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_mesInterfaceUnitUniversal_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_mesInterfaceUnitUniversal_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_milliSecond_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_milliSecond_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_networkControlCPU_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_networkControlCPU_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_networkControlCPU_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_networkControlCPU_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_networkUniversal_Font {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_networkUniversal_Font", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_networkUniversal_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_networkUniversal_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_readData_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_readData_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_readDataTitle_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_readDataTitle_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_readOutTitle_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_readOutTitle_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_second_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_second_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_selectMillisecond_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_selectMillisecond_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_selectSecond_Text {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_selectSecond_Text", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableAccessKind_Rows0 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableAccessKind_Rows0", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableAccessKind_Rows1 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableAccessKind_Rows1", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableAccessKind_Rows2 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableAccessKind_Rows2", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableMilliSecondUnit_Rows0 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableMilliSecondUnit_Rows0", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableMilliSecondUnit_Rows1 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableMilliSecondUnit_Rows1", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_tableMilliSecondUnit_Rows2 {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_tableMilliSecondUnit_Rows2", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_toolTipMiliSecond_Title {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_toolTipMiliSecond_Title", resourceCulture);
            }
        }

        internal static string JobReadOutControl_m_toolTipSecond_Title {
            get {
                return ResourceManager.GetString("JobReadOutControl_m_toolTipSecond_Title", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_cancelButton_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_dataAccessSettingExplanationAllData_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_dataAccessSettingExplanationAllData_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_dataAccessSettingExplanationTriggerData_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_dataAccessSettingExplanationTriggerData_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_dataAccessSettingOutline_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_dataAccessSettingOutline_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_dataAccessSettingTitle_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_dataAccessSettingTitle_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_okButton_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_tablejobTargetData_Rows0 {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_tablejobTargetData_Rows0", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_tablejobTargetData_Rows1 {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_tablejobTargetData_Rows1", resourceCulture);
            }
        }

        internal static string JobReadOutDataControl_m_targetData_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_m_targetData_Text", resourceCulture);
            }
        }

        internal static string JobReadOutDataForm_Text {
            get {
                return ResourceManager.GetString("JobReadOutDataForm_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_DefaultJobName {
            get {
                return ResourceManager.GetString("JobSettingControl_DefaultJobName", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_backButton_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_backButton_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_cancelButton_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_coment_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_coment_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_DeleteCheck_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_DeleteCheck_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_DeleteCheckTitle_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_DeleteCheckTitle_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_jobName_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_jobName_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_nextButton_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_nextButton_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("JobSettingControl_m_okButton_Text", resourceCulture);
            }
        }

        internal static string JobSettingControl_m_toolTipJobName_Title {
            get {
                return ResourceManager.GetString("JobSettingControl_m_toolTipJobName_Title", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text1 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text1", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text10 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text10", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text11 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text11", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text12 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text12", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text13 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text13", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text2 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text2", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text3 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text3", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text4 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text4", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text5 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text5", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text6 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text6", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text7 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text7", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text8 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text8", resourceCulture);
            }
        }

        internal static string JobSettingControl_StatusBar_Text9 {
            get {
                return ResourceManager.GetString("JobSettingControl_StatusBar_Text9", resourceCulture);
            }
        }

        internal static string JobSettingForm_m_dateToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("JobSettingForm_m_dateToolStripMenuItem_Text", resourceCulture);
            }
        }

        internal static string JobSettingForm_m_deviceToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("JobSettingForm_m_deviceToolStripMenuItem_Text", resourceCulture);
            }
        }

        internal static string JobSettingForm_m_fieldToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("JobSettingForm_m_fieldToolStripMenuItem_Text", resourceCulture);
            }
        }

        internal static string JobSettingForm_m_globalToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("JobSettingForm_m_globalToolStripMenuItem_Text", resourceCulture);
            }
        }

        internal static string JobSettingForm_m_stringToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("JobSettingForm_m_stringToolStripMenuItem_Text", resourceCulture);
            }
        }

        internal static string JobSettingForm_Title {
            get {
                return ResourceManager.GetString("JobSettingForm_Title", resourceCulture);
            }
        }

        internal static string JobSummaryControl_BracketLeft {
            get {
                return ResourceManager.GetString("JobSummaryControl_BracketLeft", resourceCulture);
            }
        }

        internal static string JobSummaryControl_BracketRight {
            get {
                return ResourceManager.GetString("JobSummaryControl_BracketRight", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_ANDJoinEvent {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_ANDJoinEvent", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_MultiEvent {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_MultiEvent", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_MultiHandshake {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_MultiHandshake", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_ORJoinEvent {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_ORJoinEvent", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_PremiseEvent {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_PremiseEvent", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_SingleEvent {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_SingleEvent", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConbinationType_SingleHandshake {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConbinationType_SingleHandshake", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_Cycle {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_Cycle", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_FixedTime {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_FixedTime", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_PeriodTime {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_PeriodTime", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_UnitState {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_UnitState", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_ValueChanged {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_ValueChanged", resourceCulture);
            }
        }

        internal static string JobSummaryControl_ConditionType_ValueWatch {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConditionType_ValueWatch", resourceCulture);
            }
        }

        internal static string JobSummaryControl_DBBuffer1_Not_Notice {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBuffer1_Not_Notice", resourceCulture);
            }
        }

        internal static string JobSummaryControl_DBBuffer1_Notice {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBuffer1_Notice", resourceCulture);
            }
        }

        internal static string JobSummaryControl_DBBuffer2_Not_Notice {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBuffer2_Not_Notice", resourceCulture);
            }
        }

        internal static string JobSummaryControl_DBBuffer2_Notice {
            get {
                return ResourceManager.GetString("JobSummaryControl_DBBuffer2_Notice", resourceCulture);
            }
        }
    }
}
