/*
 * Provides the shared code tables for data types, DB types and server or field kinds, plus a set
 * of predicates and lookups over plain ushort codes. Definition strings become codes through
 * GetAttributeConstansList and a name table. The codes are then classified with the Is* predicates
 * and sized by GetDataSize or GetDataScore. The Is*, GetDataSize and GetDataScore methods use
 * numeric literals rather than the enums, so they must stay in step with the table values by hand.
 * The IsDB* family works on a separate code space (1–7) for AD conversion tag types, which
 * overlaps numerically with other groups in the table.
 */
using System.Collections.Generic;

using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
  /// <summary>
  /// データタイプ共通クラス
  /// </summary>
  /// <remarks></remarks>
  public static class DataType
  {
    /// <summary>
    /// IPアドレス未入力文字列
    /// </summary>
    public static readonly string IP_ADDRESS_EMPTY = "...";

    /// <summary>DB種別コード（値は ServersColumnsData の注記のとおり）</summary>
    public const ushort DB_TYP_SQLSERVER_ADONET = ConstCode.DB_TYPE_CODE_SQLSERVER_2008R2;
    /// <summary>
    /// Each DB type constant takes its value from ConstCode, so these change when ConstCode does;
    /// compare stored DB type codes against these names rather than against literal numbers.
    /// </summary>
    public const ushort DB_TYP_SQLSERVER_BULKCOPY_ADONET = ConstCode.DB_TYPE_CODE_SQLSERVER_2012;
    public const ushort DB_TYP_SQLSERVER_BULKCOPY_ODBC = ConstCode.DB_TYPE_CODE_SQLSERVER_2014;
    public const ushort DB_TYP_SQLSERVER_BULKCOPY = ConstCode.DB_TYPE_CODE_SQLSERVER_2016;
    public const ushort DB_TYP_PROTHEUS = ConstCode.DB_TYPE_CODE_SQLSERVER_2017;
    public const ushort DB_TYP_ORACLE_ADONET = ConstCode.DB_TYPE_CODE_ACCESS_2010;
    public const ushort DB_TYP_ORACLE_ODP = ConstCode.DB_TYPE_CODE_ACCESS_2013;
    public const ushort DB_TYP_ORACLE_MANAGED = ConstCode.DB_TYPE_CODE_ACCESS_2016;
    public const ushort DB_TYP_MYSQL_ADONET = ConstCode.DB_TYPE_CODE_MYSQL;
    public const ushort DB_TYP_POSTGRESQL_NPGSQL = ConstCode.DB_TYPE_CODE_POSTGRESQL;

    /// <summary>データタイプコード</summary>
    internal enum CODE : ushort
    {
      /// <summary>
      /// The CODE members mirror ConstCode data type values, so casting a stored ushort to CODE
      /// yields a named member only when it equals one of these three constants.
      /// </summary>
      WORD = ConstCode.DATA_TYPE_CODE_WORD,
      STRING = ConstCode.DATA_TYPE_CODE_STR_UNICODE,
      DATE_TIME = ConstCode.DATA_TYPE_CODE_DATE,
    }

    /// <summary>
    /// フィールド既定値の分類コード（101～107、201、202、301、303 はデータタイプとしても使う）
    /// </summary>
    internal enum DataClassCode : ushort
    {
      /// <summary>
      /// The values are fixed literals, not ConstCode references; 101–107 coincide with the integer
      /// data type codes that IsInteger accepts, so one number can be read either as a class or as
      /// a type.
      /// </summary>
      CtrlInput = 1,
      CtrlOutput = 2,
      CtrlBuffer = 4,
      ValueConst = 101,
      StringConst = 102,
      Input = 103,
      CtrlMonitor = 104,
      Register = 105,
      Internal = 106,
      Value = 107,
      Buffer = 201,
      Alias = 202,
      DeviceComp = 301,
      Device = 303,
    }

    /// <summary>
    /// サーバー状態通知先の分類コード（デバイスタグ、グローバル変数）とデータタイプ（101～107）
    /// </summary>
    internal enum DedinitionIdChnageKind : ushort
    {
      /// <summary>
      /// ConstDefinitionNonAccess is the zero member, so default(DedinitionIdChnageKind) and an
      /// unset field both equal it.
      /// </summary>
      ConstDefinitionNonAccess = 0,
      DefinitionNumberNetwork = 1,
      DefinitionNumberComputerName = 2,
      DefinitionNumberIpAddress = 101,
      DefinitionNumberUserName = 102,
      DefinitionNumberInterfaceVersion = 103,
      DefinitionNumberServerOsVersion = 104,
      DefinitionNumberMuVersion = 105,
      DefinitionNumberCpuOperationStatus = 106,
      DefinitionNumberMemOperationStatus = 107,
    }

    /// <summary>フィールドの入出力方向</summary>
    internal enum InputOutputDirectionCode : ushort
    {
      UnKnown = ConstCode.DIRECTION_CODE_NON,
      Output = ConstCode.DIRECTION_CODE_OUTPUT,
      Input = ConstCode.DIRECTION_CODE_INPUT,
      InputOutput = ConstCode.DIRECTION_CODE_INOUT,
    }

    /// <summary>サーバーのアクセス種別</summary>
    internal enum ServersConnectDiv : ushort
    {
      /// <summary>
      /// A ushort cast to this enum does not fail when it matches neither ConstCode value; it just
      /// has no name, so validate before switching on it.
      /// </summary>
      SERVER_CONNECT_ALWAYS = ConstCode.ACCESS_TYPE_CODE_SERVICE,
      SERVER_CONNECT_ANYTIME = ConstCode.ACCESS_TYPE_CODE_DIRECT,
    }

    /// <summary>サーバー種別</summary>
    internal enum ServersSrvDiv : ushort
    {
      SERVER_DIV_DATABASE = ConstCode.SERVER_TYPE_CODE_DB,
      SERVER_DIV_APPLIC = ConstCode.SERVER_TYPE_CODE_APP,
    }

    /// <summary>
    /// 定義文字列からデータタイプコードリストを取得する
    /// </summary>
    /// <param name="constans">カンマ区切りの定義文字列</param>
    /// <returns>データタイプコードリスト</returns>
    public static List<ushort> GetAttributeConstansList(string constans)
    {
      // Split does no trimming and the lookup is case-sensitive, so " WORD" or "word" are not
      // found. A null argument throws before anything is returned.
      string[] constansArray = constans.Split(',');
      List<ushort> constansList = new List<ushort>();

      foreach (string constant in constansArray)
      {
        // Tokens missing from the table are dropped silently, while duplicates and their order are
        // kept. For example, "WORD,FOO,DATE,WORD" gives [102, 401, 102], and an empty string gives
        // an empty list.
        if (m_attributeConstans.ContainsKey(constant))
        {
          constansList.Add(m_attributeConstans[constant]);
        }
      }
      return constansList;
    }

    /// <summary>
    /// The four groups share one key space but reuse values: BIT and CONST VAR are both 101, and
    /// DEVICE TAG, NUMERAL and CCIECONT are all 1. A returned code therefore does not say which
    /// group it came from, and adding a key that already exists in another group throws when the
    /// type initializes.
    /// </summary>
    private static Dictionary<string, ushort> m_attributeConstans = new Dictionary<string, ushort>(){
      //データタイプコード
      { "BIT", 101 },
      { "WORD", 102 },
      { "UWORD", 104 },
      { "DWORD", 103 },
      { "UDWORD", 105 },
      { "SINGLE", 201 },
      { "DOUBLE", 202 },
      { "16BCD", 106 },
      { "32BCD", 107 },
      { "UNICODE", 301 },
      { "SJIS", 303 },
      { "DATE", 401 },
    
      //デバイスタイプコード
      { "DEVICE TAG", 1 },
      { "GLOBAL VAR", 2 },
      { "LOCAL VAR", 4 },
      { "SYSTEM VAR", 3 },
      { "CONST VAR", 101 },
    
      //AD変換タグ情報としてのデータタイプ
      { "NUMERAL", 1 },
      { "REAL", 2 },
      { "STRING", 3 },
      { "DBDATE", 4 },
      { "DBDATE_TMZ", 5 },
      { "STRINGCHAR", 6 },
      { "REALFIXED", 7 },
    
      //通信形態コンストデータ
      { "CCIECONT", 1 },
      { "CCIEFIELD", 2 },
      { "MELSECNET", 3 },
      { "CCLINK", 4 },
      { "ETHERNET", 5 },
      { "OWNPOPRT", 6 },
      { "BUILTINETHER", 7 },
      { "ETHERNET_ADP", 8 },
      { "ETHERNET_L", 9 },
    
    };

    /// <summary>
    /// データタイプ or 通信形態コードからデータなしであるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>データなしであるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsNonData(ushort dataTypeCode)
    {
      // Zero is the only code treated as no data; every other value, known or not, returns false.
      if (0 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプ or 通信形態コードから数値型であるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>数値型であるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsNumeric(ushort dataTypeCode)
    {
      // The accepted set is exactly the union of IsInteger (101–107) and IsFloat (201, 202).
      // String codes 301 and 303 and date codes 401 and 402 return false.
      if (101 == dataTypeCode ||
          102 == dataTypeCode ||
          103 == dataTypeCode ||
          104 == dataTypeCode ||
          105 == dataTypeCode ||
          106 == dataTypeCode ||
          107 == dataTypeCode ||
          201 == dataTypeCode ||
          202 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプ or 通信形態コードから整数型であるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>整数型であるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsInteger(ushort dataTypeCode)
    {
      // BIT (101) and both BCD codes (106, 107) count as integers here; IsSameDataTypeGroup can
      // exclude BIT through its own flag.
      if (101 == dataTypeCode ||
          102 == dataTypeCode ||
          103 == dataTypeCode ||
          104 == dataTypeCode ||
          105 == dataTypeCode ||
          106 == dataTypeCode ||
          107 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプ or 通信形態コードから浮動小数点型であるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>浮動小数点型であるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsFloat(ushort dataTypeCode)
    {
      // Only SINGLE (201) and DOUBLE (202) qualify.
      if (201 == dataTypeCode ||
          202 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 数値型データタイプ or 通信形態コードからBCDであるかを判定
    /// </summary>
    /// <param name="dataTypeCode">美数値型データタイプ or 通信形態コード</param>
    /// <returns>BCD0であるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsBcd(ushort dataTypeCode)
    {
      // BCD codes are a subset of IsInteger, so any code that passes here also passes IsInteger
      // and IsNumeric.
      if (106 == dataTypeCode ||
          107 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプ or 通信形態コードから文字列型であるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>文字列型であるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsString(ushort dataTypeCode)
    {
      // Only UNICODE (301) and SJIS (303) qualify, and GetDataSize gives them different sizes, 2
      // and 1.
      if (301 == dataTypeCode ||
          303 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプ or 通信形態コードから日付型であるかを判定
    /// </summary>
    /// <param name="dataTypeCode">データタイプ or 通信形態コード</param>
    /// <returns>日付型データタイプであるならTrue</returns>
    /// <remarks>非日本語文字列判定用</remarks>
    public static bool IsDate(ushort dataTypeCode)
    {
      // The name table maps only DATE to 401, so a 402 can reach this method only from a caller
      // that holds the number directly.
      if (401 == dataTypeCode ||
          402 == dataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBNon(ushort dbDataTypeCode)
    {
      // Zero means no AD conversion type is set, mirroring IsNonData in the other code space.
      if (0 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBNumeric(ushort dbDataTypeCode)
    {
      // The code space here is the table's AD conversion group: NUMERAL=1, REAL=2 and REALFIXED=7
      // are numeric, while STRING=3, STRINGCHAR=6, DBDATE=4 and DBDATE_TMZ=5 are not.
      if (1 == dbDataTypeCode ||
          2 == dbDataTypeCode ||
          7 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBInteger(ushort dbDataTypeCode)
    {
      // Only NUMERAL (1) counts as an integer; REALFIXED (7) is grouped with floats.
      if (1 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBFloat(ushort dbDataTypeCode)
    {
      // REAL (2) and REALFIXED (7) are the float codes, which makes IsDBNumeric exactly
      // IsDBInteger plus this set.
      if (2 == dbDataTypeCode ||
          7 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBString(ushort dbDataTypeCode)
    {
      // STRING (3) and STRINGCHAR (6) are the string codes.
      if (3 == dbDataTypeCode ||
          6 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// AD変換タグ情報のデータタイプの判定
    /// </summary>
    /// <param name="dbDataTypeCode">AD変換タグ情報のデータタイプ</param>
    /// <returns>該当する場合True</returns>
    public static bool IsDBDate(ushort dbDataTypeCode)
    {
      // DBDATE (4) and DBDATE_TMZ (5) are the date codes.
      if (4 == dbDataTypeCode ||
          5 == dbDataTypeCode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// データタイプが得タイプ間で変更できるかを判定する
    /// </summary>
    /// <param name="dataTypeCode1">判定元データタイプ</param>
    /// <param name="dataTypeCode2">判定対象データタイプ</param>
    /// <returns>可否</returns>
    /// <remarks>isBitIntergerがfalseの場合、BITはINT型に含めない</remarks>
    public static bool IsSameDataTypeGroup(ushort dataTypeCode1, ushort dataTypeCode2, bool isBitInterger = true)
    {
      // 初期値はFalse
      bool isSameDataTypeGroup = false;

      // 同一データタイプであれば、Trueを返す
      if (dataTypeCode1 == dataTypeCode2)
      {
        // Equality wins before any group test, so (101, 101, false) is true, and even two codes
        // that belong to no group, such as (0, 0), are true.
        return true;
      }

      // 整数型であるか
      if (IsInteger(dataTypeCode1) && IsInteger(dataTypeCode2))
      {
        // With isBitInterger false, BIT is excluded from the integer group. For example, (101,
        // 102, false) stays false, while (102, 103, false) and (101, 102, true) become true.
        if(isBitInterger || 
          ((101 != dataTypeCode1) && 
          (101 != dataTypeCode2)))
        {
          isSameDataTypeGroup = true;
        }
      }
      // 少数型であるか
      if (IsFloat(dataTypeCode1) && IsFloat(dataTypeCode2))
      {
        // The four groups are disjoint, so at most one of these branches can set the result.
        isSameDataTypeGroup = true;
      }
      // 文字列型であるか
      if (IsString(dataTypeCode1) && IsString(dataTypeCode2))
      {
        isSameDataTypeGroup = true;
      }
      // 日付型であるか
      if (IsDate(dataTypeCode1) && IsDate(dataTypeCode2))
      {
        isSameDataTypeGroup = true;
      }

      return isSameDataTypeGroup;
    }
    
    /// <summary>
    /// データタイプコードから、データサイズを取得
    /// </summary>
    /// <param name="dataTypeCode">データタイプコード</param>
    /// <returns>データサイズ</returns>
    /// <remarks>
    /// 該当しないデータタイプは0を返す
    /// </remarks>
    public static int GetDataSize(ushort dataTypeCode)
    {
      // 初期値0セット
      int dataSize = 0;

      // The sizes are in bytes. For example, WORD (102) gives 2, DOUBLE (202) gives 8, and an
      // unlisted code such as 0 falls through to the default and returns 0.
      switch(dataTypeCode)
      {
        case 101:
        case 102:
        case 104:
        case 106:
        case 301:
          // BIT/WORD/UWORD/BCD_16/UNICODEの場合、2データサイズ
          dataSize = 2;
          break;
        case 103:
        case 105:
        case 107:
        case 201:
          // DWORD/UDWORD/BCD_32/SINGLEの場合、4データサイズ
          dataSize = 4;
          break;
        case 202:
          // DOUBLEの場合、8データサイズ
          dataSize = 8;
          break;
        case 303:
          // SJISの場合、1データサイズ
          dataSize = 1;
          break;
        // Both date codes report 16, which GetDataScore does not mirror: dates score 0 there.
        case 401:
        case 402:
          // 日付の場合、16データサイズ
          dataSize = 16;
          break;
        default:
          break;
      }
      // 呼び出し元に返す
      return dataSize;
    }


    /// <summary>
    /// データタイプと通信形態のデータサイズ設定を取得する。
    /// </summary>
    /// <param name="dataTypeCode">データタイプ</param>
    /// <param name="deviceInfo"></param>
    /// <returns>データサイズ設定(16ビットデータを1とする)</returns>
    public static double GetDataScore(ushort dataTypeCode, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo = new DeviceInfoAnalyzer.DeviceInfoStruct())
    {
      double score = 0.0;

      // The score is measured in 16-bit words and equals GetDataSize / 2 for every non-date code:
      // SJIS gives 1 / 2 = 0.5 and DOUBLE gives 8 / 2 = 4.0.
      switch (dataTypeCode)
      {
        case 303:
          score = 0.5;
          break;

        case 101:
        case 102:
        case 104:
        case 106:
        case 301:
          score = 1.0;
          break;

        case 103:
        case 105:
        case 107:
        case 201:
          score = 2.0;
          break;

        case 202:
          score = 4.0;
          break;

        default:
          break;
      }

      //機器タイプ5は1/2データにする
      if(score > 0.0 && deviceInfo.DeviceType == 5)
      {
        // Halving applies only to a positive score, so a zero from an unlisted or date code stays
        // 0. For example, DOUBLE on DeviceType 5 gives 4.0 / 2 = 2.0, and SJIS gives 0.25.
        score /= 2.0;
      }

      return score;
    }

    /// <summary>
    /// IPアドレスが未入力であるかを判定
    /// </summary>
    /// <param name="ipAddress">IPアドレス文字列</param>
    /// <returns>未入力であるならTrue</returns>
    public static bool IsIpAddressEmpty(string ipAddress)
    {
      // The string == operator compares values ordinally, so a null argument returns false and
      // casing or whitespace differences also return false.
      return IP_ADDRESS_EMPTY == ipAddress;
    }
  }
}
