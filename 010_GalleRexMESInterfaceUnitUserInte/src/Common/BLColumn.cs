/*
 * Holds the string keys for table and column names that the user-interface layer uses, grouped
 * into nested static classes by screen or data area. Every member is a public const string, so the
 * compiler copies each literal into every assembly that references it, and changing a value means
 * rebuilding all of those callers. There are no methods, no state and no call order to keep. Many
 * values repeat across groups, such as "CMMNT", "DLT_FG", "SRV_ID" and "JB_NM". Some groups hold
 * two constants with the same value, so code may look up the same key under different constant
 * names. One example is AccessTable, where ColumnDBTableName and ColumnBrowseTableName are both
 * "DB_TBL_NM".
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 項目名定義クラス
    /// </summary>
    public static class BLColumn
    {
        #region アクセス先機器
        /// <summary>
        /// アクセス先機器
        /// </summary>
        public static class AccessDevice
        {
            /// <summary>テーブル名：アクセス先機器一覧</summary>
            public const string TableAccessDeviceList = "ACCESS_DEVICES";
            /// <summary>項目ID：アクセス先機器名</summary>
            public const string ColumnAccessDeviceName = "DEV_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：デバイスタイプ</summary>
            public const string ColumnDeviceType = "DEV_TYP_CD";
            /// <summary>項目ID：MultiCPU設定</summary>
            public const string ColumnMultiCPU = "MLT_CPU_CD";
            /// <summary>項目ID：同一ネットワーク番号アクセス</summary>
            public const string ColumnNetworkSame = "SNGL_NET_FG";
            /// <summary>項目ID：他ネットワーク番号アクセス</summary>
            public const string ColumnNetworkDiff = "DF_NET_FG";
            /// <summary>項目ID：アクセス先ユニットタイプ</summary>
            public const string ColumnSrcUnitType = "SRC_UNT_TYP";
            /// <summary>項目ID：Via経由方法</summary>
            public const string ColumnSrcViaMethod = "SRC_RT_CD";
            /// <summary>項目ID：アクセス先I/O番号</summary>
            public const string ColumnSrcIOAddress = "SRC_IO_ADDR";
            /// <summary>項目ID：アクセス先局番</summary>
            public const string ColumnSrcStationNumber = "SRC_STTN_NM";
            /// <summary>項目ID：経由先IPアドレス</summary>
            public const string ColumnViaIPAddress = "RT_IP_ADDR";
            /// <summary>項目ID：経由先ネットワーク番号</summary>
            public const string ColumnViaNetworkNumber = "RT_NET_NO";
            /// <summary>項目ID：経由先局番</summary>
            public const string ColumnViaStationNumber = "RT_STTN_NO";
            /// <summary>項目ID：経由先ユニットタイプ</summary>
            public const string ColumnViaUnitType = "RT_UNT_TYP";
            /// <summary>項目ID：経由先I/O番号</summary>
            public const string ColumnViaIOAddress = "ROUTE_IO_ADDRESS";
            /// <summary>項目ID：宛先ユニットタイプ</summary>
            public const string ColumnDstUnitType = "DST_UNT_TYP";
            /// <summary>項目ID：宛先IPアドレス</summary>
            public const string ColumnDstIPAddress = "DST_IP_ADDR";
            /// <summary>項目ID：宛先ネットワーク番号</summary>
            public const string ColumnDstNetworkNumber = "DST_NET_NO";
            /// <summary>項目ID：宛先局番</summary>
            public const string ColumnDstStationNumber = "DST_STTN_NO";
            /// <summary>項目ID：中継先ユニットタイプ</summary>
            public const string ColumnRelayUnitType = "DF_UNT_TYP";
            /// <summary>項目ID：中継先I/O番号</summary>
            public const string ColumnRelayIOAddress = "DF_SRC_IP_ADDR";
            /// <summary>項目ID：他ネットワークアクセス先ユニット</summary>
            public const string ColumnDiffUnitType = "DIFF_SRC_UNIT_TYPE";
            /// <summary>項目ID：他ネットワーク宛先ネットワーク番号</summary>
            public const string ColumnDiffNetworkNumber = "DF_DST_NET_NO";
            /// <summary>項目ID：他ネットワーク宛先局番</summary>
            public const string ColumnDiffStationNumber = "DF_DST_STTN_NO";
            /// <summary>項目ID：グローバルラベル使用</summary>
            public const string ColumnGlobalLabel = "GLB_LB_FG";
            /// <summary>項目ID：グローバルラベルパス名</summary>
            public const string ColumnGlobalLabelPath = "GLB_LB_PH";
            /// <summary>項目ID：アクセス対象機器ID</summary>
            public const string ColumnAccessDeviceID = "DEV_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";
        }

        #endregion

        #region アクセス先サーバー
        /// <summary>
        /// アクセス先サーバー
        /// </summary>
        public static class AccessServer
        {
            /// <summary>テーブル名：アクセス先サーバー一覧</summary>
            public const string TableAccessServerList = "SERVERS_LIST";
            /// <summary>テーブル名：アクセス先サーバー</summary>
            public const string TableAccessServer = "SRV";
            /// <summary>テーブル名：アクセスエラー</summary>
            public const string TableAccessError = "ACCESSERROR";

            /// <summary>項目ID：アクセス先サーバー名</summary>
            public const string ColumnAccessServerName = "SRV_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：通信種別／OSベース種類</summary>
            public const string ColumnServerType = "SRV_TYP_CD";
            /// <summary>項目ID：アクセス方向</summary>
            public const string ColumnAccessType = "ACS_TYP_CD";
            /// <summary>項目ID：IPアドレス</summary>
            public const string ColumnIPAddress = "IP_ADDR";
            /// <summary>項目ID：アクセス対象サーバーID</summary>
            public const string ColumnAccessServerID = "SRV_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";
            /// <summary>項目ID：PORT番号</summary>
            public const string ColumnPortNo = "PRT_NO";
            /// <summary>項目ID：応答待ち時間</summary>
            public const string ColumnTimeout = "TMOUT";
            /// <summary>項目ID：DBタイムアウト</summary>
            public const string ColumnDBTimeout = "DB_TMOUT";
            /// <summary>項目ID：データソース名</summary>
            public const string ColumnDataSourceName = "DT_SRC_NM";
            /// <summary>項目ID：ユーザ名</summary>
            public const string ColumnUserName = "USR_NM";
            /// <summary>項目ID：パスワード</summary>
            public const string ColumnPassword = "PSW";
            /// <summary>項目ID：DB種別</summary>
            public const string ColumnDBType = "DB_TYP_CD";
            /// <summary>項目ID：通信エラー通知</summary>
            public const string ColumnNotice = "ERR_NTC_FG";
            /// <summary>項目ID：保存データ種別</summary>
            public const string ColumnStoreDataCategory = "STT_CLS_CD";
            /// <summary>項目ID：保存データデータタグID</summary>
            public const string ColumnStoreDataTagID = "STT_DT_TG_ID";
            /// <summary>項目ID：保存データ</summary>
            public const string ColumnStoreDataID = "STT_DT_ID";
        }

        #endregion

        #region アクセス先テーブル定義
        /// <summary>
        /// アクセス先テーブル定義
        /// </summary>
        public static class AccessTable
        {
            /// <summary>テーブル名：アクセス先テーブル定義一覧</summary>
            public const string TableAccessTableList = "TABLES_LIST";
            /// <summary>テーブル名：アクセス先テーブル定義</summary>
            public const string TableAccessTable = "ACS_TBL";
            /// <summary>テーブル名：アクセス先テーブル_フィールド定義</summary>
            public const string TableAccessFieldList = "FLD";
            /// <summary>テーブル名：アクセス先サーバー名一覧</summary>
            public const string TableAccessServerList = "SERVER_NAME_LIST";
            /// <summary>テーブル名：DB参照テーブル</summary>
            public const string TableBrowseTable = "DB_TABLE_INFO";
            /// <summary>テーブル名：DB参照フィールド</summary>
            public const string TableBrowseField = "DB_FIELD_INFO";
            /// <summary>テーブル名：DB参照プロシージャ</summary>
            public const string TableBrowseProcedure = "DB_PROC_INFO";
            /// <summary>テーブル名：DB参照プロシージャのパラメータ</summary>
            public const string TableBrowseParameter = "DB_PARAM_INFO";
            /// <summary>テーブル名：DB参照エラー結果</summary>
            public const string TableBrowseError = "DB_ERROR_INFO";

            /// <summary>項目ID：アクセス先テーブルID</summary>
            public const string ColumnAccessTableID = "TBL_ID";
            /// <summary>項目ID：アクセス先テーブル定義名</summary>
            public const string ColumnAccessTableName = "TBL_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：アクセス先サーバーID</summary>
            public const string ColumnAccessServerID = "SRV_ID";
            /// <summary>項目ID：アクセス先サーバ名</summary>
            public const string ColumnAccessServerName = "SRV_NM";
            /// <summary>項目ID：通信種別／OSベース種類</summary>
            public const string ColumnAccessServerType = "SRV_TYP_CD";
            /// <summary>項目ID：アクセス方向</summary>
            public const string ColumnAccessAccessType = "ACS_TYP_CD";
            /// <summary>項目ID：テーブル種別</summary>
            public const string ColumnAccessTableType = "TBL_TYP_CD";
            /// <summary>項目ID：DBテーブル名</summary>
            public const string ColumnDBTableName = "DB_TBL_NM";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";

            /// <summary>項目ID：アクセス先フィールドID</summary>
            public const string ColumnAccessFieldID = "FLD_ID";
            /// <summary>項目ID：アクセス先フィールド</summary>
            public const string ColumnAccessFieldName = "FLD_NM";
            /// <summary>項目ID：DBフィールド名</summary>
            public const string ColumnDBFieldName = "DB_FLD_NM";
            /// <summary>項目ID：DBフィールドデータ型</summary>
            public const string ColumnDBFieldDataType = "DB_DT_TYP_CD";
            /// <summary>項目ID：精度指定あり</summary>
            public const string ColumnPrecision = "ACRCY_KP_FG";
            /// <summary>項目ID：デフォルト値使用</summary>
            public const string ColumnUseDefaultValue = "DFLT_VL_FG";
            /// <summary>項目ID：デフォルト値区分</summary>
            public const string ColumnDefaultValueCategory = "DFLT_CLS_CD";
            /// <summary>項目ID：デフォルト値</summary>
            public const string ColumnDefaultValue = "DFLT_CNST";
            /// <summary>項目ID：デフォルト値データ型</summary>
            public const string ColumnDefaultValueDataType = "DFLT_DT_TYP_CD";
            /// <summary>項目ID：割り付け機器・フィールドの入出力</summary>
            public const string ColumnAssignDirection = "FLD_DIRC_CD";

            /// <summary>項目ID：DB参照テーブル</summary>
            public const string ColumnBrowseTableName = "DB_TBL_NM";
            /// <summary>項目ID：DB参照フィールド</summary>
            public const string ColumnBrowseFieldName = "DB_FLD_NM";
            /// <summary>項目ID：DB参照フィールドデータ型</summary>
            public const string ColumnBrowseFieldDataType = "DB_FIELD_DATA_TYPE";
            /// <summary>項目ID：DB参照プロシージャ</summary>
            public const string ColumnBrowseProcedureName = "DB_PROC_NAME";
            /// <summary>項目ID：DB参照プロシージャのパラメータ通番</summary>
            public const string ColumnBrowseParameterNumber = "POSITION_NO";
            /// <summary>項目ID：DB参照プロシージャのパラメータデータ型</summary>
            public const string ColumnBrowseParameterDataType = "PARAM_TYPE";
            /// <summary>項目ID：DB参照プロシージャのパラメータ入出力</summary>
            public const string ColumnBrowseParameterIOType = "PARAM_IO";
            /// <summary>項目ID：DB参照プロシージャのパラメータ</summary>
            public const string ColumnBrowseParameterName = "PARAM_NAME";

            /// <summary>
            /// The five keys from here to the end of AccessTable all start with "IS_" and follow
            /// the DB browse constants. No table constant in this class is paired with them, so
            /// matching them to a table is left to the code that reads them.
            /// </summary>
            public const string ColumnIsOverRecordNum = "IS_OVER_RECORD_NUM";
            public const string ColumnIsOverStringLength = "IS_OVER_STRING_LENGTH";
            public const string ColumnIsUnsupportFormat = "IS_UNSUPPORT_FORMAT";
            public const string ColumnIsUnsupportDBType = "IS_UNSUPPORT_DB_TYPE";
            public const string ColumnIsUnsupportDataType = "IS_UNSUPPORT_DATA_TYPE";
        }

        #endregion

        #region アクション
        /// <summary>
        /// アクション
        /// </summary>
        public static class Action
        {
            /// <summary>
            /// Action has no per-member documentation. Its constants mostly run as a table key
            /// followed by the column keys listed with it. "ACT" is also the value of
            /// Job.TableAction, so both constants name the same table.
            /// </summary>
            public const string TableAction = "ACT";
            /// <summary>
            /// "DB_COM" is declared only here. The COM_TYP_CD, TBL_ID, JB_ID, RTN_TYP_CD and ACT_ID
            /// keys that follow are the same strings that Job and Diagnose use for their own
            /// constants of the same meaning.
            /// </summary>
            public const string TableDBCom = "DB_COM";
            public const string ColumnComType = "COM_TYP_CD";
            public const string ColumnTableID = "TBL_ID";
            public const string ColumnJobID = "JB_ID";
            public const string ColumnRoutineType = "RTN_TYP_CD";
            public const string ColumnActionID = "ACT_ID";
            /// <summary>
            /// "SERVER_NAME_LIST" is also AccessTable.TableAccessServerList and
            /// Job.TableServerNameList. Any of the three constants resolves to the same table key.
            /// </summary>
            public const string TableServerNameList = "SERVER_NAME_LIST";
            /// <summary>
            /// These three server column keys equal AccessServer.ColumnAccessServerID,
            /// ColumnAccessServerName and ColumnServerType, so a server row keyed from either group
            /// lines up column for column.
            /// </summary>
            public const string ColumnServerID = "SRV_ID";
            public const string ColumnServerName = "SRV_NM";
            public const string ColumnServerType = "SRV_TYP_CD";
            /// <summary>
            /// "ODR" is a different key from the "ODR_BY_CND" table and its "ODR_TYP_CD" and
            /// "ODR_BY_ID" columns further down. It shares its value with Diagnose.ColumnOrder.
            /// </summary>
            public const string ColumnOrder = "ODR";
            /// <summary>
            /// "TABLE_NAME_LIST" matches Job.TableTableNameList. The TBL_NM and TBL_TYP_CD columns
            /// listed with it equal the AccessTable keys ColumnAccessTableName and
            /// ColumnAccessTableType.
            /// </summary>
            public const string TableTableNameList = "TABLE_NAME_LIST";
            public const string ColumnTableName = "TBL_NM";
            public const string ColumnTableType = "TBL_TYP_CD";

            /// <summary>
            /// Allocation data uses the five-suffix pattern found throughout this file: category
            /// "_CLS_CD", constant "_CNST", data type "_DT_TYP_CD", data ID "_DT_ID" and tag ID
            /// "_DT_TG_ID". Job lists the same six ALLOC_ columns under "ALLOCATIONS_LIST", not
            /// "ALLOC", so the column keys match while the table keys differ.
            /// </summary>
            public const string TableAllocation = "ALLOC";
            public const string ColumnFieldID = "FLD_ID";
            public const string ColumnAllocateDataCategory = "ALLOC_CLS_CD";
            public const string ColumnAllocateDataValue = "ALLOC_CNST";
            public const string ColumnAllocateDataType = "ALLOC_DT_TYP_CD";
            public const string ColumnAllocateID = "ALLOC_ID";
            public const string ColumnAllocateDataID = "ALLOC_DT_ID";
            public const string ColumnAllocateDataTagID = "ALLOC_DT_TG_ID";
            /// <summary>
            /// "DLT_FG" is the delete column key repeated in nearly every group. Code that filters
            /// deleted rows by this constant matches rows from any of those groups.
            /// </summary>
            public const string ColumnDelete = "DLT_FG";
            /// <summary>
            /// "FIELD_NAME_LIST" is declared only here.
            /// </summary>
            public const string TableFieldNameList = "FIELD_NAME_LIST";
            public const string ColumnFieldName = "FLD_NM";
            /// <summary>
            /// The next two values equal AccessTable.ColumnDBFieldDataType ("DB_DT_TYP_CD") and
            /// AccessTable.ColumnAssignDirection ("FLD_DIRC_CD"). Field rows therefore carry the
            /// same keys whichever group names them.
            /// </summary>
            public const string ColumnFieldDataType = "DB_DT_TYP_CD";
            public const string ColumnFieldDirection = "FLD_DIRC_CD";

            /// <summary>
            /// The where-condition table adds a join type key ("JN_TYP_CD") and its own ID
            /// ("WHR_ID") to a CMPRNG_ set. The six CMPRNG_ values here match the ones Job lists
            /// for "TRG_MNTR".
            /// </summary>
            public const string TableWhereCondition = "WHR_CND";
            public const string ColumnJoinType = "JN_TYP_CD";
            /// <summary>
            /// The comparison operand follows the five-suffix pattern. "CMPRNG_TYP_CD" is the
            /// comparison type, kept apart from the operand's data type "CMPRNG_DT_TYP_CD".
            /// </summary>
            public const string ColumnCompairingType = "CMPRNG_TYP_CD";
            public const string ColumnCompairingDataCategory = "CMPRNG_CLS_CD";
            public const string ColumnCompairingDataValue = "CMPRNG_CNST";
            public const string ColumnCompairingDataType = "CMPRNG_DT_TYP_CD";
            public const string ColumnWhereID = "WHR_ID";
            public const string ColumnCompairingDataID = "CMPRNG_DT_ID";
            public const string ColumnCompairingDataTagID = "CMPRNG_DT_TG_ID";

            /// <summary>
            /// The order-by table has only a type key and an ID key of its own. Its values all
            /// begin with "ODR" but none equals the plain "ODR" key of ColumnOrder.
            /// </summary>
            public const string TableOrderByCondition = "ODR_BY_CND";
            public const string ColumnOrderType = "ODR_TYP_CD";
            public const string ColumnOrderByID = "ODR_BY_ID";

            /// <summary>
            /// The option-conditions keys fall into four runs, TRGT_NM, SLCT_NM, MAX_REC and
            /// STRD_VL, plus the single flag "SLCT_FLD_DFLT_FG". Only the MAX_REC run has a
            /// constant ("_CNST") and a data type key. The other three runs carry only category,
            /// tag ID and data ID keys beside their flag.
            /// </summary>
            public const string TableOptionConditions = "OPTION_CONDITIONS";
            /// <summary>
            /// TRGT_NM has a flag plus category, tag ID and ID keys. SLCT_NM, which follows, has
            /// the same three keys and no flag.
            /// </summary>
            public const string ColumnTargetNum = "TRGT_NM_FG";
            public const string ColumnTargetNumDataCategory = "TRGT_NM_CLS_CD";
            public const string ColumnTargetNumDataTagID = "TRGT_NM_DT_TG_ID";
            public const string ColumnTargetNumDataID = "TRGT_NM_DT_ID";
            public const string ColumnSelectNumDataCategory = "SLCT_NM_CLS_CD";
            public const string ColumnSelectNumDataTagID = "SLCT_NM_DT_TG_ID";
            public const string ColumnSelectNumDataID = "SLCT_NM_DT_ID";
            /// <summary>
            /// The seven MAX_REC_ values are identical to Job's MAX_REC_ constants. Action rows and
            /// Job DB-buffering rows can therefore be read with either class's keys.
            /// </summary>
            public const string ColumnMaxRecord = "MAX_REC_FG";
            public const string ColumnMaxRecordDataCategory = "MAX_REC_CLS_CD";
            public const string ColumnMaxRecordDataTagID = "MAX_REC_DT_TG_ID";
            public const string ColumnMaxRecordDataID = "MAX_REC_DT_ID";
            public const string ColumnMaxRecordDataValue = "MAX_REC_CNST";
            public const string ColumnMaxRecordDataType = "MAX_REC_DT_TYP_CD";
            /// <summary>
            /// "MAX_REC_CLR_FG" is a separate flag from "MAX_REC_FG". Both appear beside the
            /// max-record operand keys.
            /// </summary>
            public const string ColumnMaxRecordClear = "MAX_REC_CLR_FG";
            public const string ColumnSelectFieldDefault = "SLCT_FLD_DFLT_FG";
            /// <summary>
            /// The stored-value run pairs a notice flag with category, tag ID and data ID keys. It
            /// has no constant key, like the TRGT_NM and SLCT_NM runs.
            /// </summary>
            public const string ColumnStoredValueNotice = "STRD_VL_NTC_FG";
            public const string ColumnStoredValueDataCategory = "STRD_VL_CLS_CD";
            public const string ColumnStoredValueTagID = "STRD_VL_DT_TG_ID";
            public const string ColumnStoredValueDataID = "STRD_VL_DT_ID";

            /// <summary>
            /// Exception conditions come as three runs, NO_TRGT, MLT and OVFLW. Each run has a
            /// notice flag, a behavior code and one more flag. NO_TRGT adds both a clear and an
            /// insert flag, while MLT and OVFLW each add a select flag.
            /// </summary>
            public const string TableExceptionConditions = "EXCEPTION_CONDITIONS";
            /// <summary>
            /// The four NO_TRGT_ values equal the ones in Job, so both classes address the same
            /// no-target columns.
            /// </summary>
            public const string ColumnNoTargetNotice = "NO_TRGT_NTC_FG";
            public const string ColumnNoTargetBehavior = "NO_TRGT_BHVR_CD";
            public const string ColumnNoTargetClear = "NO_TRGT_CLR_FG";
            public const string ColumnNoTargetInsert = "NO_TRGT_INS_FG";
            public const string ColumnMultiNotice = "MLT_NTC_FG";
            public const string ColumnMultiBehavior = "MLT_BHVR_CD";
            public const string ColumnMultiSelect = "MLT_SLCT_FG";
            public const string ColumnOverflowNotice = "OVFLW_NTC_FG";
            public const string ColumnOverflowBehavior = "OVFLW_BHVR_CD";
            public const string ColumnOverflowSelect = "OVFLW_SLCT_FG";

            /// <summary>
            /// The DB notice-data keys describe a source operand with all five suffixes and a
            /// destination with only category, data ID and tag ID, since no "DST_CNST" or
            /// "DST_DT_TYP_CD" is defined. Job.TableJobNoticeData ("JOB_NTC") uses the same SRC_
            /// and DST_ keys but "JB_NTC_CD" in place of "DB_NTC_CD".
            /// </summary>
            public const string TableDBNoticeData = "DB_NTC_DAT";
            public const string ColumnSrcDataCategory = "SRC_CLS_CD";
            public const string ColumnSrcDataValue = "SRC_CNST";
            public const string ColumnSrcDataType = "SRC_DT_TYP_CD";
            public const string ColumnDstDataCategory = "DST_CLS_CD";
            /// <summary>
            /// "DB_NTC_CD" is the notice-kind key for this table. "NTC_ID", the row ID that
            /// follows, is the same string Job uses for its notice rows.
            /// </summary>
            public const string ColumnDBNotice = "DB_NTC_CD";
            public const string ColumnNoticeID = "NTC_ID";
            public const string ColumnSrcDataID = "SRC_DT_ID";
            public const string ColumnSrcDataTagID = "SRC_DT_TG_ID";
            public const string ColumnDstDataID = "DST_DT_ID";
            public const string ColumnDstDataTagID = "DST_DT_TG_ID";

            /// <summary>
            /// Of the three tables here, only "DB_NO_TARGET" has a column listed next to it.
            /// "ARROW" equals Job.ColumnArrow. "DB_MULTI_SELECT" and "DB_OVERFLOW" have no column
            /// keys in this class.
            /// </summary>
            public const string TableDBNoTarget = "DB_NO_TARGET";
            public const string ColumnArrow = "ARROW";
            public const string TableDBMultiSelect = "DB_MULTI_SELECT";
            public const string TableDBOverflow = "DB_OVERFLOW";


            /// <summary>
            /// "OP" is also the value of Job.TableOparations. The operation keys form three operand
            /// runs, SUB, SRC1 and SRC2. SUB has category, data ID and tag ID only, while SRC1 and
            /// SRC2 each also have a constant and a data type. Job adds "SRC2_ENUM_CODE", which has
            /// no Action counterpart.
            /// </summary>
            public const string TableOperation = "OP";
            public const string ColumnSubDataCategory = "SUB_CLS_CD";
            public const string ColumnSrc1DataCategory = "SRC1_CLS_CD";
            public const string ColumnSrc1DataValue = "SRC1_CNST";
            public const string ColumnSrc1DataType = "SRC1_DT_TYP_CD";
            /// <summary>
            /// "OP_TYP_CD" sits between the two source operands here and in Job, and shares its
            /// value with Diagnose.ColumnOperationType.
            /// </summary>
            public const string ColumnOperationType = "OP_TYP_CD";
            public const string ColumnSrc2DataCategory = "SRC2_CLS_CD";
            public const string ColumnSrc2DataValue = "SRC2_CNST";
            public const string ColumnSrc2DataType = "SRC2_DT_TYP_CD";
            /// <summary>
            /// "OP_ID" matches Job.ColumnOperatinID and Diagnose.ColumnOperationID.
            /// </summary>
            public const string ColumnOperationID = "OP_ID";
            public const string ColumnSubDataID = "SUB_DT_ID";
            public const string ColumnSubDataTagID = "SUB_DT_TG_ID";
            public const string ColumnSrc1DataID = "SRC1_DT_ID";
            public const string ColumnSrc1DataTagID = "SRC1_DT_TG_ID";
            public const string ColumnSrc2DataID = "SRC2_DT_ID";
            public const string ColumnSrc2DataTagID = "SRC2_DT_TG_ID";

            /// <summary>
            /// External-command keys. "EXCEPTION" also appears as Diagnose.ColumnException, so both
            /// constants give one key.
            /// </summary>
            public const string TableExternalCom = "EXT_COM";
            public const string ColumnSendCommand = "SND_CMD";
            public const string ColumnException = "EXCEPTION";

            /// <summary>
            /// Action lists "PRG_RTN_FG" after the "EXTERNAL_RESULT" table, while Job lists the
            /// same value after "EXT_COM". Where a constant sits in this file does not bind it to a
            /// table.
            /// </summary>
            public const string TableExternalResult = "EXTERNAL_RESULT";
            public const string ColumnProgramRetuen = "PRG_RTN_FG";
            /// <summary>
            /// The result run has a flag plus category, data ID and tag ID, with no constant or
            /// data type key. The five values equal Job's EXTERNAL_RESULT keys.
            /// </summary>
            public const string ColumnResult = "RSLT_FG";
            public const string ColumnResultDataCategory = "RSLT_CLS_CD";
            public const string ColumnResultDataID = "RSLT_DT_ID";
            public const string ColumnResultDataTagID = "RSLT_DT_TG_ID";

            /// <summary>
            /// The baseline run uses "JDGMNT_FG" plus the full five-suffix BSLN_ set. Job holds the
            /// same six values, one under the spelling ColumnJudgement.
            /// </summary>
            public const string TableExternalBaseline = "EXTERNAL_BASELINE";
            public const string ColumnJudgment = "JDGMNT_FG";
            public const string ColumnBaselineDataCategory = "BSLN_CLS_CD";
            public const string ColumnBaselineDataValue = "BSLN_CNST";
            public const string ColumnBaselineDataType = "BSLN_DT_TYP_CD";
            public const string ColumnBaselineDataTagID = "BSLN_DT_TG_ID";
            public const string ColumnBaselineDataID = "BSLN_DT_ID";

            /// <summary>
            /// "EXTERNAL_UNMATCH" and its behavior and notice keys appear only in Action.
            /// </summary>
            public const string TableExternalUnmatch = "EXTERNAL_UNMATCH";
            public const string ColumnUnmatchBehavoir = "UNMTCH_BHVR_CD";
            public const string ColumnUnmatchNotice = "UNMTCH_NTC_FG";

            /// <summary>
            /// "EXT_NTC_CD" plays the part for "EXT_NTC_DAT" that "DB_NTC_CD" plays for
            /// "DB_NTC_DAT". No SRC_ or DST_ keys are repeated for it.
            /// </summary>
            public const string TableExternalNoticeData = "EXT_NTC_DAT";
            public const string ColumnExternalNotice = "EXT_NTC_CD";
            /// <summary>
            /// "JB_NM" matches Job.ColumnJobName, Diagnose.ColumnJobName and
            /// Project.ColumnTreeJobName. "ACT_TYP_CD", two lines down, matches
            /// Job.ColumnActionType and Diagnose.ColumnActionType.
            /// </summary>
            public const string TableJobNameList = "JOB_NAME_LIST";
            public const string ColumnJobName = "JB_NM";
            public const string ColumnActionType = "ACT_TYP_CD";
        }

        #endregion

        #region 共通
        /// <summary>
        /// 共通
        /// </summary>
        public static class Common
        {
            /// <summary>
            /// Three separate error table keys differ only by suffix. Code must pick the constant
            /// that matches the table it reads, because "ERROR", "ERROR_INFO" and
            /// "ERROR_INFO_USE_MSG" are distinct keys.
            /// </summary>
            public const string TableErrorInfoBL = "ERROR";
            public const string TableErrorInfoDA = "ERROR_INFO";
            public const string TableErrorInfoUseMsg = "ERROR_INFO_USE_MSG";
            /// <summary>
            /// "ERROR_CODE" is also CommuTestRes.ColumnErrorCode and Diagnose.ColumnError. Its
            /// sub-code key "ERROR_CODE_SUB" differs from Diagnose's "SUB_CODE".
            /// </summary>
            public const string ColumnErrorCode = "ERROR_CODE";
            public const string ColumnErrorCodeSub = "ERROR_CODE_SUB";
            /// <summary>
            /// The three note columns are numbered 1 to 3 and have no fourth slot in this group.
            /// </summary>
            public const string ColumnErrorNote1 = "ERROR_NOTE1";
            public const string ColumnErrorNote2 = "ERROR_NOTE2";
            public const string ColumnErrorNote3 = "ERROR_NOTE3";


            /// <summary>
            /// The CSV error-log and warning-log tables share the single "LOG_TEXT" column key.
            /// </summary>
            public const string TableCsvErrLog = "CSVERRLOG";
            public const string TableCsvWarLog = "CSVWARLOG";
            public const string ColumnLogText = "LOG_TEXT";
        }

        #endregion

        #region 通信疎通確認結果
        /// <summary>
        /// 通信疎通確認結果
        /// </summary>
        public static class CommuTestRes
        {
            /// <summary>
            /// The communication-test keys use "IPADDR", "PORTNO" and "DEVTYPE", written without
            /// the underscores found in "IP_ADDR", "PRT_NO" and "DEV_TYP_CD". The two styles cannot
            /// be swapped for one another.
            /// </summary>
            public const string TableCommuTestRes = "COMMUTESTRES";
            /// <summary>
            /// "ERROR_CODE" here equals Common.ColumnErrorCode. "DETAIL_CODE" is defined only in
            /// this group.
            /// </summary>
            public const string ColumnErrorCode = "ERROR_CODE";
            public const string ColumnDetailCode = "DETAIL_CODE";
            public const string ColumnDeviceType = "DEVTYPE";
            public const string ColumnIPAddress = "IPADDR";
            public const string ColumnPortNo = "PORTNO";
        }

        #endregion

        #region 通信設定
        /// <summary>
        /// 通信設定
        /// </summary>
        public static class Connection
        {
            /// <summary>テーブル名：通信設定</summary>
            public const string TableConnection = "CONNECTIONS_INFO";
            /// <summary>制御Unit検索</summary>
            public const string TableUnitSearch = "UNIT_LOOKUP_INFO";

            /// <summary>項目ID：接続識別名</summary>
            public const string ColumnConnectionName = "CNCT_NM";
            /// <summary>項目ID：接続方法</summary>
            public const string ColumnConnectionMethod = "CNCT_TYP_CD";
            /// <summary>項目ID：IPアドレス</summary>
            public const string ColumnIPAddress = "IP_ADDR";
            /// <summary>項目ID：認証設定</summary>
            public const string ColumnUseAuth = "AUTH_FG";
            /// <summary>項目ID：ユーザー名</summary>
            public const string ColumnUserName = "USR_NM";
            /// <summary>項目ID：パスワード</summary>
            public const string ColumnPassword = "PSW";
            /// <summary>項目ID：接続ID</summary>
            public const string ColumnConnectionID = "CNCT_ID";

            /// <summary>
            /// "HST_NM" equals Network.ColumnHostName, and "CMMNT" is the shared comment key.
            /// </summary>
            public const string ColumnHostName = "HST_NM";
            public const string ColumnComment = "CMMNT";

            /// <summary>
            /// "TYPE_NM" equals Diagnose.ColumnUnitTypeName. It is not RALLEVIKInfomation's "TYPE_NAME",
            /// so the two type name columns cannot be exchanged.
            /// </summary>
            public const string ColumnTypeName = "TYPE_NM";
        }

        #endregion

        #region DBバッファ
        /// <summary>
        /// DBバッファ
        /// </summary>
        public static class DBBuffer
        {
            /// <summary>テーブル名：DBバッファ</summary>
            public const string TableDBBuffer = "DB_BUF";
            /// <summary>テーブル名：DBバッファ リクエスト</summary>
            public const string TableRequest = "DB_BUF_REQ";
            /// <summary>テーブル名：DBバッファ 通知</summary>
            public const string TableNotice = "DB_BUF_NTC";

            /// <summary>項目ID：バッファID</summary>
            public const string ColumnDBBufferID = "DB_BUF_ID";
            /// <summary>項目ID：DBバッファ使用</summary>
            public const string ColumnUseDBBuffer = "DB_BUF_FG";
            /// <summary>項目ID：DBバッファ名</summary>
            public const string ColumnDBBufferName = "DB_BUF_NM";
            /// <summary>項目ID：容量</summary>
            public const string ColumnCapacity = "DB_BUF_SZ";
            /// <summary>項目ID：再送方法</summary>
            public const string ColumnResendMethod = "RSND_PLN_FG";
            /// <summary>項目ID：自動再送のタイミング</summary>
            public const string ColumnAutoTiming = "AT_RSND_TMMNG_CD";
            /// <summary>項目ID：再送日</summary>
            public const string ColumnTimingDay = "DAY";
            /// <summary>項目ID：再送時刻・時</summary>
            public const string ColumnTimingHour = "RSND_HR";
            /// <summary>項目ID：再送時刻・分</summary>
            public const string ColumnTimingMinute = "RSND_MIN";
            /// <summary>項目ID：再送条件</summary>
            public const string ColumnRecoveryBehavior = "RCVRY_BHVR_CD";
            /// <summary>項目ID：リクエスト種類</summary>
            public const string ColumnRequestType = "REQ_CD";
            /// <summary>項目ID：リクエストデータ区分</summary>
            public const string ColumnRequestDataCategory = "REQ_CLS_CD";
            /// <summary>項目ID：リクエストデータタグID</summary>
            public const string ColumnRequestDataTagID = "REQ_DT_TG_ID";
            /// <summary>項目ID：リクエストデータID</summary>
            public const string ColumnRequestDataID = "REQ_DT_ID";
            /// <summary>項目ID：通知種類</summary>
            public const string ColumnNoticeType = "DB_BUF_NTC_CD";
            /// <summary>項目ID：通知データ区分</summary>
            public const string ColumnNoticeDataCategory = "NTC_CLS_CD";
            /// <summary>項目ID：通知データタグID</summary>
            public const string ColumnNoticeDataTagID = "NTC_DT_TG_ID";
            /// <summary>項目ID：通知データID</summary>
            public const string ColumnNoticeDataID = "NTC_DT_ID";
        }

        #endregion

        #region データ選択
        /// <summary>
        /// データ選択
        /// </summary>
        public static class Data
        {
            /// <summary>テーブル名：デバイスタグ選択リスト</summary>
            public const string TableDataDeviceTag = "DATA_SELECT_TAGS";
            /// <summary>テーブル名：デバイスタグコンポーネント選択リスト</summary>
            public const string TableDataDeviceTagElement = "DATA_SELECT_COMPONENTS";
            /// <summary>テーブル名：ローカル変数選択リスト</summary>
            public const string TableDataVariableLocal = "DATA_SELECT_LOCAL";
            /// <summary>テーブル名：グローバル変数選択リスト</summary>
            public const string TableDataVariableGlobal = "DATA_SELECT_GLOBAL";
            /// <summary>テーブル名：システム変数選択リスト</summary>
            public const string TableDataVariableSystem = "DATA_SELECT_SYSTEM";

            /// <summary>項目ID：デバイスタグ名</summary>
            public const string ColumnDeviceTagName = "TG_NM";
            /// <summary>項目ID：デバイスタグID</summary>
            public const string ColumnDeviceTagID = "TG_ID";
            /// <summary>項目ID：デバイスタグコンポーネント名</summary>
            public const string ColumnDeviceTagElementName = "CMPNT_NM";
            /// <summary>項目ID：デバイスタグコンポーネントID</summary>
            public const string ColumnDeviceTagElementID = "CMPNT_ID";
            /// <summary>項目ID：ローカル変数名</summary>
            public const string ColumnVariableNameLocal = "LCL_VAR_NM";
            /// <summary>項目ID：ローカル変数ID</summary>
            public const string ColumnVariableIDLocal = "LCL_VAR_ID";
            /// <summary>項目ID：グローバル変数名</summary>
            public const string ColumnVariableNameGlobal = "GLBL_VAR_NM";
            /// <summary>項目ID：グローバル変数ID</summary>
            public const string ColumnVariableIDGlobal = "GLBL_VAR_ID";
            /// <summary>項目ID：システム変数名
            /// </summary>
            public const string ColumnVariableNameSystem = "SYS_VAR_NM";
            /// <summary>項目ID：システム変数ID</summary>
            public const string ColumnVariableIDSystem = "SYS_VAR_ID";
            /// <summary>項目ID：データ型 </summary>
            public const string ColumnDataType = "DT_TYP_CD";
            /// <summary>項目ID：削除 </summary>
            public const string ColumnDelete = "DLT_FG";
        }

        #endregion

        #region デバイスタグ
        /// <summary>
        /// デバイスタグ
        /// </summary>
        public static class DeviceTag
        {
            /// <summary>テーブル名：デバイスタグ一覧</summary>
            public const string TableDeviceTagList = "DEVICE_TAGS_LIST";
            /// <summary>テーブル名：デバイスタグ コンポーネント情報</summary>
            public const string TableDeviceTag = "COMPONENTS_DEVICE_TAGS";
            /// <summary>テーブル名：デバイスタグ コンポーネント一覧</summary>
            public const string TableDeviceTagElementList = "COMPONENTS_DEVICE_TAGS_LIST";
            /// <summary>テーブル名：アクセス先機器名一覧</summary>
            public const string TableAccessDeviceList = "DEVICE_NAME_LIST";
            /// <summary>テーブル名：デバイスタグ</summary>
            public const string TableDeviceTagArray = "DEVICE_TAGS_ARRAY";

            /// <summary>項目ID：デバイスタグ名</summary>
            public const string ColumnDeviceTagName = "TG_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：書き込み禁止フラグ</summary>
            public const string ColumnWriteProtect = "RD_OLY_FG";
            /// <summary>項目ID：配列使用</summary>
            public const string ColumnUseArray = "ARY_FG";
            /// <summary>項目ID：デバイスタグID</summary>
            public const string ColumnDeviceTagID = "TG_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";
            /// <summary>項目ID：項目ID</summary>
            public const string ColumnElementName = "CMPNT_NM";
            /// <summary>項目ID：アクセス対象機器ID</summary>
            public const string ColumnAccessDeviceID = "DEV_ID";
            /// <summary>項目ID：完全先頭アドレス</summary>
            public const string ColumnMemoryHead = "TP_ADDR";
            /// <summary>項目ID：項目データ型</summary>
            public const string ColumnDataType = "DT_TYP_CD";
            /// <summary>項目ID：文字列長</summary>
            public const string ColumnStringSize = "STR_SZ";
            /// <summary>項目ID：配列要素数</summary>
            public const string ColumnArraySize = "ARY_SZ";
            /// <summary>項目ID：配列要素データサイズ</summary>
            public const string ColumnDataSize = "DT_SZ";
            /// <summary>項目ID：コンポーネントID</summary>
            public const string ColumnElementID = "CMPNT_ID";
            /// <summary>項目ID：アクセス対象機器名</summary>
            public const string ColumnAccessDeviceName = "DEV_NM";

            /// <summary>
            /// These DeviceTag keys come without documentation. "ARY_BLK_FG" and "ARY_BLK_SZ" pair
            /// a flag with a block size, as "ARY_FG" pairs with "ARY_SZ" above.
            /// </summary>
            public const string ColumnArrayType = "ARY_TYP_CD";
            public const string ColumnUseArrayBlockSize = "ARY_BLK_FG";
            public const string ColumnArrayBlockSize = "ARY_BLK_SZ";
            /// <summary>
            /// "MEMORY_TAIL" and "MEMORY_ARRAY" sit beside ColumnMemoryHead, whose value is
            /// "TP_ADDR" and not a MEMORY_ key.
            /// </summary>
            public const string ColumnMemoryTail = "MEMORY_TAIL";
            public const string ColumnMemoryArray = "MEMORY_ARRAY";
            /// <summary>
            /// DeviceTag.ColumnGlobalLabel is "GLB_LB", but AccessDevice.ColumnGlobalLabel and
            /// LabelProject.ColumnGlobalLabel are "GLB_LB_FG". Constants with the same name in
            /// different groups can therefore map to different columns.
            /// </summary>
            public const string ColumnGlobalLabel = "GLB_LB";
            /// <summary>
            /// "DEV_TYP_CD" equals AccessDevice.ColumnDeviceType and Diagnose.ColumnDeviceType.
            /// </summary>
            public const string ColumnDeviceType = "DEV_TYP_CD";
        }

        #endregion

        #region 診断
        /// <summary>
        /// 診断
        /// </summary>
        public static class Diagnose
        {
            /// <summary>
            /// Diagnose has the most keys of any group. The table keys all end in "_INFO",
            /// "_DIAGNOSIS", "_LOG", "_DETAIL" or a similar suffix, each followed by its columns.
            /// The unit connection table reuses "IP_ADDR", "USR_NM" and "PSW" from the server and
            /// security groups, but its connect type is "CONNECT_TYPE", not "CNCT_TYP_CD".
            /// </summary>
            public const string TableUnitConnectInfo = "UNIT_CONNECT_INFO";
            public const string ColumnConnectType = "CONNECT_TYPE";
            public const string ColumnIPAdress = "IP_ADDR";
            public const string ColumnUserName = "USR_NM";
            public const string ColumnPassword = "PSW";
            /// <summary>
            /// The product-info table stores the project time as two columns, seconds and
            /// nanoseconds. "TYPE_NM" here is ColumnUnitTypeName, a different key from
            /// ColumnTypeName ("TYPE_NAME") under the SD-card table.
            /// </summary>
            public const string TableUnitProductInfo = "UNIT_PRODUCT_INFO";
            public const string ColumnSerial = "SERIAL";
            public const string ColumnFWVersion = "FW_VERSION";
            public const string ColumnProjectName = "PRJ_NM";
            public const string ColumnProjectTimeSec = "PROJECT_TIME_SEC";
            public const string ColumnProjectTimeNano = "PROJECT_TIME_NANO";
            public const string ColumnUnitTypeName = "TYPE_NM";
            /// <summary>
            /// The unit-diagnosis table holds three status keys and seven LED_ keys. Its
            /// "LED_CARD_ACS" value is named ColumnLEDCardAds.
            /// </summary>
            public const string TableUnitDiagnosis = "UNIT_DIAGNOSIS";
            public const string ColumnUnitStatus = "UNIT_STATUS";
            public const string ColumnSDCardStatus = "SDCARD_STATUS";
            public const string ColumnErrorStatus = "ERROR_STATUS";
            public const string ColumnLEDRun = "LED_RUN";
            public const string ColumnLEDError = "LED_ERR";
            public const string ColumnLEDDBCom = "LED_DB_COM";
            public const string ColumnLEDDBBuf = "LED_DB_BUF";
            public const string ColumnLEDCardRdy = "LED_CARD_RDY";
            public const string ColumnLEDCardAds = "LED_CARD_ACS";
            public const string ColumnLEDMatrix = "LED_MATRIX";
            /// <summary>
            /// Unit error rows use "DATETIME" with a separate "NANOSEC" column. "DETAIL_INFO_ID"
            /// ties them to "UNIT_ERROR_DETAIL_INFO" by name only; this class defines no relation
            /// between the two.
            /// </summary>
            public const string TableUnitError = "UNIT_ERROR_INFO";
            public const string ColumnDatetime = "DATETIME";
            public const string ColumnNanosec = "NANOSEC";
            public const string ColumnAction = "ACTION";
            public const string ColumnError = "ERROR_CODE";
            public const string ColumnSubError = "SUB_CODE";
            public const string ColumnDetailInfoID = "DETAIL_INFO_ID";
            /// <summary>
            /// The error-detail table keys are generic words such as "CATEGORY" and "DATA". They
            /// are not prefixed, so they can collide with columns of the same name in other tables.
            /// </summary>
            public const string TableUnitErrorDetailInfo = "UNIT_ERROR_DETAIL_INFO";
            public const string ColumnNameLogID = "NAME_LOG_ID";
            public const string ColumnDispNo = "DISP_NO";
            public const string ColumnCategory = "CATEGORY";
            public const string ColumnSubCategory = "SUBCATEGORY";
            public const string ColumnData = "DATA";
            /// <summary>
            /// Event-log keys. "JB_ID" equals Job.ColumnJobID. "UPSERT_FLG" ends in "FLG", not the
            /// "FG" used elsewhere.
            /// </summary>
            public const string TableEventLog = "EVENT_LOG";
            public const string ColumnID = "ID";
            public const string ColumnJobID = "JB_ID";
            public const string ColumnResult = "RESULT";
            public const string ColumnException = "EXCEPTION";
            public const string ColumnUpsertFlg = "UPSERT_FLG";
            public const string ColumnDetailLogID = "DETAIL_LOG_ID";

            /// <summary>
            /// "STATUS" is also the value of ColumnFirmwareStatus, so both constants read the same
            /// column key.
            /// </summary>
            public const string ColumnStatus = "STATUS";
            public const string ColumnJobName = "JB_NM";
            public const string ColumnComment = "CMMNT";
            public const string ColumnDetailLog = "DETAIL_LOG";
            /// <summary>
            /// Fail-log keys. "TBL_PRC_NM" is a single column key whose name pairs table and
            /// procedure.
            /// </summary>
            public const string TableFailLog = "FAIL_LOG";
            public const string ColumnActionNo = "ACT_NO";
            public const string ColumnDetailType = "DETAIL_TYPE";
            public const string ColumnTableProcedureName = "TBL_PRC_NM";
            /// <summary>
            /// The test-setting table has five keys in the INHIBIT_ and OUTPUT_ style.
            /// Job.TableDebug ("JOBS_DEBUG") has five keys with similar constant names but
            /// different values, such as "INHBT_JB_ACTVTN_FG", so neither set can stand in for the
            /// other.
            /// </summary>
            public const string TableTestSetting = "TEST_SETTING";
            public const string ColumnInhibitJob = "INHIBIT_JOB";
            public const string ColumnOutputRunningLog = "OUTPUT_RUNNING_LOG";
            public const string ColumnOutputDetailLog = "OUTPUT_DETAIL_LOG";
            public const string ColumnInhibitOutputDevice = "INHIBIT_OUTPUT_DEVICE";
            public const string ColumnInhibitOutputDB = "INHIBIT_OUTPUT_DB";
            /// <summary>
            /// Device-diagnosis keys. "DEV_NM" and "DEV_TYP_CD" equal the AccessDevice keys, while
            /// "NETWORK_TYPE", "WARNING" and "NO" are used only here.
            /// </summary>
            public const string TableAccessDevice = "DEVICE_DIAGNOSIS";
            public const string ColumnDeviceName = "DEV_NM";
            public const string ColumnDeviceType = "DEV_TYP_CD";
            public const string ColumnNetworkType = "NETWORK_TYPE";
            public const string ColumnWarning = "WARNING";
            public const string ColumnNo = "NO";
            /// <summary>
            /// Server-diagnosis keys reuse the AccessServer values "SRV_NM", "SRV_TYP_CD" and
            /// "DB_TYP_CD".
            /// </summary>
            public const string TableAccessServer = "SERVER_DIAGNOSIS";
            public const string ColumnServerName = "SRV_NM";
            public const string ColumnServerType = "SRV_TYP_CD";
            public const string ColumnDBType = "DB_TYP_CD";
            /// <summary>
            /// The DB buffer diagnosis table reports both counts ("_NUM"), rates ("_RATE") and
            /// capacities ("_CAPACITY"), each with a current and a max key. Its "DB_BUF_NM" equals
            /// DBBuffer.ColumnDBBufferName, but its "CAPACITY" differs from DBBuffer.ColumnCapacity
            /// ("DB_BUF_SZ").
            /// </summary>
            public const string TableDBBuffer = "DBBUF_DIAGNOSIS";
            public const string ColumnEnable = "ENABLE";
            public const string ColumnCurrentNum = "CURRENT_NUM";
            public const string ColumnMaxNum = "MAX_NUM";
            public const string ColumnCurrentRate = "CURRENT_RATE";
            public const string ColumnMaxRate = "MAX_RATE";
            public const string ColumnResend = "RESEND";
            public const string ColumnTiming = "TIMING";
            public const string ColumnBehavior = "BEHAVIOR";
            public const string ColumnCapacity = "CAPACITY";
            public const string ColumnCurrentCapacity = "CURRENT_CAPACITY";
            public const string ColumnMaxCapacity = "MAX_CAPACITY";
            public const string ColumnDBBufferName = "DB_BUF_NM";
            /// <summary>
            /// SD-card diagnosis keys. "TYPE_NAME" here equals
            /// RALLEVIKInfomation.ColumnProductTypeName and Import.ColumnTargetName, but not
            /// Diagnose.ColumnUnitTypeName.
            /// </summary>
            public const string TableSDCard = "SDCARD_DIAGNOSIS";
            public const string ColumnSDCard1Status = "SDCARD1_STATUS";
            public const string ColumnUsageCapacity = "USAGE_CAPACITY";
            public const string ColumnRate = "RATE";
            public const string ColumnWriteCount = "WRITE_COUNT";
            public const string ColumnMakeName = "MAKE_NAME";
            public const string ColumnTypeName = "TYPE_NAME";
            public const string ColumnVolumeName = "VOLUME_NAME";
            /// <summary>
            /// The performance tables share one set of time keys: current, max and their "OTHER_"
            /// versions. PERFORMANCE_DEVICE_DEVICE and the two server tables list no columns of
            /// their own.
            /// </summary>
            public const string TablePerformanceDeviceJob = "PERFORMANCE_DEVICE_JOB";
            public const string ColumnCurrentTime = "CURRENT_TIME";
            public const string ColumnMaxTime = "MAX_TIME";
            public const string ColumnOtherCurrentTime = "OTHER_CURRENT_TIME";
            public const string ColumnOtherMaxTime = "OTHER_MAX_TIME";
            public const string TablePerformanceDeviceDevice = "PERFORMANCE_DEVICE_DEVICE";

            public const string TablePerformanceServerJob = "PERFORMANCE_SERVER_JOB";
            public const string TablePerformanceServerServer = "PERFORMANCE_SERVER_SERVER";
            /// <summary>
            /// Trigger buffer diagnosis uses "CURRENT_BUF" and "MAX_BUF", kept apart from the DB
            /// buffer count keys.
            /// </summary>
            public const string TableTrigerBuffer = "TRGBUF_DIAGNOSIS";
            public const string ColumnCurrentBuf = "CURRENT_BUF";
            public const string ColumnMaxBuf = "MAX_BUF";
            /// <summary>
            /// "DETAIL_ID" is separate from "DETAIL_LOG_ID" and "DETAIL_INFO_ID" above.
            /// </summary>
            public const string TableDetailLogInfo = "DETAIL_LOG_INFO";
            public const string ColumnDetailID = "DETAIL_ID";
            /// <summary>
            /// The action-list keys match Action's "ACT_ID", "RTN_TYP_CD", "ACT_TYP_CD",
            /// "COM_TYP_CD" and "TBL_NM".
            /// </summary>
            public const string TableActionList = "ACTION_LIST";
            public const string ColumnActionID = "ACT_ID";
            public const string ColumnRoutineType = "RTN_TYP_CD";
            public const string ColumnActionType = "ACT_TYP_CD";
            public const string ColumnCommunicationType = "COM_TYP_CD";
            public const string ColumnTableName = "TBL_NM";
            /// <summary>
            /// Action-detail keys cover record counts (requested, target, got), SQL code, return
            /// value, command, expected value and DB error number and message.
            /// </summary>
            public const string TableActionDetail = "ACTION_DETAIL";
            public const string ColumnRequestRcdNum = "REQUEST_RCD_NUM";
            public const string ColumnTargetRcdNum = "TARGET_RCD_NUM";
            public const string ColumnGetRcdNum = "GET_RCD_NUM";
            public const string ColumnSQL = "SQLCODE";
            public const string ColumnReturn = "RETURN";
            public const string ColumnCommand = "COMMAND";
            public const string ColumnExpectedValue = "EXPECTED_VALUE";
            public const string ColumnDBErrorNo = "DB_ERR_NO";
            public const string ColumnDBErrorFactorMessage = "DB_ERR_MSG";
            /// <summary>
            /// DB action-detail keys mix shared and local values. "ALLOC_ID", "ALLOC_CLS_CD",
            /// "FLD_NM" and "ODR" match Action, but ColumnFieldDataType is "FIELD_DATA_TYPE" and
            /// ColumnAllocateDataType is "ALLOCATE_DATA_TYPE", not Action's "DB_DT_TYP_CD" and
            /// "ALLOC_DT_TYP_CD".
            /// </summary>
            public const string TableDBActionDetail = "DB_ACTION_DETAIL";
            public const string ColumnAllocateID = "ALLOC_ID";
            public const string ColumnFieldName = "FLD_NM";
            public const string ColumnFieldDataType = "FIELD_DATA_TYPE";
            public const string ColumnAllocateDirection = "ALLOCATE_DIRECTION";
            public const string ColumnValue = "VALUE";
            public const string ColumnAllocateDataCategory = "ALLOC_CLS_CD";
            public const string ColumnAllocateTagName = "ALLOCATE_TAG_NAME";
            public const string ColumnAllocateDataName = "ALLOCATE_DATA_NAME";
            public const string ColumnAllocateDataType = "ALLOCATE_DATA_TYPE";
            public const string ColumnOrder = "ODR";
            /// <summary>
            /// Operation-detail keys repeat the SUB, SRC1 and SRC2 runs. Only the "_CLS_CD" keys
            /// and "OP_ID" or "OP_TYP_CD" match Action and Job. The tag name, data name, data type
            /// and value keys are new, such as "SRC1_DATA_TYPE" versus "SRC1_DT_TYP_CD".
            /// </summary>
            public const string TableOPActionDetail = "OP_ACTION_DETAIL";
            public const string ColumnOperationID = "OP_ID";
            public const string ColumnSUBDataCategory = "SUB_CLS_CD";
            public const string ColumnSUBDataTagName = "SUB_DATA_TAG_NAME";
            public const string ColumnSUBDataName = "SUB_DATA_NAME";
            public const string ColumnSUBDataType = "SUB_DATA_TYPE";
            public const string ColumnSUBValue = "SUB_VALUE";
            public const string ColumnSRC1DataCategory = "SRC1_CLS_CD";
            public const string ColumnSRC1DataTagName = "SRC1_DATA_TAG_NAME";
            public const string ColumnSRC1DataName = "SRC1_DATA_NAME";
            public const string ColumnSRC1DataType = "SRC1_DATA_TYPE";
            public const string ColumnSRC1Value = "SRC1_VALUE";
            public const string ColumnOperationType = "OP_TYP_CD";
            public const string ColumnSRC2DataCategory = "SRC2_CLS_CD";
            public const string ColumnSRC2DataTagName = "SRC2_DATA_TAG_NAME";
            public const string ColumnSRC2DataName = "SRC2_DATA_NAME";
            public const string ColumnSRC2DataType = "SRC2_DATA_TYPE";
            public const string ColumnSRC2Value = "SRC2_VALUE";
            /// <summary>
            /// "ARY_SZ" equals DeviceTag.ColumnArraySize.
            /// </summary>
            public const string ColumnArraySize = "ARY_SZ";
            /// <summary>
            /// The five DATA_SELECT_ table keys and their name, ID and data type columns equal the
            /// values in the Data group. Diagnose adds "RD_OLY_FG" and "ARY_FG", which Data does
            /// not define.
            /// </summary>
            public const string TableDataSelectTags = "DATA_SELECT_TAGS";
            public const string ColumnTagName = "TG_NM";
            public const string ColumnReadOnly = "RD_OLY_FG";
            public const string ColumnArray = "ARY_FG";
            public const string ColumnTagID = "TG_ID";
            public const string TableDataSelectComponents = "DATA_SELECT_COMPONENTS";
            public const string ColumnComponentName = "CMPNT_NM";
            public const string ColumnComponentID = "CMPNT_ID";
            public const string ColumnDataType = "DT_TYP_CD";
            public const string TableDataSelectLocal = "DATA_SELECT_LOCAL";
            public const string ColumnLocalVariableName = "LCL_VAR_NM";
            public const string ColumnLocalVariableID = "LCL_VAR_ID";
            public const string TableDataSelectGlobal = "DATA_SELECT_GLOBAL";
            public const string ColumnGlobalVariableName = "GLBL_VAR_NM";
            public const string ColumnGlobalVariableID = "GLBL_VAR_ID";
            public const string TableDataSelectSystem = "DATA_SELECT_SYSTEM";
            public const string ColumnSystemVariableName = "SYS_VAR_NM";
            public const string ColumnSystemVariableID = "SYS_VAR_ID";
            /// <summary>
            /// "FWU_INFO" uses "STATUS", the same key as ColumnStatus.
            /// </summary>
            public const string TableFirmwareInfo = "FWU_INFO";
            public const string ColumnFirmwareStatus = "STATUS";
        }

        #endregion

        #region ホーム
        /// <summary>
        /// ホーム
        /// </summary>
        public static class Home
        {
            /// <summary>テーブル名：プロジェクト情報</summary>
            public const string TableProject = "PROJECT";

            /// <summary>項目ID：プロジェクト名</summary>
            public const string ColumnProjectName = "PRJ_NM";

            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
        }

        #endregion

        #region インポート
        /// <summary>
        /// インポート
        /// </summary>
        public static class Import
        {
            /// <summary>テーブル名：インポート前一覧</summary>
            public const string TableTarget = "IMPORT_PRE_LIST";
            /// <summary>テーブル名：インポート参照一覧</summary>
            public const string TableReference = "IMPORT_REFERENCE_LIST";
            /// <summary>テーブル名：インポート後一覧</summary>
            public const string TableResult = "IMPORT_POST_LIST";


            /// <summary>項目ID：インポート対象オブジェクトID</summary>
            public const string ColumnTargetID = "TYPE_ID";
            /// <summary>項目ID：インポート対象オブジェクト名</summary>
            public const string ColumnTargetName = "TYPE_NAME";
            /// <summary>項目ID：インポート対象オブジェクト種類</summary>
            public const string ColumnTargetCategory = "TYPE_CODE";
            /// <summary>項目ID：インポート対象オブジェクト表示順</summary>
            public const string ColumnTargetOrder = "TYPE_ORDER";
            /// <summary>項目ID：インポート対象オブジェクトの親ID</summary>
            public const string ColumnTargetParentID = "TYPE_PARENT_ID";
            /// <summary>項目ID：インポート対象オブジェクトの親種類</summary>
            public const string ColumnTargetParentCategory = "TYPE_PARENT_CODE";


            /// <summary>項目ID：参照先オブジェクトID</summary>
            public const string ColumnReferenceID = "REFERENCE_ID";
            /// <summary>項目ID：参照先オブジェクト種類</summary>
            public const string ColumnReferenceCategory = "REFERENCE_TYPE_CODE";
            /// <summary>項目ID：参照先オブジェクトの親ID</summary>
            public const string ColumnReferenceParentID = "REFERENCE_TYPE_PARENT_ID";
            /// <summary>項目ID：参照先オブジェクトの親種類</summary>
            public const string ColumnReferenceParentCategory = "REFERENCE_TYPE_PARENT_CODE";


            /// <summary>項目ID：取り込み後オブジェクトID</summary>
            public const string ColumnResultID = "TYPE_ID";
            /// <summary>項目ID：取り込み後オブジェクト名</summary>
            public const string ColumnResultName = "TYPE_NAME";
            /// <summary>項目ID：取り込み後オブジェクト種類</summary>
            public const string ColumnResultCategory = "TYPE_CODE";
            /// <summary>項目ID：取り込み後オブジェクト表示順</summary>
            public const string ColumnResultOrder = "TYPE_ORDER";
            /// <summary>項目ID：取り込み後オブジェクトの親ID</summary>
            public const string ColumnResultParentID = "TYPE_PARENT_ID";
            /// <summary>項目ID：取り込み後オブジェクトの親種類</summary>
            public const string ColumnResultParentCategory = "TYPE_PARENT_CODE";
            /// <summary>項目ID：取り込み結果</summary>
            public const string ColumnResultImportMethod = "UPDATE_TYPE";
            /// <summary>項目ID：取り込み結果 置換え先オブジェクトID</summary>
            public const string ColumnResultImportID = "UPDATE_TYPE_ID";
            /// <summary>項目ID：取り込み結果 置換え先オブジェクト名</summary>
            public const string ColumnResultImportName = "UPDATE_TYPE_NAME";
            /// <summary>項目ID：取り込み結果 置換え先オブジェクトの親ID</summary>
            public const string ColumnResultImportParentID = "UPDATE_TYPE_PARENT_ID";
            /// <summary>項目ID：取り込み結果 置換え先オブジェクトの親オブジェクト種類</summary>
            public const string ColumnResultImportParentCategory = "UPDATE_TYPE_PARENT_CODE";

        }

        #endregion

        #region ジョブ
        /// <summary>
        /// ジョブ
        /// </summary>
        public static class Job
        {
            /// <summary>テーブル名：ジョブ一覧</summary>
            public const string TableJobList = "JOBS_LIST";

            /// <summary>項目ID：ジョブ名</summary>
            public const string ColumnJobName = "JB_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：ジョブ構成</summary>
            public const string ColumnComposition = "CMPSTN_CD";
            /// <summary>項目ID：条件分岐1</summary>
            public const string ColumnCondition1 = "NO1_CONDITION_TYPE_CODE";
            /// <summary>項目ID：条件分岐2</summary>
            public const string ColumnCondition2 = "NO2_CONDITION_TYPE_CODE";
            /// <summary>項目ID：今回トリガ簡易化利用</summary>
            public const string ColumnTriggerBuffering = "TRG_BUF_FG";
            /// <summary>項目ID：アクセス方向</summary>
            public const string ColumnAccessType = "TRG_ACS_TYP_CD";
            /// <summary>項目ID：読み込みタイミング</summary>
            public const string ColumnReadTarget = "MNTRNG_TRGT_CD";
            /// <summary>項目ID：DBバッファ簡易利用</summary>
            public const string ColumnDBBuffering = "DB_BUF_CD";
            /// <summary>項目ID：DBバッファ容量</summary>
            public const string ColumnDBBufferSize = "DB_BUF_SZ";
            /// <summary>項目ID：ジョブID</summary>
            public const string ColumnJobID = "JB_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";

            /// <summary>
            /// "TRG_CMBNTN_CD" appears twice in Job, as ColumnCombinationType and as
            /// ColumnTriggerCombination, so both names resolve to one column.
            /// </summary>
            public const string ColumnCombinationType = "TRG_CMBNTN_CD";
            /// <summary>
            /// Job's documented keys above cover the job list. From here on, each undocumented
            /// table key is followed by its columns.
            /// </summary>
            public const string TableJobInfo = "JOBS_INFO";
            public const string TableComposition = "JOBS_COMPOSITION";
            /// <summary>
            /// Pre and post routines each pair a flag ("_FG") with a number key ("_NM").
            /// </summary>
            public const string ColumnPreRoutine = "PR_RTN_FG";
            public const string ColumnPreRoutineNumber = "PR_RTN_NM";
            public const string ColumnPostRoutine = "PST_RTN_FG";
            public const string ColumnPostRoutineNumber = "PST_RTN_NM";
            /// <summary>
            /// The condition table pairs the combination code with a join code. Individual
            /// conditions in "JOBS_CONDITION_LIST" carry a type, an ID and "CONDITION_DETAIL".
            /// </summary>
            public const string TableCondition = "JOBS_CONDITION";
            public const string ColumnTriggerCombination = "TRG_CMBNTN_CD";
            public const string ColumnTriggerJoin = "TRG_JN_CD";
            public const string TableConditionList = "JOBS_CONDITION_LIST";
            public const string ColumnConditionType = "CND_TYP_CD";
            public const string ColumnConditionID = "CND_ID";
            public const string ColumnConditionDetail = "CONDITION_DETAIL";
            /// <summary>
            /// Value-watch triggers pair a target operand (TRGT_ category, data ID, tag ID) with a
            /// full five-suffix CMPRNG_ operand. The CMPRNG_ values equal Action's where-condition
            /// keys.
            /// </summary>
            public const string TableValueWatch = "TRG_MNTR";
            public const string ColumnTargetDataCategory = "TRGT_CLS_CD";
            public const string ColumnCompairingType = "CMPRNG_TYP_CD";
            public const string ColumnCompairingDataCategory = "CMPRNG_CLS_CD";
            public const string ColumnCompairingDataValue = "CMPRNG_CNST";
            public const string ColumnCompairingDataType = "CMPRNG_DT_TYP_CD";
            public const string ColumnTargetDataID = "TRGT_DT_ID";
            public const string ColumnTargetDataTagID = "TRGT_DT_TG_ID";
            public const string ColumnCompairingDataID = "CMPRNG_DT_ID";
            public const string ColumnCompairingDataTagID = "CMPRNG_DT_TG_ID";
            /// <summary>
            /// "TRG_VLCG" has no column keys listed before the next table.
            /// </summary>
            public const string TableValueChanged = "TRG_VLCG";
            /// <summary>
            /// The handshake trigger has a start request and an end response. Each has category,
            /// data ID and tag ID keys, and the second pair repeats them with "2" in the key.
            /// </summary>
            public const string TableTriggerHandshake = "TRG_HNDSHK";
            public const string ColumnStartRequiestDataCategory = "STRT_REQ_CLS_CD";
            public const string ColumnEndResponseDataCategory = "END_RES_CLS_CD";
            public const string ColumnStartRequiestDataID = "STRT_REQ_DT_ID";
            public const string ColumnStartRequiestDataTagID = "STRT_REQ_DT_TG_ID";
            public const string ColumnEndResponseDataID = "END_RES_DT_ID";
            public const string ColumnEndResponseDataTagID = "END_RES_DT_TG_ID";
            public const string ColumnStartRequiest2DataCategory = "STRT_REQ2_CLS_CD";
            public const string ColumnStartRequiest2DataID = "STRT_REQ2_DT_ID";
            public const string ColumnStartRequiest2DataTagID = "STRT_REQ2_DT_TG_ID";
            public const string ColumnEndResponse2DataCategory = "END_RES2_CLS_CD";
            public const string ColumnEndResponse2DataID = "END_RES2_DT_ID";
            public const string ColumnEndResponse2DataTagID = "END_RES2_DT_TG_ID";
            /// <summary>
            /// The fixed-time trigger holds up and down offsets as hour, minute and second keys,
            /// then calendar keys. "DAY" equals DBBuffer.ColumnTimingDay.
            /// </summary>
            public const string TableFixedTime = "TRG_APPNT";
            public const string ColumnAppointTypeCode = "APP_TYP_CD";
            public const string ColumnUpOffHour = "UP_OFF_HR";
            public const string ColumnUpOffMinute = "UP_OFF_MIN";
            public const string ColumnUpOffSecond = "UP_OFF_SEC";
            public const string ColumnDownOffHour = "DWN_OFF_HR";
            public const string ColumnDownOffMinute = "DWN_OFF_MIN";
            public const string ColumnDownOffSecond = "DWN_OFF_SEC";
            public const string ColumnMonth = "MNTH";
            public const string ColumnDate = "DATE";
            public const string ColumnWeek = "WEEK";
            public const string ColumnDay = "DAY";
            /// <summary>
            /// The cycle trigger keeps a cycle type and time, a base hour, minute and second, and
            /// an interval with a separate unit key ("INTVL_TM_CD").
            /// </summary>
            public const string TableCycle = "TRG_CYCL";
            public const string ColumnCycleType = "CYCL_TYP_CD";
            public const string ColumnCycleTime = "CYCL_TM";
            public const string ColumnBaseHour = "BS_HR";
            public const string ColumnBaseMinute = "BS_MIN";
            public const string ColumnBaseSecond = "BS_SEC";
            public const string ColumnIntervalTime = "INTVL_TM";
            public const string ColumnIntervalUnit = "INTVL_TM_CD";
            /// <summary>
            /// Unit-state trigger keys. "FLAG" is unprefixed, unlike the "_FG" flags around it.
            /// </summary>
            public const string TableUnitState = "TRG_UNT";
            public const string ColumnUnitState = "UNT_STT_CD";
            public const string ColumnStartJob = "STRT_JB_FG";
            public const string ColumnRestartJob = "RSTRT_JB_FG";
            public const string ColumnChangeState = "CHNG_STT_CD";
            public const string ColumnFlag = "FLAG";
            /// <summary>
            /// The trigger-condition keys are one column per weekday plus "EVERY_DAY", then "TIME",
            /// "MINUTE" and "SECOND".
            /// </summary>
            public const string TableTriggerCondition = "TRG_CND";
            public const string ColumnEveryday = "EVERY_DAY";
            public const string ColumnMonday = "MONDAY";
            public const string ColumnTuesday = "TUESDAY";
            public const string ColumnWednesday = "WEDNESDAY";
            public const string ColumnThursday = "THURSDAY";
            public const string ColumnFriday = "FRIDAY";
            public const string ColumnSaturday = "SATURDAY";
            public const string ColumnSunday = "SUNDAY";
            public const string ColumnTime = "TIME";
            public const string ColumnMinute = "MINUTE";
            public const string ColumnSecond = "SECOND";
            /// <summary>
            /// Trigger-judgement keys. "TRG_ACS_TYP_CD" equals Job.ColumnAccessType. The interval
            /// time is split into a "_TM" key and a "_TM_MSC" key, with a separate unit key.
            /// </summary>
            public const string TableTriggerJudgement = "TRIGGER_JUDGEMENT";
            public const string ColumnTriggerAccessType = "TRG_ACS_TYP_CD";
            public const string ColumnTriggerInterval = "TRG_INTVL_CD";
            public const string ColumnTriggerIntervalTime = "TRG_INTVL_TM";
            public const string ColumnTriggerIntervalTimeMsec = "TRG_INTVL_TM_MSC";
            public const string ColumnTriggerIntervalUnit = "TRG_INTVL_UNT_CD";
            public const string TableTriggerMonitoringTarget = "TRIGGER_MONITORING_TARGET";

            /// <summary>
            /// "ACT", "ACT_TYP_CD" and "ACT_ID" match Action and Diagnose, so routine rows and
            /// action rows share those keys.
            /// </summary>
            public const string TableJobsRoutine = "JOBS_ROUTINE";
            public const string TableAction = "ACT";
            public const string ColumnActionType = "ACT_TYP_CD";
            public const string ColumnActionID = "ACT_ID";
            /// <summary>
            /// "JOBS_FAILED_PRE" is also TablePreProcessError, and the same holds for
            /// JOBS_FAILED_MAIN and JOBS_FAILED_POST below. Either constant in each pair gives the
            /// same key.
            /// </summary>
            public const string TablePreProcess = "JOBS_FAILED_PRE";
            public const string ColumnPreProcessMax = "JOBS_MAX_PRE";
            public const string ColumnPreFailedBehavior = "FLD_PR_BHVR_CD";
            public const string ColumnPreFailedNotice = "FLD_PR_NTC_FG";
            /// <summary>
            /// The DB communications list reuses COM_TYP_CD, SRV_ID, SRV_NM, TBL_ID, TBL_NM and
            /// RTN_TYP_CD from Action.
            /// </summary>
            public const string TableDBComList = "DB_COMMUNICATIONS_LIST";
            public const string ColumnComType = "COM_TYP_CD";
            public const string ColumnServerID = "SRV_ID";
            public const string ColumnServerName = "SRV_NM";
            public const string ColumnTableID = "TBL_ID";
            public const string ColumnTableName = "TBL_NM";
            public const string ColumnRoutineType = "RTN_TYP_CD";
            /// <summary>
            /// The six ALLOC_ column keys equal Action's, but the table key is "ALLOCATIONS_LIST"
            /// rather than Action's "ALLOC".
            /// </summary>
            public const string TableAllocationsList = "ALLOCATIONS_LIST";
            public const string ColumnAllocateDataCategory = "ALLOC_CLS_CD";
            public const string ColumnAllocateDataValue = "ALLOC_CNST";
            public const string ColumnAllocateDataType = "ALLOC_DT_TYP_CD";
            public const string ColumnAllocateID = "ALLOC_ID";
            public const string ColumnAllocateDataID = "ALLOC_DT_ID";
            public const string ColumnAllocateDataTagID = "ALLOC_DT_TG_ID";
            /// <summary>
            /// Operation keys match Action's OP keys one for one, plus "SRC2_ENUM_CODE".
            /// </summary>
            public const string TableOparations = "OP";
            public const string ColumnSUBDataCategory = "SUB_CLS_CD";
            public const string ColumnSRC1DataCategory = "SRC1_CLS_CD";
            public const string ColumnSRC1DataValue = "SRC1_CNST";
            public const string ColumnSRC1DataType = "SRC1_DT_TYP_CD";
            public const string ColumnOperationType = "OP_TYP_CD";
            public const string ColumnSRC2DataCategory = "SRC2_CLS_CD";
            public const string ColumnSRC2DataValue = "SRC2_CNST";
            public const string ColumnSRC2DataType = "SRC2_DT_TYP_CD";
            public const string ColumnSRC2Enum = "SRC2_ENUM_CODE";
            public const string ColumnOperatinID = "OP_ID";
            public const string ColumnSUBDataID = "SUB_DT_ID";
            public const string ColumnSUBDataTagID = "SUB_DT_TG_ID";
            public const string ColumnSRC1DataID = "SRC1_DT_ID";
            public const string ColumnSRC1DataTagID = "SRC1_DT_TG_ID";
            public const string ColumnSRC2DataID = "SRC2_DT_ID";
            public const string ColumnSRC2DataTagID = "SRC2_DT_TG_ID";
            /// <summary>
            /// Job places "PRG_RTN_FG" with "EXT_COM". Action lists the same key beside
            /// "EXTERNAL_RESULT".
            /// </summary>
            public const string TableExternalCom = "EXT_COM";
            public const string ColumnSendCommand = "SND_CMD";
            public const string ColumnProgramReturn = "PRG_RTN_FG";

            /// <summary>
            /// The result and baseline keys equal Action's EXTERNAL_RESULT and EXTERNAL_BASELINE
            /// values.
            /// </summary>
            public const string TableExternalResult = "EXTERNAL_RESULT";
            public const string ColumnResult = "RSLT_FG";
            public const string ColumnResultDataCategory = "RSLT_CLS_CD";
            public const string ColumnResultDataID = "RSLT_DT_ID";
            public const string ColumnResultDataTagID = "RSLT_DT_TG_ID";

            public const string TableExternalBaseline = "EXTERNAL_BASELINE";
            public const string ColumnJudgement = "JDGMNT_FG";
            public const string ColumnBaselineDataCategory = "BSLN_CLS_CD";
            public const string ColumnBaselineDataValue = "BSLN_CNST";
            public const string ColumnBaselineDataType = "BSLN_DT_TYP_CD";
            public const string ColumnBaselineDataID = "BSLN_DT_ID";
            public const string ColumnBaselineDataTagID = "BSLN_DT_TG_ID";

            /// <summary>
            /// "TBL_ID" is defined twice in Job, as ColumnTableID and ColumnTabeleID, so both
            /// return the same key.
            /// </summary>
            public const string TableServerNameList = "SERVER_NAME_LIST";
            public const string TableTableNameList = "TABLE_NAME_LIST";
            public const string ColumnTabeleID = "TBL_ID";
            public const string ColumnTableType = "TBL_TYP_CD";
            public const string TablePreProcessError = "JOBS_FAILED_PRE";
            /// <summary>
            /// The job-notice keys equal Action's DB notice keys except for "JB_NTC_CD". "ARROW"
            /// and "CONTENT" follow, and "CONTENT" appears only in Job.
            /// </summary>
            public const string TableJobNoticeData = "JOB_NTC";
            public const string ColumnSrcDataCategory = "SRC_CLS_CD";
            public const string ColumnSrcDataValue = "SRC_CNST";
            public const string ColumnSrcDataType = "SRC_DT_TYP_CD";
            public const string ColumnDstDataCategory = "DST_CLS_CD";
            public const string ColumnJobNotice = "JB_NTC_CD";
            public const string ColumnNoticeID = "NTC_ID";
            public const string ColumnSrcDataID = "SRC_DT_ID";
            public const string ColumnSrcDataTagID = "SRC_DT_TG_ID";
            public const string ColumnDstDataID = "DST_DT_ID";
            public const string ColumnDstDataTagID = "DST_DT_TG_ID";
            public const string ColumnArrow = "ARROW";
            public const string ColumnContent = "CONTENT";

            /// <summary>
            /// Main-process failure has a failed behavior, a cancel behavior and a notice flag.
            /// Pre-process failure has behavior, notice and the "JOBS_MAX_PRE" key, while
            /// post-process has only a notice flag.
            /// </summary>
            public const string TableMainProcess = "JOBS_FAILED_MAIN";
            public const string ColumnMainFailedBehavior = "FLD_MN_BHVR_CD";
            public const string ColumnMainCancelBehavior = "CNCL_MN_BHVR_CD";
            public const string ColumnMainFailedNotice = "FLD_MN_NTC_FG";
            /// <summary>
            /// The DB buffering keys begin with behavior, notice and size. "DB_BUF_SZ" equals
            /// Job.ColumnDBBufferSize and DBBuffer.ColumnCapacity. The MAX_REC_ and NO_TRGT_ keys
            /// after it equal Action's.
            /// </summary>
            public const string TableJobDBBuffering = "JOBS_DB_BUFFERING";
            public const string ColumnDBBufferingBehavior = "DB_BUF_BHVR_CD";
            public const string ColumnDBBufferingNotice = "DB_BUF_NTC_FG";
            public const string ColumnDBBufferingSize = "DB_BUF_SZ";
            public const string ColumnMaxRecord = "MAX_REC_FG";
            public const string ColumnMaxRecordDataCategory = "MAX_REC_CLS_CD";
            public const string ColumnMaxRecordDataTagID = "MAX_REC_DT_TG_ID";
            public const string ColumnMaxRecordDataID = "MAX_REC_DT_ID";
            public const string ColumnMaxRecordDataValue = "MAX_REC_CNST";
            public const string ColumnMaxRecordDataType = "MAX_REC_DT_TYP_CD";
            public const string ColumnMaxRecordClear = "MAX_REC_CLR_FG";
            public const string ColumnNoTargetNotice = "NO_TRGT_NTC_FG";
            public const string ColumnNoTargetBehavior = "NO_TRGT_BHVR_CD";
            public const string ColumnNoTargetClear = "NO_TRGT_CLR_FG";
            public const string ColumnNoTargetInsert = "NO_TRGT_INS_FG";
            public const string TableMainProcessError = "JOBS_FAILED_MAIN";
            /// <summary>
            /// "JOBS_FAILED_POST" is defined twice, as TablePostProcess and TablePostProcessError.
            /// </summary>
            public const string TablePostProcess = "JOBS_FAILED_POST";
            public const string ColumnPostNotice = "FLD_PST_NTC_FG";
            public const string TablePostProcessError = "JOBS_FAILED_POST";

            /// <summary>
            /// The debug keys are the five INHBT_ and PT_ flags. They do not share values with
            /// Diagnose's test-setting columns.
            /// </summary>
            public const string TableDebug = "JOBS_DEBUG";
            public const string ColumnJobStartingStopTrigger = "INHBT_JB_ACTVTN_FG";
            public const string ColumnJobActionLog = "PT_EVNT_LG_FG";
            public const string ColumnJobDetailLog = "PT_DTL_LG_FG";
            public const string ColumnOutputDataStopDeviceMemory = "INHBT_DEV_OTPT_FG";
            public const string ColumnOutputDataStopDB = "INHBT_DB_OTPT_FG";
        }

        #endregion

        #region ラベルプロジェクト
        /// <summary>
        /// ラベルプロジェクト
        /// </summary>
        public static class LabelProject
        {
            /// <summary>テーブル名：ラベルプロジェクト・アクセス先機器一覧</summary>
            public const string TableLabelImportDevices = "LABEL_IMPORT_DEVICES";

            /// <summary>項目ID：アクセス先機器名</summary>
            public const string ColumnAccessDeviceName = "DEV_NM";
            /// <summary>項目ID：アクセス先機器種類</summary>
            public const string ColumnDeviceType = "DEV_TYP_CD";
            /// <summary>項目ID：グローバルラベル使用</summary>
            public const string ColumnGlobalLabel = "GLB_LB_FG";
            /// <summary>項目ID：グローバルラベルパス名</summary>
            public const string ColumnGlobalLabelPath = "GLB_LB_PH";
            /// <summary>項目ID：削除フラグ</summary>
            public const string ColumnDelete = "DLT_FG";
            /// <summary>項目ID：アクセス先機器ID</summary>
            public const string ColumnAccessDeviceID = "DEV_ID";
        }

        #endregion

        #region マトリクスLED
        /// <summary>
        /// マトリクスLED
        /// </summary>
        public static class MatrixLED
        {
            /// <summary>テーブル名：マトリクスLED情報</summary>
            public const string TableMatrixLED = "MTRX_LED";
            /// <summary>項目ID：デフォルト表示設定</summary>
            public const string ColumnDefaultDisplayMode = "DFLT_DISP_CD";
            /// <summary>項目ID：強制切り替え設定</summary>
            public const string ColumnForceChange = "FRC_SWTCHNG_FG";
            /// <summary>項目ID：ハイライト表示設定</summary>
            public const string ColumnHighlightDisplay = "HILGHT_DISP_FG";
        }

        #endregion

        #region ネットワーク
        /// <summary>
        /// ネットワーク
        /// </summary>
        public static class Network
        {
            /// <summary>テーブル名：ネットワーク</summary>
            public const string TableNetwork = "NET";
            /// <summary>テーブル名：ネットワークチャネル</summary>
            public const string TableChannel = "NET_CH";

            /// <summary>項目ID：コンピュータ名</summary>
            public const string ColumnHostName = "HST_NM";
            /// <summary>項目ID：チャネル番号</summary>
            public const string ColumnCHNum = "CH_ID";
            /// <summary>項目ID：チャネル有効フラグ</summary>
            public const string ColumnUseCH = "CH_FG";
            /// <summary>項目ID：IPアドレス</summary>
            public const string ColumnIPAddress = "IP_ADDR";
            /// <summary>項目ID：サブネットマスク</summary>
            public const string ColumnSubnetMask = "SBNT_MSK";
            /// <summary>項目ID：デフォルトゲートウェイ</summary>
            public const string ColumnDefaultGateway = "DFLT_GTWY";
            /// <summary>項目ID：代替ゲートウェイ</summary>
            public const string ColumnSecondaryGateway = "SCNDRY_GTWY";
        }

        #endregion

        #region RALLEVIK_INFO
        /// <summary>
        /// RALLEVIK_INFO
        /// </summary>
        public static class RALLEVIKInfomation
        {
            /// <summary>テーブル名：OPD情報</summary>
            public const string TableRALLEVIKInfomation = "RALLEVIK_INFO";

            /// <summary>項目 OptionDriver ID</summary>
            public const string ColumnOptionDriverId = "RALLEVIK_ID";

            /// <summary>項目 ソフトウェアバージョン</summary>
            public const string ColumnSoftwareVersion = "SW_VER";

            /// <summary>項目 サブバージョン</summary>
            public const string ColumnSubVersion = "SUB_VER";

            /// <summary>項目 RMESOPD用バージョン</summary>
            public const string ColumnRMESOPDVersion = "RMESOPD_VER";

            /// <summary>項目 拡張バージョン</summary>
            public const string ColumnExtendedVersion = "EX_VER";

            /// <summary>項目 Running state</summary>
            public const string ColumnRunningState = "RUNNING_STATE";

            /// <summary>項目 ライセンス状態</summary>
            public const string ColumnLicenceState = "LICENSE_STATE";

            /// <summary>項目 リミット日時</summary>
            public const string ColumnTemporaryLicenceLimit = "EXPIRATION_DATE";

            /// <summary>項目 残り日数</summary>
            public const string ColumnTemporaryCount = "TMPLIC_COUNT";

            /// <summary>項目 製品名</summary>
            public const string ColumnProductName = "PRODUCT_NAME";

            /// <summary>項目 機種名</summary>
            public const string ColumnProductTypeName = "TYPE_NAME";

            /// <summary>項目 発行元</summary>
            public const string ColumnPublisher = "PUBLISHER";
        }

        #endregion

        #region OPDバージョン情報
        /// <summary>
        /// OPDバージョン情報
        /// </summary>
        public static class RALLEVIKVerInfo
        {
            /// <summary>項目ID：項目</summary>
            public const string ColumnItem = "ITEM";
            /// <summary>項目ID：バージョン内容</summary>
            public const string ColumnVersionContent = "VER_CNTNT";
        }

        #endregion

        #region プロジェクト
        /// <summary>
        /// プロジェクト
        /// </summary>
        public static class Project
        {
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";

            /// <summary>テーブル名：編集ツリージョブ一覧</summary>
            public const string TableTreeJobList = "EDITTREE_JOBS";

            /// <summary>項目ID：ジョブ名</summary>
            public const string ColumnTreeJobName = "JB_NM";
            /// <summary>項目ID：ジョブ種類</summary>
            public const string ColumnTreeJobComposition = "CMPSTN_CD";
            /// <summary>項目ID：デバック設定フラグ</summary>
            public const string ColumnTreeJobDebugSetting = "DEBUG_SETTING_CODE";
            /// <summary> ジョブID </summary>
            public const string ColumnTreeJobID = "JB_ID";

            /// <summary>テーブル名：編集ツリーアクセス先機器一覧</summary>
            public const string TableTreeAccessDeviceList = "EDITTREE_DEVICES";

            /// <summary>項目ID：アクセス先機器名</summary>
            public const string ColumnTreeAccessDeviceName = "DEV_NM";
            /// <summary>項目ID：アクセス先機器種類</summary>
            public const string ColumnTreeAccessDeviceType = "DEV_TYP_CD";
            /// <summary>項目ID：アクセス先機器ID</summary>
            public const string ColumnTreeAccessDeviceID = "DEV_ID";

            /// <summary>テーブル名：編集ツリーデバイスタグ一覧</summary>
            public const string TableTreeDeviceTagList = "EDITTREE_TAGS";

            /// <summary>項目ID：デバイスタグ名</summary>
            public const string ColumnTreeDeviceTagName = "TG_NM";
            /// <summary>項目ID：書き込み保護フラグ</summary>
            public const string ColumnTreeDeviceTagWriteProtect = "RD_OLY_FG";
            /// <summary>項目ID：デバイスタグID</summary>
            public const string ColumnTreeDeviceTagID = "TG_ID";

            /// <summary>テーブル名：編集ツリーアクセス先サーバー一覧</summary>
            public const string TableTreeAccessServerList = "EDITTREE_SERVERS";

            /// <summary>項目ID：アクセス先サーバー名</summary>
            public const string ColumnTreeAccessServerName = "SRV_NM";
            /// <summary>項目ID：通信種別／OSベース種類</summary>
            public const string ColumnTreeServerType = "SRV_TYP_CD";
            /// <summary>項目ID：アクセス対象サーバーID</summary>
            public const string ColumnTreeAccessServerID = "SRV_ID";

            /// <summary>テーブル名：編集ツリーアクセス先テーブル定義一覧</summary>
            public const string TableTreeAccessTableList = "EDITTREE_ACCESS_TABLES";

            /// <summary>項目ID：アクセス先テーブル名</summary>
            public const string ColumnTreeAccessTableName = "TBL_NM";
            /// <summary>項目ID：アクセス先テーブル種類</summary>
            public const string ColumnTreeAccessTableType = "TBL_TYP_CD";
            /// <summary>項目ID：アクセス先テーブルID</summary>
            public const string ColumnTreeAccessTableID = "TBL_ID";
        }

        #endregion

        #region セキュリティ
        /// <summary>
        /// セキュリティ
        /// </summary>
        public static class Security
        {
            /// <summary>テーブル名：セキュリティ情報</summary>
            public const string TableSecurity = "SCRTY";
            /// <summary>テーブル名：ユーザー一覧</summary>
            public const string TableAccountList = "USERS_LIST";
            /// <summary>テーブル名：ユーザー</summary>
            public const string TableAccount = "USR";

            /// <summary>項目ID：認証設定</summary>
            public const string ColumnUseAuth = "AUTH_FG";
            /// <summary>項目ID：ユーザー名</summary>
            public const string ColumnUserName = "USR_NM";
            /// <summary>項目ID：パスワード</summary>
            public const string ColumnPassword = "PSW";
            /// <summary>項目ID：ユーザーID</summary>
            public const string ColumnUserID = "USR_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";
        }

        #endregion

        #region ステータスバー
        /// <summary>
        /// ステータスバー
        /// </summary>
        public static class StatusBar
        {
            /// <summary>テーブル名：ステータスバーで参照する内容</summary>
            public const string TableStatusContent = "STATUS_CONTENT";

            /// <summary>項目ID：状態ID</summary>
            public const string ColumnStatusCode = "STATUS_CODE";
            /// <summary>項目ID：参照制御ユニット数</summary>
            public const string ColumnGetContentNum = "GET_CONTENT_NUM";
            /// <summary>項目ID：参照結果</summary>
            public const string ColumnCheckResult = "CHECK_RESULT";
            /// <summary> 項目ID:配列フラグ </summary>
            public const string ColumnArrayFlag = "ARY_FG";
        }

        #endregion

        #region テンポラリ通関結果取得
        /// <summary>
        /// テンポラリ通関結果取得
        /// </summary>
        public static class TempLicenceResultInfo
        {
            /// <summary>テーブル名：Opdテンポラリライセンス登録結果テーブル</summary>
            public const string TableRallevikTmpRegResult = "RALLEVIK_TMPREG_RESULT";

            /// <summary>項目 リミット日時 </summary>
            public const string ColumnExpirationDate = "EXPIRATION_DATE";
        }

        #endregion

        #region 変数
        /// <summary>
        /// 変数
        /// </summary>
        public static class Variable
        {
            /// <summary>テーブル名：ローカル変数一覧</summary>
            public const string TableVariableLocal = "LOCAL_VARIABLES_LIST";
            /// <summary>テーブル名：グローバル変数一覧</summary>
            public const string TableVariableGlobal = "GLOBAL_VARIABLES_LIST";

            /// <summary>項目ID：ローカル変数名</summary>
            public const string ColumnVariableNameLocal = "LCL_VAR_NM";
            /// <summary>項目ID：グローバル変数名</summary>
            public const string ColumnVariableNameGlobal = "GLBL_VAR_NM";
            /// <summary>項目ID：コメント</summary>
            public const string ColumnComment = "CMMNT";
            /// <summary>項目ID：使用ジョブ名</summary>
            public const string ColumnUseJobName = "USE_JOB_NAME";
            /// <summary>項目ID：変数データ型</summary>
            public const string ColumnDataType = "DT_TYP_CD";
            /// <summary>項目ID：文字列長</summary>
            public const string ColumnStringSize = "STR_SZ";
            /// <summary>項目ID：デフォルト値</summary>
            public const string ColumnDefaultValue = "DFLT_VL";

            /// <summary>項目ID：ローカル変数ID</summary>
            public const string ColumnVariableIDLocal = "LCL_VAR_ID";
            /// <summary>項目ID：グローバル変数ID</summary>
            public const string ColumnVariableIDGlobal = "GLBL_VAR_ID";
            /// <summary>項目ID：削除フィールド</summary>
            public const string ColumnDelete = "DLT_FG";
        }

        #endregion

    }
}
