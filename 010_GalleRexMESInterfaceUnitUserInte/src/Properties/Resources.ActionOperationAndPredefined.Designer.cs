namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   ActionMismatchControl_m_columnActionWaitDoneSourceDataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_columnActionWaitDoneSourceDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_columnActionWaitDoneSourceDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_exceptionBehaviorOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_exceptionBehaviorOutline_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_exceptionBehaviorOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_exceptionBehaviorTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_exceptionBehaviorTitle_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_exceptionBehaviorTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_exceptionNoticeOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_exceptionNoticeOutline_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_exceptionNoticeOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_exceptionNoticeTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_exceptionNoticeTitle_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_exceptionNoticeTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_hopeValueOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_hopeValueOutline_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_hopeValueOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_hopeValueTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_hopeValueTitle_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_hopeValueTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_menuClearNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_menuCopyNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_menuDeleteNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_menuEditNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_menuPasteNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_okButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_okButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_presenceExceptionNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_presenceExceptionNotice_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_presenceExceptionNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_presenceJudgeValue-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_presenceJudgeValue_Text {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_presenceJudgeValue_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_tableMismatch-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_tableMismatch_Rows0 {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_tableMismatch_Rows0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchControl_m_tableMismatch-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchControl_m_tableMismatch_Rows1 {
            get {
                return ResourceManager.GetString("ActionMismatchControl_m_tableMismatch_Rows1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionMismatchForm-Retrieve localized string such as.
        /// </summary>
        internal static string ActionMismatchForm_Text {
            get {
                return ResourceManager.GetString("ActionMismatchForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_buttonCancel-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_buttonDeleteOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_buttonDeleteOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_buttonDeleteOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_buttonOK-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationArrow-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationArrow_CellValue {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationArrow_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationArrow_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationArrow_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationArrow_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationOperationType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationOperationType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationOperationType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSrc1Data_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSrc1Data_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSrc1Data_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSrc1DataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSrc1DataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSrc1DataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSrc2Data_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSrc2Data_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSrc2Data_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSrc2DataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSrc2DataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSrc2DataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSubData_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSubData_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSubData_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_columnOperationSubDataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_columnOperationSubDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_columnOperationSubDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_gridOperation_TopLeft-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_gridOperation_TopLeft {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_gridOperation_TopLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_labelCaption-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_labelNote - Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_labelNote_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_labelNote_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_labelSection - Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_menuClearOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_menuClearOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_menuClearOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_menuCopyOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_menuCopyOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_menuCopyOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_menuDeleteOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_menuDeleteOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_menuDeleteOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_menuEditOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_menuEditOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_menuEditOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_m_menuPasteOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_m_menuPasteOperation_Text {
            get {
                return ResourceManager.GetString("ActionOperationControl_m_menuPasteOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_And-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_And {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_And", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Assign-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Assign {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Assign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Concat-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Concat {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Concat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Date2Str-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Date2Str {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Date2Str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_DateAdd-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_DateAdd {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_DateAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_DateDiff-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_DateDiff {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_DateDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_DateElem-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_DateElem {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_DateElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Div-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Div {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Div", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Int2Str-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Int2Str {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Int2Str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Left-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Left {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Length-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Length {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Lower-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Lower {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Lower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_LShift-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_LShift {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_LShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_LTrim-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_LTrim {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_LTrim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Minus-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Minus {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Minus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Mod-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Mod {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Mod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Mul-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Mul {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Mul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_NotSet-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_NotSet {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_NotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Or-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Or {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Plus-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Plus {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Plus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Real2Str-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Real2Str {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Real2Str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Right-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Right {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_RShift-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_RShift {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_RShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_RTrim-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_RTrim {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_RTrim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Str2Date-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Str2Date {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Str2Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Str2Int-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Str2Int {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Str2Int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Str2Real-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Str2Real {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Str2Real", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Upper-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Upper {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Upper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationControl_Note_Xor-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationControl_Note_Xor {
            get {
                return ResourceManager.GetString("ActionOperationControl_Note_Xor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOperationForm-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOperationForm_Text {
            get {
                return ResourceManager.GetString("ActionOperationForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_cancelButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_checkNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_checkNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_checkNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_checkSelect-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_checkSelect_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_checkSelect_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_columnNoticeArrow_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_columnNoticeArrow_HeaderText {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_columnNoticeArrow_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_columnNoticeDstData_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_columnNoticeDstData_HeaderText {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_columnNoticeDstData_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_columnNoticeDstDataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_columnNoticeDstDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_columnNoticeDstDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_columnNoticeSrcData_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_columnNoticeSrcData_HeaderText {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_columnNoticeSrcData_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_columnNoticeSrcDataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_columnNoticeSrcDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_columnNoticeSrcDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelBehavior-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelBehavior_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelBehavior_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelCaptionBehavior-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelCaptionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelCaptionBehavior_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelCaptionNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelCaptionNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelCaptionNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelCaptionOption-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelCaptionOption_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelCaptionOption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelSectionBehavior-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelSectionBehavior_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelSectionBehavior_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelSectionNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelSectionNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelSectionNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_labelSectionOption-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_labelSectionOption_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_labelSectionOption_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_menuClearNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_menuCopyNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_menuCopyNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_menuCopyNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_menuDeleteNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_menuDeleteNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_menuDeleteNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_menuEditNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_menuEditNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_menuEditNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_menuPasteNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_menuPasteNotice_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_menuPasteNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_okButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_okButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_toolTipBehavior_Title-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_toolTipBehavior_Title {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_toolTipBehavior_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowControl_m_toolTipOption_Title-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowControl_m_toolTipOption_Title {
            get {
                return ResourceManager.GetString("ActionOverflowControl_m_toolTipOption_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionOverflowForm-Retrieve localized string such as.
        /// </summary>
        internal static string ActionOverflowForm_Text {
            get {
                return ResourceManager.GetString("ActionOverflowForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_cancelButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobMainProcessActionKind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobMainProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobMainProcessActionKind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobMainProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobMainProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobMainProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobPostProcessActionkind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobPostProcessActionkind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobPostProcessActionkind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobPostProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobPostProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobPostProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobPreProcessActionKind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobPreProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobPreProcessActionKind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_columnJobPreProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_columnJobPreProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_columnJobPreProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_mainActionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_mainActionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_mainActionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_mainActionListDataGridView_TopLeft-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_mainActionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_mainActionListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_mainProcessPage_Text-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_mainProcessPage_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_mainProcessPage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_okButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_okButton_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_okButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_postActionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_postActionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_postActionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_postActionListDataGridView_TopLeft-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_postActionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_postActionListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_postProcess_Text-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_postProcess_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_postProcess_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_preActionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_preActionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_preActionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_preActionListDataGridView_TopLeft-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_preActionListDataGridView_TopLeft {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_preActionListDataGridView_TopLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_preProcessPage_Text-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_preProcessPage_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_preProcessPage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_quotationActionOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_quotationActionOutline_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_quotationActionOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_quotationActionTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_quotationActionTitle_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_quotationActionTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_quotationJob_Text-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_quotationJob_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_quotationJob_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_quotationJobOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_quotationJobOutline_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_quotationJobOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedControl_m_quotationJobTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedControl_m_quotationJobTitle_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedControl_m_quotationJobTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedForm-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedForm_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedMainProcessControl_m_actionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedMainProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedMainProcessControl_m_actionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedMainProcessControl_m_columnJobMainProcessActionKind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedMainProcessControl_m_columnJobMainProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedMainProcessControl_m_columnJobMainProcessActionKind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedMainProcessControl_m_columnJobMainProcessComment-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedMainProcessControl_m_columnJobMainProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedMainProcessControl_m_columnJobMainProcessComment_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedMainProcessControl_m_columnJobMainProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedMainProcessControl_m_columnJobMainProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedMainProcessControl_m_columnJobMainProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPostProcessControl_m_actionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPostProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedPostProcessControl_m_actionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPostProcessControl_m_columnJobPostProcessActionkind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPostProcessControl_m_columnJobPostProcessActionkind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPostProcessControl_m_columnJobPostProcessActionkind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPostProcessControl_m_columnJobPostProcessComment-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPostProcessControl_m_columnJobPostProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPostProcessControl_m_columnJobPostProcessComment_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPostProcessControl_m_columnJobPostProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPostProcessControl_m_columnJobPostProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPostProcessControl_m_columnJobPostProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPreProcessControl_m_actionList-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPreProcessControl_m_actionList_Text {
            get {
                return ResourceManager.GetString("ActionPredefinedPreProcessControl_m_actionList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPreProcessControl_m_columnJobPreProcessActionKind-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPreProcessControl_m_columnJobPreProcessActionKind_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPreProcessControl_m_columnJobPreProcessActionKind_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPreProcessControl_m_columnJobPreProcessComment-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPreProcessControl_m_columnJobPreProcessComment_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPreProcessControl_m_columnJobPreProcessComment_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionPredefinedPreProcessControl_m_columnJobPreProcessContent-Retrieve localized string such as.
        /// </summary>
        internal static string ActionPredefinedPreProcessControl_m_columnJobPreProcessContent_HeaderText {
            get {
                return ResourceManager.GetString("ActionPredefinedPreProcessControl_m_columnJobPreProcessContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_actionDBCom-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_actionDBCom_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_actionDBCom_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_actionExternalCom-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_actionExternalCom_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_actionExternalCom_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_actionOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_actionOperation_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_actionOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_actionPredefined-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_actionPredefined_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_actionPredefined_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_buttonExplanation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_buttonExplanation_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_buttonExplanation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_buttonExplanationActionDBCom-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_buttonExplanationActionDBCom_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_buttonExplanationActionDBCom_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_buttonExplanationActionExternalCom-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_buttonExplanationActionExternalCom_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_buttonExplanationActionExternalCom_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_buttonExplanationActionOperation-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_buttonExplanationActionOperation_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_buttonExplanationActionOperation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_buttonExplanationActionPredefined-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_buttonExplanationActionPredefined_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_buttonExplanationActionPredefined_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_cancelButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_cancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_selectActionOutline-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_selectActionOutline_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_selectActionOutline_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_m_selectActionTitle-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_m_selectActionTitle_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_m_selectActionTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_WindowTitleMain-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_WindowTitleMain_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_WindowTitleMain_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_WindowTitlePost-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_WindowTitlePost_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_WindowTitlePost_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionSelectForm_WindowTitlePre-Retrieve localized string such as.
        /// </summary>
        internal static string ActionSelectForm_WindowTitlePre_Text {
            get {
                return ResourceManager.GetString("ActionSelectForm_WindowTitlePre_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_CheckedJudge-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_CheckedJudge {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_CheckedJudge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_CheckedWaitDone-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_CheckedWaitDone {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_CheckedWaitDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_cancelButton-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_cancelButton_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_cancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_checkBoxWaitDone-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_checkBoxWaitDone_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_checkBoxWaitDone_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_columnActionWaitDoneData_HeaderText-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_columnActionWaitDoneData_HeaderText {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_columnActionWaitDoneData_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_columnActionWaitDoneDataType-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_columnActionWaitDoneDataType_HeaderText {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_columnActionWaitDoneDataType_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_columnActionWaitDoneNoticeData-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_columnActionWaitDoneNoticeData_HeaderText {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_columnActionWaitDoneNoticeData_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_columnActionWaitDoneNoticeDatatype-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_columnActionWaitDoneNoticeDatatype_HeaderText {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_columnActionWaitDoneNoticeDatatype_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_judgeValueHopeValue-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_judgeValueHopeValue_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_judgeValueHopeValue_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_menuClearJudge-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_menuClearJudge_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuClearJudge_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_menuClearNotice-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_menuClearNotice_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuClearNotice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ActionWaitDoneControl_m_menuCopyJudge-Retrieve localized string such as.
        /// </summary>
        internal static string ActionWaitDoneControl_m_menuCopyJudge_Text {
            get {
                return ResourceManager.GetString("ActionWaitDoneControl_m_menuCopyJudge_Text", resourceCulture);
            }
        }
    }
}
