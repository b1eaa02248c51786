namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {
    /// <summary>
    ///   指定した言語に固有の文字列などをルックアップするための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ToolErrorsSubMsg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ToolErrorsSubMsg() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ToolErrorsSubMsg", typeof(ToolErrorsSubMsg).Assembly);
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
        
        internal static string SUBMSG_0x0100 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0100", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0110 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0110", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0111 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0111", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0112 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0112", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0113 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0113", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0114 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0114", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0120 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0120", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0121 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0121", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0122 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0122", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0123 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0123", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0124 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0124", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0125 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0125", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0126 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0126", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0127 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0127", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0128 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0128", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0129 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0129", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x012A {
            get {
                return ResourceManager.GetString("SUBMSG_0x012A", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x012B {
            get {
                return ResourceManager.GetString("SUBMSG_0x012B", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0130 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0130", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0131 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0131", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0132 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0132", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0133 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0133", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0134 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0134", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0135 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0135", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0136 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0136", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0137 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0137", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0138 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0138", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0139 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0139", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x013A {
            get {
                return ResourceManager.GetString("SUBMSG_0x013A", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x013B {
            get {
                return ResourceManager.GetString("SUBMSG_0x013B", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0140 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0140", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0141 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0141", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0142 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0142", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0143 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0143", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0144 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0144", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0145 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0145", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0146 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0146", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0147 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0147", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0148 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0148", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0149 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0149", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x014A {
            get {
                return ResourceManager.GetString("SUBMSG_0x014A", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x014B {
            get {
                return ResourceManager.GetString("SUBMSG_0x014B", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0150 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0150", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0160 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0160", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0170 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0170", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0180 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0180", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0190 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0190", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0210 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0210", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0220 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0220", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0230 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0230", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0310 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0310", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0410 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0410", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0420 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0420", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0430 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0430", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x04F0 {
            get {
                return ResourceManager.GetString("SUBMSG_0x04F0", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0510 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0510", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0610 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0610", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0710 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0710", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0810 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0810", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0821 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0821", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0822 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0822", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0831 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0831", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0832 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0832", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0833 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0833", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0834 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0834", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0910 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0910", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x0A10 {
            get {
                return ResourceManager.GetString("SUBMSG_0x0A10", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x1401 {
            get {
                return ResourceManager.GetString("SUBMSG_0x1401", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x1402 {
            get {
                return ResourceManager.GetString("SUBMSG_0x1402", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x1801 {
            get {
                return ResourceManager.GetString("SUBMSG_0x1801", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0x1901 {
            get {
                return ResourceManager.GetString("SUBMSG_0x1901", resourceCulture);
            }
        }
        
        internal static string SUBMSG_0xFFFF {
            get {
                return ResourceManager.GetString("SUBMSG_0xFFFF", resourceCulture);
            }
        }
    }
}
