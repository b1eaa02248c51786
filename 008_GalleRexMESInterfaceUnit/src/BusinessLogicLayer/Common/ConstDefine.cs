/*
 * Collects the constants the business logic layer compares against: table and mode kinds, table
 * and column names, result and error codes, error-detail categories, and enums that rename
 * ConstCode codes for project data, unit access, import and add-in transactions. Nothing here
 * runs, and each const or enum member is fixed at compile time. Many names share one value, so a
 * number read from a table or from the unit maps back to several names, and a switch should use
 * only one name per value. Types in the second namespace are reachable from the first through its
 * using directive.
 */
using System;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer
{
    // Code holders the BusinessLogicLayer names and nothing else declared. The values are those of
    // the code's own tables and comments: ConstCode (the same codes as 006 PD.Tool.Code), the 006
    // access interfaces, 010 Common/CommonDefine.cs, and the comments at the callers.

    #region テーブル種別（TableDefinition.CreateDataTable の第1引数）

    /// <summary>
    /// Table kinds of the field definition catalogue: 1 project file tables, 2 form and work
    /// tables, 3 information tables read from files, the unit and servers, 4 information tables
    /// shaped for display.
    /// </summary>
    internal static class ProjectFileCsvKind
    {
        /// <summary>プロジェクトファイルのテーブル</summary>
        public const ushort ProjectFile = 1;
        /// <summary>情報テーブル</summary>
        public const ushort NoType = 3;
        /// <summary>画面表示用の情報テーブル（DATA を文字列で持つ UNIT_ERROR_DETAIL_INFO）</summary>
        public const ushort CommonDBDsvFile = 4;
    }

    /// <summary>プロジェクトデータのテーブル種別</summary>
    internal static class EnumDataType
    {
        /// <summary>プロジェクトデータ</summary>
        public const ushort ProjectData = 1;
    }

    /// <summary>プログラム定義</summary>
    internal static class ProgramDefine
    {
        /// <summary>設定の生成種別</summary>
        internal static class SettingGenerationType
        {
            /// <summary>プロジェクトデータ</summary>
            public const ushort MC = 1;
        }
    }

    /// <summary>テーブル識別子</summary>
    internal static class TableIdentifier
    {
        /// <summary>マトリクスLED（プロジェクトデータ）</summary>
        public const ushort MatrixLed = 1;
    }

    /// <summary>プロジェクトデータのテーブル種別</summary>
    internal static class ProjectDataTableIndex
    {
        /// <summary>DBバッファ（プロジェクトデータ）</summary>
        public const ushort INDEX_DB_BUF = 1;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class TableType
    {
        /// <summary>アクション画面</summary>
        public const ushort ActionFormTable = 2;
        /// <summary>画面固定テーブル</summary>
        public const ushort Rigid = 2;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class TdConstant
    {
        /// <summary>BLInterface の取得データ</summary>
        public const ushort BLINTERFACE_GETDATA = 2;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class OutType
    {
        /// <summary>画面出力</summary>
        public const ushort Target = 2;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class EditTable
    {
        /// <summary>ジョブ情報</summary>
        public const ushort JobsInfo = 2;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class TableConstant
    {
        /// <summary>プロジェクト情報</summary>
        public const ushort Project_ID = 2;
    }

    /// <summary>画面用テーブルの種別</summary>
    internal static class SetupNavigationTableTypecode
    {
        /// <summary>アクセスデバイス設定</summary>
        public const ushort TransferManager = 2;
    }

    /// <summary>グローバル定数</summary>
    internal static class GlobalConstant
    {
        /// <summary>データモード</summary>
        internal static class DataMode
        {
            /// <summary>設定画面のデータ</summary>
            public const ushort SETTING_DATA = 2;
        }
    }

    /// <summary>定義</summary>
    internal static class Define
    {
        /// <summary>定義ファイル番号</summary>
        internal static class DB_FILE_NUMBER
        {
            /// <summary>通信設定画面</summary>
            public const ushort COMMUNICATION = 2;
        }

        /// <summary>業務オブジェクト（ジョブ通知のコード）</summary>
        internal static class BUSSINESS_OBJECT
        {
            /// <summary>前処理判定（JOB_NOTICE.PRE_ROUTINE）</summary>
            public const ushort JUDGMENT = 1;
        }
    }

    #endregion

    #region テーブル名・列名

    /// <summary>テーブル・列名の定義</summary>
    internal static class Definitions
    {
        /// <summary>エラー情報テーブル名</summary>
        public const string ERROR_INFO_TABLE = "ERROR_INFO";
        /// <summary>プロジェクトデータ確認メッセージ</summary>
        public const int CHECKMESSAGE_9777 = 9777;
    }

    /// <summary>テーブル定義オブジェクト</summary>
    internal static class DefinitionObjects
    {
        /// <summary>アクセス先機器一覧</summary>
        internal static class AccessDevicesTableDefinition
        {
            /// <summary>テーブル名</summary>
            public const string TABLE_NAME = "ACCESS_DEVICES";
        }

        /// <summary>ジョブ関連テーブルのキー列</summary>
        internal static class JobsTableDefinition
        {
            /// <summary>ジョブID</summary>
            public const string COLUMNS_JOB_ID = "JB_ID";
            /// <summary>ルーチン種別コード</summary>
            public const string COLUMNS_ROUTINE_TYPE_CODE = "RTN_TYP_CD";
            /// <summary>アクションID</summary>
            public const string COLUMNS_ACTION_ID = "ACT_ID";
        }

        /// <summary>DB通知データ（DB_NTC_DAT）</summary>
        internal static class DbNoticeDataTableDefinition
        {
            /// <summary>DB通知コード</summary>
            public const string COLUMNS_DB_NOTICE_CODE = "DB_NTC_CD";
            /// <summary>通知ID</summary>
            public const string COLUMNS_NOTICE_ID = "NTC_ID";
        }
    }

    /// <summary>フィールド（FLD）の列名</summary>
    internal static class FLD_
    {
        /// <summary>
        /// Each constant's value is its own name without the _NAME suffix, so a new column follows
        /// the same pattern, and the text must match the stored column name exactly.
        /// </summary>
        public const string FLD_ID_NAME = "FLD_ID";
        public const string FLD_NM_NAME = "FLD_NM";
        public const string DB_FLD_NM_NAME = "DB_FLD_NM";
        public const string DB_DT_TYP_CD_NAME = "DB_DT_TYP_CD";
        public const string FLD_DIRC_CD_NAME = "FLD_DIRC_CD";
        public const string ACRCY_KP_FG_NAME = "ACRCY_KP_FG";
        public const string DFLT_VL_FG_NAME = "DFLT_VL_FG";
        public const string DFLT_CLS_CD_NAME = "DFLT_CLS_CD";
        public const string DFLT_DT_TYP_CD_NAME = "DFLT_DT_TYP_CD";
        public const string DFLT_CNST_NAME = "DFLT_CNST";
        /// <summary>
        /// ODR and DLT_FG also appear in WhereConditionsColumns with the same text, so either
        /// constant reaches the same column.
        /// </summary>
        public const string ODR_NAME = "ODR";
        public const string DLT_FG_NAME = "DLT_FG";
    }

    /// <summary>テーブル（ACS_TBL）の列名</summary>
    internal static class TBL_
    {
        public const string TBL_ID_NAME = "TBL_ID";
    }

    /// <summary>条件（WHR_CND）の列名</summary>
    internal static class WhereConditionsColumns
    {
        /// <summary>
        /// JB_ID, RTN_TYP_CD and ACT_ID equal the JobsTableDefinition key columns, so condition
        /// rows link to their job, routine and action through the same strings.
        /// </summary>
        public const string JB_ID = "JB_ID";
        public const string RTN_TYP_CD = "RTN_TYP_CD";
        public const string ACT_ID = "ACT_ID";
        public const string WHR_ID = "WHR_ID";
        public const string ODR = "ODR";
        public const string DLT_FG = "DLT_FG";
    }

    /// <summary>デバイスタグ（DEV_TAG）の列名</summary>
    internal static class TagData
    {
        public const string COLUMN_NAME_ARY_BLK_SZ = "ARY_BLK_SZ";
    }

    #endregion

    #region 結果・エラーコード

    /// <summary>共通定義</summary>
    internal static class CommonDefine
    {
        /// <summary>テーブル種別</summary>
        internal enum TablePattern : ushort
        {
            /// <summary>情報テーブル</summary>
            AM = 3,
        }

        /// <summary>ユニットアクセスの結果</summary>
        internal enum MESIF_ERROR_CODE : ushort
        {
            /// <summary>
            /// Ok is 0 in both MESIF_ERROR_CODE and DB_ERROR_CODE, as are DataAccessResult.NORMAL
            /// and MESIFReturn.NORMAL; only zero is named, so a non-zero result converted to either
            /// enum has no member and ToString shows the bare number.
            /// </summary>
            Ok = 0,
        }

        /// <summary>データアクセス・DBサーバーアクセスの結果</summary>
        internal enum DB_ERROR_CODE : ushort
        {
            Ok = 0,
        }

        /// <summary>DBサーバー種別（DB種別コードの万の位）</summary>
        internal enum DBServerType : ushort
        {
            /// <summary>
            /// Per the enum comment this is the ten-thousands digit of a DB type code, so a code
            /// such as 20001 gives 20001 / 10000 = 2 in integer division, which is SQLServer.
            /// </summary>
            SQLServer = 2,
        }

        /// <summary>アドイン連携</summary>
        internal enum APRelation : ushort
        {
            /// <summary>旧版の装置数（システム変数の装置状態 84～99）</summary>
            GotAddIn_CF = 16,
        }
    }

    /// <summary>データアクセス層の実行結果</summary>
    internal static class DataAccessResult
    {
        /// <summary>正常</summary>
        public const ushort NORMAL = 0;
        /// <summary>異常</summary>
        public const ushort ABNORMAL = 1;
    }

    /// <summary>ユニットアクセスの実行結果</summary>
    internal static class MESIFReturn
    {
        /// <summary>正常</summary>
        public const ushort NORMAL = 0;
    }

    /// <summary>UPSERT の実行結果</summary>
    internal static class UpsertFlag
    {
        /// <summary>異常</summary>
        public const ushort ABNORMAL = 1;
    }

    /// <summary>エラーコード（未設定）</summary>
    internal static class ExcelSheetDefinition
    {
        /// <summary>
        /// ERR_NO_2010 holds 9474, one above the two ExceptionKind codes, so trace its message by
        /// value rather than by the number in its name.
        /// </summary>
        internal static class JobsFileAccessErrorNo
        {
            /// <summary>未設定</summary>
            public const int ERR_NO_2010 = 9474;
        }
    }

    /// <summary>デバイスタグのエラーコード</summary>
    internal static class ExceptionKind
    {
        /// <summary>配列と書き込み禁止の組合せが不正</summary>
        public const int ErrPrjDevTagsReadOnlyFlg = 9473;
        /// <summary>配列の設定値が不正</summary>
        public const int ErrPrjDevTagsArraySizeTypeCode = 9473;
    }

    /// <summary>エラーコード</summary>
    internal static class ConstErrorCode
    {
        /// <summary>
        /// These error codes are named after their own values, so a name and its value must be
        /// changed together.
        /// </summary>
        public const int ERR_CODE_9041 = 9041;
        public const int ERR_CODE_9045 = 9045;
        public const int ERR_CODE_9046 = 9046;
        public const int ERR_CODE_9586 = 9586;
    }

    /// <summary>エラーコード</summary>
    internal static class Consts
    {
        internal static class ErrorMessage
        {
            public const int CODE_8986 = 8986;
            public const int CODE_9731 = 9731;
        }
    }

    /// <summary>エラーコード</summary>
    internal static class ErrorInfoControler
    {
        internal static class MessageEnum
        {
            public const int Message9089 = 9089;
        }
    }

    /// <summary>ユニットエラー詳細情報の区分（UNIT_ERROR_DETAIL_INFO.CATEGORY）</summary>
    internal static class ErrorCode
    {
        /// <summary>
        /// Categories 1 to 4 pair with the sub-category classes below: 1 with ErrInfDetCode, 2 with
        /// PrjErrDetCode, 3 with VarErrDetCode and 4 with PerfErrDetCode.
        /// </summary>
        public const ushort SYSTEM_INFO = 1;
        public const ushort PROJECT_DATA = 2;
        public const ushort VARIABLE_INFO = 3;
        public const ushort PERFORMANCE_INFO = 4;
        /// <summary>512～514 はプロジェクトデータなしで表示する区分</summary>
        public const ushort FIXED_INFO_DETAIL = 512;
        /// <summary>
        /// RETURN_CODE is 513 here but 5 in ErrInfDetCode, so the same name is a category in one
        /// class and a sub-category in the other.
        /// </summary>
        public const ushort RETURN_CODE = 513;
        public const ushort RETURN_CODE_DETAIL = 514;
    }

    /// <summary>システム情報の下位区分（SUBCATEGORY）</summary>
    internal static class ErrInfDetCode
    {
        /// <summary>
        /// Sub-categories 0 to 3 mean job, device, device tag and component in every class that has
        /// them, so those values keep their meaning across categories; from 4 on they differ, with
        /// STATUS at 4 here but LCL_VAR at 4 elsewhere.
        /// </summary>
        public const ushort JOB = 0;
        public const ushort DEVICE = 1;
        public const ushort DEV_TAG = 2;
        public const ushort DEV_COMPNT = 3;
        public const ushort STATUS = 4;
        public const ushort RETURN_CODE = 5;
    }

    /// <summary>プロジェクトデータの下位区分（SUBCATEGORY）</summary>
    internal static class PrjErrDetCode
    {
        public const ushort JOB = 0;
        public const ushort DEV = 1;
        public const ushort DEV_TAG = 2;
        public const ushort DEV_COMPNT = 3;
        public const ushort LCL_VAR = 4;
        public const ushort GLBL_VAR = 5;
        public const ushort SRV = 6;
    }

    /// <summary>変数情報の下位区分（SUBCATEGORY）</summary>
    internal static class VarErrDetCode
    {
        /// <summary>
        /// Variable information skips 1 to 3 and keeps local and global variables at 4 and 5, so
        /// they match the project-data and performance codes.
        /// </summary>
        public const ushort JOB = 0;
        public const ushort LCL_VAR = 4;
        public const ushort GLBL_VAR = 5;
    }

    /// <summary>性能情報の下位区分（SUBCATEGORY）</summary>
    internal static class PerfErrDetCode
    {
        public const ushort JOB = 0;
        public const ushort DEV = 1;
        public const ushort DEV_TAG = 2;
        public const ushort DEV_COMPNT = 3;
        public const ushort LCL_VAR = 4;
        public const ushort GLBL_VAR = 5;
    }

    #endregion

    #region プロジェクトデータのコード（ConstCode）

    /// <summary>データ分類コード</summary>
    internal static class CommonConstant
    {
        /// <summary>
        /// Each class code comes from ConstCode, so the same number is also reachable through
        /// DataSelectClassEnum, ValueAllocType and CompareClassType; comparing one of those enums
        /// with these ushort consts needs a cast.
        /// </summary>
        public const ushort ClassCodeNon = ConstCode.CLASS_CODE_NON;
        public const ushort ClassCodeDeviceTag = ConstCode.CLASS_CODE_DEVICE_TAG;
        public const ushort ClassCodeGlobalVariablesTag = ConstCode.CLASS_CODE_GLOBAL;
        public const ushort ClassCodeSystemVariablesTag = ConstCode.CLASS_CODE_SYSTEM;
        public const ushort ClassCodeLocalVariablesTag = ConstCode.CLASS_CODE_LOCAL;
        /// <summary>定数</summary>
        public const ushort ClassCodeNumericalStructure = ConstCode.CLASS_CODE_CONST;

        /// <summary>マクロ</summary>
        internal enum ClassCodeTrigerValue : ushort
        {
            FealdActionNo = ConstCode.CLASS_CODE_FEALD_ACTIONNO,
            LastCount = ConstCode.CLASS_CODE_LAST_COUNT,
            /// <summary>
            /// TrigerDate through TrigerMonitorDate reappear under other names, so a stored
            /// date-string class code reads as DateString, ValueAllocType.CONFIRM_ROW_FIXED_CONST
            /// and CompareClassType.RowFixedConst alike.
            /// </summary>
            TrigerDate = ConstCode.CLASS_CODE_TRIGGER_DATE,
            JobDate = ConstCode.CLASS_CODE_JOB_DATE,
            ServerDate = ConstCode.CLASS_CODE_SERVER_DATE,
            DateString = ConstCode.CLASS_CODE_DATE_STRING,
            TrigerMonitorDate = ConstCode.CLASS_CODE_TRIGGER_MONITOR_DATE,
        }

        /// <summary>演算結果</summary>
        internal enum ClassCodeOperationResult : ushort
        {
            OperationDateELM = ConstCode.CLASS_CODE_OPE_DATEELM,
            OperationEStr = ConstCode.CLASS_CODE_OPE_ESTR,
        }

        /// <summary>文字列定数のデータ型</summary>
        internal enum ConstDataTypeCodeEnum : ushort
        {
            /// <summary>
            /// String is the Unicode string type and Character the Shift_JIS one, the same codes
            /// EnumCommunicationData.DataTypeCode calls UdoStr and TdoStr.
            /// </summary>
            String = ConstCode.DATA_TYPE_CODE_STR_UNICODE,
            Character = ConstCode.DATA_TYPE_CODE_STR_SJIS,
        }

        /// <summary>システム変数ID</summary>
        internal enum SystemVariablesIdEnum : ushort
        {
            SystemVariablesMatrixLed表示モード設定 = ConstCode.S_MATRIX_MODE,
        }
    }

    /// <summary>データ選択の分類コードとデータ型（DB通信の取得件数・格納値）</summary>
    internal enum DataSelectClassEnum : ushort
    {
        /// <summary>
        /// Members come from two ConstCode groups, class codes for the first four and data type
        /// codes for the rest; if a class code and a type code share a number, that number gets two
        /// names here.
        /// </summary>
        StepBlock = ConstCode.CLASS_CODE_DEVICE_TAG,
        Tag = ConstCode.CLASS_CODE_GLOBAL,
        StepBlockSet = ConstCode.CLASS_CODE_LOCAL,
        ConstantData = ConstCode.CLASS_CODE_CONST,
        SocketCommunicationsVar = ConstCode.DATA_TYPE_CODE_WORD,
        ReceivedPacketSize = ConstCode.DATA_TYPE_CODE_DWORD,
        SocketCommunicationsOperationBeforeClear = ConstCode.DATA_TYPE_CODE_UWORD,
        SocketCommunicationsOperationAfterClear = ConstCode.DATA_TYPE_CODE_UDWORD,
        CendUFixAlarm = ConstCode.DATA_TYPE_CODE_16BIT_BCD,
        SlotIndicator = ConstCode.DATA_TYPE_CODE_32BIT_BCD,
    }

    /// <summary>値の割付分類コード（ALLOC_CLS_CD 等）</summary>
    internal enum ValueAllocType : ushort
    {
        DEV_CMP = ConstCode.CLASS_CODE_DEVICE_TAG,
        GLBL_VAR = ConstCode.CLASS_CODE_GLOBAL,
        SYS_VAR = ConstCode.CLASS_CODE_SYSTEM,
        LCL_VAR = ConstCode.CLASS_CODE_LOCAL,
        CONFIRM_TARGET_FIXED_CONST = ConstCode.CLASS_CODE_CONST,
        CONFIRM_ROW_ACQUISITON_CONST = ConstCode.CLASS_CODE_TRIGGER_DATE,
        CONFIRM_ROW_COUNT_CONST = ConstCode.CLASS_CODE_JOB_DATE,
        CONFIRM_AFFECTED_ROW_CONST = ConstCode.CLASS_CODE_SERVER_DATE,
        CONFIRM_ROW_FIXED_CONST = ConstCode.CLASS_CODE_DATE_STRING,
        CONFIRM_ROW_ARRAY_CONST = ConstCode.CLASS_CODE_TRIGGER_MONITOR_DATE,
        OP_WHERE_ANY_COND = ConstCode.CLASS_CODE_OPE_DATEELM,
    }

    /// <summary>比較データの分類コード（CMPRNG_CLS_CD）</summary>
    internal enum CompareClassType : ushort
    {
        /// <summary>
        /// The three members equal ValueAllocType's CONFIRM_TARGET_FIXED_CONST,
        /// CONFIRM_ROW_FIXED_CONST and CONFIRM_ROW_ARRAY_CONST, so a code can be cast between the
        /// two enums without changing its number.
        /// </summary>
        FixedConst = ConstCode.CLASS_CODE_CONST,
        RowFixedConst = ConstCode.CLASS_CODE_DATE_STRING,
        RowArrayConst = ConstCode.CLASS_CODE_TRIGGER_MONITOR_DATE,
    }

    /// <summary>DB通信種別</summary>
    internal enum ProcedureType : ushort
    {
        /// <summary>
        /// UPSERT equals UPDATE and SQL equals the DELETE code, so a switch over ProcedureType can
        /// hold only one case label for each pair, and ToString of such a value may return either
        /// name.
        /// </summary>
        SELECT = ConstCode.COMMUNICATION_TYPE_CODE_SELECT,
        INSERT = ConstCode.COMMUNICATION_TYPE_CODE_INSERT,
        UPDATE = ConstCode.COMMUNICATION_TYPE_CODE_UPDATE,
        UPSERT = ConstCode.COMMUNICATION_TYPE_CODE_UPDATE,
        SQL = ConstCode.COMMUNICATION_TYPE_CODE_DELETE,
        PROCEDURE = ConstCode.COMMUNICATION_TYPE_CODE_STORED_PROCEDURE,
    }

    /// <summary>割付方向</summary>
    internal enum CrossDirection : ushort
    {
        /// <summary>
        /// These share codes with ProcFieldDirection's Out and InOut, but ProcFieldDirection has
        /// int as its underlying type, so converting between the two needs an explicit cast through
        /// the number.
        /// </summary>
        Output = ConstCode.DIRECTION_CODE_OUTPUT,
        Input = ConstCode.DIRECTION_CODE_INPUT,
        InputAndOutput = ConstCode.DIRECTION_CODE_INOUT,
    }

    /// <summary>プロシージャのフィールド方向</summary>
    internal enum ProcFieldDirection
    {
        Out = ConstCode.DIRECTION_CODE_OUTPUT,
        InOut = ConstCode.DIRECTION_CODE_INOUT,
    }

    /// <summary>アクション種別</summary>
    internal enum ActionType : ushort
    {
        /// <summary>
        /// OPERATION and Regular are the same action type code, so either name matches an operation
        /// action; CodeCnv.ACTION_TYPE_CODE.SEND_SQL equals DBCOM.
        /// </summary>
        DBCOM = ConstCode.ACTION_TYPE_CODE_DB_COMMUNICATION,
        APCOM = ConstCode.ACTION_TYPE_CODE_EXTERNAL_COMMUNICATION,
        OPERATION = ConstCode.ACTION_TYPE_CODE_OPERATION,
        Regular = ConstCode.ACTION_TYPE_CODE_OPERATION,
    }

    /// <summary>ルーチン種別</summary>
    internal enum RoutineTypeCode : ushort
    {
        /// <summary>
        /// PRE equals ActtionID.Pre, and ReturnType, ActtionID.Post and MenuType.JobEdit use the
        /// main and post routine codes, so these types together cover pre, main and post routines
        /// with shared values.
        /// </summary>
        PRE = ConstCode.ROUTINE_TYPE_CODE_PRE,
    }

    /// <summary>ルーチン種別</summary>
    internal enum ActtionID : ushort
    {
        Pre = ConstCode.ROUTINE_TYPE_CODE_PRE,
        Post = ConstCode.ROUTINE_TYPE_CODE_POST,
    }

    /// <summary>エラー箇所の画面（ルーチン種別）</summary>
    internal static class MenuType
    {
        /// <summary>ジョブ編集（メインルーチン）</summary>
        public const ushort JobEdit = ConstCode.ROUTINE_TYPE_CODE_MAIN;
    }

    /// <summary>アクションのルーチン種別（RTN_TYP_CD：メイン、後処理）</summary>
    internal enum ReturnType : ushort
    {
        RESULT = ConstCode.ROUTINE_TYPE_CODE_MAIN,
        EXCEPTION = ConstCode.ROUTINE_TYPE_CODE_POST,
    }

    /// <summary>トリガ組合せ</summary>
    internal enum TriggerJobCombCode : ushort
    {
        /// <summary>
        /// TRIGGER_AND and TRGHNDSHK equal TriggerCombinationCodeDef.LevelTriger and
        /// LevelTrigerGroupB, so a combination code can be checked against either type.
        /// </summary>
        TRIGGER_AND = ConstCode.TRIGGER_COMBINATION_CODE_SINGLE_EVENT,
        ORDER = ConstCode.TRIGGER_COMBINATION_CODE_PRECONDITION_MULTI_EVENT,
        TRGHNDSHK = ConstCode.TRIGGER_COMBINATION_CODE_SINGLE_HANDSHAKE,
    }

    /// <summary>トリガ組合せ</summary>
    internal static class TriggerCombinationCodeDef
    {
        public const ushort LevelTriger = ConstCode.TRIGGER_COMBINATION_CODE_SINGLE_EVENT;
        public const ushort LevelTrigerGroupB = ConstCode.TRIGGER_COMBINATION_CODE_SINGLE_HANDSHAKE;
    }

    /// <summary>トリガ条件の順序（ODR）</summary>
    internal enum TriggerConditions : ushort
    {
        /// <summary>
        /// Order values are literal ODR positions: first and second are 1 and 2, and the handshake
        /// condition sits at 5, leaving 3 and 4 between them.
        /// </summary>
        Order_First = 1,
        Order_Second = 2,
        /// <summary>前提条件付きの組合せでハンドシェイクを置く順序</summary>
        Order_Handshake = 5,
    }

    /// <summary>トリガ条件種別</summary>
    internal enum ConditionTypeCode : ushort
    {
        TRIGGER_HAND_SHAKE = ConstCode.CONDITION_TYPE_CODE_HAND_SHAKE,
    }

    /// <summary>トリガのデータ分類コード</summary>
    internal static class CodeCnv
    {
        internal enum ACCESS_DATA_CLASS : ushort
        {
            NONE = 0,
            INPUT_DEVICE_TAG = 1,
            OUTPUT_DEVICE_TAG = 2,
        }

        internal enum ACTION_TYPE_CODE : ushort
        {
            SEND_SQL = ConstCode.ACTION_TYPE_CODE_DB_COMMUNICATION,
        }

        /// <summary>配列種別</summary>
        internal enum ARRAY_TYPE_CODE : ushort
        {
            /// <summary>
            /// MULTI_BLOCK is the block array type, equal to TypeOfConstants.ArrayDataTypeCode.U
            /// and CommonValue.ENUM_DEVTAG_TYPE.BLOCK.
            /// </summary>
            MULTI_BLOCK = ConstCode.ARRAY_TYPE_CODE_BLOCK,
        }
    }

    /// <summary>DB通知コード（0 は全通知）</summary>
    internal enum DbBufferingNoticeEnum : ushort
    {
        /// <summary>
        /// Per the enum comment, Unknown is 0 and stands for every notice, so selecting by Unknown
        /// takes all notices rather than none.
        /// </summary>
        Unknown = ConstCode.DB_NOTICE_CODE_NON,
        OverflowNotice = ConstCode.DB_NOTICE_CODE_OVERFLOW,
        NoTargetDataNotice = ConstCode.DB_NOTICE_CODE_NO_TARGET,
        MultiDataNotice = ConstCode.DB_NOTICE_CODE_MULTI,
    }

    /// <summary>該当なし・複数行時の動作</summary>
    internal enum BehaviorCodeUnkownUpdateDeleteEnum : ushort
    {
        Skip = ConstCode.MULTI_BEHAVIOR_CODE_NEXT_ACTION,
    }

    /// <summary>DB通知データの分類コードとデータ型</summary>
    internal static class EnumCommunicationData
    {
        internal enum EnumDataType : ushort
        {
            /// <summary>
            /// These are literal codes, not ConstCode values; they jump from 4 to 101 and from 101
            /// to 203, and 205 has no member, so a code cannot be found by adding one to a
            /// neighbour.
            /// </summary>
            Byte240 = 1,
            Byte240M = 2,
            String = 3,
            Flag = 4,
            Reply = 101,
            ErrorInfo = 203,
            ReadLotInfo = 204,
            ReadNgInfo = 206,
        }

        internal enum DataTypeCode : ushort
        {
            UdoStr = ConstCode.DATA_TYPE_CODE_STR_UNICODE,
            TdoStr = ConstCode.DATA_TYPE_CODE_STR_SJIS,
        }

        /// <summary>システム変数IDの範囲</summary>
        internal enum EnumItem
        {
            /// <summary>
            /// These are the device-status delta bounds that Constants.SystemVarID also uses; this
            /// enum has int as its underlying type, so comparing it with a ushort ID needs a cast.
            /// </summary>
            SlitNo1Field1 = ConstCode.S_DEVICE_STATUS_DELTA_MIN,
            SlitNo8Field2 = ConstCode.S_DEVICE_STATUS_DELTA_MAX,
        }
    }

    /// <summary>設定値の定数</summary>
    internal static class TypeOfConstants
    {
        /// <summary>
        /// Each small enum names 0 and 1 on its own, so the same number means off, invalid, valid
        /// or not deleted depending on which enum reads it.
        /// </summary>
        internal enum OnOff : ushort { Off = 0, On = 1 }
        internal enum SettingValue : ushort { INVALID = 0, VALID = 1 }
        internal enum DeleteFlag : ushort { Valid = 0, Deleted = 1 }
        /// <summary>配列種別</summary>
        internal enum ArrayDataTypeCode : ushort { Bit = ConstCode.ARRAY_TYPE_CODE_CONTINUITY, U = ConstCode.ARRAY_TYPE_CODE_BLOCK }
        internal enum BitWord : ushort { Bit = ConstCode.ARRAY_TYPE_CODE_CONTINUITY }
        internal enum Security : ushort { Off = 0, On = 1 }
        /// <summary>
        /// Display and both Enable members name only the value 1; 0 has no member here, yet default
        /// of each enum is still 0.
        /// </summary>
        internal enum ChangeLedDisplay : ushort { Display = 1 }
        internal enum ForceSwitching : ushort { Enable = 1 }
        internal enum FinisherDisplaySwitchover : ushort { Enable = 1 }
    }

    /// <summary>デバイスタグの表示・配列の定数</summary>
    internal static class CommonValue
    {
        /// <summary>
        /// The radix codes are the bases themselves, 8, 10 and 16, so a value can be passed
        /// directly as the base to Convert.ToString(value, 16) and similar calls.
        /// </summary>
        internal enum ENUM_RADIX_CODE : ushort { OCTAL = 8, DECIMAL = 10, HEXADECIMAL = 16 }
        internal enum ENUM_YesNo_CODE : ushort { NO = 0, YES = 1 }
        /// <summary>配列種別</summary>
        internal enum ENUM_DEVTAG_TYPE : ushort { ARRAY = ConstCode.ARRAY_TYPE_CODE_CONTINUITY, BLOCK = ConstCode.ARRAY_TYPE_CODE_BLOCK }
    }

    /// <summary>フィールドの既定値</summary>
    internal enum DefaultValueFlgType : ushort
    {
        Used = 1,
    }

    /// <summary>フィールドの精度保持</summary>
    internal enum AccuracyKeepFlgType : ushort
    {
        Clear = 0,
        UsedRtc = 1,
    }

    /// <summary>使用フラグ</summary>
    internal enum Used : ushort
    {
        USED = 1,
    }

    /// <summary>削除フラグ</summary>
    internal enum DeleteFlags : ushort
    {
        Deleted = 1,
    }

    /// <summary>削除フラグ</summary>
    internal static class DataDefine
    {
        /// <summary>
        /// NON_DELETE 0 and DeleteFlags.Deleted 1 match TypeOfConstants.DeleteFlag.Valid and
        /// Deleted, so these names can test the same delete state.
        /// </summary>
        public const ushort NON_DELETE = 0;
    }

    /// <summary>削除フラグ</summary>
    internal static class ConstantManagement_MGR
    {
        internal enum DBDeleteFlgStatuse : ushort
        {
            NotDelete = 0,
        }
    }

    /// <summary>ジョブ一覧の添字とジョブID</summary>
    internal static class ccJobTableDefine
    {
        /// <summary>ジョブID指定なし（全ジョブ）</summary>
        public const ushort cnJob0ID = 0;
        /// <summary>
        /// cnArrayStart0 and cnArrayStart1 are the first index of zero-based and one-based job
        /// lists; cnJob0ID is also 0 but means no specific job, so a 0 job ID and a 0 index are
        /// different things.
        /// </summary>
        public const ushort cnArrayStart0 = 0;
        public const ushort cnArrayStart1 = 1;
    }

    /// <summary>DB接続経路</summary>
    internal enum ExecuteMode : ushort
    {
        /// <summary>サーバー経由</summary>
        ServerDefault = 1,
    }

    #endregion

    #region ユニットアクセスのコード（006 MESIFUnitAccessIf）

    /// <summary>診断情報の区分（MESIFUnitAccessIf.GetDiagnosis）</summary>
    internal enum DiagnosisType : ushort
    {
        /// <summary>
        /// Diagnosis kinds run from 1 to 5; 0 has no name, so default(DiagnosisType) matches no
        /// member.
        /// </summary>
        UNIT = 1,
        SERVER = 2,
        DEVICE = 3,
        DBBUF = 4,
        SDCARD = 5,
    }

    /// <summary>ピーク値クリアの区分（MESIFUnitAccessIf.ClearPeakValue）</summary>
    internal enum PerfIni : ushort
    {
        /// <summary>
        /// Peak-clear kinds are numbered differently from DiagnosisType: DBBUF is 1 here but 4
        /// there, so cast between the two only through the matching member, never by number.
        /// </summary>
        DBBUF = 1,
        Srv = 2,
        Dev = 3,
        Trigger = 4,
    }

    /// <summary>SDメモリ操作</summary>
    internal enum OpeType : ushort
    {
        SD_CARD_FILE_SYSTEM_FORMAT = 1,
    }

    /// <summary>ファイル種別（ProjectDataAccessIf.WriteFile）</summary>
    internal enum ProjectFileType : ushort
    {
        DiagnoseFile = 64,
    }

    /// <summary>ネットワーク種別</summary>
    internal enum NetworkType : ushort
    {
        NOTOPD = 0,
        DEFAULT = 1,
        RALLEVIK_NORMAL = 2,
    }

    /// <summary>デフォルトネットワーク</summary>
    internal enum IsDefault : ushort
    {
        OK = 1,
    }

    /// <summary>ユニットのログのコード</summary>
    internal static class AMDataIdDefineLib
    {
        /// <summary>値ログの種別（VALUE_LOG.VALUE_TYPE）</summary>
        internal enum DBValueType : ushort
        {
            /// <summary>
            /// Types 1 to 3 are the before, after and return values, and 4 to 6 split the before
            /// value of an operation into its SUB, SRC1 and SRC2 operands.
            /// </summary>
            VALUETYPE_BEFORE = 1,
            VALUETYPE_AFTER = 2,
            VALUETYPE_RETURN = 3,
            VALUETYPE_BEFORE_OP_SUB = 4,
            VALUETYPE_BEFORE_OP_SRC1 = 5,
            VALUETYPE_BEFORE_OP_SRC2 = 6,
        }

        /// <summary>通信テストの種別（OnlineMenuIF.TestCommuType と同じ値）</summary>
        internal enum MESIF_TYPE : ushort
        {
            MESIF_CNST_COMMUTEST_DEVICE = 1,
            MESIF_CNST_COMMUTEST_SERVER = 2,
        }

        /// <summary>配列フラグ</summary>
        internal enum ValueArrayFlag : ushort
        {
            ARRAY = 1,
        }
    }

    /// <summary>性能情報の種別（画面）</summary>
    internal enum TransactionPerformanceFormDataDiv : ushort
    {
        /// <summary>
        /// Form divisions put device at 1, server at 2 and trigger buffer at 3, while
        /// TransactionPerformanceDataDiv has job at 1 and device and server at 2 and 3, so convert
        /// between them by member, not by casting.
        /// </summary>
        PerformanceDevice = 1,
        PerformanceServer = 2,
        PerformanceTriggerBuffer = 3,
    }

    /// <summary>性能情報の種別</summary>
    internal enum TransactionPerformanceDataDiv : ushort
    {
        JobPerformance = 1,
        DevicePerformance = 2,
        ServerPerformance = 3,
    }

    #endregion

    #region インポート

    /// <summary>インポートの種類別コード（TYPE_CODE）</summary>
    internal enum TypeCode : ushort
    {
        /// <summary>
        /// Because TypeCode is declared in this namespace, it takes precedence over System.TypeCode
        /// for code in this namespace, even though System is imported.
        /// </summary>
        ProjectInfo = ConstCode.IMPORT_TYPE_CODE_PROJECT,
        Job = ConstCode.IMPORT_TYPE_CODE_JOB,
        Device = ConstCode.IMPORT_TYPE_CODE_DEVICE,
        Field = ConstCode.IMPORT_TYPE_CODE_FIELD,
        LocalVariable = ConstCode.IMPORT_TYPE_CODE_LOCAL_VARIABLES,
        GlobalVariable = ConstCode.IMPORT_TYPE_CODE_GLOBAL_VARIABLES,
        DbBuffer = ConstCode.IMPORT_TYPE_CODE_DBBUFFER,
        Network = ConstCode.IMPORT_TYPE_CODE_NETWORK,
    }

    /// <summary>インポートの種類別コード（TYPE_CODE）</summary>
    internal enum ImportTags : ushort
    {
        /// <summary>
        /// These import type codes are kept separate from TypeCode, so a TYPE_CODE value has to be
        /// checked against both enums to classify it.
        /// </summary>
        I_装置情報 = ConstCode.IMPORT_TYPE_CODE_DEVICETAG,
        I_構成機器 = ConstCode.IMPORT_TYPE_CODE_COMPORNENTS,
        I_サーバ = ConstCode.IMPORT_TYPE_CODE_ACCESS_SERVER,
        I_アクセステーブル = ConstCode.IMPORT_TYPE_CODE_ACCESS_TABLE,
        I_エイリアステーブル = ConstCode.IMPORT_TYPE_CODE_ACCESS_PROCEDURE,
    }

    /// <summary>インポートの更新種別（UPDATE_TYPE）</summary>
    internal static class EncodingDataImport
    {
        /// <summary>
        /// Although named DELETE, the value is 0, which is also default(EditFlag), so an update
        /// type that was never set behaves as this member.
        /// </summary>
        internal enum EditFlag : ushort
        {
            /// <summary>取り込まない（更新種別なし）</summary>
            DELETE = 0,
        }
    }

    #endregion

    #region アドインのトランザクション

    /// <summary>アドインデータのトランザクション用途</summary>
    internal static class TransactionDefinitions
    {
        /// <summary>
        /// EDIT and VIEW are both TAUse.NORMAL, so the transaction use does not tell editing apart
        /// from output-only reads.
        /// </summary>
        internal static class USE_TYPE
        {
            /// <summary>編集</summary>
            public const TAUse EDIT = TAUse.NORMAL;
            /// <summary>出力用の参照</summary>
            public const TAUse VIEW = TAUse.NORMAL;
        }
    }

    #endregion
}

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>定義ID</summary>
    internal static class DefinitionID
    {
        /// <summary>アクセス先機器一覧（画面用テーブル）</summary>
        public const ushort ACCESS_DEVICES = 2;
    }

    /// <summary>通知データの定数</summary>
    internal static class Constants
    {
        /// <summary>通知先に指定できるシステム変数ID</summary>
        internal enum DataID : ushort
        {
            Output148 = ConstCode.S_MATRIXLED_DISP,
            Output149 = ConstCode.S_MATRIX_MODE,
        }

        /// <summary>ラベル送信の条件になるシステム変数IDの範囲（100～147）</summary>
        internal static class SystemVarID
        {
            /// <summary>
            /// Per the class comment the two IDs bound an inclusive range, so an ID qualifies when
            /// SendLabelCondition &lt;= id &amp;&amp; id &lt;= SendLabelConditionMaxID; 100 to 147
            /// gives 147 - 100 + 1 = 48 IDs.
            /// </summary>
            internal const ushort SendLabelCondition = ConstCode.S_DEVICE_STATUS_DELTA_MIN;
            internal const ushort SendLabelConditionMaxID = ConstCode.S_DEVICE_STATUS_DELTA_MAX;
        }
    }
}
