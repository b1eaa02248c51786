namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccessDeviceEditor_AddFailed {
            get {
                return ResourceManager.GetString("AccessDeviceEditor_AddFailed", resourceCulture);
            }
        }
        
        internal static string AccessDeviceEditor_CannotDelete {
            get {
                return ResourceManager.GetString("AccessDeviceEditor_CannotDelete", resourceCulture);
            }
        }
        
        internal static string AccessDeviceEditor_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessDeviceEditor_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccessDeviceEditor_ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("AccessDeviceEditor_ConfirmDeleteAll", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_CannotChangeTabPage {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_CannotChangeTabPage", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_CanNotLeavePage {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_CanNotLeavePage", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_CannotDelete {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string AccessServerEditor_AddFailed {
            get {
                return ResourceManager.GetString("AccessServerEditor_AddFailed", resourceCulture);
            }
        }
        
        internal static string AccessServerEditor_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessServerEditor_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccessServerEditor_ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("AccessServerEditor_ConfirmDeleteAll", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_CannotDelete {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string AccessServerSummaryControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessServerSummaryControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccessTableEditor_AddFailed {
            get {
                return ResourceManager.GetString("AccessTableEditor_AddFailed", resourceCulture);
            }
        }
        
        internal static string AccessTableEditor_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessTableEditor_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccessTableEditor_ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("AccessTableEditor_ConfirmDeleteAll", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_BrowseDBFieldFailed_AccessServer {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_BrowseDBFieldFailed_AccessServer", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_BrowseDBFieldFailed_DBTable {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_BrowseDBFieldFailed_DBTable", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_BrowseDBFieldFailed_Sort {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_BrowseDBFieldFailed_Sort", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_BrowseDBTableFailed_AccessServer {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_BrowseDBTableFailed_AccessServer", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_BrowseProcedureFailed_AccessServer {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_BrowseProcedureFailed_AccessServer", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotChangeCellDefaultValue {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotChangeCellDefaultValue", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotDeleteCellDBField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotDeleteCellDBField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotDeleteCellDefaultValue {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotDeleteCellDefaultValue", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotDeleteCellSPField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotDeleteCellSPField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotDeleteDBField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotDeleteDBField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotDeleteSPField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotDeleteSPField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotImportDBField_Count {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotImportDBField_Count", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotImportImportParameter {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotImportImportParameter", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_CannotLeavePage {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_CannotLeavePage", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmChangeAccessTableType_Procedure {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmChangeAccessTableType_Procedure", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmChangeAccessTableType_Table {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmChangeAccessTableType_Table", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmChangeDBField_DataType {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmChangeDBField_DataType", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmChangeDBField_InUse {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmChangeDBField_InUse", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmChangeSPField_InUse {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmChangeSPField_InUse", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmDeleteCellDBField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmDeleteCellDBField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmDeleteCellSPField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmDeleteCellSPField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmDeleteDBField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmDeleteDBField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmDeleteSPField {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmDeleteSPField", resourceCulture);
            }
        }
        
        internal static string AccessTableSettingControl_ConfirmImportParameter {
            get {
                return ResourceManager.GetString("AccessTableSettingControl_ConfirmImportParameter", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_CannotDelete {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string AccessTableSummaryControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("AccessTableSummaryControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("AccountSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_Information {
            get {
                return ResourceManager.GetString("AccountSettingControl_Information", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_NewPasswordMismatch {
            get {
                return ResourceManager.GetString("AccountSettingControl_NewPasswordMismatch", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_OldPasswordMismatch {
            get {
                return ResourceManager.GetString("AccountSettingControl_OldPasswordMismatch", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_PasswordPolicyMismatch {
            get {
                return ResourceManager.GetString("AccountSettingControl_PasswordPolicyMismatch", resourceCulture);
            }
        }
        
        internal static string AccountSettingControl_UserNamePolicyMismatch {
            get {
                return ResourceManager.GetString("AccountSettingControl_UserNamePolicyMismatch", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_ConfirmClear_MultiINSERT {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_ConfirmClear_MultiINSERT", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_ConfirmClear_MultiSELECT {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_ConfirmClear_MultiSELECT", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_ConfirmInsert {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_ConfirmInsert", resourceCulture);
            }
        }
        
        internal static string ActionDBComAssignDataControl_ConfirmInsert_Overwrite {
            get {
                return ResourceManager.GetString("ActionDBComAssignDataControl_ConfirmInsert_Overwrite", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_AutoAssigned {
            get {
                return ResourceManager.GetString("ActionDBComControl_AutoAssigned", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_AutoAssignedProcedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_AutoAssignedProcedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_CannotChangeTable_Procedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_CannotChangeTable_Procedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_CannotChangeTable_Table {
            get {
                return ResourceManager.GetString("ActionDBComControl_CannotChangeTable_Table", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_CannotClickChangeButton {
            get {
                return ResourceManager.GetString("ActionDBComControl_CannotClickChangeButton", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_CannotLeavePage_Procedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_CannotLeavePage_Procedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_CannotLeavePage_Table {
            get {
                return ResourceManager.GetString("ActionDBComControl_CannotLeavePage_Table", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionDBComControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("ActionDBComControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_ConfirmDeleteAllTabData {
            get {
                return ResourceManager.GetString("ActionDBComControl_ConfirmDeleteAllTabData", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_ConfirmDeleteOptionAndNoticeTabData {
            get {
                return ResourceManager.GetString("ActionDBComControl_ConfirmDeleteOptionAndNoticeTabData", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_ConfirmDeleteOptionProcedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_ConfirmDeleteOptionProcedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_DeleteOptionProcedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_DeleteOptionProcedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_ConfirmInsert {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_ConfirmInsert", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_ConfirmInsert_Overwrite {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_ConfirmInsert_Overwrite", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_CannotClickChangeButton {
            get {
                return ResourceManager.GetString("ActionExternalComControl_CannotClickChangeButton", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionMismatchControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionOperationControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionOperationControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionOperationControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("ActionOperationControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string ActionOperationControl_ConfirmDelete_Src2 {
            get {
                return ResourceManager.GetString("ActionOperationControl_ConfirmDelete_Src2", resourceCulture);
            }
        }
        
        internal static string ActionOverflowControl_CannotChangetopRecord {
            get {
                return ResourceManager.GetString("ActionOverflowControl_CannotChangetopRecord", resourceCulture);
            }
        }
        
        internal static string ActionOverflowControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionOverflowControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionPredefinedControl_CannotCopy_DbCom {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_CannotCopy_DbCom", resourceCulture);
            }
        }
        
        internal static string ActionPredefinedControl_CannotCopy_ExternalCom {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_CannotCopy_ExternalCom", resourceCulture);
            }
        }
        
        internal static string ActionPredefinedControl_CannotLeavePage_Job {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_CannotLeavePage_Job", resourceCulture);
            }
        }
        
        internal static string ActionPredefinedControl_ConfirmSelect {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_ConfirmSelect", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ActionWaitDoneControl_ConfirmChangeReturnValueCheck {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_ConfirmChangeReturnValueCheck", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_CannotChangeClear {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_CannotChangeClear", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_CannotChangeInsert {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_CannotChangeInsert", resourceCulture);
            }
        }
        
        internal static string ActionZeroNumberControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ActionZeroNumberControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string BaseForm_CannotWrite {
            get {
                return ResourceManager.GetString("BaseForm_CannotWrite", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmCloseProject_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmCloseProject_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmCloseProject_Update {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmCloseProject_Update", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmExportCSVFile_NotEmpty {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmExportCSVFile_NotEmpty", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmLabelUpdate_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmLabelUpdate_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmOpenProject_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmOpenProject_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmOpenProject_Update {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmOpenProject_Update", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmSaveProject_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmSaveProject_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ConfirmSaveProject_Exist {
            get {
                return ResourceManager.GetString("BaseForm_ConfirmSaveProject_Exist", resourceCulture);
            }
        }
        
        internal static string BaseForm_ExportCSVFile_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ExportCSVFile_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ExportCSVFile_Executing {
            get {
                return ResourceManager.GetString("BaseForm_ExportCSVFile_Executing", resourceCulture);
            }
        }
        
        internal static string BaseForm_ExportCSVFile_Success {
            get {
                return ResourceManager.GetString("BaseForm_ExportCSVFile_Success", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportCSVFile_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ImportCSVFile_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportCSVFile_Executing {
            get {
                return ResourceManager.GetString("BaseForm_ImportCSVFile_Executing", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportCSVFile_Success {
            get {
                return ResourceManager.GetString("BaseForm_ImportCSVFile_Success", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportProjectFile_Edit {
            get {
                return ResourceManager.GetString("BaseForm_ImportProjectFile_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportProjectFile_Executing {
            get {
                return ResourceManager.GetString("BaseForm_ImportProjectFile_Executing", resourceCulture);
            }
        }
        
        internal static string BaseForm_ImportProjectFileFailed {
            get {
                return ResourceManager.GetString("BaseForm_ImportProjectFileFailed", resourceCulture);
            }
        }
        
        internal static string BaseForm_NewProjectFailed {
            get {
                return ResourceManager.GetString("BaseForm_NewProjectFailed", resourceCulture);
            }
        }
        
        internal static string BaseForm_OpenProject_Executing {
            get {
                return ResourceManager.GetString("BaseForm_OpenProject_Executing", resourceCulture);
            }
        }
        
        internal static string BaseForm_OpenProjectFailed {
            get {
                return ResourceManager.GetString("BaseForm_OpenProjectFailed", resourceCulture);
            }
        }
        
        internal static string BaseForm_OpenProjectFailed_MUP {
            get {
                return ResourceManager.GetString("BaseForm_OpenProjectFailed_MUP", resourceCulture);
            }
        }
        
        internal static string BaseForm_SaveProject_Executing {
            get {
                return ResourceManager.GetString("BaseForm_SaveProject_Executing", resourceCulture);
            }
        }
        
        internal static string BaseForm_SaveProjectFailed {
            get {
                return ResourceManager.GetString("BaseForm_SaveProjectFailed", resourceCulture);
            }
        }
        
        internal static string BaseForm_VerifyUnit_Edit {
            get {
                return ResourceManager.GetString("BaseForm_VerifyUnit_Edit", resourceCulture);
            }
        }
        
        internal static string BaseForm_WriteUnit_Edit {
            get {
                return ResourceManager.GetString("BaseForm_WriteUnit_Edit", resourceCulture);
            }
        }
        
        internal static string Common_ConfirmDeleteRow {
            get {
                return ResourceManager.GetString("Common_ConfirmDeleteRow", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_Test_Executing {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_Test_Executing", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_TestFailed_Direct {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_TestFailed_Direct", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_TestFailed_Hub {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_TestFailed_Hub", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_TestSucceeded_Direct {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_TestSucceeded_Direct", resourceCulture);
            }
        }
        
        internal static string ConnectionSettingControl_TestSucceeded_Hub {
            get {
                return ResourceManager.GetString("ConnectionSettingControl_TestSucceeded_Hub", resourceCulture);
            }
        }
        
        internal static string ConstMacroSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ConstMacroSettingControl_ConfirmConst {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_ConfirmConst", resourceCulture);
            }
        }
        
        internal static string ConstMacroSettingControl_ConfirmMacro {
            get {
                return ResourceManager.GetString("ConstMacroSettingControl_ConfirmMacro", resourceCulture);
            }
        }
        
        internal static string DataMultiSelectionControl_ConfirmSelect {
            get {
                return ResourceManager.GetString("DataMultiSelectionControl_ConfirmSelect", resourceCulture);
            }
        }
        
        internal static string DBBufferConfigControl_CannotSet_TimingDay {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_CannotSet_TimingDay", resourceCulture);
            }
        }
        
        internal static string DBBufferConfigControl_NoticeConfirmDelete {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_NoticeConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DBBufferConfigControl_RequestConfirmDelete {
            get {
                return ResourceManager.GetString("DBBufferConfigControl_RequestConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DBBufferSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("DBBufferSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string DBFieldBrowseControl_Browse_Executing {
            get {
                return ResourceManager.GetString("DBFieldBrowseControl_Browse_Executing", resourceCulture);
            }
        }
        
        internal static string DBFieldBrowseControl_BrowseFailed {
            get {
                return ResourceManager.GetString("DBFieldBrowseControl_BrowseFailed", resourceCulture);
            }
        }
        
        internal static string DBTableBrowseControl_Browse_Executing {
            get {
                return ResourceManager.GetString("DBTableBrowseControl_Browse_Executing", resourceCulture);
            }
        }
        
        internal static string DBTableBrowseControl_BrowseFailed {
            get {
                return ResourceManager.GetString("DBTableBrowseControl_BrowseFailed", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0001 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0001", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0002 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0002", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0003 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0003", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0004 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0004", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0005 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0005", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0006 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0006", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0007 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0007", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0008 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0008", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0009 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0009", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0010 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0010", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0011 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0011", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0012 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0012", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0013 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0013", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0014 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0014", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0015 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0015", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0016 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0016", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0017 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0017", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0018 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0018", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0019 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0019", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0020 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0020", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0021 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0021", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0022 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0022", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0023 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0023", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0024 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0024", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0025 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0025", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0026 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0026", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0027 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0027", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0028 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0028", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0029 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0029", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0030 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0030", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0031 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0031", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0032 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0032", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0033 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0033", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0034 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0034", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0035 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0035", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0036 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0036", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0037 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0037", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0038 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0038", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0039 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0039", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0040 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0040", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0041 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0041", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0042 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0042", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0043 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0043", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0044 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0044", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0045 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0045", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0046 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0046", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0047 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0047", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0048 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0048", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0049 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0049", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0050 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0050", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0051 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0051", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0052 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0052", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0053 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0053", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0054 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0054", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0055 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0055", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0056 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0056", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0057 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0057", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0058 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0058", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0059 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0059", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0060 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0060", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0061 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0061", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0062 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0062", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0063 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0063", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0064 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0064", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0065 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0065", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0066 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0066", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0067 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0067", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0068 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0068", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0069 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0069", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0070 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0070", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0071 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0071", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0072 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0072", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0073 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0073", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0074 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0074", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0075 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0075", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0076 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0076", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0077 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0077", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0078 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0078", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0079 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0079", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0080 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0080", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0081 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0081", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0082 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0082", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0083 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0083", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0084 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0084", resourceCulture);
            }
        }
        
        internal static string DefaultToolErrorMsg_0085 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0085", resourceCulture);
            }
        }
        
        internal static string DeviceTagArraySettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("DeviceTagArraySettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string DeviceTagArraySettingControl_ConfirmChange_InUse {
            get {
                return ResourceManager.GetString("DeviceTagArraySettingControl_ConfirmChange_InUse", resourceCulture);
            }
        }
        
        internal static string DeviceTagEditor_AddFailed {
            get {
                return ResourceManager.GetString("DeviceTagEditor_AddFailed", resourceCulture);
            }
        }
        
        internal static string DeviceTagEditor_ConfirmDelete {
            get {
                return ResourceManager.GetString("DeviceTagEditor_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DeviceTagEditor_ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("DeviceTagEditor_ConfirmDeleteAll", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_CannotChange_CheckUseArray {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_CannotChange_CheckUseArray", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_CannotChange_CheckWriteProtect {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_CannotChange_CheckWriteProtect", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_CannotDelete {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_CannotDeleteCellElement {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_CannotDeleteCellElement", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_CannotInsert {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_CannotInsert", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ChangeDataType {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ChangeDataType", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmChangeElement_InUse {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmChangeElement_InUse", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmChangeElement_InUseAndClearMemory {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmChangeElement_InUseAndClearMemory", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmDeleteCellElement {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmDeleteCellElement", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmDeviceMemoryClear {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmDeviceMemoryClear", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmInsert {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmInsert", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmInsert_Over {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmInsert_Over", resourceCulture);
            }
        }
        
        internal static string DeviceTagSettingControl_ConfirmReleaseGlobalLabel {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_ConfirmReleaseGlobalLabel", resourceCulture);
            }
        }
        
        internal static string DeviceTagSummaryControl_CannotDelete {
            get {
                return ResourceManager.GetString("DeviceTagSummaryControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string DeviceTagSummaryControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("DeviceTagSummaryControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceOtherData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceOtherData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceTriggerData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceTriggerData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceOtherData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceOtherData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceTriggerData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceTriggerData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_DevOtherPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_DevOtherPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_DevOtherPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_DevOtherPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_GetPerformanceDevice_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_GetPerformanceDevice_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_JobOtherPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_JobOtherPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_JobOtherPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_JobOtherPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_ClearMaxServerTimeFromJobPerformance_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_ClearMaxServerTimeFromJobPerformance_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_ClearMaxServerTimeFromServerPerformance_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_ClearMaxServerTimeFromServerPerformance_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_GetPerformanceServer_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_GetPerformanceServer_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_JobPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_JobPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_JobPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_JobPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_ServerPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_ServerPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessServerTime_ServerPeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessServerTime_ServerPeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_ClearMaxTriggerBuffering_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_ClearMaxTriggerBuffering_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_GetPerformanceTriggerBuffer_Executing {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_GetPerformanceTriggerBuffer_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_PeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_PeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseAccessTriggerBufferState_PeakValClear_Success {
            get {
                return ResourceManager.GetString("DiagnoseAccessTriggerBufferState_PeakValClear_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_ConfirmCreateFile_Exist {
            get {
                return ResourceManager.GetString("DiagnoseCommon_ConfirmCreateFile_Exist", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_CreateFile_Executing {
            get {
                return ResourceManager.GetString("DiagnoseCommon_CreateFile_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Disconnecting {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Disconnecting", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_GetData_Failure {
            get {
                return ResourceManager.GetString("DiagnoseCommon_GetData_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Reload_ConnectionFailed {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Reload_ConnectionFailed", resourceCulture);
            }
        }
        
        internal static string DiagnoseCommon_Reload_MismatchProject {
            get {
                return ResourceManager.GetString("DiagnoseCommon_Reload_MismatchProject", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_CannotClear_MaxBuf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_CannotClear_MaxBuf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_CannotClear_UseMaxBuf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_CannotClear_UseMaxBuf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_Clear_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_Clear_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ClearFinish {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ClearFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ClearMaxBaf_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ClearMaxBaf_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ClearMaxBafFinish {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ClearMaxBafFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ClearUseMaxBafFinish {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ClearUseMaxBafFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ClearUseMaxBuf_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ClearUseMaxBuf_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ConfirmClear {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ConfirmClear", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ConfirmClearMaxBaf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ConfirmClearMaxBaf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ConfirmClearUseMaxBaf {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ConfirmClearUseMaxBaf", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ConfirmReStart {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ConfirmReStart", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ConfirmReStop {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ConfirmReStop", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_DBBufClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_DBBufClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_DBBufPeakRateClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_DBBufPeakRateClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_DBBufPeakValClear_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_DBBufPeakValClear_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_GetDBbuffer_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_GetDBbuffer_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ResendStart_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ResendStart_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ResendStop_Failure {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ResendStop_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStart_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStart_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_RestartFinish {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_RestartFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_ReStop_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_ReStop_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDBBufControl_RestopFinish {
            get {
                return ResourceManager.GetString("DiagnoseDBBufControl_RestopFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseDetailActionDBComControl_GetJobDetailLogData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDetailActionDBComControl_GetJobDetailLogData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseDetailLogForm_LogCreateFileSuccess {
            get {
                return ResourceManager.GetString("DiagnoseDetailLogForm_LogCreateFileSuccess", resourceCulture);
            }
        }
        
        internal static string DiagnoseDeviceAccessControl_GetDeviceDiagnosis_Executing {
            get {
                return ResourceManager.GetString("DiagnoseDeviceAccessControl_GetDeviceDiagnosis_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseErrorLog_ClearLogData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_ClearLogData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseErrorLog_ClearLogData_Failure {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_ClearLogData_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseErrorLog_ClearLogDataFinish {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_ClearLogDataFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseErrorLog_ConfirmClearLogData {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_ConfirmClearLogData", resourceCulture);
            }
        }
        
        internal static string DiagnoseErrorLog_GetUnitStateErrLog_Executing {
            get {
                return ResourceManager.GetString("DiagnoseErrorLog_GetUnitStateErrLog_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Executing {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Failure {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyDisable {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyDisable", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyEnable {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyEnable", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Executing {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Failure {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Success {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Executing {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Failure {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Success {
            get {
                return ResourceManager.GetString("DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Success", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_CannotChangeSetting {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_CannotChangeSetting", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_CannotDebugSettingChanging {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_CannotDebugSettingChanging", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_CannotShowDialog {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_CannotShowDialog", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_CannotShowDialogFail {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_CannotShowDialogFail", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ChangeDebug_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ChangeDebug_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ChangeDebug_Failure {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ChangeDebug_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ChangeDebugFinish {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ChangeDebugFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearFailLog_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearFailLog_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearFailLogData_Failure {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearFailLogData_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearFailLogFinish {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearFailLogFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearLog_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearLog_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearLogData_Failure {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearLogData_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ClearLogFinish {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ClearLogFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ConfirmChangeDebug_Direct {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ConfirmChangeDebug_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ConfirmChangeDebug_Hub {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ConfirmChangeDebug_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ConfirmClearFailLog {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ConfirmClearFailLog", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ConfirmClearLog {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ConfirmClearLog", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_GetJobDiagnosisDebug_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_GetJobDiagnosisDebug_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_GetJobDiagnosisFailLog_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_GetJobDiagnosisFailLog_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_GetJobDiagnosisLog_Executing {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_GetJobDiagnosisLog_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_Closing {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_Closing", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_GetUnitStateData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_GetUnitStateData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_Read_Executing {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_Read_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ClearError_Executing {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ClearError_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ClearError_Failure {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ClearError_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ClearError_NotGetData {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ClearError_NotGetData", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ClearErrorFinish {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ClearErrorFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmClearError_Direct {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmClearError_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmClearError_Hub {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmClearError_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmRestart_Direct {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmRestart_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmRestart_Hub {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmRestart_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmStop_Direct {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmStop_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ConfirmStop_Hub {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ConfirmStop_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_GetUnitStateData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_GetUnitStateData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_RestartUnit_Executing {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_RestartUnit_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_RestartUnitFinish {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_RestartUnitFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_StopUnit_Executing {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_StopUnit_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_StopUnit_Failure {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_StopUnit_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_StopUnitFinish {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_StopUnitFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_ConfirmFormatRunning_Direct {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_ConfirmFormatRunning_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_ConfirmFormatRunning_Hub {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_ConfirmFormatRunning_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_ConfirmFormatSD_Direct {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_ConfirmFormatSD_Direct", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_ConfirmFormatSD_Hub {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_ConfirmFormatSD_Hub", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_FormatSD_Executing {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_FormatSD_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_FormatSD_Failure {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_FormatSD_Failure", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_FormatSDFinish {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_FormatSDFinish", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_GetSDData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_GetSDData_Executing", resourceCulture);
            }
        }
        
        internal static string DiagnoseServerAccessControl_GetServerDiagnosisData_Executing {
            get {
                return ResourceManager.GetString("DiagnoseServerAccessControl_GetServerDiagnosisData_Executing", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotAdd_AccessDevice {
            get {
                return ResourceManager.GetString("ImportControl_CannotAdd_AccessDevice", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_AccessDevice {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_AccessDevice", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_AccessField {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_AccessField", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_AccessParameter {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_AccessParameter", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_AccessServer {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_AccessServer", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_AccessTable {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_AccessTable", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_DeviceTag {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_DeviceTag", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_DeviceTagElement {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_DeviceTagElement", resourceCulture);
            }
        }
        
        internal static string ImportControl_CannotCreate_Job {
            get {
                return ResourceManager.GetString("ImportControl_CannotCreate_Job", resourceCulture);
            }
        }
        
        internal static string ImportControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("ImportControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string ImportControl_ConfirmImportWithName {
            get {
                return ResourceManager.GetString("ImportControl_ConfirmImportWithName", resourceCulture);
            }
        }
        
        internal static string ImportControl_ConfirmUpdate {
            get {
                return ResourceManager.GetString("ImportControl_ConfirmUpdate", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_AccessDevice {
            get {
                return ResourceManager.GetString("ImportControl_Item_AccessDevice", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_AccessField {
            get {
                return ResourceManager.GetString("ImportControl_Item_AccessField", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_AccessServer {
            get {
                return ResourceManager.GetString("ImportControl_Item_AccessServer", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_AccessTable {
            get {
                return ResourceManager.GetString("ImportControl_Item_AccessTable", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_DBBuffer {
            get {
                return ResourceManager.GetString("ImportControl_Item_DBBuffer", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_DeviceTag {
            get {
                return ResourceManager.GetString("ImportControl_Item_DeviceTag", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_DeviceTagElement {
            get {
                return ResourceManager.GetString("ImportControl_Item_DeviceTagElement", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_Job {
            get {
                return ResourceManager.GetString("ImportControl_Item_Job", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_Network {
            get {
                return ResourceManager.GetString("ImportControl_Item_Network", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_VariableGlobal {
            get {
                return ResourceManager.GetString("ImportControl_Item_VariableGlobal", resourceCulture);
            }
        }
        
        internal static string ImportControl_Item_VariableLocal {
            get {
                return ResourceManager.GetString("ImportControl_Item_VariableLocal", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_CannotChangePage {
            get {
                return ResourceManager.GetString("JobCompositionControl_CannotChangePage", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmChangeJobConstruct {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmChangeJobConstruct", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmChangePostProcessCheck {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmChangePostProcessCheck", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmChangePreProcessCheck {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmChangePreProcessCheck", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmPostProcessLimitMax_Post {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmPostProcessLimitMax_Post", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmPostProcessLimitMax_Pre {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmPostProcessLimitMax_Pre", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmPreProcessLimitMax_Post {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmPreProcessLimitMax_Post", resourceCulture);
            }
        }
        
        internal static string JobCompositionControl_ConfirmPreProcessLimitMax_Pre {
            get {
                return ResourceManager.GetString("JobCompositionControl_ConfirmPreProcessLimitMax_Pre", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange_MultipleHandshake {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange_MultipleHandshake", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange_SingleHandshake {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange_SingleHandshake", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange_TriggerJudgement {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange_TriggerJudgement", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange_TriggerNo1 {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange_TriggerNo1", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfigrationChange_TriggerNo2 {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfigrationChange_TriggerNo2", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfirmChange {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfirmChange", resourceCulture);
            }
        }
        
        internal static string JobConditionControl_ConfirmChange_Default {
            get {
                return ResourceManager.GetString("JobConditionControl_ConfirmChange_Default", resourceCulture);
            }
        }
        
        internal static string JobDBBufferingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobDBBufferingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobDebugControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobDebugControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobEditor_AddFailed {
            get {
                return ResourceManager.GetString("JobEditor_AddFailed", resourceCulture);
            }
        }
        
        internal static string JobEditor_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobEditor_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobEditor_ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("JobEditor_ConfirmDeleteAll", resourceCulture);
            }
        }
        
        internal static string JobEditor_CopyAdd_UseHandShake {
            get {
                return ResourceManager.GetString("JobEditor_CopyAdd_UseHandShake", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobMainProcessControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobMainProcessControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobMainProcessControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobMainProcessErrorControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobMainProcessErrorControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_CannotChange_MaxAction {
            get {
                return ResourceManager.GetString("JobPostProcessControl_CannotChange_MaxAction", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobPostProcessControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobPostProcessControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobPostProcessControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobPostProcessErrorControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobPostProcessErrorControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobPreProcessControl_CannotChange_MaxAction {
            get {
                return ResourceManager.GetString("JobPreProcessControl_CannotChange_MaxAction", resourceCulture);
            }
        }
        
        internal static string JobPreProcessControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobPreProcessControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobPreProcessControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobPreProcessControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobPreProcessErrorControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobPreProcessErrorControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobReadOutControl_CannotChange {
            get {
                return ResourceManager.GetString("JobReadOutControl_CannotChange", resourceCulture);
            }
        }
        
        internal static string JobReadOutControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobReadOutControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobReadOutControl_ConfirmChange {
            get {
                return ResourceManager.GetString("JobReadOutControl_ConfirmChange", resourceCulture);
            }
        }
        
        internal static string JobReadOutDataControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobReadOutDataControl_ConfirmChange {
            get {
                return ResourceManager.GetString("JobReadOutDataControl_ConfirmChange", resourceCulture);
            }
        }
        
        internal static string JobSummaryControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobSummaryControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CannotChange_Combination {
            get {
                return ResourceManager.GetString("JobTriggerControl_CannotChange_Combination", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CannotMove_Event {
            get {
                return ResourceManager.GetString("JobTriggerControl_CannotMove_Event", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_CannotMove_PeriodOfTime {
            get {
                return ResourceManager.GetString("JobTriggerControl_CannotMove_PeriodOfTime", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("JobTriggerControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_ConfirmChange_Default {
            get {
                return ResourceManager.GetString("JobTriggerControl_ConfirmChange_Default", resourceCulture);
            }
        }
        
        internal static string JobTriggerControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("JobTriggerControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string JobTriggerCycleBaseTimeControl_CanNotChange_Interval {
            get {
                return ResourceManager.GetString("JobTriggerCycleBaseTimeControl_CanNotChange_Interval", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_EndMinute_CanNotChange {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_EndMinute_CanNotChange", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_EndTime_CanNotChange {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_EndTime_CanNotChange", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_EveryMonth_DayAfter28 {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_EveryMonth_DayAfter28", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_NoExistDate {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_NoExistDate", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_StartMinute_CanNotChange {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_StartMinute_CanNotChange", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_Time_CannotChangePage_AllTimeON {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_Time_CannotChangePage_AllTimeON", resourceCulture);
            }
        }
        
        internal static string JobTriggerFixedTimeControl_Week_CannotChangePage {
            get {
                return ResourceManager.GetString("JobTriggerFixedTimeControl_Week_CannotChangePage", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_CannotMultiSelect {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CannotMultiSelect", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_CannotSelect_DataType {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CannotSelect_DataType", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_CannotSelect_Device {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CannotSelect_Device", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_CannotSelect_StringSize {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CannotSelect_StringSize", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_ConfirmInvalidData {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_ConfirmInvalidData", resourceCulture);
            }
        }
        
        internal static string LabelImportDataSelectControl_ConfirmSelect {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_ConfirmSelect", resourceCulture);
            }
        }
        
        internal static string LabelImportProjectSelectControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string LabelImportProjectSelectControl_ConfirmNonData {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_ConfirmNonData", resourceCulture);
            }
        }
        
        internal static string LabelImportProjectSelectControl_ConfirmNonProject {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_ConfirmNonProject", resourceCulture);
            }
        }
        
        internal static string LabelUpdateDataSelectControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string LabelUpdateDataSelectControl_ConfirmSelect {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_ConfirmSelect", resourceCulture);
            }
        }
        
        internal static string LabelUpdateDataSelectControl_ConfirmUpdate {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_ConfirmUpdate", resourceCulture);
            }
        }
        
        internal static string LabelUpdateProjectSelectControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string LabelUpdateProjectSelectControl_ConfirmNonProject {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_ConfirmNonProject", resourceCulture);
            }
        }
        
        internal static string LabelUpdateProjectSelectControl_ConfirmNonUpdate {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_ConfirmNonUpdate", resourceCulture);
            }
        }
        
        internal static string MatrixLEDSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string MonitorAssist_MonitorStart_Executing {
            get {
                return ResourceManager.GetString("MonitorAssist_MonitorStart_Executing", resourceCulture);
            }
        }
        
        internal static string MonitorAssist_MonitorStop_Executing {
            get {
                return ResourceManager.GetString("MonitorAssist_MonitorStop_Executing", resourceCulture);
            }
        }
        
        internal static string NetworkSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("NetworkSettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string NetworkSettingControl_ConfirmDeleteDefaultGateway {
            get {
                return ResourceManager.GetString("NetworkSettingControl_ConfirmDeleteDefaultGateway", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuTestDev {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuTestDev", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuTestDevSuccess {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuTestDevSuccess", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuTestSrv {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuTestSrv", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuTestSrvSuccess {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuTestSrvSuccess", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuuTestDevFailure {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuuTestDevFailure", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuuTestDevFailureRequireCode {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuuTestDevFailureRequireCode", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuuTestSrvFailure {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuuTestSrvFailure", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmCommuuTestSrvFailureRequireCode {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmCommuuTestSrvFailureRequireCode", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmFailLogFile {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmFailLogFile", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmOneshot {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmOneshot", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmRead {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmRead", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmReadFinish {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmReadFinish", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmRestart_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmRestart_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmRestart_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmRestart_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmRestartUnitFinish {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmRestartUnitFinish", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmStop_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmStop_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmStop_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmStop_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmStopUnitFinish {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmStopUnitFinish", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdate_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdate_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdate_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdate_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdate_Write {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdate_Write", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateNetwork_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateNetwork_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateNetwork_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateNetwork_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateRunning_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateRunning_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateRunning_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateRunning_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateSame_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateSame_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateSame_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateSame_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmUpdateSame_Write {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmUpdateSame_Write", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmWrite_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmWrite_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmWrite_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmWrite_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_ConfirmWriteFinish {
            get {
                return ResourceManager.GetString("OnlineActionCall_ConfirmWriteFinish", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Executing_CommuTestDev {
            get {
                return ResourceManager.GetString("OnlineActionCall_Executing_CommuTestDev", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Executing_CommuTestSrv {
            get {
                return ResourceManager.GetString("OnlineActionCall_Executing_CommuTestSrv", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_InformationOneshot_EventLogNone {
            get {
                return ResourceManager.GetString("OnlineActionCall_InformationOneshot_EventLogNone", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_OneShot_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_OneShot_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Read_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Read_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Restart_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Restart_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Stop_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Stop_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Update_AccessFailed {
            get {
                return ResourceManager.GetString("OnlineActionCall_Update_AccessFailed", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Update_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Update_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Update_UpdateFailed {
            get {
                return ResourceManager.GetString("OnlineActionCall_Update_UpdateFailed", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_UpdateFinish_Direct {
            get {
                return ResourceManager.GetString("OnlineActionCall_UpdateFinish_Direct", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_UpdateFinish_Direct_ChangeNetwork {
            get {
                return ResourceManager.GetString("OnlineActionCall_UpdateFinish_Direct_ChangeNetwork", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_UpdateFinish_Hub {
            get {
                return ResourceManager.GetString("OnlineActionCall_UpdateFinish_Hub", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_UpdateFinish_Hub_ChangeNetwork {
            get {
                return ResourceManager.GetString("OnlineActionCall_UpdateFinish_Hub_ChangeNetwork", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Verify_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Verify_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Verify_Failed {
            get {
                return ResourceManager.GetString("OnlineActionCall_Verify_Failed", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_VerifyFinish_NG {
            get {
                return ResourceManager.GetString("OnlineActionCall_VerifyFinish_NG", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_VerifyFinish_OK {
            get {
                return ResourceManager.GetString("OnlineActionCall_VerifyFinish_OK", resourceCulture);
            }
        }
        
        internal static string OnlineActionCall_Write_Executing {
            get {
                return ResourceManager.GetString("OnlineActionCall_Write_Executing", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_Cancel_CommuTestDev {
            get {
                return ResourceManager.GetString("OnlineCommon_Cancel_CommuTestDev", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_Cancel_CommuTestSrv {
            get {
                return ResourceManager.GetString("OnlineCommon_Cancel_CommuTestSrv", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_Cancel_OneShot {
            get {
                return ResourceManager.GetString("OnlineCommon_Cancel_OneShot", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_CommuTestDev_Canceling {
            get {
                return ResourceManager.GetString("OnlineCommon_CommuTestDev_Canceling", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_CommuTestSrv_Canceling {
            get {
                return ResourceManager.GetString("OnlineCommon_CommuTestSrv_Canceling", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_Nothing_Authentication {
            get {
                return ResourceManager.GetString("OnlineCommon_Nothing_Authentication", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_OneShot_Canceling {
            get {
                return ResourceManager.GetString("OnlineCommon_OneShot_Canceling", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_Running_OneShot {
            get {
                return ResourceManager.GetString("OnlineCommon_Running_OneShot", resourceCulture);
            }
        }
        
        internal static string OnlineCommon_TimeOut_OneShot {
            get {
                return ResourceManager.GetString("OnlineCommon_TimeOut_OneShot", resourceCulture);
            }
        }
        
        internal static string ProcedureBrowseControl_BrowseFailed {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_BrowseFailed", resourceCulture);
            }
        }
        
        internal static string ProcedureBrowseControl_BrowseParameter_Executing {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_BrowseParameter_Executing", resourceCulture);
            }
        }
        
        internal static string ProcedureBrowseControl_BrowseProcedure_Executing {
            get {
                return ResourceManager.GetString("ProcedureBrowseControl_BrowseProcedure_Executing", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync_AcquireCommonDeviceComment {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync_AcquireCommonDeviceComment", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync_AcquireGlobalLabel {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync_AcquireGlobalLabel", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync_CommuTestDev {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync_CommuTestDev", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync_CommuTestSrv {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync_CommuTestSrv", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CancelAsync_CSVFile {
            get {
                return ResourceManager.GetString("ProgressForm_CancelAsync_CSVFile", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CSVFile_Cancel {
            get {
                return ResourceManager.GetString("ProgressForm_CSVFile_Cancel", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CSVFile_Canceling {
            get {
                return ResourceManager.GetString("ProgressForm_CSVFile_Canceling", resourceCulture);
            }
        }
        
        internal static string ProgressForm_CSVFile_Executing {
            get {
                return ResourceManager.GetString("ProgressForm_CSVFile_Executing", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireCommonDeviceComment_Cancel {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireCommonDeviceComment_Cancel", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireCommonDeviceComment_Canceling {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireCommonDeviceComment_Canceling", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireCommonDeviceComment_Executing {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireCommonDeviceComment_Executing", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireGlobalLabel_Cancel {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireGlobalLabel_Cancel", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireGlobalLabel_Canceling {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireGlobalLabel_Canceling", resourceCulture);
            }
        }
        
        internal static string ProjectRead_AcquireGlobalLabel_Executing {
            get {
                return ResourceManager.GetString("ProjectRead_AcquireGlobalLabel_Executing", resourceCulture);
            }
        }
        
        internal static string SecuritySettingControl_CannotAllDelete {
            get {
                return ResourceManager.GetString("SecuritySettingControl_CannotAllDelete", resourceCulture);
            }
        }
        
        internal static string SecuritySettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("SecuritySettingControl_ConfirmCancel", resourceCulture);
            }
        }
        
        internal static string SecuritySettingControl_ConfirmCheck {
            get {
                return ResourceManager.GetString("SecuritySettingControl_ConfirmCheck", resourceCulture);
            }
        }
        
        internal static string SecuritySettingControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("SecuritySettingControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string UnitSearchControl_Confirm_Executing {
            get {
                return ResourceManager.GetString("UnitSearchControl_Confirm_Executing", resourceCulture);
            }
        }
        
        internal static string UnitSearchControl_Search_Executing {
            get {
                return ResourceManager.GetString("UnitSearchControl_Search_Executing", resourceCulture);
            }
        }
        
        internal static string UnitSearchControl_SearchFailed {
            get {
                return ResourceManager.GetString("UnitSearchControl_SearchFailed", resourceCulture);
            }
        }
        
        internal static string VariableGlobalControl_CannotDelete {
            get {
                return ResourceManager.GetString("VariableGlobalControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string VariableGlobalControl_CannotDeleteCell {
            get {
                return ResourceManager.GetString("VariableGlobalControl_CannotDeleteCell", resourceCulture);
            }
        }
        
        internal static string VariableGlobalControl_ConfirmChange_InUse {
            get {
                return ResourceManager.GetString("VariableGlobalControl_ConfirmChange_InUse", resourceCulture);
            }
        }
        
        internal static string VariableGlobalControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("VariableGlobalControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string VariableGlobalControl_ConfirmDeleteCell {
            get {
                return ResourceManager.GetString("VariableGlobalControl_ConfirmDeleteCell", resourceCulture);
            }
        }
        
        internal static string VariableLocalControl_CannotDelete {
            get {
                return ResourceManager.GetString("VariableLocalControl_CannotDelete", resourceCulture);
            }
        }
        
        internal static string VariableLocalControl_CannotDeleteCell {
            get {
                return ResourceManager.GetString("VariableLocalControl_CannotDeleteCell", resourceCulture);
            }
        }
        
        internal static string VariableLocalControl_ConfirmChange_InUse {
            get {
                return ResourceManager.GetString("VariableLocalControl_ConfirmChange_InUse", resourceCulture);
            }
        }
        
        internal static string VariableLocalControl_ConfirmDelete {
            get {
                return ResourceManager.GetString("VariableLocalControl_ConfirmDelete", resourceCulture);
            }
        }
        
        internal static string VariableLocalControl_ConfirmDeleteCell {
            get {
                return ResourceManager.GetString("VariableLocalControl_ConfirmDeleteCell", resourceCulture);
            }
        }
        
        internal static string VariableSettingControl_CannotClose {
            get {
                return ResourceManager.GetString("VariableSettingControl_CannotClose", resourceCulture);
            }
        }
        
        internal static string VariableSettingControl_ConfirmCancel {
            get {
                return ResourceManager.GetString("VariableSettingControl_ConfirmCancel", resourceCulture);
            }
        }
    }
}
