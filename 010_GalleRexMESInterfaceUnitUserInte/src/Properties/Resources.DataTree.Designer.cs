namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    // Keys that the code reads and no other slice declares.
    internal partial class Resources {

        internal static string CommonDefine_UseNotice_NotUse {
            get {
                return ResourceManager.GetString("CommonDefine_UseNotice_NotUse", resourceCulture);
            }
        }

        internal static string CommonDefine_UseNotice_Use {
            get {
                return ResourceManager.GetString("CommonDefine_UseNotice_Use", resourceCulture);
            }
        }

        internal static string CommonDefine_Week_Week {
            get {
                return ResourceManager.GetString("CommonDefine_Week_Week", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelCaptionConstInteger_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelCaptionConstInteger_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelCaptionConstReal_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelCaptionConstReal_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelCaptionConstString_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelCaptionConstString_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelCaptionMacroDateStr_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelCaptionMacroDateStr_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelSectionConstInteger_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelSectionConstInteger_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelSectionConstReal_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelSectionConstReal_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelSectionConstString_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelSectionConstString_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingControl_m_labelSectionMacroDateStr_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_m_labelSectionMacroDateStr_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingForm_ConstInteger_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingForm_ConstInteger_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingForm_ConstReal_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingForm_ConstReal_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingForm_ConstString_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingForm_ConstString_Text", resourceCulture);
            }
        }

        internal static string ConstMacroSettingForm_MacroDateStr_Text {
            get {
                return ResourceManager.GetString("ConstMacroSettingForm_MacroDateStr_Text", resourceCulture);
            }
        }

        internal static string CreateFileDialog_CSV_Filter {
            get {
                return ResourceManager.GetString("CreateFileDialog_CSV_Filter", resourceCulture);
            }
        }

        internal static string DataStrDateTime_DAY {
            get {
                return ResourceManager.GetString("DataStrDateTime_DAY", resourceCulture);
            }
        }

        internal static string DataStrDateTime_HOUR {
            get {
                return ResourceManager.GetString("DataStrDateTime_HOUR", resourceCulture);
            }
        }

        internal static string DataStrDateTime_MINUTE {
            get {
                return ResourceManager.GetString("DataStrDateTime_MINUTE", resourceCulture);
            }
        }

        internal static string DataStrDateTime_MONTH {
            get {
                return ResourceManager.GetString("DataStrDateTime_MONTH", resourceCulture);
            }
        }

        internal static string DataStrDateTime_SECOND {
            get {
                return ResourceManager.GetString("DataStrDateTime_SECOND", resourceCulture);
            }
        }

        internal static string DataStrDateTime_YEAR {
            get {
                return ResourceManager.GetString("DataStrDateTime_YEAR", resourceCulture);
            }
        }

        internal static string DataStrPrecision_HIGH {
            get {
                return ResourceManager.GetString("DataStrPrecision_HIGH", resourceCulture);
            }
        }

        internal static string DataStrPrecision_LOW {
            get {
                return ResourceManager.GetString("DataStrPrecision_LOW", resourceCulture);
            }
        }

        internal static string DataStrPrefix_DATEELM {
            get {
                return ResourceManager.GetString("DataStrPrefix_DATEELM", resourceCulture);
            }
        }

        internal static string DataStrPrefix_GLOBAL {
            get {
                return ResourceManager.GetString("DataStrPrefix_GLOBAL", resourceCulture);
            }
        }

        internal static string DataStrPrefix_INT {
            get {
                return ResourceManager.GetString("DataStrPrefix_INT", resourceCulture);
            }
        }

        internal static string DataStrPrefix_LOCAL {
            get {
                return ResourceManager.GetString("DataStrPrefix_LOCAL", resourceCulture);
            }
        }

        internal static string DataStrPrefix_MACRO {
            get {
                return ResourceManager.GetString("DataStrPrefix_MACRO", resourceCulture);
            }
        }

        internal static string DataStrPrefix_PRECISION {
            get {
                return ResourceManager.GetString("DataStrPrefix_PRECISION", resourceCulture);
            }
        }

        internal static string DataStrPrefix_REAL {
            get {
                return ResourceManager.GetString("DataStrPrefix_REAL", resourceCulture);
            }
        }

        internal static string DataStrPrefix_STRING {
            get {
                return ResourceManager.GetString("DataStrPrefix_STRING", resourceCulture);
            }
        }

        internal static string DataStrPrefix_SYSTEM {
            get {
                return ResourceManager.GetString("DataStrPrefix_SYSTEM", resourceCulture);
            }
        }

        internal static string DataStrPrefix_TAG {
            get {
                return ResourceManager.GetString("DataStrPrefix_TAG", resourceCulture);
            }
        }

        internal static string DataTreeControl_Const {
            get {
                return ResourceManager.GetString("DataTreeControl_Const", resourceCulture);
            }
        }

        internal static string DataTreeControl_ConstInteger {
            get {
                return ResourceManager.GetString("DataTreeControl_ConstInteger", resourceCulture);
            }
        }

        internal static string DataTreeControl_ConstMacro {
            get {
                return ResourceManager.GetString("DataTreeControl_ConstMacro", resourceCulture);
            }
        }

        internal static string DataTreeControl_ConstReal {
            get {
                return ResourceManager.GetString("DataTreeControl_ConstReal", resourceCulture);
            }
        }

        internal static string DataTreeControl_ConstString {
            get {
                return ResourceManager.GetString("DataTreeControl_ConstString", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Day {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Day", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Hour {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Hour", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Minute {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Minute", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Month {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Month", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Second {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Second", resourceCulture);
            }
        }

        internal static string DataTreeControl_DateTimeElem_Year {
            get {
                return ResourceManager.GetString("DataTreeControl_DateTimeElem_Year", resourceCulture);
            }
        }

        internal static string DataTreeControl_DeviceTag {
            get {
                return ResourceManager.GetString("DataTreeControl_DeviceTag", resourceCulture);
            }
        }

        internal static string DataTreeControl_DeviceTag_Add {
            get {
                return ResourceManager.GetString("DataTreeControl_DeviceTag_Add", resourceCulture);
            }
        }

        internal static string DataTreeControl_DeviceTag_Edit {
            get {
                return ResourceManager.GetString("DataTreeControl_DeviceTag_Edit", resourceCulture);
            }
        }

        internal static string DataTreeControl_Macro {
            get {
                return ResourceManager.GetString("DataTreeControl_Macro", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroDateJob {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroDateJob", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroDateServer {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroDateServer", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroDateString {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroDateString", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroDateTrigger {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroDateTrigger", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroDateTriggerMonitoring {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroDateTriggerMonitoring", resourceCulture);
            }
        }

        internal static string DataTreeControl_MacroFailedActionNo {
            get {
                return ResourceManager.GetString("DataTreeControl_MacroFailedActionNo", resourceCulture);
            }
        }

        internal static string DataTreeControl_Precision {
            get {
                return ResourceManager.GetString("DataTreeControl_Precision", resourceCulture);
            }
        }

        internal static string DataTreeControl_Precision_High {
            get {
                return ResourceManager.GetString("DataTreeControl_Precision_High", resourceCulture);
            }
        }

        internal static string DataTreeControl_Precision_Low {
            get {
                return ResourceManager.GetString("DataTreeControl_Precision_Low", resourceCulture);
            }
        }

        internal static string DataTreeControl_Variable {
            get {
                return ResourceManager.GetString("DataTreeControl_Variable", resourceCulture);
            }
        }

        internal static string DataTreeControl_VariableGlobal {
            get {
                return ResourceManager.GetString("DataTreeControl_VariableGlobal", resourceCulture);
            }
        }

        internal static string DataTreeControl_VariableGlobal_Edit {
            get {
                return ResourceManager.GetString("DataTreeControl_VariableGlobal_Edit", resourceCulture);
            }
        }

        internal static string DataTreeControl_VariableLocal {
            get {
                return ResourceManager.GetString("DataTreeControl_VariableLocal", resourceCulture);
            }
        }

        internal static string DataTreeControl_VariableLocal_Edit {
            get {
                return ResourceManager.GetString("DataTreeControl_VariableLocal_Edit", resourceCulture);
            }
        }

        internal static string DataTreeControl_VariableSystem {
            get {
                return ResourceManager.GetString("DataTreeControl_VariableSystem", resourceCulture);
            }
        }

        internal static string DataType_BCD16 {
            get {
                return ResourceManager.GetString("DataType_BCD16", resourceCulture);
            }
        }

        internal static string DataType_BCD32 {
            get {
                return ResourceManager.GetString("DataType_BCD32", resourceCulture);
            }
        }

        internal static string DataType_Bit {
            get {
                return ResourceManager.GetString("DataType_Bit", resourceCulture);
            }
        }

        internal static string DataType_DateTime {
            get {
                return ResourceManager.GetString("DataType_DateTime", resourceCulture);
            }
        }

        internal static string DataType_Double {
            get {
                return ResourceManager.GetString("DataType_Double", resourceCulture);
            }
        }

        internal static string DataType_DWord {
            get {
                return ResourceManager.GetString("DataType_DWord", resourceCulture);
            }
        }

        internal static string DataType_Single {
            get {
                return ResourceManager.GetString("DataType_Single", resourceCulture);
            }
        }

        internal static string DataType_StringSJIS {
            get {
                return ResourceManager.GetString("DataType_StringSJIS", resourceCulture);
            }
        }

        internal static string DataType_StringUNICODE {
            get {
                return ResourceManager.GetString("DataType_StringUNICODE", resourceCulture);
            }
        }

        internal static string DataType_UDWord {
            get {
                return ResourceManager.GetString("DataType_UDWord", resourceCulture);
            }
        }

        internal static string DataType_UWord {
            get {
                return ResourceManager.GetString("DataType_UWord", resourceCulture);
            }
        }

        internal static string DataType_Word {
            get {
                return ResourceManager.GetString("DataType_Word", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_checkUseDBBuffer_Text {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_checkUseDBBuffer_Text", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridNotice_DBBufferFull {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridNotice_DBBufferFull", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridNotice_Status {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridNotice_Status", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridNotice_StoreNumber {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridNotice_StoreNumber", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridNotice_UsageRate {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridNotice_UsageRate", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridRequest_Clear {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridRequest_Clear", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridRequest_Resend {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridRequest_Resend", resourceCulture);
            }
        }

        internal static string DBBufferConfigControl_m_gridTimingTime_Time {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_m_gridTimingTime_Time", resourceCulture);
            }
        }
    }
}
