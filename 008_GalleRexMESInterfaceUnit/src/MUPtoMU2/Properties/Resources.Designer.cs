namespace MUPtoMU2.Properties {
    using System;
    
    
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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MUPtoMU2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   BIT のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string DataType_Bit {
            get {
                return ResourceManager.GetString("DataType_Bit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   倍精度浮動小数型(64bit)d のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string DataType_Double {
            get {
                return ResourceManager.GetString("DataType_Double", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダブルワード型(32bit)D のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string DataType_Dword {
            get {
                return ResourceManager.GetString("DataType_Dword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列型($) のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string DataType_String {
            get {
                return ResourceManager.GetString("DataType_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Begin Convert のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertAfterButton {
            get {
                return ResourceManager.GetString("m_ConvertAfterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの変換後プロジェクト名(*.*mpr) のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertAfterCommentLabel {
            get {
                return ResourceManager.GetString("m_ConvertAfterCommentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MUPプロジェクトファイル (*.*mpr)|*.*mpr|すべてのファイル (*.*)|*.*+0 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertAfterFileDialogFilter {
            get {
                return ResourceManager.GetString("m_ConvertAfterFileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変換後プロジェクト名 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertAfterLabel {
            get {
                return ResourceManager.GetString("m_ConvertAfterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Open File のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertBeforeButton {
            get {
                return ResourceManager.GetString("m_ConvertBeforeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの変換前プロジェクト名(*.*mcp) のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertBeforeCommentLabel {
            get {
                return ResourceManager.GetString("m_ConvertBeforeCommentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MUPプロジェクトファイル (*.*mcp)|*.*mcp|すべてのファイル (*.*)|*.*+0 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertBeforeFileDialogFilter {
            get {
                return ResourceManager.GetString("m_ConvertBeforeFileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変換前プロジェクト名 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertBeforeLabel {
            get {
                return ResourceManager.GetString("m_ConvertBeforeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中止 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertButton_Cancel {
            get {
                return ResourceManager.GetString("m_ConvertButton_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertButton_Change {
            get {
                return ResourceManager.GetString("m_ConvertButton_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Convert button のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_ConvertCommentLabel {
            get {
                return ResourceManager.GetString("m_ConvertCommentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MUP to MU2 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_MainFormTitle {
            get {
                return ResourceManager.GetString("m_MainFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_MajorVersion {
            get {
                return ResourceManager.GetString("m_MajorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   11 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string m_MinorVersion {
            get {
                return ResourceManager.GetString("m_MinorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   _MAIN のように検索されたローカリ- ズされた文字列を参照します。
        /// </summary>
        internal static string Main_String {
            get {
                return ResourceManager.GetString("Main_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルを開く 変換前 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string OpenTitle {
            get {
                return ResourceManager.GetString("OpenTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   _POST のように検索されたローカリ- ズされた文字列を参照します。
        /// </summary>
        internal static string Post_String {
            get {
                return ResourceManager.GetString("Post_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   _PRE のように検索されたローカリ- ズされた文字列を参照します。
        /// </summary>
        internal static string Pre_String {
            get {
                return ResourceManager.GetString("Pre_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string Run_Flg {
            get {
                return ResourceManager.GetString("Run_Flg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルを開く 変換後 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string SaveTitle {
            get {
                return ResourceManager.GetString("SaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み込み のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string Title_Change {
            get {
                return ResourceManager.GetString("Title_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string Title_Error {
            get {
                return ResourceManager.GetString("Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Access の宛先のCPUタイプ のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string View_CPUTYPE_QCPU_AMODE {
            get {
                return ResourceManager.GetString("View_CPUTYPE_QCPU_AMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InSQLです。!EEL SQL Bulk Interface のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string View_DBTYPE_InSQL {
            get {
                return ResourceManager.GetString("View_DBTYPE_InSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ORACLE8です。Oracle 8.1,9.0,9.2対応 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string View_DBTYPE_ORACLE_8i {
            get {
                return ResourceManager.GetString("View_DBTYPE_ORACLE_8i", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ORACLE9です。Oracle 10.1対応 のように検索されたローカライズされた文字列を参照します。
        /// </summary>
        internal static string View_DBTYPE_ORACLE_9i {
            get {
                return ResourceManager.GetString("View_DBTYPE_ORACLE_9i", resourceCulture);
            }
        }
    }
}
