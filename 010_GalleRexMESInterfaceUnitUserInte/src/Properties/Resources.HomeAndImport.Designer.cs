#pragma warning disable 1591

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string DiagnoseSDControl_UsageCapacity_SDCardFormatting {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity_SDCardFormatting", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_UsageCapacity_SDCardUnmount {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity_SDCardUnmount", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDForm_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_DBType_ServerTypeApp {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_DBType_ServerTypeApp", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_accessServerListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_accessServerListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_accessServerOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_accessServerOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_accessServerTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_accessServerTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerAccessServerName_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerAccessServerName_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerDBKind_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerDBKind_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerNo_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerNo_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerServerKind_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerServerKind_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerState_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerState_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_columnDiagnoseServerWarning_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_columnDiagnoseServerWarning_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_performanceStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_performanceStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_performanceStateTitleButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_performanceStateTitleButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_startMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_startMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_m_stopMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_m_stopMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_Status_Connect {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_Status_Connect", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_Status_Disconnect {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_Status_Disconnect", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_Status_NotConnect {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_Status_NotConnect", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessForm_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonAccessDevice_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonAccessDevice_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonAccessServer_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonAccessServer_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonAccessTable_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonAccessTable_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonDeviceTag_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonDeviceTag_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonJob_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonJob_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_buttonNetwork_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_buttonNetwork_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_AccessDevice {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_AccessDevice", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_AccessServer {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_AccessServer", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_AccessTable {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_AccessTable", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_DeviceTag {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_DeviceTag", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_Job {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_Job", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelNote_Text_Network {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelNote_Text_Network", resourceCulture);
            }
        }
        
        internal static string HomeBasicControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("HomeBasicControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string HomeCommentControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("HomeCommentControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string HomeCommentControl_m_labelComment_Text {
            get {
                return ResourceManager.GetString("HomeCommentControl_m_labelComment_Text", resourceCulture);
            }
        }
        
        internal static string HomeCommentControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("HomeCommentControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string HomeControl_m_labelProjectName_Text {
            get {
                return ResourceManager.GetString("HomeControl_m_labelProjectName_Text", resourceCulture);
            }
        }
        
        internal static string HomeControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("HomeControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        internal static string HomeControl_m_tabPageBasic_Text {
            get {
                return ResourceManager.GetString("HomeControl_m_tabPageBasic_Text", resourceCulture);
            }
        }
        
        internal static string HomeControl_m_tabPageComment_Text {
            get {
                return ResourceManager.GetString("HomeControl_m_tabPageComment_Text", resourceCulture);
            }
        }
        
        internal static string HomeControl_m_tabPageOption_Text {
            get {
                return ResourceManager.GetString("HomeControl_m_tabPageOption_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_buttonDBBuffer_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_buttonDBBuffer_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_buttonMatrixLED_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_buttonMatrixLED_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_buttonSecurity_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_buttonSecurity_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_buttonVariable_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_buttonVariable_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelNote_Text_DBBuffer {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelNote_Text_DBBuffer", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelNote_Text_MatrixLED {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelNote_Text_MatrixLED", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelNote_Text_Security {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelNote_Text_Security", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelNote_Text_Variable {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelNote_Text_Variable", resourceCulture);
            }
        }
        
        internal static string HomeOptionControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("HomeOptionControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelResult_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelResult_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelTarget_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelTarget_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelTargetAdd_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelTargetAdd_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelTargetPath_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelTargetPath_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_m_labelTargetUpdate_Text {
            get {
                return ResourceManager.GetString("ImportControl_m_labelTargetUpdate_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeAccessDevice_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeAccessDevice_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeAccessServer_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeAccessServer_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeAccessTable_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeAccessTable_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeBasic_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeBasic_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeDBBuffer_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeDBBuffer_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeDeviceTag_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeDeviceTag_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeJob_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeJob_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeNetwork_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeNetwork_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeOption_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeOption_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeSecurity_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeSecurity_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeVariable_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeVariable_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeVariableGlobal_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeVariableGlobal_Text", resourceCulture);
            }
        }
        
        internal static string ImportControl_NodeVariableLocal_Text {
            get {
                return ResourceManager.GetString("ImportControl_NodeVariableLocal_Text", resourceCulture);
            }
        }
        
        internal static string ImportForm_Text {
            get {
                return ResourceManager.GetString("ImportForm_Text", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_DBComDetail {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_DBComDetail", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Delete {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Delete", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Delimiter {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Delimiter", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_External {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_External", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Insert {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Insert", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_MultiInsert {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_MultiInsert", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_MultiInsert_InsertRecord {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_MultiInsert_InsertRecord", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_MultiSelect {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_MultiSelect", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_MultiSelect_MaxRecord {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_MultiSelect_MaxRecord", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Operation {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Operation", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_OperationDetail {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_OperationDetail", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_OperationDetail2 {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_OperationDetail2", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Select {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Select", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_StoredProcDetail {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_StoredProcDetail", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_StoredProcedure {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_StoredProcedure", resourceCulture);
            }
        }
        
        internal static string JobCommon_ActionContent_Update {
            get {
                return ResourceManager.GetString("JobCommon_ActionContent_Update", resourceCulture);
            }
        }
        
        internal static string JobCommon_BracketLeft {
            get {
                return ResourceManager.GetString("JobCommon_BracketLeft", resourceCulture);
            }
        }
        
        internal static string JobCommon_BracketRight {
            get {
                return ResourceManager.GetString("JobCommon_BracketRight", resourceCulture);
            }
        }
        
        internal static string JobCommon_DBComPage_Assign {
            get {
                return ResourceManager.GetString("JobCommon_DBComPage_Assign", resourceCulture);
            }
        }
        
        internal static string JobCommon_DBComPage_Narrow {
            get {
                return ResourceManager.GetString("JobCommon_DBComPage_Narrow", resourceCulture);
            }
        }
        
        internal static string JobCommon_DBComPage_Notice {
            get {
                return ResourceManager.GetString("JobCommon_DBComPage_Notice", resourceCulture);
            }
        }
        
        internal static string JobCommon_DBComPage_Option {
            get {
                return ResourceManager.GetString("JobCommon_DBComPage_Option", resourceCulture);
            }
        }
        
        internal static string JobCommon_DBComPage_Sort {
            get {
                return ResourceManager.GetString("JobCommon_DBComPage_Sort", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessDeviceBase_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessDeviceBase_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessDeviceBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessDeviceBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessDeviceExtend_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessDeviceExtend_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessDeviceExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessDeviceExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverBase_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverBase_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverExtend1_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverExtend1_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverExtend1_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverExtend1_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverExtend2_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverExtend2_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_accessSeverExtend2_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_accessSeverExtend2_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_anotherJob_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_anotherJob_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_compositionTitle_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_compositionTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_dbComBase_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_dbComBase_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_dbComBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_dbComBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_dbComExtend_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_dbComExtend_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_dbComExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_dbComExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_dbComSubroutine_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_dbComSubroutine_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstruct_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstruct_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstructExplanationBase1_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstructExplanationBase1_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstructExplanationBase2_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstructExplanationBase2_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstructExplanationExtend1_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstructExplanationExtend1_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstructExplanationExtend2_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstructExplanationExtend2_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobConstructOutline_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobConstructOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_jobExtendActionOutline_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_jobExtendActionOutline_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_ｍainActionBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_ｍainActionBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mainActionExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mainActionExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mainActionSubroutine_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mainActionSubroutine_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitBase_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitBase_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitExtend1_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitExtend1_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitExtend1_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitExtend1_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitExtend2_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitExtend2_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_mesInterfaceUnitExtend2_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_mesInterfaceUnitExtend2_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_postMax_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_postMax_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_postPiece_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_postPiece_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_postProcess_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_postProcess_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_postProcessExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_postProcessExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_postProcessLimit_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_postProcessLimit_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_preMax_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_preMax_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_prePiece_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_prePiece_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_preProcess_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_preProcess_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_preProcessAndPostProcessSetupNumberTitle_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_preProcessAndPostProcessSetupNumberTitle_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_preProcessExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_preProcessExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_preProcessLimit_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_preProcessLimit_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_programRun_Font {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_programRun_Font", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_programRun_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_programRun_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_subAction_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_subAction_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_tablejobConstruct_Rows0 {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_tablejobConstruct_Rows0", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_tablejobConstruct_Rows1 {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_tablejobConstruct_Rows1", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_toolTipPostProcessLimitMax_Title {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_toolTipPostProcessLimitMax_Title", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_toolTipPreProcessLimitMax_Title {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_toolTipPreProcessLimitMax_Title", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_toriggerConditionBase_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_toriggerConditionBase_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_toriggerConditionExtend_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_toriggerConditionExtend_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_usePostProcess_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_usePostProcess_Text", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_m_usePreProcess_Text {
            get {
                return ResourceManager.GetString("JobCompositionControl_m_usePreProcess_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKind_Text {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKind_Text", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows0 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows0", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows1 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows1", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_m_conditionKindComboBox_Rows2 {
            get {
                return ResourceManager.GetString("JobConditionControl_m_conditionKindComboBox_Rows2", resourceCulture);
            }
        }
    }
}
