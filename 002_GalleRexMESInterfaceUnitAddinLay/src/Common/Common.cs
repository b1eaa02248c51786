using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
    /// <summary>
    /// 処理結果を格納するEnumクラスです
    /// </summary>
    public enum AMResult
    {
        /// <summary>処理成功</summary>
        OK,
        /// <summary>処理失敗(想定外のエラーは除く)</summary>
        NG,
        /// <summary>アドインのレジストリが存在しない</summary>
        NO_REGISTRY,
        /// <summary>アドインのファイル及び、アドイン情報DBが存在しない</summary>
        NO_FILE,
        /// <summary>アドイン情報DBのロードに失敗した</summary>
        LOAD_FAILED,
        /// <summary>アドイン情報DBからのデータ抽出に失敗した</summary>
        MAKE_DIC_FAILED,
        /// <summary>Amdataに対象のアドインのデータが存在しない</summary>
        NO_ADDIN,
        /// <summary>Amdataにデータが存在しない</summary>
        NO_DATA,
        /// <summary>アドインDLLが異常な状態</summary>
        DLL_BROKEN,
        /// <summary>アドインのエラー</summary>
        ADDIN_ERROR,
        /// <summary>アドインの実行例外(アドイン作成例外含む)</summary>
        ADDIN_EXCEPTION,
        /// <summary>アドイン数超過</summary>
        ADD_OVER_LIMIT,
        /// <summary>アドインインストール（事前エラー）：入力チェックエラー等</summary>
        ADD_COMPONENT_ERROR,
        /// <summary>アドインインストール（事前エラー）：DLLのコンストラクタ呼び出し失敗</summary>
        ADD_CONTEXT_ERROR,
        /// <summary>アドインインストール（事前エラー）：DLLファイルやDBファイルが開けない</summary>
        ADD_IO_ERROR,
        /// <summary>アドインインストール（事前エラー）：DLLが読み込めない</summary>
        ADD_BROKEN_DLL_ERROR,
        /// <summary>アドインインストール（事前エラー）：バージョンチェックエラー</summary>
        ADD_VERSION_ERROR,
        /// <summary>アドインインストール（事前エラー）：すでに登録済み</summary>
        ADD_ALREADY_INSTALLED,
        /// <summary>アドインインストール（本体処理エラー）：レジストリ登録エラー</summary>
        ADD_NO_REGISTRY,
        /// <summary>アドインインストール（本体処理エラー）：ファイル配置エラー</summary>
        ADD_COPY_FAILED,
        /// <summary>アドインインストール（事後エラー）：DLLからのアドイン情報取得失敗</summary>
        ADD_INFO_FAILED,
        /// <summary>アドインアンインストール（事前エラー）：指定に誤り、存在しないアドイン</summary>
        REMOVE_NO_TARGET,
        /// <summary>アドインアンインストール（本体処理エラー）：レジストリが存在しない</summary>
        REMOVE_NO_REGISTRY,
        /// <summary>アドインアンインストール（本体処理エラー）：フォルダが存在しない</summary>
        REMOVE_NO_FOLDER,
        /// <summary>アドインアンインストール（本体処理エラー）：アドイン情報が存在しない（アドインDLL、DBが存在しない）</summary>
        REMOVE_NO_INFO,
        /// <summary>アドインアンインストール（本体処理エラー）：ファイルの削除権限が無い</summary>
        REMOVE_NO_AUTH,
        /// <summary>CSV出力：データ数が上限（50万件）を超えた</summary>
        CSV_OVER_LIMIT,
        /// <summary>CSV出力：IOエラー</summary>
        IO_ERROR
    }

    /// <summary>
    /// Column names of the add-in data tables as enums, for code that writes Col.NAME.ToString().
    /// </summary>
    internal static class AddinDB
    {
        /// <summary>
        /// Columns of the accessory table (AMColumn.Accessory).
        /// </summary>
        internal enum AccessoryCol
        {
            DEV_ID,
            RALLEVIK_ID,
            DATA,
        }
    }

    /// <summary>
    /// テーブルのカラム情報を管理するクラスです
    /// </summary>
    public static class AMColumn
    {
        /// <summary>
        /// Column names for the accessory table, one row per device and option driver pair with its
        /// accessory data in DATA. DEV_ID and RALLEVIK_ID match the names used in other tables, so joins
        /// by column name line up.
        /// </summary>
        public static class Accessory
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "ACS";
            /// <summary>機器ID</summary>
            public const string ColumnDeviceID = "DEV_ID";
            /// <summary>拡張オプションドライバID</summary>
            public const string ColumnOptionDriverID = "RALLEVIK_ID";
            
            /// <summary>アクセサリ情報データ</summary>
            public const string ColumnData = "DATA";
        }
        /// <summary>
        /// Maps a previous device ID to a new one. Code that renumbers devices reads PRE_ID and
        /// writes NEW_ID, so both columns must keep the same ID type as DEV_ID.
        /// </summary>
        public static class AccessoryOptimize
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "CHANGE_DEV";
            /// <summary>変更前機器ID</summary>
            public const string ColumnPreviousID = "PRE_ID";
            /// <summary>変更後機器ID</summary>
            public const string ColumnNewID = "NEW_ID";
        }
        /// <summary>
        /// Column names for installed add-ins. The first nine names are the same as in VersionInfo,
        /// so a row can be copied by name between the two tables. Only this table adds the install
        /// state (STT) and the communication test address (CM_TST_ADR).
        /// </summary>
        public static class AddinInfo
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "ADDIN";
            /// <summary>拡張オプションドライバID</summary>
            public const string ColumnOptionDriverID = "RALLEVIK_ID";
            /// <summary>バージョン</summary>
            public const string ColumnSoftwareVersion = "SW_VER";
            /// <summary>サブバージョン</summary>
            public const string ColumnSubVersion = "SB_VER";
            /// <summary>RMESIFバージョン</summary>
            public const string ColumnRmesRallevikVersion = "RO_VER";
            /// <summary>機器種別名</summary>
            public const string ColumnDeviceTypeName = "DEV_NM";
            /// <summary>名称(和名)</summary>
            public const string ColumnProductNameJP = "PD_NM_JP";
            /// <summary>名称(英語名)</summary>
            public const string ColumnProductNameEN = "PD_NM_EN";
            /// <summary>ベンダ(開発元)</summary>
            public const string ColumnPublisher = "PUB";
            /// <summary>機種</summary>
            public const string ColumnModelName = "MDL";
            /// <summary>インストール状態</summary>
            public const string ColumnInstallState = "STT";
            /// <summary>a-Station通信アドレス</summary>
            public const string ColumnComTestAddr = "CM_TST_ADR";
        }
        /// <summary>
        /// Maps a component to its new ID. The old side is keyed by both tag ID and component ID,
        /// because a component ID is read together with its tag. The new side holds only
        /// NEW_COMP_ID.
        /// </summary>
        public static class CompornentOptimize
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "CHANGE_COMP";
            /// <summary>変更前タグID</summary>
            public const string ColumnPreviousTagID = "PRE_TAG_ID"; 
            /// <summary>変更前コンポーネントID</summary>
            public const string ColumnPreviousCompID = "PRE_COMP_ID";
            /// <summary>変更後コンポーネントID</summary>
            public const string ColumnNewCompID = "NEW_COMP_ID";
        }
        /// <summary>
        /// Column names for the data address table. Rows are keyed by tag, component and device,
        /// with the address data in DATA. DATA has the same name as in Accessory, so queries that
        /// join both tables must qualify it.
        /// </summary>
        public static class DataAddress
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "DADDR";
            /// <summary>タグID</summary>
            public const string ColumnTagID = "TAG_ID";
            /// <summary>コンポーネントID</summary>
            public const string ColumnTagComponentID = "COMP_ID";
            /// <summary>機器ID</summary>
            public const string ColumnDeviceID = "DEV_ID";
            
            /// <summary>データアドレスデータ</summary>
            public const string ColumnData = "DATA";
        }
        /// <summary>
        /// Maps a previous tag ID to a new one. It pairs with CompornentOptimize, which uses the
        /// same PRE_TAG_ID name for the old tag.
        /// </summary>
        public static class TagOptimize
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "CHANGE_TAG";
            /// <summary>変更前タグID</summary>
            public const string ColumnPreviousTagID = "PRE_TAG_ID";
            /// <summary>変更後タグID</summary>
            public const string ColumnNewTagID = "NEW_TAG_ID";
        }
        /// <summary>
        /// Column names for version records. This is the AddinInfo set without STT and CM_TST_ADR.
        /// Keep the shared names the same in both classes.
        /// </summary>
        public static class VersionInfo
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "VER";
            /// <summary>拡張オプションドライバID</summary>
            public const string ColumnOptionDriverID = "RALLEVIK_ID";
            /// <summary>バージョン</summary>
            public const string ColumnSoftwareVersion = "SW_VER";
            /// <summary>サブバージョン</summary>
            public const string ColumnSubVersion = "SB_VER";
            /// <summary>RMESIFバージョン</summary>
            public const string ColumnRmesRallevikVersion = "RO_VER";
            /// <summary>機器種別名</summary>
            public const string ColumnDeviceTypeName = "DEV_NM";
            /// <summary>名称(和名)</summary>
            public const string ColumnProductNameJP = "PD_NM_JP";
            /// <summary>名称(英語名)</summary>
            public const string ColumnProductNameEN = "PD_NM_EN";
            /// <summary>ベンダ(開発元)</summary>
            public const string ColumnPublisher = "PUB";
            /// <summary>機種</summary>
            public const string ColumnModelName = "MDL";
        }
    }
}
namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
    /// <summary>
    /// 取込ロジックで使う、テーブル／カラム名管理用のクラスです。
    /// </summary>
    internal static class BLColumn
    {
        /// <summary>
        /// コンポーネントのカラム定義。
        /// </summary>
        internal static class Component
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "CMPNT";
            /// <summary>タグ情報ID</summary>
            public const string ColumnTagID = "TG_ID";
            /// <summary>コンポーネント情報ID</summary>
            public const string ColumnCompID = "CMPNT_ID";
            /// <summary>コンポーネント名</summary>
            public const string ColumnCompName = "CMPNT_NM";
            /// <summary>機器ID</summary>
            public const string ColumnDeviceID = "DEV_ID";
            /// <summary>先頭アドレス</summary>
            public const string ColumnTopAddress = "TP_ADDR";
            /// <summary>データ型種別コード</summary>
            public const string ColumnDataType = "DT_TYP_CD";
            /// <summary>文字列サイズ[byte]</summary>
            public const string ColumnStringSize = "STR_SZ";
            /// <summary>データサイズ[byte]</summary>
            public const string ColumnDataSize = "DT_SZ";
        }

        /// <summary>
        /// 機器のカラム定義。
        /// </summary>
        internal static class Device
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "DEV";
            /// <summary>機器情報ID</summary>
            public const string ColumnDeviceID = "DEV_ID";
            /// <summary>機器種別コード</summary>
            public const string ColumnDeviceType = "DEV_TYP_CD";
        }

        /// <summary>
        /// タグのカラム定義。
        /// </summary>
        internal static class Tag
        {
            /// <summary>テーブル名</summary>
            public const string TableName = "DEV_TAG";
            /// <summary>タグ情報ID</summary>
            public const string ColumnTagID = "TG_ID";
            /// <summary>配列有無フラグ</summary>
            public const string ColumnArrayFlag = "ARY_FG";
            /// <summary>配列数</summary>
            public const string ColumnArraySize = "ARY_SZ";
            /// <summary>配列種別コード</summary>
            public const string ColumnArrayType = "ARY_TYP_CD";
            /// <summary>配列ブロック有無フラグ</summary>
            public const string ColumnArrayBlockFlag = "ARY_BLK_FG";
            /// <summary>配列ブロック数</summary>
            public const string ColumnArrayBlockSize = "ARY_BLK_SZ";
            /// <summary>参考名</summary>
            public const string ColumnTagName = "TG_NM";
        }
    }

    /// <summary>
    /// 取込ロジックで使う、テーブル／カラムののコード値情報を管理するクラスです。
    /// </summary>
    internal static class BLCode
    {
        /// <summary>配列種別の値格納用</summary>
        internal static class ArrayType
        {
            /// <summary>配列ブロックなし</summary>
            internal const ushort NotSet = 0;
            /// <summary>配列ブロック 連続</summary>
            internal const ushort Continuous = 1;
            /// <summary>配列ブロック 行・列 順</summary>
            internal const ushort Block = 2;
        }

        /// <summary>配列有無フラグの値格納用</summary>
        internal static class ArrayFlag
        {
            /// <summary>配列フラグ 未使用</summary>
            internal const ushort NotUse = 0;
            /// <summary>配列フラグ 使用</summary>
            internal const ushort Use = 1;
        }

        /// <summary>配列ブロックフラグの値格納用</summary>
        internal static class ArrayBlockFlag
        {
            /// <summary>配列ブロックフラグ 未使用</summary>
            internal const ushort NotUse = 0;
            /// <summary>配列ブロックフラグ 使用</summary>
            internal const ushort Use = 1;
        }
    }

    /// <summary>
    /// RMESデータ型のコード値を管理するクラスです。
    /// </summary>
    internal static class RmesDataType
    {
        /// <summary>データ型</summary>
        public const ushort NON = 0;
        /// <summary>
        /// Codes are grouped by hundreds: 1xx integer and BCD, 2xx floating point, 3xx strings, 4xx
        /// dates, 9xx special. NON (0) means no type is set.
        /// </summary>
        public const ushort BIT = 101;
        /// <summary>
        /// Signed 16-bit word; UWORD (104) is the unsigned form.
        /// </summary>
        public const ushort WORD = 102;
        /// <summary>
        /// Signed 32-bit double word; UDWORD (105) is the unsigned form.
        /// </summary>
        public const ushort DWORD = 103;
        public const ushort UWORD = 104;
        public const ushort UDWORD = 105;
        /// <summary>
        /// BCD codes are kept apart from the plain integer codes, so a reader must treat 106 and
        /// 107 differently from 102 to 105.
        /// </summary>
        public const ushort BCD_16BIT = 106;
        public const ushort BCD_32BIT = 107;
        /// <summary>
        /// Floating point codes start a new hundred block at 201.
        /// </summary>
        public const ushort FLOAT = 201;
        public const ushort DOUBLE = 202;
        /// <summary>
        /// String codes are sized in bytes through the STR_SZ column, so the encoding code decides
        /// how many characters fit.
        /// </summary>
        public const ushort STR_UNICODE = 301;
        /// <summary>
        /// 303 is the code stored for this encoding; code 302 is not defined here.
        /// </summary>
        public const ushort STR_SJIS = 303;
        /// <summary>
        /// DATE_TIMEZONE (402) is a separate code from DATE, so the two are not interchangeable
        /// when stored.
        /// </summary>
        public const ushort DATE = 401;
        public const ushort DATE_TIMEZONE = 402;
        /// <summary>
        /// STRUCTURE and DEPENDENCY sit outside the numeric, string and date ranges.
        /// </summary>
        public const ushort STRUCTURE = 901;
        public const ushort DEPENDENCY = 999;
        /// <summary>
        /// 50000 is far above every real type code but still fits in a ushort (maximum 65535).
        /// </summary>
        public const ushort NOTSUPPORT = 50000;
    }

    /// <summary>
    /// Tagの用途を表す列挙型
    /// </summary>
    public enum TAUse
    {
        /// <summary>通常</summary>
        NORMAL,
        /// <summary>取込</summary>
        IMPORT,
        /// <summary>診断</summary>
        DIAGNOSIS,
        /// <summary>単発タグ生成</summary>
        ONESHOT,

        // The names below are the uses the other layers pass. Those without a value of one of
        // the four sets above fall back to the NORMAL set (AddinManager.ToolAddinData).
        TOOL,
        BOTH,
        TOOL_AND_UNIT,
        Used,
        Route,
        Communication,
        Applied,
        Edit,
        Ignore,
        PLCData,
        TransactionData,
        Work,
        IO,
        Control,
        MasterTA,
        ThisTime,
        Read,
        Write,
        ProjectFile,
        TU_READ_PROJ,
        TU_WRITE,
        LIB_TAUse_ProjEdit,
        TAUSE_AS_ANYONE,
        CsvImport,
        CSVEXPORT,
        VersionCheckOnly,
        Unit,
        UnUse,
        Optional,
        /// <summary>通常 (same as NORMAL)</summary>
        Normal = NORMAL,
        /// <summary>Project read for import (read-file use code 1): the IMPORT set</summary>
        Use = IMPORT,
        /// <summary>Diagnosis data read from the unit: the DIAGNOSIS set</summary>
        ReadDiagnotes = DIAGNOSIS,
    }
}
