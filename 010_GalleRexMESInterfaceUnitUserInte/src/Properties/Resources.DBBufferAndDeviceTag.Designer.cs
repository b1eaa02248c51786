namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties
{
	internal partial class Resources
	{
		internal static string DBBufferConfigControl_m_menuDeleteRequest_Text
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_menuDeleteRequest_Text", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_menuEditNotice_Text
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_menuEditNotice_Text", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_menuEditRequest_Text
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_menuEditRequest_Text", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_menuPasteNotice_Text
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_menuPasteNotice_Text", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_menuPasteRequest_Text
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_menuPasteRequest_Text", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_toolTipCapacity
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_toolTipCapacity", resourceCulture); }
		}

		internal static string DBBufferConfigControl_m_toolTipDBBufferName
		{
			get { return ResourceManager.GetString("DBBufferConfigControl_m_toolTipDBBufferName", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_buttonCancel_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_buttonCancel_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_buttonOK_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_buttonOK_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_labelTitle_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_labelTitle_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_tabPageDBBuffer1_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_tabPageDBBuffer1_Text", resourceCulture); }
		}

		internal static string DBBufferSettingControl_m_tabPageDBBuffer2_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingControl_m_tabPageDBBuffer2_Text", resourceCulture); }
		}

		internal static string DBBufferSettingForm_Text
		{
			get { return ResourceManager.GetString("DBBufferSettingForm_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_buttonCancel_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_buttonCancel_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_buttonOK_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_buttonOK_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_buttonUpdate_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_buttonUpdate_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_columnDataType_HeaderText
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_columnDataType_HeaderText", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_columnDBFieldName_HeaderText
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_columnDBFieldName_HeaderText", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_grid_TopLeft
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_grid_TopLeft", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DBFieldBrowseForm_Text
		{
			get { return ResourceManager.GetString("DBFieldBrowseForm_Text", resourceCulture); }
		}

		internal static System.Drawing.Bitmap DBMultiInsert
		{
			get
			{
				object image = ResourceManager.GetObject("DBMultiInsert", resourceCulture);
				return (System.Drawing.Bitmap)image;
			}
		}

		internal static string DBTableBrowseControl_m_buttonCancel_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_buttonCancel_Text", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_buttonOK_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_buttonOK_Text", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_buttonUpdate_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_buttonUpdate_Text", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_columnDBTableName_HeaderText
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_columnDBTableName_HeaderText", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_grid_TopLeft
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_grid_TopLeft", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DBTableBrowseControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DBTableBrowseForm_Text
		{
			get { return ResourceManager.GetString("DBTableBrowseForm_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_buttonCancel_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_buttonCancel_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_buttonOK_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_buttonOK_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_checkUseArrayBlockSize_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_checkUseArrayBlockSize_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_labelArrayBlockSize_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_labelArrayBlockSize_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_labelArraySize_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_labelArraySize_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_labelArrayType_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_labelArrayType_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_toolTipArrayBlockSize
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_toolTipArrayBlockSize", resourceCulture); }
		}

		internal static string DeviceTagArraySettingControl_m_toolTipArraySize
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingControl_m_toolTipArraySize", resourceCulture); }
		}

		internal static string DeviceTagArraySettingForm_Text
		{
			get { return ResourceManager.GetString("DeviceTagArraySettingForm_Text", resourceCulture); }
		}

		internal static string DeviceTagCommon_AccessDevice_Add
		{
			get { return ResourceManager.GetString("DeviceTagCommon_AccessDevice_Add", resourceCulture); }
		}

		internal static string DeviceTagControl_StatusBar_Text1
		{
			get { return ResourceManager.GetString("DeviceTagControl_StatusBar_Text1", resourceCulture); }
		}

		internal static string DeviceTagControl_StatusBar_Text2
		{
			get { return ResourceManager.GetString("DeviceTagControl_StatusBar_Text2", resourceCulture); }
		}

		internal static string DeviceTagControl_StatusBar_Text3
		{
			get { return ResourceManager.GetString("DeviceTagControl_StatusBar_Text3", resourceCulture); }
		}

		internal static string DeviceTagControl_StatusBar_Text4
		{
			get { return ResourceManager.GetString("DeviceTagControl_StatusBar_Text4", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_ArraySetting_Block
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_ArraySetting_Block", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_ArraySetting_BlockSize
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_ArraySetting_BlockSize", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_ArraySetting_Continuous
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_ArraySetting_Continuous", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_ArraySetting_NotUse
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_ArraySetting_NotUse", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_DefaultDeviceTagName
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_DefaultDeviceTagName", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_DefaultElementName
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_DefaultElementName", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_buttonArraySetting_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_buttonArraySetting_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_buttonCancel_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_buttonCancel_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_buttonDeleteElement_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_buttonDeleteElement_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_buttonOK_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_buttonOK_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_checkUseArray_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_checkUseArray_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_checkWriteProtect_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_checkWriteProtect_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementAccessDevice_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementAccessDevice_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementAccessDeviceEdit_CellValue
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementAccessDeviceEdit_CellValue", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementAccessDeviceEdit_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementAccessDeviceEdit_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementDataType_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementDataType_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementDeviceHeadEdit_CellValue
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementDeviceHeadEdit_CellValue", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementDeviceHeadEdit_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementDeviceHeadEdit_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementImage_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementImage_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementMemoryArray_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementMemoryArray_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementMemoryHead_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementMemoryHead_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementMemoryTail_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementMemoryTail_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementName_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementName_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnElementStringSize_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnElementStringSize_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_columnTagArraySize_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_columnTagArraySize_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_deviceTagList_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_deviceTagList_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_gridElement_TopLeft
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_gridElement_TopLeft", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelArrayElementNumber_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelArrayElementNumber_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelArraySetting_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelArraySetting_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelComment_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelComment_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelDeviceTagName_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelDeviceTagName_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelSectionArray_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelSectionArray_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_labelSectionWriteProtect_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_labelSectionWriteProtect_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuClear_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuClear_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuCopy_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuCopy_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuDelete_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuDelete_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuEdit_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuEdit_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuImportDeviceComment_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuImportDeviceComment_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuImportGlobalLabel_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuImportGlobalLabel_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuPaste_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuPaste_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_menuReleaseRelationGlobalLabel_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_menuReleaseRelationGlobalLabel_Text", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_tableAccessDevice_Rows0
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_tableAccessDevice_Rows0", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_toolTipDeviceTagName_Title
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_toolTipDeviceTagName_Title", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_toolTipUseArray_Title
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_toolTipUseArray_Title", resourceCulture); }
		}

		internal static string DeviceTagSettingControl_m_toolTipWriteProtect_Title
		{
			get { return ResourceManager.GetString("DeviceTagSettingControl_m_toolTipWriteProtect_Title", resourceCulture); }
		}

		internal static string DeviceTagSettingForm_Text
		{
			get { return ResourceManager.GetString("DeviceTagSettingForm_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArraySize_NotUse
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArraySize_NotUse", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArraySize_Use
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArraySize_Use", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArrayType_Block
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArrayType_Block", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArrayType_BlockSize
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArrayType_BlockSize", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArrayType_Continuous
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArrayType_Continuous", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_ArrayType_NotUse
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_ArrayType_NotUse", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_buttonDelete_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_buttonDelete_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_buttonEdit_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_buttonEdit_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_buttonHome_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_buttonHome_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_columnArraySize_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_columnArraySize_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_columnArrayType_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_columnArrayType_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_columnComment_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_columnComment_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_columnDeviceTagName_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_columnDeviceTagName_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_columnWriteProtect_HeaderText
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_columnWriteProtect_HeaderText", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_grid_TopLeft
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_grid_TopLeft", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_labelCaption_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_labelCaption_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_labelSection_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_labelSection_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_labelTitle_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_labelTitle_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_menuAddCopy_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_menuAddCopy_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_menuDelete_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_menuDelete_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_m_menuEdit_Text
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_m_menuEdit_Text", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_StatusBar_Text1
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_StatusBar_Text1", resourceCulture); }
		}

		internal static string DeviceTagSummaryControl_StatusBar_Text2
		{
			get { return ResourceManager.GetString("DeviceTagSummaryControl_StatusBar_Text2", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_accessDevicePerformanceStateListDataGridView_TopLeft
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_accessDevicePerformanceStateListDataGridView_TopLeft", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeAccessDevice_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeAccessDevice_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJob_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJob_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobOthersMax_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobOthersMax_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobOthersNow_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobOthersNow_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobToriggerMax_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobToriggerMax_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobToriggerNow_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeJobToriggerNow_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeOthersMax_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeOthersMax_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeOthersNow_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeOthersNow_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeToriggerMax_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeToriggerMax_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeToriggerNow_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_columnDiagnoseAccessDeviceTimeToriggerNow_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_deviceAccessTimeOutline_Text
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_deviceAccessTimeOutline_Text", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_deviceAccessTimeTitle_Text
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_deviceAccessTimeTitle_Text", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_jobAccessTimeOutline_Text
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_jobAccessTimeOutline_Text", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_jobAccessTimeTitle_Text
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_jobAccessTimeTitle_Text", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_jobPerformanceStateListDataGridView_TopLeft
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_jobPerformanceStateListDataGridView_TopLeft", resourceCulture); }
		}

		internal static string DiagnoseAccessDeviceTime_m_renewButton_Text
		{
			get { return ResourceManager.GetString("DiagnoseAccessDeviceTime_m_renewButton_Text", resourceCulture); }
		}

		internal static string DiagnoseAccessServerTime_AccessTime_Invalid
		{
			get { return ResourceManager.GetString("DiagnoseAccessServerTime_AccessTime_Invalid", resourceCulture); }
		}

		internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeAccessServer_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeAccessServer_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJob_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJob_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJobMax_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJobMax_HeaderText", resourceCulture); }
		}

		internal static string DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJobNow_HeaderText
		{
			get { return ResourceManager.GetString("DiagnoseAccessServerTime_m_columnDiagnoseServerAccessTimeJobNow_HeaderText", resourceCulture); }
		}
	}
}
