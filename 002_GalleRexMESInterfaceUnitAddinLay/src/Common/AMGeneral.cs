using System.Collections.Generic;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
	/// <summary>
	/// アドインライブラリ内部用データの定数値定義クラス
	/// </summary>
	public static class AMValue
	{
		/// <summary>
		/// RmesOp 認証バージョン
		/// </summary>
		public static readonly ushort RmesRallevikVersion = 1;

		/// <summary>
		/// 拡張認証バージョン
		/// </summary>
		public static readonly ushort ExVersion = 0;

		/// <summary>
		/// 最大 アドイン数(0～2)
		/// </summary>
		public static readonly ushort MaxAddinNum = 3;

		/// <summary>
		/// RALLEVIK 機器種 情報(RALLEVIK_ID＋50000)の最小値
		/// </summary>
		public static readonly ushort RallevikDeviceKindBase = 50000;

		/// <summary>
		/// RALLEVIK 機器種 情報の最大値
		/// </summary>
		public static readonly ushort RallevikDeviceKindMax = 50999;

		/// <summary>
		/// RALLEVIK_ID最小値
		/// </summary>
		public static readonly ushort RallevikIdMin = 1;

		/// <summary>
		/// RALLEVIK_ID最大値
		/// </summary>
		public static readonly ushort RallevikIdMax = 255;

		/// <summary>
		/// 最大収容アドイン数
		/// </summary>
		public static readonly ushort MaxScanDirNum = 100;

		/// <summary>
		/// RALLEVIK_IDのフォルダ名フォーマット
		/// </summary>
		public static readonly string RallevikIdDirNameFormat = "D3";

		//以下、拡張認証ファイルに関する情報
		//====================================================================
		/// <summary>
		/// 拡張認証ファイルのエントリ名称サフィックス
		/// </summary>
		public static readonly string CfgSuffix = "Cfg";

		/// <summary>
		/// DLLファイル名
		/// </summary>
		public static readonly string DllFileName = "config.dll";

		/// <summary>
		/// コンテキストファイル名
		/// </summary>
		public static readonly string ContextFileName = "config.xml";

		/// <summary>
		/// CSVファイル名（グローバルデータコンポーネントトークン定義）
		/// </summary>
		internal static readonly string CsvFileNameTagComp = "DEVICE_TAG_COMPONENT.CSV";

		/// <summary>
		/// 収容フォルダ名
		/// </summary>
		public static readonly string AddinFolderName = "Add-in";

		/// <summary>
		/// 収容フォルダ名(テンポラリ格納先)
		/// </summary>
		public static readonly string AddinTempFolderPath 
			= @"MELVIRIX\SW1DND-RMESIF\Add-in";

		/// <summary>
		/// 常駐情報格納ファイル
		/// </summary>
		public static readonly string OutFileName = "driver.out";

		/// <summary>
		/// バージョン情報格納ファイル
		/// </summary>
		public static readonly string VersionFileName = "version.txt";

		/// <summary>
		/// テンポラリ内の機種ディレクトリ名称
		/// </summary>
		public static readonly string CSVAddinFolder = "ADDIN{0:D3}";

		/// <summary>
		/// テンポラリ内のフォルダのコピー対象外リスト
		/// </summary>
		internal static readonly List<string> NotCopiedDirs = new List<string>()
		{
			"Manual",
		};

		/// <summary>
		/// サブエラーコードフォーマット
		/// </summary>
		public static readonly string SubErrorCodeFormat = "X8";

		/// <summary>
		/// アドイン格納ディレクトリの正規表現
		/// </summary>
		public static readonly string RegExAddinDir = "^ADDIN(?<rallevikID>[0-9]{1,3})$";

		/// <summary>
		/// "－"
		/// </summary>
		public static readonly string NotSetString = "-";

		/// <summary>
		/// レジストリキー:オプションドライバインストールパス(64bit)
		/// </summary>
		public static readonly string RegKeyOptionDriverPath64 = @"SOFTWARE\WOW6432Node\MELVIRIX\SW1SFD-RMESOP";
		/// <summary>
		/// レジストリキー:オプションドライバインストールパス(32bit)
		/// </summary>
		public static readonly string RegKeyOptionDriverPath = @"SOFTWARE\MELVIRIX\SW1SFD-RMESOP";

		/// <summary>
		/// COMﾃｽﾄ用示読込みバイナリの格納長
		/// </summary>
		public static readonly ushort ComTestBinLen = 512;

	}

	/// <summary>
	/// システムアドインデータ・メインテーブルに格納されているアドインの状態定義クラス
	/// </summary>
	public static class AMInstallState
	{
		/// <summary>
		/// アドイン使用可
		/// </summary>
		public static readonly ushort Enable = 0;

		/// <summary>
		/// 参照用にアドインの情報を格納しているが、アドインを削除している
		/// </summary>
		public static readonly ushort Disable = 1;
	}

	/// <summary>
	/// 型変換コンバートクラス
	/// </summary>
	internal static class AMConvert
	{
		#region ArrayType
		/// <summary>
		/// 配列タイプテーブル
		/// </summary>
		internal static readonly Dictionary<ushort, DataAddressSettingInfo.RallevikArrayType> dicArrayType
			= new Dictionary<ushort, DataAddressSettingInfo.RallevikArrayType>()
			{
				{0, DataAddressSettingInfo.RallevikArrayType.Undefined},
				{1, DataAddressSettingInfo.RallevikArrayType.Fixed},
				{2, DataAddressSettingInfo.RallevikArrayType.Changeable}
			};
		#endregion

		#region データタイプ
		/// <summary>
		/// データタイプ（API enum to RMESopd32int°）テーブル
		/// </summary>
		internal static readonly Dictionary<ushort, DataAddressSettingInfo.RallevikDataType> dicDataTypeToRallevik
			= new Dictionary<ushort, DataAddressSettingInfo.RallevikDataType>()
			{
				//論理型＜unsigned short＞
				{0, DataAddressSettingInfo.RallevikDataType.Raw},
				//符号あり整数型（符号付小数点数型（小数点位置指定型）＜short＞）
				{101, DataAddressSettingInfo.RallevikDataType.ShortInt},
				{102, DataAddressSettingInfo.RallevikDataType.SingleFloat},
				//符号なし整数型＜unsigned char＞　、浮動小数点型＜float＞、（アドインドライバ送受信処理ではStringLenghtを無視し予約当確ように確保した配列分を送受信する。予約当確ように確保した配列分は、文字、数値、何れも必要なデータ領域を確保すること。
				{103, DataAddressSettingInfo.RallevikDataType.Float},
				{104, DataAddressSettingInfo.RallevikDataType.UnsignedCharacterString},
				{105, DataAddressSettingInfo.RallevikDataType.UnsignedParameterString},
				{106, DataAddressSettingInfo.RallevikDataType.UnsignedCharacterString},
				{107, DataAddressSettingInfo.RallevikDataType.UnsignedParameterString},
				//符号あり整数型（符号付整数型＜long＞）
				{201, DataAddressSettingInfo.RallevikDataType.LongInt},
				{202, DataAddressSettingInfo.RallevikDataType.DoubleFloat},
				//RmesOp 定義コラム型（符号なし整数型＜unsigned short＞［0x0000～0xffff］または符号なし整数型＜unsigned char＞［0x00～0xff］を使用する）
				{301, DataAddressSettingInfo.RallevikDataType.ColumnRegulated},
				//RmesOp 定義ビット型（符号なし整数型＜unsigned short＞［0x0000～0xffff］を使用する）
				{303, DataAddressSettingInfo.RallevikDataType.BitRegulated},
			};

		/// <summary>
		/// This is the reverse of dicDataTypeToRallevik and is not one-to-one. UnsignedCharacterString
		/// maps back to both 104 and 106, and UnsignedParameterString to both 105 and 107, so
		/// callers must pick from a list. Several RALLEVIK types (IntegerHalf, SinglePath,
		/// RealNumberPath, DoublePath, EnumPath, DateTimePath) map only to 50000, which is not a
		/// key in dicDataTypeToRallevik. Converting such a type out and back therefore fails the forward
		/// lookup instead of returning the original type. Codes 101, 102, 201, 202, 301 and 303
		/// round-trip one to one, and so does 0. The lists are shared static instances, so any
		/// change made through one lookup is seen by every later lookup. When a code is added to
		/// dicDataTypeToRallevik, add it here as well, or the reverse lookup for that type will miss it.
		/// </summary>
		internal static readonly Dictionary<DataAddressSettingInfo.RallevikDataType, List<ushort>> dicDataTypeFromRallevik
			= new Dictionary<DataAddressSettingInfo.RallevikDataType, List<ushort>>()
			{
				{DataAddressSettingInfo.RallevikDataType.Raw, new List<ushort>(){0}},
				{DataAddressSettingInfo.RallevikDataType.ShortInt, new List<ushort>(){101}},
				{DataAddressSettingInfo.RallevikDataType.IntegerHalf, new List<ushort>(){50000}},
				{DataAddressSettingInfo.RallevikDataType.SinglePath, new List<ushort>(){50000}},
                { DataAddressSettingInfo.RallevikDataType.SingleFloat, new List<ushort>(){102}},
				{DataAddressSettingInfo.RallevikDataType.UnsignedCharacterString, new List<ushort>(){104,106}},
				{DataAddressSettingInfo.RallevikDataType.Float, new List<ushort>(){103}},
				{DataAddressSettingInfo.RallevikDataType.UnsignedParameterString, new List<ushort>(){105,107}},
				{DataAddressSettingInfo.RallevikDataType.RealNumberPath, new List<ushort>(){50000}},
				{DataAddressSettingInfo.RallevikDataType.DoublePath, new List<ushort>(){50000}},
				{DataAddressSettingInfo.RallevikDataType.LongInt, new List<ushort>(){201}},
				{DataAddressSettingInfo.RallevikDataType.DoubleFloat, new List<ushort>(){202}},
				{DataAddressSettingInfo.RallevikDataType.BitRegulated, new List<ushort>(){303}},
				{DataAddressSettingInfo.RallevikDataType.ColumnRegulated, new List<ushort>(){301}},
				{DataAddressSettingInfo.RallevikDataType.EnumPath, new List<ushort>(){50000}},
				{DataAddressSettingInfo.RallevikDataType.DateTimePath, new List<ushort>(){50000}},
			};
		#endregion
	}
}
