namespace MUPtoMU2.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して 'DialogMessages.resx' から自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DialogMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DialogMessages() {
        }
        
        /// <summary>
        ///   このクラスが使用するキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MUPtoMU2.Properties.DialogMessages", typeof(DialogMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース検索で使用する
        ///   オーバーライドします。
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
        ///   '既定の MUP プロジェクトファイルが存在しません。' に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000001 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '選択された MUP プロジェクトファイルが存在しません。' に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000002 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;MUP プロジェクトファイルにデバイスコンバーターファイルが記録されていません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000003 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;既定の MUP プロジェクトデータベースファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000005 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択された MUP プロジェクトデータベースファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000006 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;指定されたデバイスコンバーターファイルが存在しないため、MUP プロジェクトをデバイスコンバーターファイルへ変換できません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000007 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した行のタグは最大文字数を超えているため、タグ名が変更される可能性があります。&lt;br&gt; テキストエディタ等で対象ファイルを保存してください。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000008 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;NXシリーズプロジェクトファイルでない場合、プロジェクトが正常に作成されない可性があります。完全にインポートできないオブジェクトが存在する場合はエラーを出力します。&lt;br&gt;インポートを実行しますか？&quot; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000009 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した DBF プロジェクトデータが画面構造Ver.016での取込可能型式でない項目 例）CF 連携を含んでいる、&lt;br&gt;伝送情報や機器選択で選ばれる機器と異なる要素を選んでいる。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000010 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;既定の DBF プロジェクトデータベースファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000011 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択された DBF プロジェクトデータベースファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000012 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;既定の DBF プロジェクトファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000013 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択された DBF プロジェクトファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000014 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した MC プロジェクトフォルダ選択ファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000016 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した MC プロジェクトファイルが存在しません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000017 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した MC プロジェクトファイルのファイル型式が選択した型式に適応していません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000018 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した MC プロジェクトファイルのファイル名が適切に設定されていません。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000019 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;選択した MC プロジェクトファイルの Version 番号が Version16 でないです。変換可能な Version 番号は Version16 です。&apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Msg_10000020 {
            get {
                return ResourceManager.GetString("Dialog_Msg_10000020", resourceCulture);
            }
        }
    }
}
