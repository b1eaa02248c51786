namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Match data.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareData" +
                        "_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Match data type.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareCompareData" +
                        "Type_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring data.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareWatchData_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareWatchData_" +
                        "HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring data type.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareWatchDataType_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchCompareWatchDataTy" +
                        "pe_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request ready complete.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeData1_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeData1_He" +
                        "aderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response data ready complete.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeData2_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeData2_He" +
                        "aderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request ready complete data type.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeDataType1_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeDataType" +
                        "1_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response data ready complete data type.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeDataType2_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeDataType" +
                        "2_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response completion notification.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeEndNotice_HeaderText {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_columnJobTriggerValueWatchHandshakeEndNotic" +
                        "e_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete target.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit target.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value comparison.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueCompare_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueCompare_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value comparison setting list.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueCompareList_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueCompareList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value comparison setting.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueCompareOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueCompareOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value comparison setting.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueCompareTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueCompareTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring type.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueWatchKind_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueWatchKind_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handshake monitoring: A request completion signal is written from the request side MCU to the device assigned in &quot;Request ready complete&quot;. Receiving the trigger, the usage (interface module) side MCU executes that set job, and returns &quot;response ready completion&quot; back to the response side MCU device when processing is completed. The sequence finishes when the request side MCU writes back a special relay resetting the request ready complete&quot; signal of the usage MCU..
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueWatchKindExplanationHandshake_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueWatchKindExplanationHandshake_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value comparison monitoring: A value is written from the MCU of the request side to the device assigned in &quot;Monitoring data&quot;, and a value is read from the device for comparison assigned in &quot;Comparing data&quot; when the write is completed, and after the pass-in condition is met based on the &quot;Comparison type&quot;, start processing the job.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueWatchKindExplanationValueCompare_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueWatchKindExplanationValueCompare_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring setting.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueWatchOutline_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueWatchOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring setting.
        /// </summary>
        internal static string JobTriggerValueWatchControl_m_valueWatchTitle_Text {
            get {
                return ResourceManager.GetString("JobTriggerValueWatchControl_m_valueWatchTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GX Works3 Project file|*.gxw3;*.gx3|All files|*.*.
        /// </summary>
        internal static string LabelImportCommon_GXW3ProjectDialog_Filter {
            get {
                return ResourceManager.GetString("LabelImportCommon_GXW3ProjectDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select GX Works3 project file.
        /// </summary>
        internal static string LabelImportCommon_SelectGXW3FileDialog_Text {
            get {
                return ResourceManager.GetString("LabelImportCommon_SelectGXW3FileDialog_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil.
        /// </summary>
        internal static string LabelImportDataSelectControl_Coil {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_Coil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common.
        /// </summary>
        internal static string LabelImportDataSelectControl_Common {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_Common", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common device comment.
        /// </summary>
        internal static string LabelImportDataSelectControl_CommonDeviceComment {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CommonDeviceComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        internal static string LabelImportDataSelectControl_Contact {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_Contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter.
        /// </summary>
        internal static string LabelImportDataSelectControl_Counter {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_Counter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Value.
        /// </summary>
        internal static string LabelImportDataSelectControl_CurrentValue {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_CurrentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global label.
        /// </summary>
        internal static string LabelImportDataSelectControl_GlobalLabel {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_GlobalLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long Counter.
        /// </summary>
        internal static string LabelImportDataSelectControl_LongCounter {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_LongCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long Retentive Timer.
        /// </summary>
        internal static string LabelImportDataSelectControl_LongRetentiveTimer {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_LongRetentiveTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long Timer.
        /// </summary>
        internal static string LabelImportDataSelectControl_LongTimer {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_LongTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data type.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_columnLabelDataType_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_columnLabelDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device/Buffer memory.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_columnLabelDeviceMemory_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_columnLabelDeviceMemory_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device comment.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_columnLabelName_DeviceComment_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_columnLabelName_DeviceComment_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global label.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_columnLabelName_GlobalLabel_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_columnLabelName_GlobalLabel_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access destination.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelAccessDevice_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelAccessDevice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device comment list.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelDeviceCommentCaption_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelDeviceCommentCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device comment.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelDeviceCommentSection_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelDeviceCommentSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global label list.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelGlobalLabelCaption_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelGlobalLabelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global label.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelGlobalLabelSection_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelGlobalLabelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File path.
        /// </summary>
        internal static string LabelImportDataSelectControl_m_labelGXW3Path_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_m_labelGXW3Path_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retentive Timer.
        /// </summary>
        internal static string LabelImportDataSelectControl_RetentiveTimer {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_RetentiveTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timer.
        /// </summary>
        internal static string LabelImportDataSelectControl_Timer {
            get {
                return ResourceManager.GetString("LabelImportDataSelectControl_Timer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Comment.
        /// </summary>
        internal static string LabelImportDataSelectForm_m_devicecomment_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectForm_m_devicecomment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Label.
        /// </summary>
        internal static string LabelImportDataSelectForm_m_globallabel_Text {
            get {
                return ResourceManager.GetString("LabelImportDataSelectForm_m_globallabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access destination.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_columnLabelAccessDevice_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_columnLabelAccessDevice_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to （No specified）.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common setting.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_columnLabelAccessDeviceEdit_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_columnLabelAccessDeviceEdit_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to project name.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_columnLabelProjectName_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_columnLabelProjectName_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Pass.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_columnLabelProjectPath_HeaderText {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_columnLabelProjectPath_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TagName列の編集.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device comment.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_labelDeviceCommentSection_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_labelDeviceCommentSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global label.
        /// </summary>
        internal static string LabelImportProjectSelectControl_m_labelGlobalLabelSection_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_m_labelGlobalLabelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No path.
        /// </summary>
        internal static string LabelImportProjectSelectControl_NoSettingPath {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectControl_NoSettingPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Comment.
        /// </summary>
        internal static string LabelImportProjectSelectForm_m_devicecomment_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectForm_m_devicecomment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Label.
        /// </summary>
        internal static string LabelImportProjectSelectForm_m_globallabel_Text {
            get {
                return ResourceManager.GetString("LabelImportProjectSelectForm_m_globallabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Tag.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_DeviceTag {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_DeviceTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access destination.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_columnAccessDevice_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_columnAccessDevice_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_columnElementName_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_columnElementName_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data type.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_columnLabelDataType_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_columnLabelDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device/Buffer memory.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_columnLabelDeviceMemory_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_columnLabelDeviceMemory_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_columnType_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_columnType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TagName list.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TagName.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release relation relationship.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_RelationRelease {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_RelationRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Add.
        /// </summary>
        internal static string LabelUpdateDataSelectControl_Update {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectControl_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding device comment.
        /// </summary>
        internal static string LabelUpdateDataSelectForm_Text {
            get {
                return ResourceManager.GetString("LabelUpdateDataSelectForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access destination.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_columnLabelAccessDevice_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_columnLabelAccessDevice_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Not specified).
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_columnLabelAccessDeviceEdit_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common setting.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_columnLabelAccessDeviceEdit_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_columnLabelAccessDeviceEdit_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project name.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_columnLabelProjectName_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_columnLabelProjectName_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Pass.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_columnLabelProjectPath_HeaderText {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_columnLabelProjectPath_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit TagName column.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TagName.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project to update.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_labelUpdateProject_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_labelUpdateProject_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_radioUpdateProject_All_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_radioUpdateProject_All_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify each project.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_m_radioUpdateProject_Specify_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_m_radioUpdateProject_Specify_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No path.
        /// </summary>
        internal static string LabelUpdateProjectSelectControl_NoSettingPath {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectControl_NoSettingPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add filed from GX Works3.
        /// </summary>
        internal static string LabelUpdateProjectSelectForm_Text {
            get {
                return ResourceManager.GetString("LabelUpdateProjectSelectForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the address of the FA site.
        /// </summary>
        internal static string MainCommon_FASiteURL {
            get {
                return ResourceManager.GetString("MainCommon_FASiteURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory change the display mode when displaying the MatrixLED window.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_checkForceChange_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_checkForceChange_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color is distinguished according to color and color change state.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_checkHighlightDisplay_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_checkHighlightDisplay_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MatrixLED window can be set.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Display Mode when launching.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_labelDefaultDisplayMode_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_labelDefaultDisplayMode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MatrixLED window display mode.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Befor setting MatrixLED window.
        /// </summary>
        internal static string MatrixLEDSettingControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("MatrixLEDSettingControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other error has occured.
        ///Please contact the operation support center or the administrator..
        /// </summary>
        internal static string MessageHelper_Message_Other {
            get {
                return ResourceManager.GetString("MessageHelper_Message_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        internal static string MessageHelper_Title_Comfirm {
            get {
                return ResourceManager.GetString("MessageHelper_Title_Comfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string MessageHelper_Title_Error {
            get {
                return ResourceManager.GetString("MessageHelper_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string MessageHelper_Title_Information {
            get {
                return ResourceManager.GetString("MessageHelper_Title_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CH1（NET/10）.
        /// </summary>
        internal static string NetworkSettingControl_CH1 {
            get {
                return ResourceManager.GetString("NetworkSettingControl_CH1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CH2（OP)）.
        /// </summary>
        internal static string NetworkSettingControl_CH2 {
            get {
                return ResourceManager.GetString("NetworkSettingControl_CH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string NetworkSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string NetworkSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use.
        /// </summary>
        internal static string NetworkSettingControl_m_checkUseCH1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_checkUseCH1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use.
        /// </summary>
        internal static string NetworkSettingControl_m_checkUseCH2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_checkUseCH2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network setting can be set.
        /// </summary>
        internal static string NetworkSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel.
        /// </summary>
        internal static string NetworkSettingControl_m_labelCH1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelCH1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel.
        /// </summary>
        internal static string NetworkSettingControl_m_labelCH2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelCH2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelDefaultGateway_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelDefaultGateway_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelDefaultGateway1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelDefaultGateway1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelDefaultGateway2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelDefaultGateway2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hostname.
        /// </summary>
        internal static string NetworkSettingControl_m_labelHostName_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelHostName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLC Side IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelIPAddress1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelIPAddress1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLC Side IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelIPAddress2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelIPAddress2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close this window to valid after launch Windows.
        /// </summary>
        internal static string NetworkSettingControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secondary Gateway IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelSecondaryGateway1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelSecondaryGateway1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secondary Gateway IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelSecondaryGateway2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelSecondaryGateway2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting Section.
        /// </summary>
        internal static string NetworkSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Mask IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelSubnetMask1_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelSubnetMask1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Mask IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_labelSubnetMask2_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelSubnetMask2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before setting network.
        /// </summary>
        internal static string NetworkSettingControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway.
        /// </summary>
        internal static string NetworkSettingControl_m_toolTipDefaultGateway_Title {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_toolTipDefaultGateway_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Name.
        /// </summary>
        internal static string NetworkSettingControl_m_toolTipHostName_Title {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_toolTipHostName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLC Side IP Address.
        /// </summary>
        internal static string NetworkSettingControl_m_toolTipIpAddress_Title {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_toolTipIpAddress_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Marks.
        /// </summary>
        internal static string NetworkSettingControl_m_toolTipSubnetMask_Title {
            get {
                return ResourceManager.GetString("NetworkSettingControl_m_toolTipSubnetMask_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GX Works3 project file|*.gxw3；*.gx3|All Files|*.*.
        /// </summary>
        internal static string OpenFileDialog_Project_Filter {
            get {
                return ResourceManager.GetString("OpenFileDialog_Project_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculation.
        /// </summary>
        internal static string OperationTreeControl_Arithmetic {
            get {
                return ResourceManager.GetString("OperationTreeControl_Arithmetic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subsituting.
        /// </summary>
        internal static string OperationTreeControl_Assign {
            get {
                return ResourceManager.GetString("OperationTreeControl_Assign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary operation.
        /// </summary>
        internal static string OperationTreeControl_Bit {
            get {
                return ResourceManager.GetString("OperationTreeControl_Bit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion.
        /// </summary>
        internal static string OperationTreeControl_Convert {
            get {
                return ResourceManager.GetString("OperationTreeControl_Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DateTime.
        /// </summary>
        internal static string OperationTreeControl_DateTime {
            get {
                return ResourceManager.GetString("OperationTreeControl_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ASCII character handling.
        /// </summary>
        internal static string OperationTreeControl_String {
            get {
                return ResourceManager.GetString("OperationTreeControl_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        internal static string Performance_ClearButton_CellValue {
            get {
                return ResourceManager.GetString("Performance_ClearButton_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string PerformanceStateControl_m_closeButton_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_closeButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device access time.
        /// </summary>
        internal static string PerformanceStateControl_m_deviceAccessTime_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_deviceAccessTime_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access performance.
        /// </summary>
        internal static string PerformanceStateControl_m_performanceStateOutline_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_performanceStateOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access performance.
        /// </summary>
        internal static string PerformanceStateControl_m_performanceStateTitle_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_performanceStateTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string PerformanceStateControl_m_renew_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_renew_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server access time.
        /// </summary>
        internal static string PerformanceStateControl_m_severAccessTime_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_severAccessTime_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger buffer stay.
        /// </summary>
        internal static string PerformanceStateControl_m_triggerBufferState_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl_m_triggerBufferState_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string PerformanceStateControl1st_m_closeButton_Text {
            get {
                return ResourceManager.GetString("PerformanceStateControl1st_m_closeButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access performance.
        /// </summary>
        internal static string PerformanceStateForm_Text {
            get {
                return ResourceManager.GetString("PerformanceStateForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access performance.
        /// </summary>
        internal static string PerformanceStateForm_Text_1st {
            get {
                return ResourceManager.GetString("PerformanceStateForm_Text_1st", resourceCulture);
            }
        }
    }
}
