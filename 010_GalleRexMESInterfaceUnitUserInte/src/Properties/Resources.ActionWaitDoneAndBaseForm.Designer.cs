namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string ActionWaitDoneControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuDeleteJudge_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuDeleteJudge_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuEditJudge_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuEditJudge_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuPasteJudge_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuPasteJudge_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_mismatchAction_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_mismatchAction_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_mismatchActionOutline_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_mismatchActionOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_mismatchActionTitle_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_mismatchActionTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_presenceJudgeNoticeValueChk_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_presenceJudgeNoticeValueChk_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_presenceJudgeValue_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_presenceJudgeValue_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnNoticeValueDataGrd_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnNoticeValueDataGrd_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnNoticeValueOutlineLbl_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnNoticeValueOutlineLbl_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnNoticeValueTitleLbl_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnNoticeValueTitleLbl_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnValueChk_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnValueChk_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnValueLbl_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnValueLbl_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnValueOutLbl_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnValueOutLbl_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnValueOutline_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnValueOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_returnValueTitle_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_returnValueTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_tableMismatchAction_Rows0 {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_tableMismatchAction_Rows0", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_tableMismatchAction_Rows1 {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_tableMismatchAction_Rows1", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_tableWaitDone_Rows0 {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_tableWaitDone_Rows0", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_tableWaitDone_Rows1 {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_tableWaitDone_Rows1", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_waitDoneOutline_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_waitDoneOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_m_waitDoneTitle_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_waitDoneTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneForm_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneForm_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_checkClearMultiSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_checkClearMultiSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_checkClearSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_checkClearSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_checkInsertUpdate_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_checkInsertUpdate_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_checkNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_checkNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_columnNoticeArrow_HeaderText {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_columnNoticeArrow_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_columnNoticeDstData_HeaderText {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_columnNoticeDstData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_columnNoticeDstDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_columnNoticeDstDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_columnNoticeSrcData_HeaderText {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_columnNoticeSrcData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_columnNoticeSrcDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_columnNoticeSrcDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelBehavior_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelCaptionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelCaptionBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelCaptionNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelCaptionNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelCaptionOptionMultiSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelCaptionOptionMultiSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelCaptionOptionSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelCaptionOptionSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelCaptionOptionUpdate_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelCaptionOptionUpdate_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelSectionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelSectionBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelSectionNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelSectionNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelSectionOptionMultiSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelSectionOptionMultiSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelSectionOptionSelect_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelSectionOptionSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_labelSectionOptionUpdate_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_labelSectionOptionUpdate_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_toolTipBehavior_Title {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_toolTipBehavior_Title", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_toolTipOptionMultiSelect_Title {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_toolTipOptionMultiSelect_Title", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_toolTipOptionSelect_Title {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_toolTipOptionSelect_Title", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_m_toolTipOptionUpdate_Title {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_m_toolTipOptionUpdate_Title", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberForm_Text {
            get {
                return ResourceManager.GetString("ActionZeroNumberForm_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_ExportCSVDialog_Description {
            get {
                return ResourceManager.GetString("BaseForm_ExportCSVDialog_Description", resourceCulture);
            }
        }
        
        internal static string BaseForm_ExportCSVDialog_Text {
            get {
                return ResourceManager.GetString("BaseForm_ExportCSVDialog_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportCSVDialog_Description {
            get {
                return ResourceManager.GetString("BaseForm_ImportCSVDialog_Description", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportCSVDialog_Text {
            get {
                return ResourceManager.GetString("BaseForm_ImportCSVDialog_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_buttonConnection_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_buttonConnection_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_buttonProject_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_buttonProject_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuAbout_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuAbout_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuAddCopyItem_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuAddCopyItem_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuAddItem_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuAddItem_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuCommuTestDev_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuCommuTestDev_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuCommuTestSrv_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuCommuTestSrv_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuConnect_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuConnect_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuDeleteItem_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuDeleteItem_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuDiagnose_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuDiagnose_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuExit_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuExit_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuExport_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuExport_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuExportCSVFile_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuExportCSVFile_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuFASite_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuFASite_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuHelp_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuHelp_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuImport_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuImport_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuImportCSVFile_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuImportCSVFile_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuImportProjectFile_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuImportProjectFile_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuManage_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuManage_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuNew_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuNew_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuOneShot_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuOneShot_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuOnline_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuOnline_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuOpen_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuOpen_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuOption_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuOption_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuProject_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuProject_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuRead_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuRead_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuRecentFile_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuRecentFile_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuSave_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuSave_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuSaveAs_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuSaveAs_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuStatusBar_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuStatusBar_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuToolBar_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuToolBar_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuUpdate_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuUpdate_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuUpdateGlobalLabel_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuUpdateGlobalLabel_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuUsersManual_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuUsersManual_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuVerify_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuVerify_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuView_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuView_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_menuWrite_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuWrite_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolAddItem {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolAddItem", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolDeleteItem {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolDeleteItem", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolDiagnose {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolDiagnose", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolNew {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolNew", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolOneShot {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolOneShot", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolOpen {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolOpen", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolRead {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolRead", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolRestart {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolRestart", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolSave {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolSave", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolStop {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolStop", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolUsersManual {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolUsersManual", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_statusCaption_Text_ToolWrite {
            get {
                return ResourceManager.GetString("BaseForm_m_statusCaption_Text_ToolWrite", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolAddItem_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolAddItem_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolDeleteItem_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolDeleteItem_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolDiagnose_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolDiagnose_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolNew_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolNew_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolOneShot_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolOneShot_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolOpen_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolOpen_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolRead_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolRead_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolRestart_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolRestart_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolSave_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolSave_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolStop_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolStop_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolUsersManual_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolUsersManual_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_m_toolWrite_ToolTipText {
            get {
                return ResourceManager.GetString("BaseForm_m_toolWrite_ToolTipText", resourceCulture);
            }
        }
        
        internal static string BaseForm_OpenFileDialog_Text {
            get {
                return ResourceManager.GetString("BaseForm_OpenFileDialog_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_OpenFileDialogImport_Text {
            get {
                return ResourceManager.GetString("BaseForm_OpenFileDialogImport_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_Text {
            get {
                return ResourceManager.GetString("BaseForm_Text", resourceCulture);
            }
        }
        
        internal static string BaseForm_Text_New {
            get {
                return ResourceManager.GetString("BaseForm_Text_New", resourceCulture);
            }
        }
        
        internal static string BaseForm_Text_Open {
            get {
                return ResourceManager.GetString("BaseForm_Text_Open", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AccessTableType_Procedure {
            get {
                return ResourceManager.GetString("CommonDefine_AccessTableType_Procedure", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AccessTableType_Table {
            get {
                return ResourceManager.GetString("CommonDefine_AccessTableType_Table", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AccessType_Direct {
            get {
                return ResourceManager.GetString("CommonDefine_AccessType_Direct", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AccessType_None {
            get {
                return ResourceManager.GetString("CommonDefine_AccessType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AccessType_Service {
            get {
                return ResourceManager.GetString("CommonDefine_AccessType_Service", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActinStay_NotStay {
            get {
                return ResourceManager.GetString("CommonDefine_ActinStay_NotStay", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActinStay_Stay {
            get {
                return ResourceManager.GetString("CommonDefine_ActinStay_Stay", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBDelete {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBDelete", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBInsert {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBInsert", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBMultiInsert {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBMultiInsert", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBMultiSelect {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBMultiSelect", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBSelect {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBSelect", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_DBUpdate {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_DBUpdate", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_ProgramAction {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_ProgramAction", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_StoredProcedure {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_StoredProcedure", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionDetailType_Unused {
            get {
                return ResourceManager.GetString("CommonDefine_ActionDetailType_Unused", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionType_DBCom {
            get {
                return ResourceManager.GetString("CommonDefine_ActionType_DBCom", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionType_ExternalCom {
            get {
                return ResourceManager.GetString("CommonDefine_ActionType_ExternalCom", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ActionType_Operation {
            get {
                return ResourceManager.GetString("CommonDefine_ActionType_Operation", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ArrayType_Block {
            get {
                return ResourceManager.GetString("CommonDefine_ArrayType_Block", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ArrayType_Continuous {
            get {
                return ResourceManager.GetString("CommonDefine_ArrayType_Continuous", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Arrow_Both {
            get {
                return ResourceManager.GetString("CommonDefine_Arrow_Both", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Arrow_Left {
            get {
                return ResourceManager.GetString("CommonDefine_Arrow_Left", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Arrow_Right {
            get {
                return ResourceManager.GetString("CommonDefine_Arrow_Right", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AssignDirection_In {
            get {
                return ResourceManager.GetString("CommonDefine_AssignDirection_In", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AssignDirection_InOut {
            get {
                return ResourceManager.GetString("CommonDefine_AssignDirection_InOut", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AssignDirection_Out {
            get {
                return ResourceManager.GetString("CommonDefine_AssignDirection_Out", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AutoTimingType_Recovery {
            get {
                return ResourceManager.GetString("CommonDefine_AutoTimingType_Recovery", resourceCulture);
            }
        }
        
        internal static string CommonDefine_AutoTimingType_Time {
            get {
                return ResourceManager.GetString("CommonDefine_AutoTimingType_Time", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_DateTime {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_DateTime", resourceCulture);
            }
        }
    }
}
