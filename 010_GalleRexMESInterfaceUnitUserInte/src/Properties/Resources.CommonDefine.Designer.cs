#pragma warning disable 1591

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    
    
    internal partial class Resources {
        
        internal static string CommonDefine_BrowseDataType_Integer {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_Integer", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_Real {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_Real", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_RealFixed {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_RealFixed", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_String {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_String", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_StringChar {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_StringChar", resourceCulture);
            }
        }
        
        internal static string CommonDefine_BrowseDataType_TimeZone {
            get {
                return ResourceManager.GetString("CommonDefine_BrowseDataType_TimeZone", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CancelBehavior_EndJob {
            get {
                return ResourceManager.GetString("CommonDefine_CancelBehavior_EndJob", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CancelBehavior_PostProcess {
            get {
                return ResourceManager.GetString("CommonDefine_CancelBehavior_PostProcess", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_Equal {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_Equal", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_Greater {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_Greater", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_GreaterEqual {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_GreaterEqual", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_Less {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_Less", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_LessEqual {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_LessEqual", resourceCulture);
            }
        }
        
        internal static string CommonDefine_CompareCondition_NotEqual {
            get {
                return ResourceManager.GetString("CommonDefine_CompareCondition_NotEqual", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ConnectionMethod_Direct {
            get {
                return ResourceManager.GetString("CommonDefine_ConnectionMethod_Direct", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ConnectionMethod_Hub {
            get {
                return ResourceManager.GetString("CommonDefine_ConnectionMethod_Hub", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Day_Every {
            get {
                return ResourceManager.GetString("CommonDefine_Day_Every", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Day_Last {
            get {
                return ResourceManager.GetString("CommonDefine_Day_Last", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBuffering_NotUse {
            get {
                return ResourceManager.GetString("CommonDefine_DBBuffering_NotUse", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBuffering_Use {
            get {
                return ResourceManager.GetString("CommonDefine_DBBuffering_Use", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingBehavior_EndJob {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingBehavior_EndJob", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingBehavior_PostProcess {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingBehavior_PostProcess", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingType_Buf {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingType_Buf", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingType_Buf1 {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingType_Buf1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingType_Buf2 {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingType_Buf2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBBufferingType_None {
            get {
                return ResourceManager.GetString("CommonDefine_DBBufferingType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBDelete {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBDelete", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBInsert {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBInsert", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBMultiInsert {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBMultiInsert", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBMultiSelect {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBMultiSelect", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBSelect {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBSelect", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_DBUpdate {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_DBUpdate", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBComType_StoredProcedure {
            get {
                return ResourceManager.GetString("CommonDefine_DBComType_StoredProcedure", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_DateTime {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_DateTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_Integer {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_Integer", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_Real {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_Real", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_Real_SP {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_Real_SP", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_RealFixed {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_RealFixed", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_String {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_String", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_String_SP {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_String_SP", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_StringChar {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_StringChar", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBDataType_TimeZone {
            get {
                return ResourceManager.GetString("CommonDefine_DBDataType_TimeZone", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Access2010 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Access2010", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Access2013 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Access2013", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Access2016 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Access2016", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_MySQL {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_MySQL", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_None {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Oracle11g {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Oracle11g", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Oracle12c {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Oracle12c", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_Oracle18c {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_Oracle18c", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_PostgreSQL {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_PostgreSQL", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_SQLServer2008R2 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_SQLServer2008R2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_SQLServer2012 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_SQLServer2012", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_SQLServer2014 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_SQLServer2014", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_SQLServer2016 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_SQLServer2016", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DBType_SQLServer2017 {
            get {
                return ResourceManager.GetString("CommonDefine_DBType_SQLServer2017", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DebugSetting_NotUse {
            get {
                return ResourceManager.GetString("CommonDefine_DebugSetting_NotUse", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DebugSetting_Use {
            get {
                return ResourceManager.GetString("CommonDefine_DebugSetting_Use", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DefaultGateway_CH1 {
            get {
                return ResourceManager.GetString("CommonDefine_DefaultGateway_CH1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DefaultGateway_CH2 {
            get {
                return ResourceManager.GetString("CommonDefine_DefaultGateway_CH2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DefaultGateway_NoUse {
            get {
                return ResourceManager.GetString("CommonDefine_DefaultGateway_NoUse", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_FX5CPU {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_FX5CPU", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_FXCPU {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_FXCPU", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_LCPU {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_LCPU", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_None {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_QCPU {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_QCPU", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DeviceType_RCPU {
            get {
                return ResourceManager.GetString("CommonDefine_DeviceType_RCPU", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DiagnoseDBBuf_Buf1 {
            get {
                return ResourceManager.GetString("CommonDefine_DiagnoseDBBuf_Buf1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DiagnoseDBBuf_Buf2 {
            get {
                return ResourceManager.GetString("CommonDefine_DiagnoseDBBuf_Buf2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DiagnoseLogDispNo_256 {
            get {
                return ResourceManager.GetString("CommonDefine_DiagnoseLogDispNo_256", resourceCulture);
            }
        }
        
        internal static string CommonDefine_DiagnoseLogDispNo_All {
            get {
                return ResourceManager.GetString("CommonDefine_DiagnoseLogDispNo_All", resourceCulture);
            }
        }
        
        internal static string CommonDefine_FailedBehavior_EndJob {
            get {
                return ResourceManager.GetString("CommonDefine_FailedBehavior_EndJob", resourceCulture);
            }
        }
        
        internal static string CommonDefine_FailedBehavior_MainProcess {
            get {
                return ResourceManager.GetString("CommonDefine_FailedBehavior_MainProcess", resourceCulture);
            }
        }
        
        internal static string CommonDefine_FailedBehavior_PostProcess {
            get {
                return ResourceManager.GetString("CommonDefine_FailedBehavior_PostProcess", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Hour_Every {
            get {
                return ResourceManager.GetString("CommonDefine_Hour_Every", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Hyphen {
            get {
                return ResourceManager.GetString("CommonDefine_Hyphen", resourceCulture);
            }
        }
        
        internal static string CommonDefine_IPAddress_Empty {
            get {
                return ResourceManager.GetString("CommonDefine_IPAddress_Empty", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobComposition_Basic {
            get {
                return ResourceManager.GetString("CommonDefine_JobComposition_Basic", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobComposition_Extended {
            get {
                return ResourceManager.GetString("CommonDefine_JobComposition_Extended", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobComposition_Sub {
            get {
                return ResourceManager.GetString("CommonDefine_JobComposition_Sub", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_Cycle {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_Cycle", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_FixedTime {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_FixedTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_Handshake {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_Handshake", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_None {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_PeriodOfTime {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_PeriodOfTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_UnitState {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_UnitState", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_ValueChanged {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_ValueChanged", resourceCulture);
            }
        }
        
        internal static string CommonDefine_JobTriggerConditionType_ValueWatch {
            get {
                return ResourceManager.GetString("CommonDefine_JobTriggerConditionType_ValueWatch", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_DateTimeString {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_DateTimeString", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_FailActionNo {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_FailActionNo", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_JobDateTime {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_JobDateTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_NotSet {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_NotSet", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_PreviousValue {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_PreviousValue", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_ServerDateTime {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_ServerDateTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_TriggerDateTime {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_TriggerDateTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MacroType_TriggerMonitoringTime {
            get {
                return ResourceManager.GetString("CommonDefine_MacroType_TriggerMonitoringTime", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_CH1 {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_CH1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_CH2 {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_CH2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer1 {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer2 {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_ErrorCode {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_ErrorCode", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MatrixLEDDefaultDisplayMode_UseString {
            get {
                return ResourceManager.GetString("CommonDefine_MatrixLEDDefaultDisplayMode_UseString", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Minute_Every {
            get {
                return ResourceManager.GetString("CommonDefine_Minute_Every", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Month_Every {
            get {
                return ResourceManager.GetString("CommonDefine_Month_Every", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiCPU_CPU1 {
            get {
                return ResourceManager.GetString("CommonDefine_MultiCPU_CPU1", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiCPU_CPU2 {
            get {
                return ResourceManager.GetString("CommonDefine_MultiCPU_CPU2", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiCPU_CPU3 {
            get {
                return ResourceManager.GetString("CommonDefine_MultiCPU_CPU3", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiCPU_CPU4 {
            get {
                return ResourceManager.GetString("CommonDefine_MultiCPU_CPU4", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiCPU_None {
            get {
                return ResourceManager.GetString("CommonDefine_MultiCPU_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiRecordAction_Failure {
            get {
                return ResourceManager.GetString("CommonDefine_MultiRecordAction_Failure", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiRecordAction_Interrupt {
            get {
                return ResourceManager.GetString("CommonDefine_MultiRecordAction_Interrupt", resourceCulture);
            }
        }
        
        internal static string CommonDefine_MultiRecordAction_Success {
            get {
                return ResourceManager.GetString("CommonDefine_MultiRecordAction_Success", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Network_Diff {
            get {
                return ResourceManager.GetString("CommonDefine_Network_Diff", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Network_None {
            get {
                return ResourceManager.GetString("CommonDefine_Network_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Network_Same {
            get {
                return ResourceManager.GetString("CommonDefine_Network_Same", resourceCulture);
            }
        }
        
        internal static string CommonDefine_NoTargetInsert_NotUse {
            get {
                return ResourceManager.GetString("CommonDefine_NoTargetInsert_NotUse", resourceCulture);
            }
        }
        
        internal static string CommonDefine_NoTargetInsert_Use {
            get {
                return ResourceManager.GetString("CommonDefine_NoTargetInsert_Use", resourceCulture);
            }
        }
        
        internal static string CommonDefine_NumJudgement_Judgement {
            get {
                return ResourceManager.GetString("CommonDefine_NumJudgement_Judgement", resourceCulture);
            }
        }
        
        internal static string CommonDefine_NumJudgement_NoJudgement {
            get {
                return ResourceManager.GetString("CommonDefine_NumJudgement_NoJudgement", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_And {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_And", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Assign {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Assign", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Concat {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Concat", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Date2Str {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Date2Str", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_DateAdd {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_DateAdd", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_DateDiff {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_DateDiff", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_DateElem {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_DateElem", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Div {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Div", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Int2Str {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Int2Str", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Left {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Left", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Length {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Length", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Lower {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Lower", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_LShift {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_LShift", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_LTrim {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_LTrim", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Minus {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Minus", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Mod {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Mod", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Mul {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Mul", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Or {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Or", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Plus {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Plus", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Real2Str {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Real2Str", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Right {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Right", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_RShift {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_RShift", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_RTrim {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_RTrim", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Str2Date {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Str2Date", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Str2Int {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Str2Int", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Str2Real {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Str2Real", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Upper {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Upper", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OperationType_Xor {
            get {
                return ResourceManager.GetString("CommonDefine_OperationType_Xor", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OverflowAction_Failure {
            get {
                return ResourceManager.GetString("CommonDefine_OverflowAction_Failure", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OverflowAction_Interrupt {
            get {
                return ResourceManager.GetString("CommonDefine_OverflowAction_Interrupt", resourceCulture);
            }
        }
        
        internal static string CommonDefine_OverflowAction_Success {
            get {
                return ResourceManager.GetString("CommonDefine_OverflowAction_Success", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Precision_NotUse {
            get {
                return ResourceManager.GetString("CommonDefine_Precision_NotUse", resourceCulture);
            }
        }
        
        internal static string CommonDefine_Precision_Use {
            get {
                return ResourceManager.GetString("CommonDefine_Precision_Use", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ProgramReturn_NotWait {
            get {
                return ResourceManager.GetString("CommonDefine_ProgramReturn_NotWait", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ProgramReturn_Wait {
            get {
                return ResourceManager.GetString("CommonDefine_ProgramReturn_Wait", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ReadTarget_Invalid {
            get {
                return ResourceManager.GetString("CommonDefine_ReadTarget_Invalid", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ReadTarget_Job {
            get {
                return ResourceManager.GetString("CommonDefine_ReadTarget_Job", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ReadTarget_Trigger {
            get {
                return ResourceManager.GetString("CommonDefine_ReadTarget_Trigger", resourceCulture);
            }
        }
        
        internal static string CommonDefine_RecoveryType_Buffering {
            get {
                return ResourceManager.GetString("CommonDefine_RecoveryType_Buffering", resourceCulture);
            }
        }
        
        internal static string CommonDefine_RecoveryType_Direct {
            get {
                return ResourceManager.GetString("CommonDefine_RecoveryType_Direct", resourceCulture);
            }
        }
        
        internal static string CommonDefine_RoutineType_Main {
            get {
                return ResourceManager.GetString("CommonDefine_RoutineType_Main", resourceCulture);
            }
        }
        
        internal static string CommonDefine_RoutineType_Post {
            get {
                return ResourceManager.GetString("CommonDefine_RoutineType_Post", resourceCulture);
            }
        }
        
        internal static string CommonDefine_RoutineType_Pre {
            get {
                return ResourceManager.GetString("CommonDefine_RoutineType_Pre", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ServerType_App {
            get {
                return ResourceManager.GetString("CommonDefine_ServerType_App", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ServerType_DB {
            get {
                return ResourceManager.GetString("CommonDefine_ServerType_DB", resourceCulture);
            }
        }
        
        internal static string CommonDefine_ServerType_None {
            get {
                return ResourceManager.GetString("CommonDefine_ServerType_None", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerAccessType_HighSpeedControl {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerAccessType_HighSpeedControl", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerAccessType_HighSpeedControlSyncScan {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerAccessType_HighSpeedControlSyncScan", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerAccessType_Invalid {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerAccessType_Invalid", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerAccessType_Universal {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerAccessType_Universal", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerBuffering_Invalid {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerBuffering_Invalid", resourceCulture);
            }
        }
        
        internal static string CommonDefine_TriggerBuffering_Valid {
            get {
                return ResourceManager.GetString("CommonDefine_TriggerBuffering_Valid", resourceCulture);
            }
        }
        
        internal static string CommonDefine_UnitType_CCLink {
            get {
                return ResourceManager.GetString("CommonDefine_UnitType_CCLink", resourceCulture);
            }
        }
        
        internal static string CommonDefine_UnitType_CCLinkIEControl {
            get {
                return ResourceManager.GetString("CommonDefine_UnitType_CCLinkIEControl", resourceCulture);
            }
        }
        
        internal static string CommonDefine_UnitType_CCLinkIEField {
            get {
                return ResourceManager.GetString("CommonDefine_UnitType_CCLinkIEField", resourceCulture);
            }
        }
        
        internal static string CommonDefine_UnitType_CPU {
            get {
                return ResourceManager.GetString("CommonDefine_UnitType_CPU", resourceCulture);
            }
        }
    }
}
