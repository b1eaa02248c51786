namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {

        internal static string ProcedureBrowseControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_buttonUpdate_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_buttonUpdate_Text", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_columnProcedureName_HeaderText {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_columnProcedureName_HeaderText", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_grid_TopLeft", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string ProcedureBrowseControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string ProcedureBrowseForm_Text {
            get {
                return ResourceManager.GetString("ProcedureBrowseForm_Text", resourceCulture);
            }
        }

        internal static string ProgressForm_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("ProgressForm_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuAddCopyItem_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuAddCopyItem_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuAddItem_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuAddItem_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuCommuTestDev_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuCommuTestDev_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuCommuTestSrv_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuCommuTestSrv_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuDeleteItem_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuDeleteItem_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_menuOneShot_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_menuOneShot_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeAccessDevice_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeAccessDevice_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeAccessServer_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeAccessServer_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeAccessTable_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeAccessTable_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeBasic_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeBasic_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeDBBuffer_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeDBBuffer_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeDeviceTag_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeDeviceTag_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeJob_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeJob_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeMatricLED_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeMatricLED_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeNetwork_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeNetwork_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeOption_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeOption_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeSecurity_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeSecurity_Text", resourceCulture);
            }
        }

        internal static string ProjectTreeControl_m_nodeVariable_Text {
            get {
                return ResourceManager.GetString("ProjectTreeControl_m_nodeVariable_Text", resourceCulture);
            }
        }

        internal static string SaveFileDialog_Project_Filter {
            get {
                return ResourceManager.GetString("SaveFileDialog_Project_Filter", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_buttonDeleteAccount_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_buttonDeleteAccount_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_buttonEditAccount_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_buttonEditAccount_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_checkUseAuth_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_checkUseAuth_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_columnAccountNo_HeaderText {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_columnAccountNo_HeaderText", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_columnAccountUserName_HeaderText {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_columnAccountUserName_HeaderText", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_gridAccount_TopLeft {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_gridAccount_TopLeft", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelAccount_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelAccount_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelAuth_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelAuth_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelAuthNote_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelAuthNote_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_labelTitle_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_menuDeleteAccount_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_menuDeleteAccount_Text", resourceCulture);
            }
        }

        internal static string SecuritySettingControl_m_menuEditAccount_Text {
            get {
                return ResourceManager.GetString("SecuritySettingControl_m_menuEditAccount_Text", resourceCulture);
            }
        }

        internal static string String_Delimiter_Comma {
            get {
                return ResourceManager.GetString("String_Delimiter_Comma", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_checkUseTimeZone_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_checkUseTimeZone_Text", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string TimeZoneSettingControl_m_labelTimeZone_Text {
            get {
                return ResourceManager.GetString("TimeZoneSettingControl_m_labelTimeZone_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_buttonUnitConfirm_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_buttonUnitConfirm_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_buttonUpdate_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_buttonUpdate_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_columnComment_HeaderText", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_columnHostName_HeaderText {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_columnHostName_HeaderText", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_columnIPAddress_HeaderText {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_columnIPAddress_HeaderText", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_columnTypeName_HeaderText {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_columnTypeName_HeaderText", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_labelNote_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_labelWaitTime_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_labelWaitTime_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_labelWaitTimeUnit_Text {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_labelWaitTimeUnit_Text", resourceCulture);
            }
        }

        internal static string UnitSearchControl_m_toolTipWaitTime_Title {
            get {
                return ResourceManager.GetString("UnitSearchControl_m_toolTipWaitTime_Title", resourceCulture);
            }
        }

        internal static string UnitSearchForm_Text {
            get {
                return ResourceManager.GetString("UnitSearchForm_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_DefaultVariableName {
            get {
                return ResourceManager.GetString("VariableGlobalControl_DefaultVariableName", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_buttonDelete_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_columnComment_HeaderText", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_columnDataType_HeaderText {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_columnDataType_HeaderText", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_columnDefaultValue_HeaderText {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_columnDefaultValue_HeaderText", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_columnStringSize_HeaderText {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_columnStringSize_HeaderText", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_columnVariableName_HeaderText {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_columnVariableName_HeaderText", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_grid_TopLeft", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_menuClear_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_menuClear_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_menuCopy_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_menuCopy_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_menuDelete_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_menuEdit_Text", resourceCulture);
            }
        }

        internal static string VariableGlobalControl_m_menuPaste_Text {
            get {
                return ResourceManager.GetString("VariableGlobalControl_m_menuPaste_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_DefaultVariableName {
            get {
                return ResourceManager.GetString("VariableLocalControl_DefaultVariableName", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_buttonDelete_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnComment_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnDataType_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnDataType_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnDefaultValue_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnDefaultValue_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnStringSize_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnStringSize_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnUseJobName_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnUseJobName_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_columnVariableName_HeaderText {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_columnVariableName_HeaderText", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_grid_TopLeft", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_menuClear_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_menuClear_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_menuCopy_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_menuCopy_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_menuDelete_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_menuEdit_Text", resourceCulture);
            }
        }

        internal static string VariableLocalControl_m_menuPaste_Text {
            get {
                return ResourceManager.GetString("VariableLocalControl_m_menuPaste_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_labelTitle_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_tabPageVariableGlobal_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_tabPageVariableGlobal_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_m_tabPageVariableLocal_Text {
            get {
                return ResourceManager.GetString("VariableSettingControl_m_tabPageVariableLocal_Text", resourceCulture);
            }
        }

        internal static string VariableSettingControl_StatusBar_Text1 {
            get {
                return ResourceManager.GetString("VariableSettingControl_StatusBar_Text1", resourceCulture);
            }
        }

        internal static string VariableSettingControl_StatusBar_Text2 {
            get {
                return ResourceManager.GetString("VariableSettingControl_StatusBar_Text2", resourceCulture);
            }
        }

        internal static string VariableSettingControl_StatusBar_Text3 {
            get {
                return ResourceManager.GetString("VariableSettingControl_StatusBar_Text3", resourceCulture);
            }
        }

        internal static string VariableSettingControl_StatusBar_Text4 {
            get {
                return ResourceManager.GetString("VariableSettingControl_StatusBar_Text4", resourceCulture);
            }
        }

        internal static string VariableSettingForm_Text {
            get {
                return ResourceManager.GetString("VariableSettingForm_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_buttonOK_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_labelNote_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_labelText_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_labelText_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_labelTitle_Text", resourceCulture);
            }
        }

        internal static string VersionControl_m_labelVersion_Text {
            get {
                return ResourceManager.GetString("VersionControl_m_labelVersion_Text", resourceCulture);
            }
        }

        internal static string VersionForm_Text {
            get {
                return ResourceManager.GetString("VersionForm_Text", resourceCulture);
            }
        }
    }
}
