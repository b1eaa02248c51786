namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesForRALLEVIK {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesForRALLEVIK() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ResourcesForRALLEVIK", typeof(ResourcesForRALLEVIK).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   Description に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_AddToolAddinDialog_Description {
            get {
                return ResourceManager.GetString("AddinControl_AddToolAddinDialog_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加[&amp;A] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_buttonAddAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_buttonAddAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる[&amp;C] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_buttonClose_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_buttonClose_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除[&amp;D] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_buttonRemoveAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_buttonRemoveAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスデバイス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementAccessDevice_HeaderText {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementAccessDevice_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用不可 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementAddinStatus_CellValue_CanNotUse {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementAddinStatus_CellValue_CanNotUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用可能 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementAddinStatus_CellValue_CanUse {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementAddinStatus_CellValue_CanUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドインステータス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementAddinStatus_HeaderText {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementAddinStatus_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報表示 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementVersionInfo_CellValue {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementVersionInfo_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_columnElementVersionInfo_HeaderText {
            get {
                return ResourceManager.GetString("AddinControl_m_columnElementVersionInfo_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドインファイルを選択してください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelCaptionAddAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelCaptionAddAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加されたアドインの一覧です。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelCaptionAddinList_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelCaptionAddinList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除するアドインを選択してください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelCaptionRemoveAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelCaptionRemoveAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドインファイルの追加 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelSectionAddAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelSectionAddAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドイン一覧 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelSectionAddinList_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelSectionAddinList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドインの削除 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinControl_m_labelSectionRemoveAddin_Text {
            get {
                return ResourceManager.GetString("AddinControl_m_labelSectionRemoveAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドイン管理 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinForm_Text {
            get {
                return ResourceManager.GetString("AddinForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる[&amp;O] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_buttonClose_Text {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_buttonClose_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内容 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_columnElementContent_HeaderText {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_columnElementContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_columnElementItem_HeaderText {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_columnElementItem_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の情報が表示されています。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_labelCaptionVersionInfo_Text {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_labelCaptionVersionInfo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_labelSectionVersionInfo_Text {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_labelSectionVersionInfo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスデバイス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_rowElementAccessDevice_CellValue {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_rowElementAccessDevice_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型名 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_rowElementModelName_CellValue {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_rowElementModelName_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   発行者 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_rowElementPublisher_CellValue {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_rowElementPublisher_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトウェアバージョン に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionControl_m_rowElementSoftwareVersion_CellValue {
            get {
                return ResourceManager.GetString("AddinVersionControl_m_rowElementSoftwareVersion_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドイン バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string AddinVersionForm_Text {
            get {
                return ResourceManager.GetString("AddinVersionForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドイン に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string BaseForm_m_menuAddin_Text {
            get {
                return ResourceManager.GetString("BaseForm_m_menuAddin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル[&amp;C] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DeviceTagAddressSetthingForm_m_buttonCancel_Text {
            get {
                return ResourceManager.GetString("DeviceTagAddressSetthingForm_m_buttonCancel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK[&amp;O] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DeviceTagAddressSetthingForm_m_buttonOK_Text {
            get {
                return ResourceManager.GetString("DeviceTagAddressSetthingForm_m_buttonOK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレス レポート項目設定 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DeviceTagAddressSetthingForm_Text {
            get {
                return ResourceManager.GetString("DeviceTagAddressSetthingForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RALLEVIK[&amp;O] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseManageUnitMainControl_m_rallevikManage_Text {
            get {
                return ResourceManager.GetString("DiagnoseManageUnitMainControl_m_rallevikManage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RALLEVIK を記録した媒体を選択してください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InstallDialog_Description {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InstallDialog_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証登録[&amp;R] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_bottunRegisterLicence_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_bottunRegisterLicence_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インストール[&amp;I] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_buttonInstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_buttonInstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仮認証[&amp;D] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_buttonProvisionalCertification_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_buttonProvisionalCertification_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証削除[&amp;R] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_buttonRemove_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_buttonRemove_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アンインストール[&amp;U] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_buttonUninstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_buttonUninstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスデバイス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementAccessDevice_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementAccessDevice_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間切れ に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_Expired {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_Expired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証失敗 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_FailedCertification {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_FailedCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未認証 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_NotCertification {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_NotCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仮認証済 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_ProvisionalCertification {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_ProvisionalCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証済 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_SuccessfulCertification {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_SuccessfulCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証ステータス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定制限値 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLimit_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLimit_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定制限値 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementLimit_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementLimit_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   停止中 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_BeStopped {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_BeStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未インストール に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_NotInstall {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_NotInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   動作中 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_Working {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_Working", resourceCulture);
            }
        }
        
        /// <summary>
        ///   動作状態 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報表示 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementVersionInfo_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementVersionInfo_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_columnElementVersionInfo_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_columnElementVersionInfo_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   媒体からインストールを行います。Alt キー+「I」キーで実行できます。媒体の挿入後、インストールボタンを押してください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelCaptionInstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelCaptionInstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステータス変更が行われます。使用する場合は認証済みであることをご確認ください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelCaptionManageLicence_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelCaptionManageLicence_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在インストールされているOPDの一覧です。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelCaptionRallevikList_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelCaptionRallevikList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   手持ち機器の認証情報を登録します。Alt キー+「R」キーで実行できます。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelCaptionRegisterLicence_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelCaptionRegisterLicence_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アンインストールを行います。Alt キー+「U」キーで実行できます。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelCaptionUninstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelCaptionUninstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インストール に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelSectionInstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelSectionInstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証管理 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelSectionManageLicence_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelSectionManageLicence_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OPD一覧 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelSectionRallevikList_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelSectionRallevikList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証情報登録 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelSectionRegisterLicence_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelSectionRegisterLicence_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アンインストール に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_m_labelSectionUninstall_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_m_labelSectionUninstall_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証ファイル(*.xml)|*.xml に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_LicenceFile_Filter {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_LicenceFile_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証ファイルを選択してください。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる[&amp;O] に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_buttonClose_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_buttonClose_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内容 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_columnElementContent_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_columnElementContent_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_columnElementItem_HeaderText {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_columnElementItem_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の情報が表示されています。 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_labelCaptionVersionInfo_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_labelCaptionVersionInfo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_labelSectionVersionInfo_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_labelSectionVersionInfo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスデバイス に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_rowElementAccessDevice_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_rowElementAccessDevice_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型名 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_rowElementModelName_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_rowElementModelName_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   発行者 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_rowElementPublisher_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_rowElementPublisher_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトウェアバージョン に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionControl_m_rowElementSoftwareVersion_CellValue {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionControl_m_rowElementSoftwareVersion_CellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RALLEVIK バージョン情報 に似た翻訳されていない文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageVersionForm_Text {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageVersionForm_Text", resourceCulture);
            }
        }
    }
}
