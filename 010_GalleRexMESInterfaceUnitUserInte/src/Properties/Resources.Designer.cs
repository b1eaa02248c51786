namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    /// <summary>
    ///   Resource Definition Class to get strings
    /// </summary>
    // This class is generated from StronglyTypedResourceBuilder under Visual Studio.
    // A class library that accesses resources with the strongly typed class is generated.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AccessDeviceSettingControl_DefaultAccessDeviceName {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_DefaultAccessDeviceName", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_buttonCommu_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_buttonCommu_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_buttonLabelImportSource_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_buttonLabelImportSource_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_checkLabelImportSource_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_checkLabelImportSource_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_checkNetworkDiff_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_checkNetworkDiff_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_checkNetworkSame_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_checkNetworkSame_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelAccessDeviceName_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelAccessDeviceName_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelComment_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelComment_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDeviceType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDeviceType_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDiffNetworkNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDiffNetworkNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDiffStationNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDiffStationNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDiffUnitType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDiffUnitType_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDstIPAddress_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDstIPAddress_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDstNetworkNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDstNetworkNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelDstStationNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDstStationNumber_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_labelDstUnitType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelDstUnitType_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_labelLabelImportSource_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelLabelImportSource_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelMultiCPU_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelMultiCPU_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelRelayIOAddress_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelRelayIOAddress_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelRelayUnitType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelRelayUnitType_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSectionDiff_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionDiff_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSectionDst_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionDst_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_labelSectionGlobalLabel_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionGlobalLabel_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSectionRelay_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionRelay_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSectionSrc_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionSrc_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSectionVia_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSectionVia_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSrcIOAddress_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSrcIOAddress_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSrcStationNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSrcStationNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSrcUnitType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSrcUnitType_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelSrcViaMethod_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelSrcViaMethod_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelViaIOAddress_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelViaIOAddress_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_labelViaIPAddress_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelViaIPAddress_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelViaNetworkNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelViaNetworkNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelViaStationNumber_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelViaStationNumber_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_labelViaUnitType_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_labelViaUnitType_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_tabPageNetworkDiff_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_tabPageNetworkDiff_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_tabPageNetworkSame_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_tabPageNetworkSame_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDiffCCLink_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDiffCCLink_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDiffCCLinkField_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDiffCCLinkField_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDiffMESEthernet_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDiffMESEthernet_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDiffOther_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDiffOther_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDiffOtherLCPU_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDiffOtherLCPU_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstCCLink_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstCCLink_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstCCLinkField_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstCCLinkField_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstCPU_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstCPU_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstMESEthernet_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstMESEthernet_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstOther_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstOther_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_textDstOtherLCPU_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textDstOtherLCPU_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSettingControl_m_textImportSourcePath_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_textImportSourcePath_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_toolTipAccessDeviceName_Title {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_toolTipAccessDeviceName_Title", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_toolTipIOAddress_Title {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_toolTipIOAddress_Title", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_toolTipIpAddress_Title {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_toolTipIpAddress_Title", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_toolTipNetworkNumber_Title {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_toolTipNetworkNumber_Title", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingControl_m_toolTipStationNumber_Title {
            get {
                return ResourceManager.GetString("AccessDeviceSettingControl_m_toolTipStationNumber_Title", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSettingForm_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSettingForm_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_Arrow {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_Arrow", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_BracketLeft {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_BracketLeft", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_BracketRight {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_BracketRight", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_Delimiter {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_Delimiter", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_IONo {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_IONo", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_IPAddress {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_IPAddress", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_m_buttonDelete_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_buttonDelete_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_buttonEdit_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_buttonEdit_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_buttonHome_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_buttonHome_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnAccessDeviceName_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnAccessDeviceName_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnComment_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnComment_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnDeviceType_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnDeviceType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnDiffContents_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnDiffContents_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnDiffNetworkRoute_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnDiffNetworkRoute_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnDstContents_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnDstContents_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnImportSourceSetting_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnImportSourceSetting_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnMultiCPU_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnMultiCPU_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnNetwork_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnNetwork_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnNetworkRoute_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnNetworkRoute_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnRelayContents_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnRelayContents_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnRelayUnitType_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnRelayUnitType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnSrcContents_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnSrcContents_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_columnSrcUnitType_HeaderText {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_columnSrcUnitType_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_grid_TopLeft {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_grid_TopLeft", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_ImportSourceSetting_NonSelect {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_ImportSourceSetting_NonSelect", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_labelCaption_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_labelSection_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_labelTitle_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_labelTitle_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_menuAddCopy_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_menuAddCopy_Text", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_m_menuCommuTest_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_menuCommuTest_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_m_menuDelete_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_menuDelete_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_m_menuEdit_Text {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_m_menuEdit_Text", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_NetworkNo {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_NetworkNo", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_None {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_None", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_StationNo {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_StationNo", resourceCulture);
            }
        }

        internal static string AccessDeviceSummaryControl_System_CCIEControl {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_CCIEControl", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_System_CCIEField {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_CCIEField", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_System_CCLink {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_CCLink", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_System_Ethernet {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_Ethernet", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_System_MES {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_MES", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_System_NETH {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_System_NETH", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_ViaSystem_CPU {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_ViaSystem_CPU", resourceCulture);
            }
        }
        
        internal static string AccessDeviceSummaryControl_ViaSystem_Ethernet {
            get {
                return ResourceManager.GetString("AccessDeviceSummaryControl_ViaSystem_Ethernet", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_checkUseNotice_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_checkUseNotice_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_columnStoreData_HeaderText {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_columnStoreData_HeaderText", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_columnStoreDataType_HeaderText {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_columnStoreDataType_HeaderText", resourceCulture);
            }
        }

        internal static string AccessErrorNoticeControl_m_labelCaption_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_labelCaption_Text", resourceCulture);
            }
        }

        internal static string AccessErrorNoticeControl_m_labelSection_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_labelSection_Text", resourceCulture);
            }
        }

        internal static string AccessErrorNoticeControl_m_labelStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_labelStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_menuClearStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_menuClearStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_menuCopyStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_menuCopyStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_menuDeleteStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_menuDeleteStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_menuEditStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_menuEditStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeControl_m_menuPasteStore_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeControl_m_menuPasteStore_Text", resourceCulture);
            }
        }
        
        internal static string AccessErrorNoticeForm_Text {
            get {
                return ResourceManager.GetString("AccessErrorNoticeForm_Text", resourceCulture);
            }
        }

        internal static string AccessServerSettingControl_DefaultAccessServerName {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_DefaultAccessServerName", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_buttonCommu_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_buttonCommu_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_buttonNotice_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_buttonNotice_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_buttonOK_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelAccessServerName_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelAccessServerName_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelAccessType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelAccessType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelCaptionDatabaseType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelCaptionDatabaseType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelCaptionDetailApp_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelCaptionDetailApp_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelCaptionDetailDB_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelCaptionDetailDB_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelCaptionNotice_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelCaptionNotice_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelCaptionType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelCaptionType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelComment_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelComment_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelDataSourceName_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelDataSourceName_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelDBTimeout_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelDBTimeout_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelDBTimeoutUnit_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelDBTimeoutUnit_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelDBType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelDBType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelIPAddress_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelIPAddress_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelNotice_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelNotice_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelPassword_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelPassword_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelPortNo_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelPortNo_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelSectionDetail_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelSectionDetail_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelSectionNotice_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelSectionNotice_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelSectionType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelSectionType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelServerType_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelServerType_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelServiceDatabaseName_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelServiceDatabaseName_Text", resourceCulture);
            }
        }
        
        internal static string AccessServerSettingControl_m_labelTimeout_Text {
            get {
                return ResourceManager.GetString("AccessServerSettingControl_m_labelTimeout_Text", resourceCulture);
            }
        }
    }
}
