namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        internal static string AccessServerSettingControl_m_labelTimeoutUnit_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelTimeoutUnit_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelUserName_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelUserName_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipAccessServerName_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipAccessServerName_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipDataSourceName_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipDataSourceName_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipDBTimeout_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipDBTimeout_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipDBType_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipDBType_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipIpAddress_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipIpAddress_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipPortNo_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipPortNo_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipServiceDBName_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipServiceDBName_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_toolTipTimeout_Title {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_toolTipTimeout_Title", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingForm_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingForm_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_buttonDelete_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_buttonEdit_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_buttonEdit_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_buttonHome_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_buttonHome_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_columnAccessServerName_HeaderText {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_columnAccessServerName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_columnAccessType_HeaderText {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_columnAccessType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_columnComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_columnIPAddress_HeaderText {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_columnIPAddress_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_columnServerType_HeaderText {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_columnServerType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_grid_TopLeft", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_menuAddCopy_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_menuAddCopy_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_menuCommuTest_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_menuCommuTest_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableCommon_AccessServer_Add {
            get {
                return ResourceManager.GetString("AccessTableCommon_AccessServer_Add", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_DefaultAccessTableName {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_DefaultAccessTableName", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_DefaultDBFieldName {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_DefaultDBFieldName", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_DefaultSPFieldName {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_DefaultSPFieldName", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonAccessServer_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonAccessServer_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonBrowseDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonBrowseDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonBrowseDBTable_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonBrowseDBTable_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonBrowseProcedure_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonBrowseProcedure_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonDeleteDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonDeleteDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonDeleteSPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonDeleteSPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBAccessFieldName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBAccessFieldName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBDataType_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBDefaultValue_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBDefaultValue_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBFieldName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBFieldName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBPrecision_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBPrecision_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnDBUseDefaultValue_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnDBUseDefaultValue_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnSPAccessParameterName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnSPAccessParameterName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnSPArgumentNumber_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnSPArgumentNumber_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnSPDataType_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnSPDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_columnSPInOut_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_columnSPInOut_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_gridDBField_TopLeft {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_gridDBField_TopLeft", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_gridSPField_TopLeft {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_gridSPField_TopLeft", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_groupProcConnectionPath_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_groupProcConnectionPath_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_groupTableConnectionPath_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_groupTableConnectionPath_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelAccessServer_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelAccessServer_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelAccessTableName_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelAccessTableName_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelAccessTableType_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelAccessTableType_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelCaptionProcedure_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelCaptionProcedure_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelCaptionTable_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelCaptionTable_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelComment_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelComment_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelDBTableName_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelDBTableName_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelProcedureName_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelProcedureName_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelSectionProcedure_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelSectionProcedure_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_labelSectionTable_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_labelSectionTable_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuClearDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuClearDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuClearSPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuClearSPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuCopyDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuCopyDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuCopySPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuCopySPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuDeleteDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuDeleteDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuDeleteSPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuDeleteSPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuEditDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuEditDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuEditSPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuEditSPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuPasteDBField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuPasteDBField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_menuPasteSPField_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_menuPasteSPField_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioAccessTableTypeProcedure_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioAccessTableTypeProcedure_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioAccessTableTypeTable_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioAccessTableTypeTable_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioProcRouteTool_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioProcRouteTool_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioProcRouteUnit_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioProcRouteUnit_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioTableRouteTool_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioTableRouteTool_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_radioTableRouteUnit_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_radioTableRouteUnit_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_toolTipAccessTableName_Title {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_toolTipAccessTableName_Title", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_toolTipDBTableName_Title {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_toolTipDBTableName_Title", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_m_toolTipProcedureName_Title {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_m_toolTipProcedureName_Title", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_StatusBar_Text1 {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_StatusBar_Text1", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_StatusBar_Text2 {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_StatusBar_Text2", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingForm_Text {
            get {
                return ResourceManager.GetString("AccessTableSettingForm_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_buttonDelete_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_buttonEdit_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_buttonEdit_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_buttonHome_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_buttonHome_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_columnAccessServerName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_columnAccessServerName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_columnAccessTableName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_columnAccessTableName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_columnAccessTableType_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_columnAccessTableType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_columnComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_columnDBTableName_HeaderText {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_columnDBTableName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_grid_TopLeft", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_menuAddCopy_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_menuAddCopy_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_menuDelete_Text", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_m_menuEdit_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_DefaultUserName {
            get {
                return ResourceManager.GetString("AccountSettingControl_DefaultUserName", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelPasswordConfirm_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelPasswordConfirm_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelPasswordNew_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelPasswordNew_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelPasswordOld_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelPasswordOld_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_labelUserName_Text {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_labelUserName_Text", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_toolTipPasswordNew_Title {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_toolTipPasswordNew_Title", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_m_toolTipUserName_Title {
            get {
                return ResourceManager.GetString("AccountSettingControl_m_toolTipUserName_Title", resourceCulture);
            }
        }
        
        internal static string AccountSettingForm_Text {
            get {
                return ResourceManager.GetString("AccountSettingForm_Text", resourceCulture);
            }
        }
        
        internal static string ActionCommon_AccessServer_Add {
            get {
                return ResourceManager.GetString("ActionCommon_AccessServer_Add", resourceCulture);
            }
        }
        
        internal static string ActionCommon_AccessTable_Add {
            get {
                return ResourceManager.GetString("ActionCommon_AccessTable_Add", resourceCulture);
            }
        }
        
        internal static string ActionCommon_AccessTable_Display {
            get {
                return ResourceManager.GetString("ActionCommon_AccessTable_Display", resourceCulture);
            }
        }
        
        internal static string ActionDBComActionProcedureControl_m_actionProcedureOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComActionProcedureControl_m_actionProcedureOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComActionProcedureControl_m_actionProcedureTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComActionProcedureControl_m_actionProcedureTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_assignDataList_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_assignDataList_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_assignDataOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_assignDataOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_assignDataTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_assignDataTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignAccessFieldDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignAccessFieldDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText_StoredProcedure {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText_StoredP" +
                        "rocedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignAssignDirection_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignAssignDirection_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignMESData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignMESData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_columnActionAssignMESDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_columnActionAssignMESDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_gridAssign_TopLeft {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_gridAssign_TopLeft", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_menuClearAssign_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_menuClearAssign_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_menuCopyAssign_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_menuCopyAssign_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_menuDeleteAssign_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_menuDeleteAssign_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_menuEditAssign_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_menuEditAssign_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_menuPasteAssign_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_menuPasteAssign_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_m_sumInsertButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_m_sumInsertButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_accessProcedure_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_accessProcedure_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_accessServer_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_accessServer_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_accessTable_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_accessTable_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionDBComOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionDBComOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionDBComOutlineProcedure_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionDBComOutlineProcedure_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionDBComTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionDBComTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionProcedure_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionProcedure_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionSQL_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionSQL_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_actionSQLPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_actionSQLPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_assignPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_assignPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_dbComKind_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_dbComKind_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_dbServer_Font {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_dbServer_Font", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_dbServer_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_dbServer_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_deleteOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_deleteOption_Text", resourceCulture);
            }
        }
    }
}
