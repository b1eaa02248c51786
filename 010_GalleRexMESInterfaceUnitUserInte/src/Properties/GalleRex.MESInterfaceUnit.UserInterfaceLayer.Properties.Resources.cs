#pragma warning disable 1591

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    
    
    internal partial class Resources {
        
        /// <summary>
        /// Every getter in this class has this same shape, and the string literal here is the
        /// lookup key, which equals the property name. Renaming the property does not rename the
        /// key, and a misspelt key still compiles: it just finds no entry when the program runs.
        /// </summary>
        internal static string DiagnoseJobControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// When no entry with this key exists in any culture that is searched, the standard
        /// ResourceManager.GetString returns null. The null is handed straight to the caller, so
        /// code that formats or concatenates this text gets null, not an exception.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobAccessTableProcedureFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobAccessTableProcedureFail_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString first searches the resources for resourceCulture, then its parent cultures,
        /// then the neutral resources. For example, a key missing from a regional set falls back to
        /// its language-only set before the neutral text is used.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobActionNoFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobActionNoFail_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// If resourceCulture is null, GetString uses the calling thread's CurrentUICulture. So the
        /// same property can return different text on different threads when their UI cultures
        /// differ.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobActionTime_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobActionTime_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and its partner without the Fail suffix are separate entries. Each needs its
        /// own value in every culture's resources, and editing one never changes the text of the
        /// other.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobActionTimeFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobActionTimeFail_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because nothing is cached in these getters, reading a property inside a loop repeats the
        /// resource lookup each time. A caller that needs the same text many times can read it once
        /// and keep the result.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobComment_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobComment_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unless the manager's IgnoreCase flag is set, GetString matches keys case-sensitively. A
        /// resource entry whose name differs from this literal only in letter case would not be
        /// found.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobContent_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This column has two keys: one ending in _Default here and one ending in _HeaderText just
        /// below. The header caption and the default value are therefore translated independently.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobControlChangedSetting_Default {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobControlChangedSetting_Default", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobControlChangedSetting_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobControlChangedSetting_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry stored under this key is not a
        /// string, so each of these keys must hold text, not an image or other object.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobControlChangeFlag_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobControlChangeFlag_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NowSetting column repeats the Default and HeaderText pairing used by the
        /// ChangedSetting column above. A translation added for one column does not cover the
        /// other.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobControlNowSetting_Default {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobControlNowSetting_Default", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobControlNowSetting_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobControlNowSetting_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The detail-log button column keeps its button caption under _CellValue and its column
        /// caption under _HeaderText, so the two strings can differ.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobDetailLogButton_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobDetailLogButton_CellValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobDetailLogButton_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobDetailLogButton_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// With the Fail variant, four keys exist for the detail-log button texts: a cell value and
        /// a header text for each variant. All four have to be present for both grids to show text.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobDetailLogButtonFail_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobDetailLogButtonFail_CellValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobDetailLogButtonFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobDetailLogButtonFail_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws MissingManifestResourceException if no usable resource set exists for
        /// the culture and none can be found for the neutral culture either. This is different from
        /// a single missing key, which produces null.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobDetailTypeFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobDetailTypeFail_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobJobName_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobJobName_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobJobNameFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobJobNameFail_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobTargetServerFail_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobTargetServerFail_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys share the m_columnDiagnoseJobWarning prefix: ErrorValue, FileHeaderText,
        /// HeaderText, NoneValue and WarningValue. Each is fetched independently, so a missing one
        /// leaves only that one string null.
        /// </summary>
        internal static string DiagnoseJobControl_m_columnDiagnoseJobWarning_ErrorValue {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobWarning_ErrorValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobWarning_FileHeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobWarning_FileHeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobWarning_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobWarning_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobWarning_NoneValue {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobWarning_NoneValue", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_columnDiagnoseJobWarning_WarningValue {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_columnDiagnoseJobWarning_WarningValue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys are grouped under m_debugDataGridView: ActionLog, DetailLog, OutputDataStopDB,
        /// OutputDataStopDeviceMemory and StartingStop. They are plain entries with no column or
        /// row index in their names.
        /// </summary>
        internal static string DiagnoseJobControl_m_debugDataGridView_ActionLog {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugDataGridView_ActionLog", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugDataGridView_DetailLog {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugDataGridView_DetailLog", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugDataGridView_OutputDataStopDB {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugDataGridView_OutputDataStopDB", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugDataGridView_OutputDataStopDeviceMemory {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugDataGridView_OutputDataStopDeviceMemory", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugDataGridView_StartingStop {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugDataGridView_StartingStop", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_debugTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_debugTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four lists, detailLogList, inhibitJobList, inhibitOutputDBList and
        /// inhibitOutputDeviceList, each have three keys ending in NoChange, NotUse and Use, making
        /// twelve properties. Adding a fifth list in the same style would need three new resource
        /// entries and three properties.
        /// </summary>
        internal static string DiagnoseJobControl_m_detailLogList_NoChange {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_detailLogList_NoChange", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_detailLogList_NotUse {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_detailLogList_NotUse", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_detailLogList_Use {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_detailLogList_Use", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitJobList_NoChange {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitJobList_NoChange", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitJobList_NotUse {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitJobList_NotUse", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitJobList_Use {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitJobList_Use", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDBList_NoChange {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDBList_NoChange", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDBList_NotUse {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDBList_NotUse", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDBList_Use {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDBList_Use", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDeviceList_NoChange {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDeviceList_NoChange", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDeviceList_NotUse {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDeviceList_NotUse", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_inhibitOutputDeviceList_Use {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_inhibitOutputDeviceList_Use", resourceCulture);
            }
        }
        
        /// <summary>
        /// m_jobName_Text and m_jobTitle_Text are unrelated keys despite their similar names.
        /// Changing the text of one leaves the other as it was.
        /// </summary>
        internal static string DiagnoseJobControl_m_jobName_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_jobName_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_jobTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_jobTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The labels and log captions from here on come in pairs with a Fail partner:
        /// labelHistoryNo, labelNote, logClear and logCreate. That is four pairs and eight entries
        /// in total.
        /// </summary>
        internal static string DiagnoseJobControl_m_labelHistoryNo_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_labelHistoryNo_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_labelHistoryNoFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_labelHistoryNoFail_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_labelNoteFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_labelNoteFail_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_logClear_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_logClear_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_logClearFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_logClearFail_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_logCreate_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_logCreate_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_logCreateFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_logCreateFail_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_monitorState_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_monitorState_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys start with m_newestStateUpdate: Debug, Log and LogFail. Only the Log key has
        /// a Fail partner.
        /// </summary>
        internal static string DiagnoseJobControl_m_newestStateUpdateDebug_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_newestStateUpdateDebug_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_newestStateUpdateLog_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_newestStateUpdateLog_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_newestStateUpdateLogFail_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_newestStateUpdateLogFail_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_performanceStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_performanceStateTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _Text_1st suffix makes this a key of its own beside m_performanceStateTitle_Text.
        /// The title button has the same two-key pattern just below, so four entries cover the
        /// title and its button.
        /// </summary>
        internal static string DiagnoseJobControl_m_performanceStateTitle_Text_1st {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_performanceStateTitle_Text_1st", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_performanceStateTitleButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_performanceStateTitleButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_performanceStateTitleButton_Text_1st {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_performanceStateTitleButton_Text_1st", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_selectJobOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_selectJobOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_selectJobTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_selectJobTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_startMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_startMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_stopMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_stopMonitorButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of the two log tables gets one key per row, with suffixes Rows0 and Rows1. The
        /// digit is part of the key text and is not an index that GetString evaluates.
        /// </summary>
        internal static string DiagnoseJobControl_m_tableActionLog_Rows0 {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_tableActionLog_Rows0", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_tableActionLog_Rows1 {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_tableActionLog_Rows1", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_tableDetailLog_Rows0 {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_tableDetailLog_Rows0", resourceCulture);
            }
        }
        
        internal static string DiagnoseJobControl_m_tableDetailLog_Rows1 {
            get {
                return ResourceManager.GetString("DiagnoseJobControl_m_tableDetailLog_Rows1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys for the window captions, such as DiagnoseJobForm_Text, have no m_ segment, unlike
        /// the keys for items inside the controls. The pattern of the literal alone does not matter
        /// to GetString, only an exact match.
        /// </summary>
        internal static string DiagnoseJobForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseJobForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DiagnoseMainControl keys start here. They follow the same control-name, member-name,
        /// property-name pattern used above, and each is still looked up on its own.
        /// </summary>
        internal static string DiagnoseMainControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five header keys cover the main grid columns: Firmware, Number, Project, RenewTime and
        /// Type. Adding a column caption means adding both a resource entry and a property with a
        /// matching literal.
        /// </summary>
        internal static string DiagnoseMainControl_m_columnDiagnoseMainFirmware_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_columnDiagnoseMainFirmware_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_columnDiagnoseMainNumber_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_columnDiagnoseMainNumber_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_columnDiagnoseMainProject_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_columnDiagnoseMainProject_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_columnDiagnoseMainRenewTime_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_columnDiagnoseMainRenewTime_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_columnDiagnoseMainType_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_columnDiagnoseMainType_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_dbBufButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_dbBufButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_deviceAccess_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_deviceAccess_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_diagnoseOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_diagnoseOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_errorLog_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_errorLog_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_jobButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_jobButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_ledInputOutput_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_ledInputOutput_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_nowError_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_nowError_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_sdMemoryButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_sdMemoryButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_serverAccessButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_serverAccessButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_triggerBuf_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_triggerBuf_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in _TopLeft instead of _Text or _HeaderText. It is still an ordinary
        /// string entry fetched exactly like the others.
        /// </summary>
        internal static string DiagnoseMainControl_m_unitInformationDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_unitInformationDataGridView_TopLeft", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainControl_m_unitStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainControl_m_unitStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseMainForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseMainForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys use the DiagnoseManageUnitMain prefix: two for the control's close and
        /// fw-update captions and one for the form caption.
        /// </summary>
        internal static string DiagnoseManageUnitMainControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseManageUnitMainControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseManageUnitMainControl_m_fwUpdate_Text {
            get {
                return ResourceManager.GetString("DiagnoseManageUnitMainControl_m_fwUpdate_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseManageUnitMainForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseManageUnitMainForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two keys cover the ErrorAction values, CONTINUE and STOP. The upper-case suffix is part
        /// of the key, so under case-sensitive lookup the entry names must keep that exact case.
        /// </summary>
        internal static string DiagnoseNowErrorControl_ErrorAction_CONTINUE {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ErrorAction_CONTINUE", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ErrorAction_STOP {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ErrorAction_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ErrorStatus group has three keys, CONTINUE, NOERROR and STOP. It is separate from
        /// the ErrorAction group above even though both include CONTINUE and STOP.
        /// </summary>
        internal static string DiagnoseNowErrorControl_ErrorStatus_CONTINUE {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ErrorStatus_CONTINUE", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ErrorStatus_NOERROR {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ErrorStatus_NOERROR", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_ErrorStatus_STOP {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_ErrorStatus_STOP", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_columnDiagnoseNowErrorErrorInformation_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_columnDiagnoseNowErrorErrorInformation_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_errorClearButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_errorClearButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_errorInfoTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_errorInfoTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_monitorState_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_monitorState_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// m_monitorState has two entries, Text and Text2, while the job control above uses a
        /// single m_monitorState_Text under its own prefix. Each control's keys are independent.
        /// </summary>
        internal static string DiagnoseNowErrorControl_m_monitorState_Text2 {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_monitorState_Text2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OneShot segment sits between the member name and _Text, so this key does not follow
        /// the member-then-property pattern of its neighbours. It must be matched exactly as
        /// written.
        /// </summary>
        internal static string DiagnoseNowErrorControl_m_nowError_OneShot_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_nowError_OneShot_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first outline grid has one row key, Row0. The second grid, just below, has two, Row0
        /// and Row1. Each grid-and-row combination is its own entry.
        /// </summary>
        internal static string DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView1_Row0 {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView1_Row0", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView2_Row0 {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView2_Row0", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView2_Row1 {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_nowErrorOutlineDataGridView2_Row1", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_restartButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_restartButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_sdCardStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_sdCardStateTitle_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_startMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_startMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_stopButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_stopButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_stopMonitorButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_stopMonitorButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_m_unitControlTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_m_unitControlTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six SDCardStatus keys follow: DisableFormat, FileAccessStop, Initialize,
        /// SDCardFormatting, SDCardRunning and SDCardUnmount.
        /// </summary>
        internal static string DiagnoseNowErrorControl_SDCardStatus_DisableFormat {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_DisableFormat", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_SDCardStatus_FileAccessStop {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_FileAccessStop", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_SDCardStatus_Initialize {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_Initialize", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_SDCardStatus_SDCardFormatting {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_SDCardFormatting", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_SDCardStatus_SDCardRunning {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_SDCardRunning", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_SDCardStatus_SDCardUnmount {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_SDCardStatus_SDCardUnmount", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four UnitStatus keys follow: INITIALIZE, START, STOP and STOPPROC. STOP also appears
        /// under ErrorAction and ErrorStatus, but each of those is a different entry because the
        /// prefix differs.
        /// </summary>
        internal static string DiagnoseNowErrorControl_UnitStatus_INITIALIZE {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_UnitStatus_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_UnitStatus_START {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_UnitStatus_START", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_UnitStatus_STOP {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_UnitStatus_STOP", resourceCulture);
            }
        }
        
        internal static string DiagnoseNowErrorControl_UnitStatus_STOPPROC {
            get {
                return ResourceManager.GetString("DiagnoseNowErrorControl_UnitStatus_STOPPROC", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DiagnoseSDControl keys start here and run to the end of the class. This control has
        /// its own close-button key, separate from the close-button keys of the other controls.
        /// </summary>
        internal static string DiagnoseSDControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_columnDiagnoseSDMaxCapacity_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_columnDiagnoseSDMaxCapacity_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_columnDiagnoseSDUseCapacity_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_columnDiagnoseSDUseCapacity_HeaderText", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_formatButton_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_formatButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal spells UpDate with a capital D, unlike the m_newestStateUpdate keys of the
        /// job control. Under case-sensitive matching, the resource entry must use this same
        /// spelling.
        /// </summary>
        internal static string DiagnoseSDControl_m_newestStateUpDate_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_newestStateUpDate_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The record-number grid has two row keys, Row0 and Row1. The property and state grids
        /// below each have a single Row0 key.
        /// </summary>
        internal static string DiagnoseSDControl_m_recordNumberDataGridView_Row0 {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_recordNumberDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_recordNumberDataGridView_Row1 {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_recordNumberDataGridView_Row1", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_sdMemoryFormatOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryFormatOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_sdMemoryFormatTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryFormatTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two Row0 keys belong to different grids, sdMemoryProperty and sdMemoryState, so
        /// they are distinct entries with separate translations.
        /// </summary>
        internal static string DiagnoseSDControl_m_sdMemoryPropertyDataGridView_Row0 {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryPropertyDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_sdMemoryStateDataGridView_Row0 {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryStateDataGridView_Row0", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_sdMemoryStateOutline_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryStateOutline_Text", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_m_sdMemoryStateTitle_Text {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_m_sdMemoryStateTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// DiagnoseSDControl_MaxCapacity is a different key from the column header
        /// DiagnoseSDControl_m_columnDiagnoseSDMaxCapacity_HeaderText above. The same holds for
        /// UsageCapacity and its column header.
        /// </summary>
        internal static string DiagnoseSDControl_MaxCapacity {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_MaxCapacity", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_UsageCapacity {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UsageCapacity keys ending in DisableFormat, FileAccessStop and Initialize share
        /// those endings with the SDCardStatus keys but have a different prefix. Editing one
        /// group's text leaves the other group unchanged.
        /// </summary>
        internal static string DiagnoseSDControl_UsageCapacity_DisableFormat {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity_DisableFormat", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_UsageCapacity_FileAccessStop {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity_FileAccessStop", resourceCulture);
            }
        }
        
        internal static string DiagnoseSDControl_UsageCapacity_Initialize {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_UsageCapacity_Initialize", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
