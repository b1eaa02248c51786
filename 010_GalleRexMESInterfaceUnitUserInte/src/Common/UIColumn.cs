using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// This class holds column and table names grouped by screen. The same string can appear under
    /// several screens: "UI_SRC_DATA" is in both Job and Action, and "UI_DATA" is in both Job and
    /// DBBuffer. The nested class used says what a column means; the string alone does not. Each
    /// string must match the stored name exactly, including the spelling of names such as
    /// "UI_COMPAIRING_DATA" and "UI_REQUEIRED_RCD_NUM".
    /// </summary>
    public static class UIColumn
    {
        /// <summary>
        /// RALLEVIK_COMMON_RESULT
        /// </summary>
        public static class RallevikCommonResult
        {
            /// <summary>
            /// This is a table name, while the next constant is a column inside that table.
            /// </summary>
            public const string TableName = "RALLEVIK_COMMON_RESULT";
            /// <summary>
            /// This is the flag column read from the RALLEVIK_COMMON_RESULT table.
            /// </summary>
            public const string ColumnGetInfoFlag = "GETINFO_FG";

        }


        /// <summary>
        /// ジョブ画面のUIカラムリスト
        /// </summary>
        public static class Job
        {
            /// <summary> JOB_UIHDL.監視周期 </summary>
            public const string ColumnMonitorCycle = "UI_JOB_MONITORING_CYCLE";
            /// <summary> JOB_UIHDL.DBバッファリング </summary>
            public const string ColumnDBBuffering = "UI_DB_BUFFERING";
            /// <summary> JOB_UIHDL.デバッグ設定 </summary>
            public const string ColumnDebugSetting = "UI_DEBUG_SETTING_CODE";
            /// <summary> JOB_UIHDL.ターゲットデータ </summary>
            public const string ColumnTargetData = "UI_TARGET_DATA";
            /// <summary> JOB_UIHDL.ターゲットデータ型 </summary>
            public const string ColumnTargetDataType = "UI_TARGET_DATA_TYPE";
            /// <summary> JOB_UIHDL.比較データ </summary>
            public const string ColumnCompairingData = "UI_COMPAIRING_DATA";
            /// <summary> JOB_UIHDL.比較データ型 </summary>
            public const string ColumnCompairingDataType = "UI_COMPAIRING_DATA_TYPE";
            /// <summary>
            /// This has the same string as DBBuffer.ColumnRequestData and ColumnNoticeData. These
            /// columns are told apart only by the table they are read from.
            /// </summary>
            public const string ColumnJobTriggerValueWatchHandshakeData = "UI_DATA";
            /// <summary>
            /// This is the type column paired with ColumnJobTriggerValueWatchHandshakeData, and it
            /// shares "UI_DATA_TYPE" with DBBuffer.
            /// </summary>
            public const string ColumnJobTriggerValueWatchHandshakeDataType = "UI_DATA_TYPE";
            /// <summary> JOB_UIHDL.起動要求データ </summary>
            public const string ColumnJobTriggerHandshakeStartReqData = "UI_STR_DATA";
            /// <summary> JOB_UIHDL.起動要求データ型 </summary>
            public const string ColumnJobTriggerHandshakeStartReqDataType = "UI_STR_DATA_TYPE";
            /// <summary> JOB_UIHDL.終了応答データ </summary>
            public const string ColumnJobTriggerHandshakeEndResData = "UI_END_DATA";
            /// <summary> JOB_UIHDL.終了応答データ型 </summary>
            public const string ColumnJobTriggerHandshakeEndResDataType = "UI_END_DATA_TYPE";
            /// <summary> JOB_UIHDL.データコピィ元 </summary>
            public const string ColumnSrcData = "UI_SRC_DATA";
            /// <summary> JOB_UIHDL.データコピィ元型 </summary>
            public const string ColumnSrcDataType = "UI_SRC_DATA_TYPE";
            /// <summary> JOB_UIHDL.データコピィ先 </summary>
            public const string ColumnDstData = "UI_DST_DATA";
            /// <summary> JOB_UIHDL.データコピィ先型 </summary>
            public const string ColumnDstDataType = "UI_DST_DATA_TYPE";
        }

        /// <summary>
        /// Every data column here has a matching column with the same name plus "_TYPE". Add or
        /// rename them in pairs so that each value keeps its type column. The compare, copy and
        /// source/destination strings are the same as in Job.
        /// </summary>
        public static class Action
        {
            /// <summary> ACTION_UIHDL.割当元データ [UI_ALLOCATE_DATA]</summary>
            public const string ColumnAllocateData = "UI_ALLOCATE_DATA";
            /// <summary> ACTION_UIHDL.割当元データ型 [UI_ALLOCATE_DATA_TYPE]</summary>
            public const string ColumnAllocateDataType = "UI_ALLOCATE_DATA_TYPE";
            /// <summary> ACTION_UIHDL.割当方向コード [UI_ALLOCATE_DIRECTION_CODE]</summary>
            public const string ColumnAllocateDirection = "UI_ALLOCATE_DIRECTION_CODE";
            /// <summary> ACTION_UIHDL.比較データ [UI_COMPAIRING_DATA]</summary>
            public const string ColumnCompairingData = "UI_COMPAIRING_DATA";
            /// <summary> ACTION_UIHDL.比較データ型 [UI_COMPAIRING_DATA_TYPE]</summary>
            public const string ColumnCompairingDataType = "UI_COMPAIRING_DATA_TYPE";
            /// <summary> UI_ACTION_UIHDL.対象レコード数データ [UI_TARGET_NUM_DATA]</summary>
            public const string ColumnTargetNumData = "UI_TARGET_NUM_DATA";
            /// <summary> UI_ACTION_UIHDL.対象レコード数データ型 [UI_TARGET_NUM_DATA_TYPE]</summary>
            public const string ColumnTargetNumDataType = "UI_TARGET_NUM_DATA_TYPE";
            /// <summary> UI_ACTION_UIHDL.該当レコード数データ [UI_SELECT_NUM_DATA]</summary>
            public const string ColumnSelectNumData = "UI_SELECT_NUM_DATA";
            /// <summary> UI_ACTION_UIHDL.該当レコード数データ型 [UI_SELECT_NUM_DATA_TYPE]</summary>
            public const string ColumnSelectNumDataType = "UI_SELECT_NUM_DATA_TYPE";
            /// <summary> UI_ACTION_UIHDL.最大記録データ数データ [UI_MAX_RECORD_DATA]</summary>
            public const string ColumnMaxRecordData = "UI_MAX_RECORD_DATA";
            /// <summary> UI_ACTION_UIHDL.最大記録データ数データ型 [UI_MAX_RECORD_DATA_TYPE]</summary>
            public const string ColumnMaxRecordDataType = "UI_MAX_RECORD_DATA_TYPE";
            /// <summary> UI_ACTION_UIHDL.復帰データ [UI_RETURN_DATA]</summary>
            public const string ColumnReturnData = "UI_RETURN_DATA";
            /// <summary> UI_ACTION_UIHDL.復帰データ型 [UI_RETURN_DATA_TYPE]</summary>
            public const string ColumnReturnDataType = "UI_RETURN_DATA_TYPE";
            
            /// <summary> ACTION_DATACOPY.データコピィ元 [UI_SRC_DATA]</summary>
            public const string ColumnSrcData = "UI_SRC_DATA";
            /// <summary> ACTION_DATACOPY.データコピィ元型 [UI_SRC_DATA_TYPE]</summary>
            public const string ColumnSrcDataType = "UI_SRC_DATA_TYPE";
            /// <summary> ACTION_DATACOPY.データコピィ先 [UI_DST_DATA]</summary>
            public const string ColumnDstData = "UI_DST_DATA";
            /// <summary> ACTION_DATACOPY.データコピィ先型 [UI_DST_DATA_TYPE]</summary>
            public const string ColumnDstDataType = "UI_DST_DATA_TYPE";

            /// <summary> ACTION_ARITHMETIC.被演算1 [UI_SRC1_DATA]</summary>
            public const string ColumnSrc1Data = "UI_SRC1_DATA";
            /// <summary> ACTION_ARITHMETIC.被演算1型 [UI_SRC1_DATA_TYPE]</summary>
            public const string ColumnSrc1DataType = "UI_SRC1_DATA_TYPE";
            /// <summary> ACTION_ARITHMETIC.被演算2 [UI_SRC2_DATA]</summary>
            public const string ColumnSrc2Data = "UI_SRC2_DATA";
            /// <summary> ACTION_ARITHMETIC.被演算2型 [UI_SRC2_DATA_TYPE]</summary>
            public const string ColumnSrc2DataType = "UI_SRC2_DATA_TYPE";
            /// <summary> ACTION_ARITHMETIC.減算位置 [UI_SUB_DATA]</summary>
            public const string ColumnSubData = "UI_SUB_DATA";
            /// <summary> ACTION_ARITHMETIC.減算位置型 [UI_SUB_DATA_TYPE]</summary>
            public const string ColumnSubDataType = "UI_SUB_DATA_TYPE";
            /// <summary> ACTION_ARITHMETIC.演算結果 [UI_RESULT_DATA]</summary>
            public const string ColumnResultData = "UI_RESULT_DATA";
            /// <summary> ACTION_ARITHMETIC.演算結果型 [UI_RESULT_DATA_TYPE]</summary>
            public const string ColumnResultDataType = "UI_RESULT_DATA_TYPE";

            /// <summary> ACTION_ARITHMETIC.基準値 [UI_BASELINE_DATA]</summary>
            public const string ColumnBaselineData = "UI_BASELINE_DATA";
            /// <summary> ACTION_ARITHMETIC.基準値型 [UI_BASELINE_DATA_TYPE]</summary>
            public const string ColumnBaselineDataType = "UI_BASELINE_DATA_TYPE";
        }

        /// <summary>
        /// Constants starting with Table are table names, and those starting with Column are column
        /// names. The detail tables come in four sets (JOB, DB, EX, OP). Each set has FIX and REP
        /// variants of both title and value, so adding a set means adding all four names.
        /// </summary>
        public static class Diagnose
        {
            /// <summary> 現在設定値[UI_NOW_SET]</summary>
            public const string ColumnNowSet = "UI_NOW_SET";
            /// <summary> 変更値フラグ[UI_CHANGE_FLG]</summary>
            public const string ColumnChangeFlag = "UI_CHANGE_FLG";
            /// <summary> 変更設定値[UI_CHANGED_SET]</summary>
            public const string ColumnChangedSet = "UI_CHANGED_SET";
            /// <summary> 詳細ログボタン[UI_DETAIL_LOG_BUTTON]</summary>
            public const string ColumnDetailLogButton = "UI_DETAIL_LOG_BUTTON";

            /// <summary> ヒストリ表示[HISTORY_TITLE]</summary>
            public const string TableHistoryTitle = "HISTORY_TITLE";
            /// <summary> ヒストリ表示[HISTORY_VALUE]</summary>
            public const string TableHistoryValue = "HISTORY_VALUE";

            /// <summary> ジョブ詳細タイトル[DETAILED_JOB_FIX_TITLE]</summary>
            public const string TableDetailedJOBFixTitle = "DETAILED_JOB_FIX_TITLE";
            /// <summary> ジョブ詳細タイトル[DETAILED_JOB_REP_TITLE]</summary>
            public const string TableDetailedJOBRepTitle = "DETAILED_JOB_REP_TITLE";
            /// <summary> ジョブ詳細値[DETAILED_JOB_FIX_VALUE]</summary>
            public const string TableDetailedJOBFixValue = "DETAILED_JOB_FIX_VALUE";
            /// <summary> ジョブ詳細値[DETAILED_JOB_REP_VALUE]</summary>
            public const string TableDetailedJOBRepValue = "DETAILED_JOB_REP_VALUE";

            /// <summary> DB詳細タイトル[DETAILED_DB_FIX_TITLE]</summary>
            public const string TableDetailedDBFixTitle = "DETAILED_DB_FIX_TITLE";
            /// <summary> DB詳細タイトル[DETAILED_DB_REP_TITLE]</summary>
            public const string TableDetailedDBRepTitle = "DETAILED_DB_REP_TITLE";
            /// <summary> DB詳細値[DETAILED_DB_FIX_VALUE]</summary>
            public const string TableDetailedDBFixValue = "DETAILED_DB_FIX_VALUE";
            /// <summary> DB詳細値[DETAILED_DB_REP_VALUE]</summary>
            public const string TableDetailedDBRepValue = "DETAILED_DB_REP_VALUE";

            /// <summary> 外部詳細タイトル[DETAILED_EX_FIX_TITLE]</summary>
            public const string TableDetailedEXFixTitle = "DETAILED_EX_FIX_TITLE";
            /// <summary> 外部詳細タイトル[DETAILED_EX_REP_TITLE]</summary>
            public const string TableDetailedEXRepTitle = "DETAILED_EX_REP_TITLE";
            /// <summary> 外部詳細値[DETAILED_EX_FIX_VALUE]</summary>
            public const string TableDetailedEXFixValue = "DETAILED_EX_FIX_VALUE";
            /// <summary> 外部詳細値[DETAILED_EX_REP_VALUE]</summary>
            public const string TableDetailedEXRepValue = "DETAILED_EX_REP_VALUE";

            /// <summary> OPC詳細タイトル[DETAILED_OP_FIX_TITLE]</summary>
            public const string TableDetailedOPFixTitle = "DETAILED_OP_FIX_TITLE";
            /// <summary> OPC詳細タイトル[DETAILED_OP_REP_TITLE]</summary>
            public const string TableDetailedOPRepTitle = "DETAILED_OP_REP_TITLE";
            /// <summary> OPC詳細値[DETAILED_OP_FIX_VALUE]</summary>
            public const string TableDetailedOPFixValue = "DETAILED_OP_FIX_VALUE";
            /// <summary> OPC詳細値[DETAILED_OP_REP_VALUE]</summary>
            public const string TableDetailedOPRepValue = "DETAILED_OP_REP_VALUE";

            /// <summary> 詳細表示  要因情報１[UI_DETAIL_INFO_1]</summary>
            public const string ColumnDetailInfo1 = "UI_DETAIL_INFO_1";
            /// <summary> 詳細表示  要因情報２[UI_DETAIL_INFO_2]</summary>
            public const string ColumnDetailInfo2 = "UI_DETAIL_INFO_2";
            /// <summary> 詳細表示  要因情報３[UI_DETAIL_INFO_3]</summary>
            public const string ColumnDetailInfo3 = "UI_DETAIL_INFO_3";
            /// <summary> 詳細表示  要因内容[UI_DETAIL_FACTOR]</summary>
            public const string ColumnDetailFactor = "UI_DETAIL_FACTOR";
            /// <summary> 詳細表示  対処方法[UI_DETAIL_TREATMENT]</summary>
            public const string ColumnDetailTreatment = "UI_DETAIL_TREATMENT";

            /// <summary> 動作中の警告[UI_WARNING]</summary>
            public const string ColumnWarning = "UI_WARNING";
            /// <summary> 動作中の警告・動作結果情報２　アクション別処理[UI_ACTION_TYPE]</summary>
            public const string ColumnActionType = "UI_ACTION_TYPE";
            /// <summary> 動作中の警告・動作結果情報２　必要レコード数[UI_REQUEIRED_RCD_NUM]</summary>
            public const string ColumnRequeiredRcdNum = "UI_REQUEIRED_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　該当レコード数[UI_APPLICABLE_RCD_NUM]</summary>
            public const string ColumnApplicableRcdNum = "UI_APPLICABLE_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　SELECT件数[UI_SELECTED_RCD_NUM]</summary>
            public const string ColumnSelectedRcdNum = "UI_SELECTED_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　INSERT件数[UI_INSERTED_RCD_NUM]</summary>
            public const string ColumnInsertedRcdNum = "UI_INSERTED_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　UPDATE件数[UI_UPDATED_RCD_NUM]</summary>
            public const string ColumnUpdatedRcdNum = "UI_UPDATED_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　DELETE件数[UI_DELETED_RCD_NUM]</summary>
            public const string ColumnDeletedRcdNum = "UI_DELETED_RCD_NUM";
            /// <summary> 動作中の警告・動作結果情報２　SQLCODE値[UI_SQL_CODE]</summary>
            public const string ColumnSQLCode = "UI_SQL_CODE";
            /// <summary> 動作中の警告・動作結果情報２　DBエラー番号[UI_DB_ERROR_NO]</summary>
            public const string ColumnDBErrorNo = "UI_DB_ERROR_NO";
            /// <summary> 動作中の警告・動作結果情報２　DBエラー発生原因(SQLERRMC)[UI_DB_ERROR_MESSAGE]</summary>
            public const string ColumnDBErrorMessage = "UI_DB_ERROR_MESSAGE";
        }
        /// <summary>
        /// These are columns for the global label name and for the path to its settings file.
        /// </summary>
        public static class LabelProject
        {
            /// <summary> ラベルプロジェクトUI用列 グローバルラベル名[UI_GLB_LB_NAME]</summary>
            public const string ColumnLabelProjectName = "UI_GLB_LB_NAME";

            /// <summary> ラベルプロジェクトUI用列 ラベル設定ファイルへのパス[UI_GLB_LB_PATH]</summary>
            public const string ColumnLabelProjectPath = "UI_GLB_LB_PATH";
        }

        /// <summary>
        /// These are the item and version-content columns of the add-in version list.
        /// </summary>
        public static class AddinVersionInfo
        {
            /// <summary> アドインバージョン情報列 ITEM[ITEM]</summary>
            public const string ColumnItem = "ITEM";
            /// <summary> アドインバージョン情報列 バージョン更新情報[VER_CNTNT]</summary>
            public const string ColumnVersionContent = "VER_CNTNT";
        }


        /// <summary>
        /// This class holds the network, source, destination, relay and difference columns of the
        /// access device screen. The DIFF columns run parallel to the plain ones.
        /// </summary>
        public static class AccessDevice
        {
            /// <summary> UI_ネットワーク[UI_NETWORK]</summary>
            public const string ColumnNetwork = "UI_NETWORK";
            /// <summary> UI_ソース設定[UI_SRC_CONTENTS]</summary>
            public const string ColumnSrcContents = "UI_SRC_CONTENTS";
            /// <summary> UI_宛先設定[UI_DST_CONTENTS]</summary>
            public const string ColumnDstContents = "UI_DST_CONTENTS";
            /// <summary> UI_中継先設定[UI_RELAY_CONTENTS]</summary>
            public const string ColumnRelayContents = "UI_RELAY_CONTENTS";
            /// <summary> UI_差分内容[UI_DIFF_CONTENTS]</summary>
            public const string ColumnDiffContents = "UI_DIFF_CONTENTS";
            /// <summary> UI_ネットワークルーティング[UI_NETWORK_ROUTE]</summary>
            public const string ColumnNetworkRoute = "UI_NETWORK_ROUTE";
            /// <summary> UI_差分ネットワークルーティング[UI_DIFF_NETWORK_ROUTE]</summary>
            public const string ColumnDiffNetworkRoute = "UI_DIFF_NETWORK_ROUTE";

            /// <summary> UI_インポート元設定[UI_IMPORT_SOURCE_SETTING]</summary>
            public const string ColumnImportSourceSetting = "UI_IMPORT_SOURCE_SETTING";

        }
        /// <summary>
        /// This is the LED position column and its paired data-type column.
        /// </summary>
        public static class AccessServer
        {
            /// <summary> マトリックスLED位置[UI_STORE_DATA]</summary>
            public const string ColumnStoreData = "UI_STORE_DATA";
            /// <summary> マトリックスLED位置のデータ型[UI_STORE_DATA_TYPE]</summary>
            public const string ColumnStoreDataType = "UI_STORE_DATA_TYPE";
        }
        /// <summary>
        /// This is the argument-count column of the access table screen.
        /// </summary>
        public static class AccessTable
        {
            /// <summary> アクセス表画面のUIカラムリスト 引数数 "UI_ARGUMENT_NUMBER" </summary>
            public const string ColumnArgumentNumber = "UI_ARGUMENT_NUMBER";
        }
        /// <summary>
        /// Request and Notice constants share the strings "UI_DATA" and "UI_DATA_TYPE", so the two
        /// are told apart only by which table holds them. The timing columns give one shared value
        /// plus one per weekday, Monday to Sunday.
        /// </summary>
        public static class DBBuffer
        {
            /// <summary> DBバッファ画面のUIカラムリスト データ "UI_DATA" </summary>
            public const string ColumnRequestData = "UI_DATA";
            /// <summary> DBバッファ画面のUIカラムリスト データ型 "UI_DATA_TYPE" </summary>
            public const string ColumnRequestDataType = "UI_DATA_TYPE";

            /// <summary> DBバッファ画面のUIカラムリスト データ "UI_DATA" </summary>
            public const string ColumnNoticeData = "UI_DATA";
            /// <summary> DBバッファ画面のUIカラムリスト データ型 "UI_DATA_TYPE" </summary>
            public const string ColumnNoticeDataType = "UI_DATA_TYPE";

            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング共通 "UI_TIMING_ALL"</summary>
            public const string ColumnTimingAll = "UI_TIMING_ALL";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング月曜日 "UI_TIMING_MON"</summary>
            public const string ColumnTimingMon = "UI_TIMING_MON";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング火曜日 "UI_TIMING_TUE"</summary>
            public const string ColumnTimingTue = "UI_TIMING_TUE";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング水曜日 "UI_TIMING_WED"</summary>
            public const string ColumnTimingWed = "UI_TIMING_WED";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング木曜日 "UI_TIMING_THU"</summary>
            public const string ColumnTimingThu = "UI_TIMING_THU";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング金曜日 "UI_TIMING_FRI"</summary>
            public const string ColumnTimingFri = "UI_TIMING_FRI";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング土曜日 "UI_TIMING_SAT"</summary>
            public const string ColumnTimingSat = "UI_TIMING_SAT";
            /// <summary> DBバッファ画面のUIカラムリスト 指定タイミング日曜日 "UI_TIMING_SUN"</summary>
            public const string ColumnTimingSun = "UI_TIMING_SUN";

        }
    }
}
