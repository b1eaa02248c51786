namespace DataAccessLayer.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CSVResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CSVResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataAccessLayer.Properties.CSVResources", typeof(CSVResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ColName_AccessField_AccessFieldName {
            get {
                return ResourceManager.GetString("ColName_AccessField_AccessFieldName", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_AccessFieldNo {
            get {
                return ResourceManager.GetString("ColName_AccessField_AccessFieldNo", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_AccessTableNo {
            get {
                return ResourceManager.GetString("ColName_AccessField_AccessTableNo", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_DataType {
            get {
                return ResourceManager.GetString("ColName_AccessField_DataType", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_DbFieldName {
            get {
                return ResourceManager.GetString("ColName_AccessField_DbFieldName", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_DefaultValue {
            get {
                return ResourceManager.GetString("ColName_AccessField_DefaultValue", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_DefaultValueSetting {
            get {
                return ResourceManager.GetString("ColName_AccessField_DefaultValueSetting", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_Direction {
            get {
                return ResourceManager.GetString("ColName_AccessField_Direction", resourceCulture);
            }
        }
        
        internal static string ColName_AccessField_PrecisionHold {
            get {
                return ResourceManager.GetString("ColName_AccessField_PrecisionHold", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_AccessTableName {
            get {
                return ResourceManager.GetString("ColName_AccessTable_AccessTableName", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_AccessTableNo {
            get {
                return ResourceManager.GetString("ColName_AccessTable_AccessTableNo", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_Comment {
            get {
                return ResourceManager.GetString("ColName_AccessTable_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_DbTableName {
            get {
                return ResourceManager.GetString("ColName_AccessTable_DbTableName", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_TableProcType {
            get {
                return ResourceManager.GetString("ColName_AccessTable_TableProcType", resourceCulture);
            }
        }
        
        internal static string ColName_AccessTable_TargetServerNo {
            get {
                return ResourceManager.GetString("ColName_AccessTable_TargetServerNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbAssignment_AccessFieldNo {
            get {
                return ResourceManager.GetString("ColName_DbAssignment_AccessFieldNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbAssignment_AssignmentData {
            get {
                return ResourceManager.GetString("ColName_DbAssignment_AssignmentData", resourceCulture);
            }
        }
        
        internal static string ColName_DbAssignment_AssignmentNo {
            get {
                return ResourceManager.GetString("ColName_DbAssignment_AssignmentNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_ClearRequest {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_ClearRequest", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_DbBufferName {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_DbBufferName", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_DbBufferNo {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_DbBufferNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_DbBufferSize {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_DbBufferSize", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_FullNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_FullNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_NumNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_NumNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_OperationRecovery {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_OperationRecovery", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_ResendAuto {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_ResendAuto", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_ResendRequest {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_ResendRequest", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_StatusNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_StatusNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_UseDbBuffer {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_UseDbBuffer", resourceCulture);
            }
        }
        
        internal static string ColName_DbBuffer_UseRateNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbBuffer_UseRateNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_AccessTableNo {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_AccessTableNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_DbCommunicationType {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_DbCommunicationType", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_InsertNewRecord {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_InsertNewRecord", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MaxRecordNum {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MaxRecordNum", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MRecordsNotice {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MRecordsNotice", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MRecordsNoticeData {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MRecordsNoticeData", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MRecordsNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MRecordsNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MRecordsOperation {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MRecordsOperation", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_MSelectZeroClear {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_MSelectZeroClear", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_NoRecordNotice {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_NoRecordNotice", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_NoRecordNoticeData {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_NoRecordNoticeData", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_NoRecordNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_NoRecordNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_NoRecordOperation {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_NoRecordOperation", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_NoRecordZeroClear {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_NoRecordZeroClear", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_OverflowNotice {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_OverflowNotice", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_OverflowNoticeData {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_OverflowNoticeData", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_OverflowNoticeDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_OverflowNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_OverflowOperation {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_OverflowOperation", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_RecordNumDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_RecordNumDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_RecordNumNotice {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_RecordNumNotice", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_ReturnValueDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_ReturnValueDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_ReturnValueNotice {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_ReturnValueNotice", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_SelectedRecordNumDst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_SelectedRecordNumDst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_SelectFromFirst {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_SelectFromFirst", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_SetDefaultValue {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_SetDefaultValue", resourceCulture);
            }
        }
        
        internal static string ColName_DbCommunication_SetMaxRecordNum {
            get {
                return ResourceManager.GetString("ColName_DbCommunication_SetMaxRecordNum", resourceCulture);
            }
        }
        
        internal static string ColName_DbNarrowingDown_AccessFieldNo {
            get {
                return ResourceManager.GetString("ColName_DbNarrowingDown_AccessFieldNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbNarrowingDown_Combination {
            get {
                return ResourceManager.GetString("ColName_DbNarrowingDown_Combination", resourceCulture);
            }
        }
        
        internal static string ColName_DbNarrowingDown_ComparisonTarget {
            get {
                return ResourceManager.GetString("ColName_DbNarrowingDown_ComparisonTarget", resourceCulture);
            }
        }
        
        internal static string ColName_DbNarrowingDown_Condition {
            get {
                return ResourceManager.GetString("ColName_DbNarrowingDown_Condition", resourceCulture);
            }
        }
        
        internal static string ColName_DbNarrowingDown_NarrowingDownNo {
            get {
                return ResourceManager.GetString("ColName_DbNarrowingDown_NarrowingDownNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbSortingOrder_AccessFieldNo {
            get {
                return ResourceManager.GetString("ColName_DbSortingOrder_AccessFieldNo", resourceCulture);
            }
        }
        
        internal static string ColName_DbSortingOrder_Order {
            get {
                return ResourceManager.GetString("ColName_DbSortingOrder_Order", resourceCulture);
            }
        }
        
        internal static string ColName_DbSortingOrder_SortingOrderNo {
            get {
                return ResourceManager.GetString("ColName_DbSortingOrder_SortingOrderNo", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_ArrayBlockSize {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_ArrayBlockSize", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_ArraySize {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_ArraySize", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_ArrayTagSetting {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_ArrayTagSetting", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_ArrayType {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_ArrayType", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_Comment {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_ProtectDataWriting {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_ProtectDataWriting", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_SpecifyBlockSize {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_SpecifyBlockSize", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_TagName {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_TagName", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTag_TagNo {
            get {
                return ResourceManager.GetString("ColName_DeviceTag_TagNo", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_ComponentName {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_ComponentName", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_ComponentNo {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_ComponentNo", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_DataType {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_DataType", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_DeviceMemory {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_DeviceMemory", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_GlobalLabel {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_GlobalLabel", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_Length {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_Length", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_TagNo {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_TagNo", resourceCulture);
            }
        }
        
        internal static string ColName_DeviceTagComponent_TargetDeviceNo {
            get {
                return ResourceManager.GetString("ColName_DeviceTagComponent_TargetDeviceNo", resourceCulture);
            }
        }
        
        internal static string ColName_DotMatrixLed_DefaultMode {
            get {
                return ResourceManager.GetString("ColName_DotMatrixLed_DefaultMode", resourceCulture);
            }
        }
        
        internal static string ColName_DotMatrixLed_HighlightDisplay {
            get {
                return ResourceManager.GetString("ColName_DotMatrixLed_HighlightDisplay", resourceCulture);
            }
        }
        
        internal static string ColName_DotMatrixLed_SwitchForcibly {
            get {
                return ResourceManager.GetString("ColName_DotMatrixLed_SwitchForcibly", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_ExecutionCommand {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_ExecutionCommand", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_ExpectedValue {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_ExpectedValue", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_JudgeResult {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_JudgeResult", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_MismatchNotice {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_MismatchNotice", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_MismatchNoticeData {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_MismatchNoticeData", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_MismatchNoticeDst {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_MismatchNoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_MismatchOperation {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_MismatchOperation", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_NotifyReturnValue {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_NotifyReturnValue", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_ReturnValue {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_ReturnValue", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_TargetServerNo {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_TargetServerNo", resourceCulture);
            }
        }
        
        internal static string ColName_ExternalCommunication_WaitCompletion {
            get {
                return ResourceManager.GetString("ColName_ExternalCommunication_WaitCompletion", resourceCulture);
            }
        }
        
        internal static string ColName_GlobalVariable_Comment {
            get {
                return ResourceManager.GetString("ColName_GlobalVariable_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_GlobalVariable_DataType {
            get {
                return ResourceManager.GetString("ColName_GlobalVariable_DataType", resourceCulture);
            }
        }
        
        internal static string ColName_GlobalVariable_Length {
            get {
                return ResourceManager.GetString("ColName_GlobalVariable_Length", resourceCulture);
            }
        }
        
        internal static string ColName_GlobalVariable_VariableName {
            get {
                return ResourceManager.GetString("ColName_GlobalVariable_VariableName", resourceCulture);
            }
        }
        
        internal static string ColName_GlobalVariable_VariableNo {
            get {
                return ResourceManager.GetString("ColName_GlobalVariable_VariableNo", resourceCulture);
            }
        }
        
        internal static string ColName_Job_AccessInterval {
            get {
                return ResourceManager.GetString("ColName_Job_AccessInterval", resourceCulture);
            }
        }
        
        internal static string ColName_Job_AccessIntervalUnit {
            get {
                return ResourceManager.GetString("ColName_Job_AccessIntervalUnit", resourceCulture);
            }
        }
        
        internal static string ColName_Job_AccessType {
            get {
                return ResourceManager.GetString("ColName_Job_AccessType", resourceCulture);
            }
        }
        
        internal static string ColName_Job_Comment {
            get {
                return ResourceManager.GetString("ColName_Job_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_Job_DbBufferingOperation {
            get {
                return ResourceManager.GetString("ColName_Job_DbBufferingOperation", resourceCulture);
            }
        }
        
        internal static string ColName_Job_DbBufferingSetting {
            get {
                return ResourceManager.GetString("ColName_Job_DbBufferingSetting", resourceCulture);
            }
        }
        
        internal static string ColName_Job_DetailedLog {
            get {
                return ResourceManager.GetString("ColName_Job_DetailedLog", resourceCulture);
            }
        }
        
        internal static string ColName_Job_InhibitJobExecution {
            get {
                return ResourceManager.GetString("ColName_Job_InhibitJobExecution", resourceCulture);
            }
        }
        
        internal static string ColName_Job_InhibitOutputDevice {
            get {
                return ResourceManager.GetString("ColName_Job_InhibitOutputDevice", resourceCulture);
            }
        }
        
        internal static string ColName_Job_InhibitOutputServer {
            get {
                return ResourceManager.GetString("ColName_Job_InhibitOutputServer", resourceCulture);
            }
        }
        
        internal static string ColName_Job_JobConfiguration {
            get {
                return ResourceManager.GetString("ColName_Job_JobConfiguration", resourceCulture);
            }
        }
        
        internal static string ColName_Job_JobName {
            get {
                return ResourceManager.GetString("ColName_Job_JobName", resourceCulture);
            }
        }
        
        internal static string ColName_Job_JobNo {
            get {
                return ResourceManager.GetString("ColName_Job_JobNo", resourceCulture);
            }
        }
        
        internal static string ColName_Job_MainAbortOperation {
            get {
                return ResourceManager.GetString("ColName_Job_MainAbortOperation", resourceCulture);
            }
        }
        
        internal static string ColName_Job_MainFailOperation {
            get {
                return ResourceManager.GetString("ColName_Job_MainFailOperation", resourceCulture);
            }
        }
        
        internal static string ColName_Job_PostActionNum {
            get {
                return ResourceManager.GetString("ColName_Job_PostActionNum", resourceCulture);
            }
        }
        
        internal static string ColName_Job_PreActionNum {
            get {
                return ResourceManager.GetString("ColName_Job_PreActionNum", resourceCulture);
            }
        }
        
        internal static string ColName_Job_PreFailOperation {
            get {
                return ResourceManager.GetString("ColName_Job_PreFailOperation", resourceCulture);
            }
        }
        
        internal static string ColName_Job_ReadingTarget {
            get {
                return ResourceManager.GetString("ColName_Job_ReadingTarget", resourceCulture);
            }
        }
        
        internal static string ColName_Job_TriggerBuffering {
            get {
                return ResourceManager.GetString("ColName_Job_TriggerBuffering", resourceCulture);
            }
        }
        
        internal static string ColName_Job_TriggerCombination {
            get {
                return ResourceManager.GetString("ColName_Job_TriggerCombination", resourceCulture);
            }
        }
        
        internal static string ColName_Job_TriggerConfiguration {
            get {
                return ResourceManager.GetString("ColName_Job_TriggerConfiguration", resourceCulture);
            }
        }
        
        internal static string ColName_Job_WorkingHistory {
            get {
                return ResourceManager.GetString("ColName_Job_WorkingHistory", resourceCulture);
            }
        }
        
        internal static string ColName_JobNotice_NoticeData {
            get {
                return ResourceManager.GetString("ColName_JobNotice_NoticeData", resourceCulture);
            }
        }
        
        internal static string ColName_JobNotice_NoticeDst {
            get {
                return ResourceManager.GetString("ColName_JobNotice_NoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_JobNotice_NoticeSetting {
            get {
                return ResourceManager.GetString("ColName_JobNotice_NoticeSetting", resourceCulture);
            }
        }
        
        internal static string ColName_JobNotice_NoticeType {
            get {
                return ResourceManager.GetString("ColName_JobNotice_NoticeType", resourceCulture);
            }
        }
        
        internal static string ColName_LocalVariable_Comment {
            get {
                return ResourceManager.GetString("ColName_LocalVariable_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_LocalVariable_DataType {
            get {
                return ResourceManager.GetString("ColName_LocalVariable_DataType", resourceCulture);
            }
        }
        
        internal static string ColName_LocalVariable_Length {
            get {
                return ResourceManager.GetString("ColName_LocalVariable_Length", resourceCulture);
            }
        }
        
        internal static string ColName_LocalVariable_VariableName {
            get {
                return ResourceManager.GetString("ColName_LocalVariable_VariableName", resourceCulture);
            }
        }
        
        internal static string ColName_LocalVariable_VariableNo {
            get {
                return ResourceManager.GetString("ColName_LocalVariable_VariableNo", resourceCulture);
            }
        }
        
        internal static string ColName_Network_Ch1IpAddress {
            get {
                return ResourceManager.GetString("ColName_Network_Ch1IpAddress", resourceCulture);
            }
        }
        
        internal static string ColName_Network_Ch1SubnetMask {
            get {
                return ResourceManager.GetString("ColName_Network_Ch1SubnetMask", resourceCulture);
            }
        }
        
        internal static string ColName_Network_Ch2IpAddress {
            get {
                return ResourceManager.GetString("ColName_Network_Ch2IpAddress", resourceCulture);
            }
        }
        
        internal static string ColName_Network_Ch2SubnetMask {
            get {
                return ResourceManager.GetString("ColName_Network_Ch2SubnetMask", resourceCulture);
            }
        }
        
        internal static string ColName_Network_DefaultGateway {
            get {
                return ResourceManager.GetString("ColName_Network_DefaultGateway", resourceCulture);
            }
        }
        
        internal static string ColName_Network_GatewaySetting {
            get {
                return ResourceManager.GetString("ColName_Network_GatewaySetting", resourceCulture);
            }
        }
        
        internal static string ColName_Network_HostName {
            get {
                return ResourceManager.GetString("ColName_Network_HostName", resourceCulture);
            }
        }
        
        internal static string ColName_Network_UseCh1 {
            get {
                return ResourceManager.GetString("ColName_Network_UseCh1", resourceCulture);
            }
        }
        
        internal static string ColName_Network_UseCh2 {
            get {
                return ResourceManager.GetString("ColName_Network_UseCh2", resourceCulture);
            }
        }
        
        internal static string ColName_Operation_FirstItem {
            get {
                return ResourceManager.GetString("ColName_Operation_FirstItem", resourceCulture);
            }
        }
        
        internal static string ColName_Operation_OperationNo {
            get {
                return ResourceManager.GetString("ColName_Operation_OperationNo", resourceCulture);
            }
        }
        
        internal static string ColName_Operation_Operator {
            get {
                return ResourceManager.GetString("ColName_Operation_Operator", resourceCulture);
            }
        }
        
        internal static string ColName_Operation_SecondItem {
            get {
                return ResourceManager.GetString("ColName_Operation_SecondItem", resourceCulture);
            }
        }
        
        internal static string ColName_Operation_SubstitutionItem {
            get {
                return ResourceManager.GetString("ColName_Operation_SubstitutionItem", resourceCulture);
            }
        }
        
        internal static string ColName_Project_Comment {
            get {
                return ResourceManager.GetString("ColName_Project_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_Project_CsvFormatVersion {
            get {
                return ResourceManager.GetString("ColName_Project_CsvFormatVersion", resourceCulture);
            }
        }
        
        internal static string ColName_Project_ProjectName {
            get {
                return ResourceManager.GetString("ColName_Project_ProjectName", resourceCulture);
            }
        }
        
        internal static string ColName_Security_UseUserAuth {
            get {
                return ResourceManager.GetString("ColName_Security_UseUserAuth", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_CoExNetworkNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_CoExNetworkNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_CoExStationNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_CoExStationNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_Comment {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_DeviceType {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_DeviceType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_DifferentNetwork {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_DifferentNetwork", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_GlobalLabelPathSetting {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_GlobalLabelPathSetting", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_GlobalLabelSetting {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_GlobalLabelSetting", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_MultipleCpu {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_MultipleCpu", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RelayModuleType {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RelayModuleType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RelayStartIoNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RelayStartIoNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RoutedIpAddress {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RoutedIpAddress", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RoutedModuleType {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RoutedModuleType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RoutedNetworkNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RoutedNetworkNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_RoutedStationNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_RoutedStationNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_SingleNetwork {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_SingleNetwork", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_SourceModuleType {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_SourceModuleType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_SourceRoute {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_SourceRoute", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_SourceStartIoNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_SourceStartIoNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_SourceStationNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_SourceStationNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_TargetDeviceName {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_TargetDeviceName", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_TargetDeviceNo {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_TargetDeviceNo", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_TargetIpAddress {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_TargetIpAddress", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_TargetNetworkNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_TargetNetworkNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetDevice_TargetStationNum {
            get {
                return ResourceManager.GetString("ColName_TargetDevice_TargetStationNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_Comment {
            get {
                return ResourceManager.GetString("ColName_TargetServer_Comment", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_CommunicationTimeout {
            get {
                return ResourceManager.GetString("ColName_TargetServer_CommunicationTimeout", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_DatabaseType {
            get {
                return ResourceManager.GetString("ColName_TargetServer_DatabaseType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_DataSourceName {
            get {
                return ResourceManager.GetString("ColName_TargetServer_DataSourceName", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_IpAddress {
            get {
                return ResourceManager.GetString("ColName_TargetServer_IpAddress", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_NoticeDst {
            get {
                return ResourceManager.GetString("ColName_TargetServer_NoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_NotifyAccessError {
            get {
                return ResourceManager.GetString("ColName_TargetServer_NotifyAccessError", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_Password {
            get {
                return ResourceManager.GetString("ColName_TargetServer_Password", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_PortNum {
            get {
                return ResourceManager.GetString("ColName_TargetServer_PortNum", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_ServerType {
            get {
                return ResourceManager.GetString("ColName_TargetServer_ServerType", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_TargetServerName {
            get {
                return ResourceManager.GetString("ColName_TargetServer_TargetServerName", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_TargetServerNo {
            get {
                return ResourceManager.GetString("ColName_TargetServer_TargetServerNo", resourceCulture);
            }
        }
        
        internal static string ColName_TargetServer_UserName {
            get {
                return ResourceManager.GetString("ColName_TargetServer_UserName", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_ComparisonTarget {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_ComparisonTarget", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_Condition {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_Condition", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_ControlCpuStatus {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_ControlCpuStatus", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_Day {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_Day", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_DetailType {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_DetailType", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_EndTime {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_EndTime", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_EventConditionType {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_EventConditionType", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_MesifFuncRestart {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_MesifFuncRestart", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_MesifModuleStartup {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_MesifModuleStartup", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_MonitoringTarget {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_MonitoringTarget", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_MonSun {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_MonSun", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_Month {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_Month", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_NoticeDst {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_NoticeDst", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_ReferenceTime {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_ReferenceTime", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_RequestSrc {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_RequestSrc", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_StartTime {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_StartTime", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_TimeInterval {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_TimeInterval", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_TimeIntervalUnit {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_TimeIntervalUnit", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_TimerInterval {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_TimerInterval", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_TriggerNo {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_TriggerNo", resourceCulture);
            }
        }
        
        internal static string ColName_TriggerCondition_Week {
            get {
                return ResourceManager.GetString("ColName_TriggerCondition_Week", resourceCulture);
            }
        }
        
        internal static string ColName_User_AccountNo {
            get {
                return ResourceManager.GetString("ColName_User_AccountNo", resourceCulture);
            }
        }
        
        internal static string ColName_User_Password {
            get {
                return ResourceManager.GetString("ColName_User_Password", resourceCulture);
            }
        }
        
        internal static string ColName_User_UserName {
            get {
                return ResourceManager.GetString("ColName_User_UserName", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_DATETIME_TZ {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_DATETIME_TZ", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_INTEGER {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_INTEGER", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_REAL {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DataType_UNICODE {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DataType_UNICODE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValue_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValue_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValue_INT {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValue_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValue_REAL {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValue_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValue_STRING {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValue_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValueSetting_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValueSetting_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_DefaultValueSetting_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_AccessField_DefaultValueSetting_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_Direction_IN {
            get {
                return ResourceManager.GetString("ColValue_AccessField_Direction_IN", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_Direction_INOUT {
            get {
                return ResourceManager.GetString("ColValue_AccessField_Direction_INOUT", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_Direction_OUT {
            get {
                return ResourceManager.GetString("ColValue_AccessField_Direction_OUT", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_PrecisionHold_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_AccessField_PrecisionHold_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessField_PrecisionHold_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_AccessField_PrecisionHold_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessTable_TableProcType_PROCEDURE {
            get {
                return ResourceManager.GetString("ColValue_AccessTable_TableProcType_PROCEDURE", resourceCulture);
            }
        }
        
        internal static string ColValue_AccessTable_TableProcType_TABLE {
            get {
                return ResourceManager.GetString("ColValue_AccessTable_TableProcType_TABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_INT {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_JOB_START_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_JOB_START_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_REAL {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_SERVER_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_SERVER_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_STRING {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_TRIGGER_MONITOR_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_TRIGGER_MONITOR_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbAssignment_AssignmentData_TRIGGER_ON_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbAssignment_AssignmentData_TRIGGER_ON_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ClearRequest_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ClearRequest_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ClearRequest_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ClearRequest_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ClearRequest_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ClearRequest_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_FullNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_FullNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_FullNoticeDst_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_FullNoticeDst_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_FullNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_FullNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_NumNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_NumNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_NumNoticeDst_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_NumNoticeDst_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_NumNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_NumNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_OperationRecovery_ADD_TO_BUFFERD_DATA {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_OperationRecovery_ADD_TO_BUFFERD_DATA", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_OperationRecovery_SEND_IMMEDIATELY {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_OperationRecovery_SEND_IMMEDIATELY", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ResendAuto_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ResendAuto_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ResendAuto_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ResendAuto_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ResendRequest_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ResendRequest_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ResendRequest_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ResendRequest_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_ResendRequest_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_ResendRequest_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_StatusNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_StatusNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_StatusNoticeDst_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_StatusNoticeDst_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_StatusNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_StatusNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_UseDbBuffer_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_UseDbBuffer_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_UseDbBuffer_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_UseDbBuffer_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_UseRateNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_UseRateNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_UseRateNoticeDst_NOT_SET {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_UseRateNoticeDst_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ColValue_DbBuffer_UseRateNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbBuffer_UseRateNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_DELETE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_DELETE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_INSERT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_INSERT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_MULTI_SELECT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_MULTI_SELECT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_SELECT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_SELECT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_STORED_PROCEDURE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_STORED_PROCEDURE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_DbCommunicationType_UPDATE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_DbCommunicationType_UPDATE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_InsertNewRecord_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_InsertNewRecord_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_InsertNewRecord_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_InsertNewRecord_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MaxRecordNum_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MaxRecordNum_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MaxRecordNum_INT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MaxRecordNum_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MaxRecordNum_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MaxRecordNum_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MaxRecordNum_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MaxRecordNum_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_INT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_REAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_STRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeData_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeDst_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeDst_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeDst_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeDst_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsOperation_CANCEL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsOperation_CANCEL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsOperation_EXECUTE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsOperation_EXECUTE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MRecordsOperation_INTERRUPT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MRecordsOperation_INTERRUPT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MSelectZeroClear_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MSelectZeroClear_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_MSelectZeroClear_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_MSelectZeroClear_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_INT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_REAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_STRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeData_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeDst_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeDst_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeDst_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeDst_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordOperation_CANCEL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordOperation_CANCEL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordOperation_EXECUTE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordOperation_EXECUTE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordOperation_INTERRUPT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordOperation_INTERRUPT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordZeroClear_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordZeroClear_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_NoRecordZeroClear_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_NoRecordZeroClear_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_INT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_REAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_STRING {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeData_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeDst_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeDst_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeDst_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeDst_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowOperation_CANCEL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowOperation_CANCEL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowOperation_EXECUTE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowOperation_EXECUTE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_OverflowOperation_INTERRUPT {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_OverflowOperation_INTERRUPT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_RecordNumDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_RecordNumDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_RecordNumDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_RecordNumDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_RecordNumDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_RecordNumDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_RecordNumNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_RecordNumNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_RecordNumNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_RecordNumNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_ReturnValueDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_ReturnValueDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_ReturnValueDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_ReturnValueDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_ReturnValueDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_ReturnValueDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_ReturnValueNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_ReturnValueNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_ReturnValueNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_ReturnValueNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SelectedRecordNumDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SelectedRecordNumDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SelectedRecordNumDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SelectedRecordNumDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SelectedRecordNumDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SelectedRecordNumDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SelectFromFirst_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SelectFromFirst_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SelectFromFirst_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SelectFromFirst_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SetDefaultValue_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SetDefaultValue_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SetDefaultValue_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SetDefaultValue_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SetMaxRecordNum_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SetMaxRecordNum_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbCommunication_SetMaxRecordNum_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DbCommunication_SetMaxRecordNum_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Combination_AND {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Combination_AND", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Combination_NONE {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Combination_NONE", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Combination_OR {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Combination_OR", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_INT {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_JOB_START_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_JOB_START_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_REAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_SERVER_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_SERVER_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_STRING {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_TAG {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_TRIGGER_MONITOR_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_TRIGGER_MONITOR_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_ComparisonTarget_TRIGGER_ON_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_ComparisonTarget_TRIGGER_ON_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_HIGHER_THAN {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_HIGHER_THAN", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_HIGHER_THAN_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_HIGHER_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_LOWER_THAN {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_LOWER_THAN", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_LOWER_THAN_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_LOWER_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbNarrowingDown_Condition_NOT_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_DbNarrowingDown_Condition_NOT_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_DbSortingOrder_Order_ASC {
            get {
                return ResourceManager.GetString("ColValue_DbSortingOrder_Order_ASC", resourceCulture);
            }
        }
        
        internal static string ColValue_DbSortingOrder_Order_DESC {
            get {
                return ResourceManager.GetString("ColValue_DbSortingOrder_Order_DESC", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ArrayTagSetting_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ArrayTagSetting_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ArrayTagSetting_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ArrayTagSetting_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ArrayType_BLOCK {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ArrayType_BLOCK", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ArrayType_CONTINUOUS {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ArrayType_CONTINUOUS", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ProtectDataWriting_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ProtectDataWriting_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_ProtectDataWriting_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_ProtectDataWriting_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_SpecifyBlockSize_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_SpecifyBlockSize_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTag_SpecifyBlockSize_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTag_SpecifyBlockSize_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_16BCD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_16BCD", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_32BCD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_32BCD", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_BIT {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_BIT", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_DOUBLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_DOUBLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_DWORD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_DWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_SINGLE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_SINGLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_SJIS {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_SJIS", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_UDWORD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_UDWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_UNICODE {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_UNICODE", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_UWORD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_UWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_DeviceTagComponent_DataType_WORD {
            get {
                return ResourceManager.GetString("ColValue_DeviceTagComponent_DataType_WORD", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_BUF1 {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_BUF1", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_BUF2 {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_BUF2", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_ENO {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_ENO", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_IP1 {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_IP1", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_IP2 {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_IP2", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_DefaultMode_USR {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_DefaultMode_USR", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_HighlightDisplay_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_HighlightDisplay_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_HighlightDisplay_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_HighlightDisplay_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_SwitchForcibly_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_SwitchForcibly_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_DotMatrixLed_SwitchForcibly_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_DotMatrixLed_SwitchForcibly_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ExpectedValue_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ExpectedValue_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ExpectedValue_INT {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ExpectedValue_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ExpectedValue_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ExpectedValue_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ExpectedValue_TAG {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ExpectedValue_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_JudgeResult_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_JudgeResult_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_JudgeResult_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_JudgeResult_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNotice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNotice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNotice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNotice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_INT {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_JOB_START_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_JOB_START_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_REAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_STRING {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_TAG {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_TRIGGER_MONITOR_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_TRIGGER_MONITOR_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeData_TRIGGER_ON_DATETIME {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeData_TRIGGER_ON_DATETIME", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeDst_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeDst_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeDst_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeDst_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchNoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchNoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchOperation_CANCEL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchOperation_CANCEL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_MismatchOperation_EXECUTE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_MismatchOperation_EXECUTE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_NotifyReturnValue_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_NotifyReturnValue_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_NotifyReturnValue_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_NotifyReturnValue_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ReturnValue_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ReturnValue_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ReturnValue_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ReturnValue_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_ReturnValue_TAG {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_ReturnValue_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_WaitCompletion_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_WaitCompletion_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_ExternalCommunication_WaitCompletion_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_ExternalCommunication_WaitCompletion_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_BIT {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_BIT", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_DOUBLE {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_DOUBLE", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_DWORD {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_DWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_SINGLE {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_SINGLE", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_UDWORD {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_UDWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_UNICODE {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_UNICODE", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_UWORD {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_UWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_GlobalVariable_DataType_WORD {
            get {
                return ResourceManager.GetString("ColValue_GlobalVariable_DataType_WORD", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_AccessIntervalUnit_MILLISECOND {
            get {
                return ResourceManager.GetString("ColValue_Job_AccessIntervalUnit_MILLISECOND", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_AccessIntervalUnit_SECOND {
            get {
                return ResourceManager.GetString("ColValue_Job_AccessIntervalUnit_SECOND", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_AccessType_GENERAL {
            get {
                return ResourceManager.GetString("ColValue_Job_AccessType_GENERAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_AccessType_HISPEED_EACH_SCAN {
            get {
                return ResourceManager.GetString("ColValue_Job_AccessType_HISPEED_EACH_SCAN", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_AccessType_HISPEED_INTERVAL {
            get {
                return ResourceManager.GetString("ColValue_Job_AccessType_HISPEED_INTERVAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DbBufferingOperation_END_JOB {
            get {
                return ResourceManager.GetString("ColValue_Job_DbBufferingOperation_END_JOB", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DbBufferingOperation_POST_PROCESSING {
            get {
                return ResourceManager.GetString("ColValue_Job_DbBufferingOperation_POST_PROCESSING", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DbBufferingSetting_BUFFER1 {
            get {
                return ResourceManager.GetString("ColValue_Job_DbBufferingSetting_BUFFER1", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DbBufferingSetting_BUFFER2 {
            get {
                return ResourceManager.GetString("ColValue_Job_DbBufferingSetting_BUFFER2", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DbBufferingSetting_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_DbBufferingSetting_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DetailedLog_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_DetailedLog_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_DetailedLog_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_DetailedLog_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitJobExecution_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitJobExecution_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitJobExecution_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitJobExecution_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitOutputDevice_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitOutputDevice_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitOutputDevice_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitOutputDevice_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitOutputServer_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitOutputServer_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_InhibitOutputServer_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_InhibitOutputServer_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_JobConfiguration_EXTEND {
            get {
                return ResourceManager.GetString("ColValue_Job_JobConfiguration_EXTEND", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_JobConfiguration_MAIN {
            get {
                return ResourceManager.GetString("ColValue_Job_JobConfiguration_MAIN", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_MainAbortOperation_END_JOB {
            get {
                return ResourceManager.GetString("ColValue_Job_MainAbortOperation_END_JOB", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_MainAbortOperation_POST_PROCESSING {
            get {
                return ResourceManager.GetString("ColValue_Job_MainAbortOperation_POST_PROCESSING", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_MainFailOperation_END_JOB {
            get {
                return ResourceManager.GetString("ColValue_Job_MainFailOperation_END_JOB", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_MainFailOperation_POST_PROCESSING {
            get {
                return ResourceManager.GetString("ColValue_Job_MainFailOperation_POST_PROCESSING", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_PreFailOperation_END_JOB {
            get {
                return ResourceManager.GetString("ColValue_Job_PreFailOperation_END_JOB", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_PreFailOperation_MAIN_PROCESSING {
            get {
                return ResourceManager.GetString("ColValue_Job_PreFailOperation_MAIN_PROCESSING", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_PreFailOperation_POST_PROCESSING {
            get {
                return ResourceManager.GetString("ColValue_Job_PreFailOperation_POST_PROCESSING", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_ReadingTarget_ALL_DATA {
            get {
                return ResourceManager.GetString("ColValue_Job_ReadingTarget_ALL_DATA", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_ReadingTarget_TRIGGER_DATA {
            get {
                return ResourceManager.GetString("ColValue_Job_ReadingTarget_TRIGGER_DATA", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerBuffering_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerBuffering_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerBuffering_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerBuffering_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerCombination_AND {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerCombination_AND", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerCombination_OR {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerCombination_OR", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerConfiguration_COMBINATION {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerConfiguration_COMBINATION", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerConfiguration_MULTIPLE {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerConfiguration_MULTIPLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerConfiguration_PRECONDITION {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerConfiguration_PRECONDITION", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_TriggerConfiguration_SINGLE {
            get {
                return ResourceManager.GetString("ColValue_Job_TriggerConfiguration_SINGLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_WorkingHistory_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_WorkingHistory_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Job_WorkingHistory_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Job_WorkingHistory_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_FAILURE_ACTION {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_FAILURE_ACTION", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_INT {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_REAL {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_STRING {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeData_TAG {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeData_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeDst_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeDst_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeDst_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeDst_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeDst_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeDst_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeSetting_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeSetting_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeSetting_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeSetting_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_DB_BUFFERING {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_DB_BUFFERING", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_MAIN_FAIL1 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_MAIN_FAIL1", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_MAIN_FAIL2 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_MAIN_FAIL2", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_POST_FAIL1 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_POST_FAIL1", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_POST_FAIL2 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_POST_FAIL2", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_PRE_FAIL1 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_PRE_FAIL1", resourceCulture);
            }
        }
        
        internal static string ColValue_JobNotice_NoticeType_PRE_FAIL2 {
            get {
                return ResourceManager.GetString("ColValue_JobNotice_NoticeType_PRE_FAIL2", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_BIT {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_BIT", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_DOUBLE {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_DOUBLE", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_DWORD {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_DWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_SINGLE {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_SINGLE", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_UDWORD {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_UDWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_UNICODE {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_UNICODE", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_UWORD {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_UWORD", resourceCulture);
            }
        }
        
        internal static string ColValue_LocalVariable_DataType_WORD {
            get {
                return ResourceManager.GetString("ColValue_LocalVariable_DataType_WORD", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_GatewaySetting_CH1 {
            get {
                return ResourceManager.GetString("ColValue_Network_GatewaySetting_CH1", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_GatewaySetting_CH2 {
            get {
                return ResourceManager.GetString("ColValue_Network_GatewaySetting_CH2", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_GatewaySetting_NOTSET {
            get {
                return ResourceManager.GetString("ColValue_Network_GatewaySetting_NOTSET", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_UseCh1_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Network_UseCh1_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_UseCh1_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Network_UseCh1_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_UseCh2_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Network_UseCh2_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Network_UseCh2_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Network_UseCh2_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_INT {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_REAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_STRING {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_FirstItem_TAG {
            get {
                return ResourceManager.GetString("ColValue_Operation_FirstItem_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_AND {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_AND", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_ASSIGN {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_ASSIGN", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_CONCAT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_CONCAT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_DIV {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_DIV", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_INT2STR {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_INT2STR", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_LEFT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_LEFT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_LENGTH {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_LENGTH", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_LOWER {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_LOWER", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_LSHIFT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_LSHIFT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_LTRIM {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_LTRIM", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_MINUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_MINUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_MULT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_MULT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_OR {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_OR", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_PLUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_PLUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_REAL2STR {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_REAL2STR", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_REST {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_REST", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_RIGHT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_RIGHT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_RSHIFT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_RSHIFT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_RTRIM {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_RTRIM", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_STR2INT {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_STR2INT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_STR2REAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_STR2REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_UPPER {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_UPPER", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_Operator_XOR {
            get {
                return ResourceManager.GetString("ColValue_Operation_Operator_XOR", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_INT {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_PRECISIONHIGH {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_PRECISIONHIGH", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_PRECISIONLOW {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_PRECISIONLOW", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_REAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_S_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_S_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_S_SERVER_STATUS {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_S_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_STRING {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SecondItem_TAG {
            get {
                return ResourceManager.GetString("ColValue_Operation_SecondItem_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SubstitutionItem_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_SubstitutionItem_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SubstitutionItem_LOCAL {
            get {
                return ResourceManager.GetString("ColValue_Operation_SubstitutionItem_LOCAL", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SubstitutionItem_S_MATRIXLED_DISP {
            get {
                return ResourceManager.GetString("ColValue_Operation_SubstitutionItem_S_MATRIXLED_DISP", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SubstitutionItem_S_MATRIXLED_MODE {
            get {
                return ResourceManager.GetString("ColValue_Operation_SubstitutionItem_S_MATRIXLED_MODE", resourceCulture);
            }
        }
        
        internal static string ColValue_Operation_SubstitutionItem_TAG {
            get {
                return ResourceManager.GetString("ColValue_Operation_SubstitutionItem_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_Security_UseUserAuth_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_Security_UseUserAuth_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_Security_UseUserAuth_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_Security_UseUserAuth_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_DeviceType_LCPU {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_DeviceType_LCPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_DeviceType_QCPU {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_DeviceType_QCPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_DeviceType_RCPU {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_DeviceType_RCPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_DifferentNetwork_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_DifferentNetwork_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_DifferentNetwork_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_DifferentNetwork_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_MultipleCpu_CPU1 {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_MultipleCpu_CPU1", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_MultipleCpu_CPU2 {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_MultipleCpu_CPU2", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_MultipleCpu_CPU3 {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_MultipleCpu_CPU3", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_MultipleCpu_CPU4 {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_MultipleCpu_CPU4", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_MultipleCpu_NO {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_MultipleCpu_NO", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_CCIECONT {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_CCIECONT", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_CCIEFIELD {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_CCIEFIELD", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_CCLINK {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_CCLINK", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_ETHERNET {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_ETHERNET", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_MELSECNETH {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_MELSECNETH", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RelayModuleType_MESIF {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RelayModuleType_MESIF", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RoutedModuleType_CCIECONT {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RoutedModuleType_CCIECONT", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RoutedModuleType_CCIEFIELD {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RoutedModuleType_CCIEFIELD", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_RoutedModuleType_ETHERNET {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_RoutedModuleType_ETHERNET", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SingleNetwork_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SingleNetwork_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SingleNetwork_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SingleNetwork_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_CCIECONT {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_CCIECONT", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_CCIEFIELD {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_CCIEFIELD", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_CCLINK {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_CCLINK", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_ETHERNET {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_ETHERNET", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_MELSECNETH {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_MELSECNETH", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceModuleType_MESIF {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceModuleType_MESIF", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceRoute_DIRECT_CPU {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceRoute_DIRECT_CPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceRoute_DIRECT_ETHERNET {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceRoute_DIRECT_ETHERNET", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceRoute_VIA_CPU {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceRoute_VIA_CPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetDevice_SourceRoute_VIA_ETHERNET {
            get {
                return ResourceManager.GetString("ColValue_TargetDevice_SourceRoute_VIA_ETHERNET", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_ACCESS2010 {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_ACCESS2010", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_ACCESS2013 {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_ACCESS2013", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_MYSQL {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_MYSQL", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_ORACLE11G {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_ORACLE11G", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_ORACLE12C {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_ORACLE12C", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_ORACLE18C {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_ORACLE18C", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_POSTGRESQL {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_POSTGRESQL", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_SQLSERVER2008R2 {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_SQLSERVER2008R2", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_SQLSERVER2012 {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_SQLSERVER2012", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_DatabaseType_SQLSERVER2014 {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_DatabaseType_SQLSERVER2014", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_NoticeDst_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_NoticeDst_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_NoticeDst_TAG {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_NoticeDst_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_NotifyAccessError_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_NotifyAccessError_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_NotifyAccessError_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_NotifyAccessError_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_ServerType_APPLICATION {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_ServerType_APPLICATION", resourceCulture);
            }
        }
        
        internal static string ColValue_TargetServer_ServerType_DATABASE {
            get {
                return ResourceManager.GetString("ColValue_TargetServer_ServerType_DATABASE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_DATESTRING {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_DATESTRING", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_INT {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_INT", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_REAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_REAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_STRING {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_STRING", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ComparisonTarget_TAG {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ComparisonTarget_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_HIGHER_THAN {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_HIGHER_THAN", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_HIGHER_THAN_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_HIGHER_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_LOWER_THAN {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_LOWER_THAN", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_LOWER_THAN_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_LOWER_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_Condition_NOT_EQUAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_Condition_NOT_EQUAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ControlCpuStatus_PAUSE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ControlCpuStatus_PAUSE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ControlCpuStatus_RUN {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ControlCpuStatus_RUN", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_ControlCpuStatus_STOP {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_ControlCpuStatus_STOP", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_DetailType_CONTROL_CPU {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_DetailType_CONTROL_CPU", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_DetailType_MESIF_MODULE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_DetailType_MESIF_MODULE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_DetailType_TIME_INTERVAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_DetailType_TIME_INTERVAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_DetailType_TIMER_INTERVAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_DetailType_TIMER_INTERVAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_FIXED_CYCLE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_FIXED_CYCLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_FIXED_TIME {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_FIXED_TIME", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_HANDSHAKE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_HANDSHAKE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_MODULE_MONITORING {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_MODULE_MONITORING", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_PERIOD_OF_TIME {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_PERIOD_OF_TIME", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_VALUE_CHANGED {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_VALUE_CHANGED", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_EventConditionType_VALUE_MONITORING {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_EventConditionType_VALUE_MONITORING", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MesifFuncRestart_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MesifFuncRestart_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MesifFuncRestart_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MesifFuncRestart_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MesifModuleStartup_DISABLE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MesifModuleStartup_DISABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MesifModuleStartup_ENABLE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MesifModuleStartup_ENABLE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MonitoringTarget_GLOBAL {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MonitoringTarget_GLOBAL", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_MonitoringTarget_TAG {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_MonitoringTarget_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_RequestSrc_TAG {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_RequestSrc_TAG", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_TimeIntervalUnit_HOUR {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_TimeIntervalUnit_HOUR", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_TimeIntervalUnit_MINUTE {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_TimeIntervalUnit_MINUTE", resourceCulture);
            }
        }
        
        internal static string ColValue_TriggerCondition_TimeIntervalUnit_SECOND {
            get {
                return ResourceManager.GetString("ColValue_TriggerCondition_TimeIntervalUnit_SECOND", resourceCulture);
            }
        }
        
        internal static string FileName_AccessField {
            get {
                return ResourceManager.GetString("FileName_AccessField", resourceCulture);
            }
        }
        
        internal static string FileName_AccessTable {
            get {
                return ResourceManager.GetString("FileName_AccessTable", resourceCulture);
            }
        }
        
        internal static string FileName_DbAssignment {
            get {
                return ResourceManager.GetString("FileName_DbAssignment", resourceCulture);
            }
        }
        
        internal static string FileName_DbBuffer {
            get {
                return ResourceManager.GetString("FileName_DbBuffer", resourceCulture);
            }
        }
        
        internal static string FileName_DbCommunication {
            get {
                return ResourceManager.GetString("FileName_DbCommunication", resourceCulture);
            }
        }
        
        internal static string FileName_DbNarrowingDown {
            get {
                return ResourceManager.GetString("FileName_DbNarrowingDown", resourceCulture);
            }
        }
        
        internal static string FileName_DbSortingOrder {
            get {
                return ResourceManager.GetString("FileName_DbSortingOrder", resourceCulture);
            }
        }
        
        internal static string FileName_DeviceTag {
            get {
                return ResourceManager.GetString("FileName_DeviceTag", resourceCulture);
            }
        }
        
        internal static string FileName_DeviceTagComponent {
            get {
                return ResourceManager.GetString("FileName_DeviceTagComponent", resourceCulture);
            }
        }
        
        internal static string FileName_DotMatrixLed {
            get {
                return ResourceManager.GetString("FileName_DotMatrixLed", resourceCulture);
            }
        }
        
        internal static string FileName_ExportInfo {
            get {
                return ResourceManager.GetString("FileName_ExportInfo", resourceCulture);
            }
        }
        
        internal static string FileName_ExternalCommunication {
            get {
                return ResourceManager.GetString("FileName_ExternalCommunication", resourceCulture);
            }
        }
        
        internal static string FileName_GlobalVariable {
            get {
                return ResourceManager.GetString("FileName_GlobalVariable", resourceCulture);
            }
        }
        
        internal static string FileName_Job {
            get {
                return ResourceManager.GetString("FileName_Job", resourceCulture);
            }
        }
        
        internal static string FileName_JobNotice {
            get {
                return ResourceManager.GetString("FileName_JobNotice", resourceCulture);
            }
        }
        
        internal static string FileName_LocalVariable {
            get {
                return ResourceManager.GetString("FileName_LocalVariable", resourceCulture);
            }
        }
        
        internal static string FileName_Network {
            get {
                return ResourceManager.GetString("FileName_Network", resourceCulture);
            }
        }
        
        internal static string FileName_Operation {
            get {
                return ResourceManager.GetString("FileName_Operation", resourceCulture);
            }
        }
        
        internal static string FileName_Project {
            get {
                return ResourceManager.GetString("FileName_Project", resourceCulture);
            }
        }
        
        internal static string FileName_Security {
            get {
                return ResourceManager.GetString("FileName_Security", resourceCulture);
            }
        }
        
        internal static string FileName_TargetDevice {
            get {
                return ResourceManager.GetString("FileName_TargetDevice", resourceCulture);
            }
        }
        
        internal static string FileName_TargetServer {
            get {
                return ResourceManager.GetString("FileName_TargetServer", resourceCulture);
            }
        }
        
        internal static string FileName_TriggerCondition {
            get {
                return ResourceManager.GetString("FileName_TriggerCondition", resourceCulture);
            }
        }
        
        internal static string FileName_User {
            get {
                return ResourceManager.GetString("FileName_User", resourceCulture);
            }
        }
        
        internal static string FolderName_Action {
            get {
                return ResourceManager.GetString("FolderName_Action", resourceCulture);
            }
        }
        
        internal static string FolderName_Job {
            get {
                return ResourceManager.GetString("FolderName_Job", resourceCulture);
            }
        }
        
        internal static string FolderName_Root {
            get {
                return ResourceManager.GetString("FolderName_Root", resourceCulture);
            }
        }
    }
}
