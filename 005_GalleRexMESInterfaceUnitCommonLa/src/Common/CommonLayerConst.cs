namespace GalleRex.MESInterfaceUnit.CommonLayer.Common
{
    /// <summary>
    /// 共通層定数値クラス
    /// </summary>
    public static class CommonLayerConst
    {
        /// <summary>ﾊﾞｰｼﾞｮﾝ情報カラム</summary>
        public static readonly string AssemblyVersionColumn = "AssemblyVersion";
        /// <summary>属性情報ﾃﾞｰﾀﾃｰﾌﾞﾙ名</summary>
        public static readonly string AttrInfoDataTableName = "AttrInfoDataTable";
        /// <summary>会社名カラム</summary>
        public static readonly string CompanyNameColumn = "CompanyName";
        /// <summary>定数カラム</summary>
        public static readonly string ConstantsColumn = "Constants";
        /// <summary>著作権カラム</summary>
        public static readonly string CopyrightColumn = "Copyright";
        /// <summary>ﾃﾞｰﾀﾀｲﾌﾟ種別カラム</summary>
        public static readonly string DataTypeCodeColumn = "DataTypeCode";
        /// <summary>製品名カラム</summary>
        public static readonly string FullNameColumn = "FullName";
        /// <summary>項目キーカラム</summary>
        public static readonly string ItemKeyColumn = "ItemKey";
        /// <summary>下限カラム</summary>
        public static readonly string LowerLimitColumn = "LowerLimit";
        /// <summary>最大長カラム</summary>
        public static readonly string MaxLengthColumn = "MaxLength";
        /// <summary>最小長カラム</summary>
        public static readonly string MinLengthColumn = "MinLength";
        /// <summary>製品IDカラム</summary>
        public static readonly string ProductIDColumn = "ProductID";
        /// <summary>正規表現ﾃﾞｰﾀカラム</summary>
        public static readonly string RegularExpressionStrColumn = "RegularExpressionStr";
        /// <summary>システム情報ﾃﾞｰﾀﾃｰﾌﾞﾙ名</summary>
        public static readonly string SysInfoDataTableName = "SysInfoDataTable";
        /// <summary>上限カラム</summary>
        public static readonly string UpperLimitColumn = "UpperLimit";
        /// <summary>バージョン情報カラム</summary>
        public static readonly string VerInfoColumn = "VerInfo";
        /// <summary>オプションカラム</summary>
        public static readonly string OptionColumn = "Option";

        /// <summary>バージョン情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ</summary>
        public static readonly string RegKeyPath = @"SOFTWARE\MITSUBISHI\SW1DND-RMESIF\CURRENTVERSION";
        /// <summary>バージョン情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ(64Bit)</summary>
        public static readonly string RegKeyPath64 = @"SOFTWARE\Wow6432Node\MITSUBISHI\SW1DND-RMESIF\CURRENTVERSION";
        /// <summary>言語情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ</summary>
        public static readonly string RegKeyLangPath = @"SOFTWARE\MITSUBISHI\SW1DND-RMESIF\APP";
        /// <summary>言語情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ(64Bit)</summary>
        public static readonly string RegKeyLangPath64 = @"SOFTWARE\Wow6432Node\MITSUBISHI\SW1DND-RMESIF\App";
        /// <summary>機能独自情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ</summary>
        public static readonly string RegKeyFuncPath = @"SOFTWARE\MITSUBISHI\SW1DND-RMESIF\CURRENTVERSION\Function";
        /// <summary>機能独自情報ｼﾞｪﾈﾗﾙｷｰﾊﾟｽ(64Bit)</summary>
        public static readonly string RegKeyFuncPath64 = @"SOFTWARE\Wow6432Node\MITSUBISHI\SW1DND-RMESIF\CURRENTVERSION\Function";

        /// <summary>Name</summary>
        public static readonly string RegName = "Name";
        /// <summary>Organization</summary>
        public static readonly string RegCompany = "Organization";
        /// <summary>ProductID</summary>
        public static readonly string RegProductID = "ProductID";
        /// <summary>MajorVersion</summary>
        public static readonly string RegVersion1 = "MajorVersion";
        /// <summary>MinorVersion</summary>
        public static readonly string RegVersion2 = "MinorVersion";
        /// <summary>Language</summary>
        public static readonly string RegLanguage = "Language";
        /// <summary>InstallPath</summary>
        public static readonly string RegInstallPath = "InstallPath";
        /// <summary>MultiINSERT</summary>
        public static readonly string RegMultiInsert = "MultiINSERT";
    }
}
