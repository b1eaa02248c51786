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
    internal class MessagesForRALLEVIK {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessagesForRALLEVIK() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.MessagesForRALLEVIK", typeof(MessagesForRALLEVIK).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   「アドインを追加しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_Add_Executing {
            get {
                return ResourceManager.GetString("AddinControl_Add_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「他のツールが起動しているため、アドインを操作できません。他のツールを終了してから、操作してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_CannotOverwriteAddin {
            get {
                return ResourceManager.GetString("AddinControl_CannotOverwriteAddin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択したファイルのアドインをインストールします。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_ConfirmAddAddin {
            get {
                return ResourceManager.GetString("AddinControl_ConfirmAddAddin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択したアドインをアンインストールします。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_ConfirmRemoveAddin {
            get {
                return ResourceManager.GetString("AddinControl_ConfirmRemoveAddin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドインのインストールを終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_InfomationAddFinish {
            get {
                return ResourceManager.GetString("AddinControl_InfomationAddFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「オプションドライバがインストールされていないため、アドインをインストールすることができません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_InfomationNotExistOptionDriver {
            get {
                return ResourceManager.GetString("AddinControl_InfomationNotExistOptionDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「上限数を超えているため、アドインをインストールすることはできません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_InfomationOverAddin {
            get {
                return ResourceManager.GetString("AddinControl_InfomationOverAddin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドインのアンインストールを終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_InfomationRemoveFinish {
            get {
                return ResourceManager.GetString("AddinControl_InfomationRemoveFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「他のツールが起動しているため、アドインのインストール（アンインストール）を開始できませんでした。&lt;__Newline&gt;他のツールを終了してから、再度インストール（アンインストール）を実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_OtherToolsRunning {
            get {
                return ResourceManager.GetString("AddinControl_OtherToolsRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドインは50個までしかインストールすることができません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_OverAddinNum {
            get {
                return ResourceManager.GetString("AddinControl_OverAddinNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドインをアンインストールしています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_Remove_Executing {
            get {
                return ResourceManager.GetString("AddinControl_Remove_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドインツールに残るため、アドインファイルを削除することはできません。この操作は行われませんでした。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddinControl_UsingToolAddin {
            get {
                return ResourceManager.GetString("AddinControl_UsingToolAddin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「機器監視が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;³機器監視の制御をy「機器監視」。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0900 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンサ時刻設定が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;シーケンサ時刻設定を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0902 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0902", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「接続先が許可されなかったため、シーケンサ時刻設定を実行できませんでした。&lt;__Newline&gt;ドライバ管理の登録接続先設定を確認してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0903 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0903", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンサ時刻照合が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;シーケンサ時刻照合を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0904 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0904", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「接続先が許可されなかったため、シーケンサ時刻照合を実行できませんでした。&lt;__Newline&gt;ドライバ管理の登録接続先設定を確認してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0905 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0905", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設備連携設定の処理が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;設備連携設定を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0906 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0906", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「推奨ファームウェアバージョンではないため、設備連携設定を開始できませんでした。&lt;__Newline&gt;ドライバ管理で推奨ファームウェアバージョンに更新してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0907 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0907", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPD管理情報が手動コードの設定中またはシーケンサ監視中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;手動コード設定または、シーケンサ監視を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0908 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0908", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「トレースデータ出力が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;トレースデータ出力を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0909 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0909", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「接続先が許可されなかったため、簡易トレースの実行を終了しませんでした。&lt;__Newline&gt;ドライバ管理の登録接続先設定を確認してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0910 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「スナップショットトレースが実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;スナップショットトレースを終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0911 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0911", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「CC-Linkパラメータ設定が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;CC-Linkパラメータ設定を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0913 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「CC-Linkパラメータ設定が実行中のため、他の機能の処理を開始できませんでした。&lt;__Newline&gt;CC-Linkパラメータ設定を終了してから、再度実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultToolErrorMsg_0914 {
            get {
                return ResourceManager.GetString("DefaultToolErrorMsg_0914", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「未対応の変数型("}_DataTypeString})がラベルに設定されています。処理を終了します。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DeviceTagSettingControl_NotSupportDataType {
            get {
                return ResourceManager.GetString("DeviceTagSettingControl_NotSupportDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「他のツールが起動しているため、ライセンスファイルを操作できません。他のツールを終了してから、操作してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_CannotOverwriteLicenseFile {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_CannotOverwriteLicenseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「機能の登録処理を実行できるのは、OPDを1つだけ接続している場合のみです。処理を終了します。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_CannotRegister {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_CannotRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDドライバのインストールを実行しようとしているモデル名のOPDが初期化解除状態である場合、再インストールを行います。&lt;__Newline&gt;OPDの接続は1台であることを確認後、インストールを続行してください。実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ConfirmInstall {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ConfirmInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDを仮認証状態にします。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ConfirmProvisionalCertification {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ConfirmProvisionalCertification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPD診断以外の機能を使用するには、OPD診断ライセンスを登録する必要があります。&lt;__Newline&gt;ライセンスファイルを使用して、OPD診断をライセンス認証することで、諸元どおりに機能が動作するようになります。&lt;__Newline&gt;ライセンスの詳細については、OPDドライバ モニタリング診断機能 および　かざして読ぶ仕様書をご覧ください。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ConfirmRegister {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ConfirmRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライセンスファイルを削除します。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ConfirmRemoveLicenseFile {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ConfirmRemoveLicenseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択したOPDのドライバを削除します。&lt;__Newline&gt;OPDドライバ削除後は、PCからのアクセスが不可能となります。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ConfirmUninstall {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ConfirmUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPD情報を取得しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_GetInfo_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_GetInfo_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPD情報の取得に失敗しました。&lt;__Newline&gt;以下をご確認ください。&lt;__Newline&gt;・OPDをPCへ接続しているか&lt;__Newline&gt;・OPDをMXプログラマ等で使用しているか&lt;__Newline&gt;・同時に複数台のOPDを接続していないか」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_GetRALLEVIKInformation_Failure {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_GetRALLEVIKInformation_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDドライバのインストールを終了しました。&lt;__Newline&gt;OPDドライバのインストール完了までに30秒程度かかることがあります。&lt;__Newline&gt;出荷時ライセンス認証OPD診断有効化機能&lt;__Newline&gt;OPD診断使用機能が表示されることを確認してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationInstallFinish {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationInstallFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライセンスファイルが存在しないため、仮認証状態にすることはできません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationNotExistLicenseFile {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationNotExistLicenseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDは2台以上インストールすることができないため、OPDドライバのインストールを行うことはできません。&lt;__Newline&gt;USBケーブルでつながったOPDを1台のみにした状態で、OPDドライバのインストールを実行してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationOverRallevik {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationOverRallevik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDを仮認証状態に設定しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationProvisionalCertificationFinish {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationProvisionalCertificationFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「機能の登録処理を正常に終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationRegisterFinish {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationRegisterFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライセンスファイルを削除しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationRemoveLicenseFileFinish {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationRemoveLicenseFileFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDドライバのアンインストールを終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_InfomationUninstallFinish {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_InfomationUninstallFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDドライバのインストールを行っています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_Install_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_Install_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「前回OPDドライバをインストールした時間から、30秒程度経過してからインストールを行ってください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_OverHourTimeGap {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_OverHourTimeGap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライセンスファイルの上限に達しているため新規インストールすることはできません。&lt;__Newline&gt;受信済みライセンスファイルの中から、不要なライセンスファイルを削除してからインストールを行ってください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_OverLicenseFileMax {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_OverLicenseFileMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPD情報取得ボタンクリックの前にOPDを接続してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_OverRALLEVIKNum {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_OverRALLEVIKNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDを可効化しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_ProvisionalCertification_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_ProvisionalCertification_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「機能の登録処理を行っています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_Register_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_Register_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライセンスファイルを削除しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_RemoveLicenseFile_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_RemoveLicenseFile_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OPDドライバのアンインストールをしています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseRALLEVIKManageControl_Uninstall_Executing {
            get {
                return ResourceManager.GetString("DiagnoseRALLEVIKManageControl_Uninstall_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「SDメモリカードの格納ファイルをすべて消去し、OPD内部のコールド領域にあるプログラムを転送します。&lt;__Newline&gt;実行しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseSDControl_ConfirmFormatSD {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_ConfirmFormatSD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「SDメモリカードの初期化を正常に終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiagnoseSDControl_InfomationFormatSDFinish {
            get {
                return ResourceManager.GetString("DiagnoseSDControl_InfomationFormatSDFinish", resourceCulture);
            }
        }
    }
}
