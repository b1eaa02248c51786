namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    using System.Data;
    using System.Text;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用してリソースから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        internal static string ActionDBComControl_m_insertOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_insertOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_insertPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_insertPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_mesInterface_Font {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_mesInterface_Font", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_mesInterface_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_mesInterface_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_multiInsertOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_multiInsertOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_multiInsertPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_multiInsertPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_multiSelectOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_multiSelectOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_multiSelectPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_multiSelectPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_narrowPage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_narrowPage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_noticePage_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_noticePage_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_selectOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_selectOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_storedProcedureOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_storedProcedureOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_m_updateOption_Text {
            get {
                return ResourceManager.GetString("ActionDBComControl_m_updateOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_StatusBar_Text1 {
            get {
                return ResourceManager.GetString("ActionDBComControl_StatusBar_Text1", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_StatusBar_Text2 {
            get {
                return ResourceManager.GetString("ActionDBComControl_StatusBar_Text2", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_StatusBar_Text3 {
            get {
                return ResourceManager.GetString("ActionDBComControl_StatusBar_Text3", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_StatusBar_Text4 {
            get {
                return ResourceManager.GetString("ActionDBComControl_StatusBar_Text4", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_tableType_accessProcedure {
            get {
                return ResourceManager.GetString("ActionDBComControl_tableType_accessProcedure", resourceCulture);
            }
        }
        
        internal static string ActionDBComControl_tableType_accessTable {
            get {
                return ResourceManager.GetString("ActionDBComControl_tableType_accessTable", resourceCulture);
            }
        }
        
        internal static string ActionDBComForm_Text {
            get {
                return ResourceManager.GetString("ActionDBComForm_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComInsertControl_m_errorTiming_Text {
            get {
                return ResourceManager.GetString("ActionDBComInsertControl_m_errorTiming_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComInsertControl_m_insert_Text {
            get {
                return ResourceManager.GetString("ActionDBComInsertControl_m_insert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComInsertControl_m_insertExplanation_Text {
            get {
                return ResourceManager.GetString("ActionDBComInsertControl_m_insertExplanation_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComInsertControl_m_insertOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComInsertControl_m_insertOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComInsertControl_m_insertTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComInsertControl_m_insertTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_appointMaxRecord_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_appointMaxRecord_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_assignmentDefaultValue_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_assignmentDefaultValue_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_columnActionMultiSelectMESData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_columnActionMultiSelectMESData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_columnActionMultiSelectMESDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_columnActionMultiSelectMESDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_maxRecord_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_maxRecord_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_maxRecordExplanation_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_maxRecordExplanation_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_maxRecordOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_maxRecordOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_maxRecordTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_maxRecordTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_notYetAssignment_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_notYetAssignment_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_notYetAssignmentOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_notYetAssignmentOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComMultiSelectControl_m_notYetAssignmentTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComMultiSelectControl_m_notYetAssignmentTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionCondition_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionCondition_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionNarrowAccessFieldDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionNarrowAccessFieldDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionNarrowAccessFieldName_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionNarrowAccessFieldName_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionNarrowJoin_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionNarrowJoin_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionNarrowMESData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionNarrowMESData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_columnActionNarrowMESDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_columnActionNarrowMESDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_gridNarrow_TopLeft {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_gridNarrow_TopLeft", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_menuClearNarrow_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_menuClearNarrow_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_menuCopyNarrow_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_menuCopyNarrow_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_menuDeleteNarrow_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_menuDeleteNarrow_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_menuEditNarrow_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_menuEditNarrow_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_menuPasteNarrow_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_menuPasteNarrow_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_narrowDataList_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_narrowDataList_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_narrowDataOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_narrowDataOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_narrowDataTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_narrowDataTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_sumInsertButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_sumInsertButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_tableJoin_Rows0 {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_tableJoin_Rows0", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_tableJoin_Rows1 {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_tableJoin_Rows1", resourceCulture);
            }
        }
        
        internal static string ActionDBComNarrowControl_m_tableJoin_Rows2 {
            get {
                return ResourceManager.GetString("ActionDBComNarrowControl_m_tableJoin_Rows2", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_Delimiter {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_Delimiter", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_MultiBehavior {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_MultiBehavior", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_MultiSelect {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_MultiSelect", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_NoTargetBehavior {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_NoTargetBehavior", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_NoTargetClear {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_NoTargetClear", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_NoTargetClear_MultiSelect {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_NoTargetClear_MultiSelect", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_NoTargetInsert {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_NoTargetInsert", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_Notice {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_Notice", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_OverflowBehavior {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_OverflowBehavior", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_Contents_OverflowSelect {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_Contents_OverflowSelect", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsMultiBehavior_Failure {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsMultiBehavior_Failure", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsMultiBehavior_Interrupt {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsMultiBehavior_Interrupt", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsMultiBehavior_Success {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsMultiBehavior_Success", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsMultiSelect_NotSelect {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsMultiSelect_NotSelect", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsMultiSelect_Select {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsMultiSelect_Select", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetBehavior_Failure {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetBehavior_Failure", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetBehavior_Interrupt {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetBehavior_Interrupt", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetBehavior_Success {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetBehavior_Success", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetClear_Clear {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetClear_Clear", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetClear_NotClear {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetClear_NotClear", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetInsert_Insert {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetInsert_Insert", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNoTargetInsert_NotInsert {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNoTargetInsert_NotInsert", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNotice_Notice {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNotice_Notice", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsNotice_NotNotice {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsNotice_NotNotice", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsOverflowBehavior_Failure {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsOverflowBehavior_Failure", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsOverflowBehavior_Interrupt {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsOverflowBehavior_Interrupt", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsOverflowBehavior_Success {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsOverflowBehavior_Success", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsOverflowSelect_NotSelect {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsOverflowSelect_NotSelect", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_ContentsOverflowSelect_Select {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_ContentsOverflowSelect_Select", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_getNumberChangeButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_getNumberChangeButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_getNumberException_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_getNumberException_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_getNumberOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_getNumberOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_GetNumberTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_GetNumberTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_overflowChangeButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_overflowChangeButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_overflowException_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_overflowException_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_overflowOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_overflowOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_overflowTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_overflowTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_zeroNumberChangeButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_zeroNumberChangeButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_zeroNumberException_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_zeroNumberException_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_zeroNumberOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_zeroNumberOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComNoticeControl_m_zeroNumberTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComNoticeControl_m_zeroNumberTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionDeleteControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionDeleteControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionInsertControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionInsertControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_checkInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_checkInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_columnInsertData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_columnInsertData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_columnInsertDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_columnInsertDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_gridInsert_Insert {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_gridInsert_Insert", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_gridTarget_Target {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_gridTarget_Target", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_labelCaptionInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_labelCaptionInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_labelSectionInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_labelSectionInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuClearInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuClearInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuCopyInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuCopyInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuDeleteInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuDeleteInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuEditInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuEditInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuPasteInsert_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuPasteInsert_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiInsertControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiInsertControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_checkClear_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_checkClear_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_checkMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_checkMax_Text", resourceCulture);
            }
        }
    }
}
