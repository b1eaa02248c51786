namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {

        internal static string ActionDBComOptionMultiSelectControl_m_checkSubstitution_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_checkSubstitution_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_columnMaxData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_columnMaxData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_columnMaxDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_columnMaxDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_gridMax_Max {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_gridMax_Max", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_gridTarget_Select {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_gridTarget_Select", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_gridTarget_Target {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_gridTarget_Target", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelCaptionClear_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelCaptionClear_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelCaptionMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelCaptionMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelCaptionNull_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelCaptionNull_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelSectionClear_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelSectionClear_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelSectionMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelSectionMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelSectionNull_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelSectionNull_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuClearMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuClearMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuCopyMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuCopyMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuDeleteMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuDeleteMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuEditMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuEditMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuPasteMax_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuPasteMax_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionMultiSelectControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionMultiSelectControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_checkReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_checkReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_columnReturnData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_columnReturnData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_columnReturnDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_columnReturnDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_labelCaptionReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_labelCaptionReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_labelSectionReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_labelSectionReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_menuClearReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_menuClearReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_menuCopyReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_menuCopyReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_menuDeleteReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_menuDeleteReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_menuEditReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_menuEditReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionProcedureControl_m_menuPasteReturn_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionProcedureControl_m_menuPasteReturn_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_checkSubstitution_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_checkSubstitution_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_labelCaptionNull_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_labelCaptionNull_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_labelSectionNull_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_labelSectionNull_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionSelectControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionSelectControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_checkTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_checkTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_columnTargetData_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_columnTargetData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_columnTargetDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_columnTargetDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_labelCaptionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_labelCaptionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_labelSectionTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_labelSectionTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_menuClearTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_menuClearTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_menuCopyTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_menuCopyTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_menuDeleteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_menuDeleteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_menuEditTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_menuEditTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComOptionUpdateControl_m_menuPasteTarget_Text {
            get {
                return ResourceManager.GetString("ActionDBComOptionUpdateControl_m_menuPasteTarget_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_columnActionSortAccessFieldName_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_columnActionSortAccessFieldName_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_columnActionSortOrder_HeaderText {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_columnActionSortOrder_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_deleteButton_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_deleteButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_gridSort_TopLeft {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_gridSort_TopLeft", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_menuClearSort_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_menuClearSort_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_menuCopySort_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_menuCopySort_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_menuDeleteSort_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_menuDeleteSort_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_menuEditSort_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_menuEditSort_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_menuPasteSort_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_menuPasteSort_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_sortDataOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_sortDataOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_sortDataTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_sortDataTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_tableOrder_Rows0 {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_tableOrder_Rows0", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_tableOrder_Rows1 {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_tableOrder_Rows1", resourceCulture);
            }
        }
        
        internal static string ActionDBComSortControl_m_tableOrder_Rows2 {
            get {
                return ResourceManager.GetString("ActionDBComSortControl_m_tableOrder_Rows2", resourceCulture);
            }
        }
        
        internal static string ActionDBComSQLControl_m_actionSQLTitle_Text {
            get {
                return ResourceManager.GetString("ActionDBComSQLControl_m_actionSQLTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionDBComSQLControl_m_sqlOutline_Text {
            get {
                return ResourceManager.GetString("ActionDBComSQLControl_m_sqlOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsBackNumNotice_NotNotice {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsBackNumNotice_NotNotice", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsNumJudgement_Judgement {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsNumJudgement_Judgement", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsNumJudgement_NoJudgement {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsNumJudgement_NoJudgement", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsOption {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsOption", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsProgramRetuen_NotWait {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsProgramRetuen_NotWait", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsProgramRetuen_Wait {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsProgramRetuen_Wait", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatch_NotUse {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatch_NotUse", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatch_Use {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatch_Use", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatchBehavoir_ActionError {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatchBehavoir_ActionError", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatchBehavoir_NextAction {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatchBehavoir_NextAction", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatchNotice_Notice {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatchNotice_Notice", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_ContentsUnmatchNotice_NotNotice {
            get {
                return ResourceManager.GetString("ActionExternalComControl_ContentsUnmatchNotice_NotNotice", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_accessServer_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_accessServer_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_accessServerOutline_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_accessServerOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_accessServerTitle_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_accessServerTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_apServerBase_Font {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_apServerBase_Font", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_apServerBase_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_apServerBase_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_buttonAccessServer_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_buttonAccessServer_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_changeButton_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_changeButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_changeButtonMismatch_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_changeButtonMismatch_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_clearStay_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_clearStay_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_clearStayOutline_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_clearStayOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_clearStayTitle_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_clearStayTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_mesInterfaceUnitBase_Font {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_mesInterfaceUnitBase_Font", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_mesInterfaceUnitBase_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_mesInterfaceUnitBase_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_mismacthOutline_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_mismacthOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_mismatch_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_mismatch_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_mismatchTitle_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_mismatchTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_playCommand_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_playCommand_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_playCommandOutline_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_playCommandOutline_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_playCommandTitle_Text {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_playCommandTitle_Text", resourceCulture);
            }
        }
        
        internal static string ActionExternalComControl_m_toolTipPlayCommand_Title {
            get {
                return ResourceManager.GetString("ActionExternalComControl_m_toolTipPlayCommand_Title", resourceCulture);
            }
        }
        
        internal static string ActionExternalComForm_Text {
            get {
                return ResourceManager.GetString("ActionExternalComForm_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_checkNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_checkNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_checkSelect_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_checkSelect_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_columnNoticeArrow_HeaderText {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_columnNoticeArrow_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_columnNoticeDstData_HeaderText {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_columnNoticeDstData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_columnNoticeDstDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_columnNoticeDstDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_columnNoticeSrcData_HeaderText {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_columnNoticeSrcData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_columnNoticeSrcDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_columnNoticeSrcDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelBehavior_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelCaptionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelCaptionBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelCaptionNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelCaptionNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelCaptionOption_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelCaptionOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelSectionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelSectionBehavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelSectionNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelSectionNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_labelSectionOption_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_labelSectionOption_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_okButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_toolTipBehavior_Title {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_toolTipBehavior_Title", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberControl_m_toolTipOption_Title {
            get {
                return ResourceManager.GetString("ActionGetNumberControl_m_toolTipOption_Title", resourceCulture);
            }
        }
        
        internal static string ActionGetNumberForm_Text {
            get {
                return ResourceManager.GetString("ActionGetNumberForm_Text", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_behavior_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_behavior_Text", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_columnActionWaitDoneDestinationData_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneDestinationData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_columnActionWaitDoneDestinationDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneDestinationDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_columnActionWaitDoneHopeValueData_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneHopeValueData_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_columnActionWaitDoneHopeValueDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneHopeValueDataType_HeaderText", resourceCulture);
            }
        }
        
        internal static string ActionMismatchControl_m_columnActionWaitDoneSourceData_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneSourceData_HeaderText", resourceCulture);
            }
        }
    }
}
