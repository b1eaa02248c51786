namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// テーブル・カラム名データインポートデータ名インデックス管理
    /// </summary>
    internal class PDCNAME
    {
        #region デバイス情報データカラム名

        /// <summary>デバイスIDカラム名</summary>
        internal const string DEVICES__DEVICE_ID = "DEV_ID";

        /// <summary>デバイス名カラム名</summary>
        internal const string DEVICES__DEVICE_NAME = "DEV_NM";

        /// <summary>コメントカラム名</summary>
        internal const string DEVICES__COMMENT = "CMMNT";

        /// <summary>デバイスタイプ種別カラム名</summary>
        internal const string DEVICES__DEVICE_TYPE_CODE = "DEV_TYP_CD";

        /// <summary>マルチCPU指定カラム名</summary>
        internal const string DEVICES__MULTI_CPU_CODE = "MLT_CPU_CD";

        /// <summary>単一ネットワーク使用フラグカラム名</summary>
        internal const string DEVICES__SINGLE_NETWORK_FLG = "SNGL_NET_FG";

        /// <summary>転送元-ユニットタイプカラム名</summary>
        internal const string DEVICES__SRC_UNIT_TYPE = "SRC_UNT_TYP";

        /// <summary>転送元-ルート種別カラム名</summary>
        internal const string DEVICES__SRC_ROUTE_CODE = "SRC_RT_CD";

        /// <summary>転送元-I/Oアドレスカラム名</summary>
        internal const string DEVICES__SRC_IO_ADDRESS = "SRC_IO_ADDR";

        /// <summary>転送元-局番カラム名</summary>
        internal const string DEVICES__SRC_STATION_NUM = "SRC_STTN_NM";

        /// <summary>中継先-ネットワーク番号カラム名</summary>
        internal const string DEVICES__ROUTE_NETWORK_NUM = "RT_NET_NO";

        /// <summary>中継先-ユニットタイプカラム名</summary>
        internal const string DEVICES__ROUTE_UNIT_TYPE = "RT_UNT_TYP";

        /// <summary>中継先-IPアドレスカラム名</summary>
        internal const string DEVICES__ROUTE_IP_ADDRESS = "RT_IP_ADDR";

        /// <summary>中継先-局番カラム名</summary>
        internal const string DEVICES__ROUTE_STATION_NUM = "RT_STTN_NO";

        /// <summary>転送先-ユニットタイプカラム名</summary>
        internal const string DEVICES__DST_UNIT_TYPE = "DST_UNT_TYP";

        /// <summary>転送先-IPアドレスカラム名</summary>
        internal const string DEVICES__DST_IP_ADDRESS = "DST_IP_ADDR";

        /// <summary>転送先-ネットワーク番号カラム名</summary>
        internal const string DEVICES__DST_NETWORK_NUM = "DST_NET_NO";

        /// <summary>転送先-局番カラム名</summary>
        internal const string DEVICES__DST_STATION_NUM = "DST_STTN_NO";

        /// <summary>別伝送-ネットワーク使用フラグカラム名</summary>
        internal const string DEVICES__DIFF_NETWORK_FLG = "DF_NET_FG";

        /// <summary>別伝送-ユニットタイプカラム名</summary>
        internal const string DEVICES__DIFF_UNIT_TYPE = "DF_UNT_TYP";

        /// <summary>別伝送-転送元ユニットI/Oアドレスカラム名</summary>
        internal const string DEVICES__DIFF_SRC_IO_ADDRESS = "DF_SRC_IP_ADDR";

        /// <summary>別伝送-転送先ネットワーク番号カラム名</summary>
        internal const string DEVICES__DIFF_DST_NETWORK_NUM = "DF_DST_NET_NO";

        /// <summary>別伝送-転送先局番カラム名</summary>
        internal const string DEVICES__DIFF_DST_STATION_NUM = "DF_DST_STTN_NO";

        /// <summary>順序カラム名</summary>
        internal const string DEVICES__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string DEVICES__DELETE_FLG = "DLT_FG";

        /// <summary>ラベル集ファイル設定フラグカラム名</summary>
        internal const string DEVICES__GLOBAL_LABEL_FLG = "GLB_LB_FG";

        /// <summary>ラベル集ファイル格納パスカラム名</summary>
        internal const string DEVICES__GLOBAL_LABEL_PATH = "GLB_LB_PH";

        #endregion

        #region デバイスタグ情報データカラム名

        /// <summary>デバイスタグIDカラム名</summary>
        internal const string DEVICE_TAGS__TAG_ID = "TG_ID";
        
        /// <summary>デバイスタグ名カラム名</summary>
        internal const string DEVICE_TAGS__TAG_NAME = "TG_NM";

        /// <summary>コメントカラム名</summary>
        internal const string DEVICE_TAGS__COMMENT = "CMMNT";
        
        /// <summary>読取専用フラグカラム名</summary>
        internal const string DEVICE_TAGS__READ_ONLY_FLG = "RD_OLY_FG";
        
        /// <summary>データリストフラグカラム名</summary>
        internal const string DEVICE_TAGS__ARRAY_FLG = "ARY_FG";
        
        /// <summary>データリストサイズカラム名</summary>
        internal const string DEVICE_TAGS__ARRAY_SIZE = "ARY_SZ";
        
        /// <summary>データリスト型カラム名</summary>
        internal const string DEVICE_TAGS__ARRAY_TYPE_CODE = "ARY_TYP_CD";
        
        /// <summary>ブロック化フラグカラム名</summary>
        internal const string DEVICE_TAGS__ARRAY_BLOCK_FLG = "ARY_BLK_FG";
        
        /// <summary>ブロックサイズカラム名</summary>
        internal const string DEVICE_TAGS__ARRAY_BLOCK_SIZE = "ARY_BLK_SZ";

        /// <summary>順序カラム名</summary>
        internal const string DEVICE_TAGS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string DEVICE_TAGS__DELETE_FLG = "DLT_FG";
        #endregion

        #region デバイスデータカラム名
        
        /// <summary>デバイスタグカラム名</summary>
        internal const string COMPONENTS__TAG_ID = "TG_ID";
        
        /// <summary>デバイスIDカラム名</summary>
        internal const string COMPONENTS__COMPONENT_ID = "CMPNT_ID";
        
        /// <summary>デバイス名カラム名</summary>
        internal const string COMPONENTS__COMPONENT_NAME = "CMPNT_NM";

        /// <summary>デバイスカラム名</summary>
        internal const string COMPONENTS__DEVICE_ID = "DEV_ID";
        
        /// <summary>先頭アドレスカラム名</summary>
        internal const string COMPONENTS__TOP_ADDRESS = "TP_ADDR";
        
        /// <summary>データ型カラム名</summary>
        internal const string COMPONENTS__DATA_TYPE_CODE = "DT_TYP_CD";
        
        /// <summary>文字数カラム名</summary>
        internal const string COMPONENTS__STRING_SIZE = "STR_SZ";

        /// <summary>容量カラム名</summary>
        internal const string COMPONENTS__DATA_SIZE = "DT_SZ";

        /// <summary>順序カラム名</summary>
        internal const string COMPONENTS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string COMPONENTS__DELETE_FLG = "DLT_FG";
        
        /// <summary>ラベル集カラム名</summary>
        internal const string COMPONENTS__GLOBAL_LABEL = "GLB_LB";

        #endregion

        #region サーバ情報データカラム名
        
        /// <summary>サーバIDカラム名</summary>
        internal const string SERVERS__SERVER_ID = "SRV_ID";
         
        /// <summary>サーバ名カラム名</summary>
        internal const string SERVERS__SERVER_NAME = "SRV_NM";

        /// <summary>コメントカラム名</summary>
        internal const string SERVERS__COMMENT = "CMMNT";

        /// <summary>サーバ種別カラム名</summary>
        internal const string SERVERS__SERVER_TYPE_CODE = "SRV_TYP_CD";

        /// <summary>接続方式カラム名</summary>
        internal const string SERVERS__ACCESS_TYPE_CODE = "ACS_TYP_CD";
        
        /// <summary>IPアドレスカラム名</summary>
        internal const string SERVERS__IP_ADDRESS = "IP_ADDR";
        
        /// <summary>ポート番号カラム名</summary>
        internal const string SERVERS__PORT_MUM = "PRT_NO";
      
        /// <summary>タイムアウトカラム名</summary>
        internal const string SERVERS__TIMEOUT = "TMOUT";
        
        /// <summary>DBタイムアウトカラム名</summary>
        internal const string SERVERS__DB_TIMEOUT = "DB_TMOUT";

        /// <summary>データソース名カラム名</summary>
        internal const string SERVERS__DATA_SOURCE_NAME = "DT_SRC_NM";
         
        /// <summary>ユーザー名カラム名</summary>
        internal const string SERVERS__USER_NAME = "USR_NM";
        
        /// <summary>パスワードカラム名</summary>
        internal const string SERVERS__PASSWORD = "PSW";

        /// <summary>データベース種別カラム名</summary>
        internal const string SERVERS__DB_TYPE_CODE = "DB_TYP_CD";

        /// <summary>エラー通知出力フラグカラム名</summary>
        internal const string SERVERS__ERROR_NOTICE_FLG = "ERR_NTC_FG";
        
        /// <summary>内部管理用データ分類カラム名</summary>
        internal const string SERVERS__STATE_CLASS_CODE = "STT_CLS_CD";
        
        /// <summary>内部管理用データタグカラム名</summary>
        internal const string SERVERS__STATE_DATA_TAG_ID = "STT_DT_TG_ID";
        
        /// <summary>内部管理用データカラム名</summary>
        internal const string SERVERS__STATE_DATA_ID = "STT_DT_ID";

        /// <summary>順序カラム名</summary>
        internal const string SERVERS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string SERVERS__DELETE_FLG = "DLT_FG";
        #endregion

        #region テーブル情報データカラム名
        
        /// <summary>テーブルIDカラム名</summary>
        internal const string ACCESS_TABLES__TABLE_ID = "TBL_ID";
        
        /// <summary>テーブル名カラム名</summary>
        internal const string ACCESS_TABLES__TABLE_NAME = "TBL_NM";

        /// <summary>コメントカラム名</summary>
        internal const string ACCESS_TABLES__COMMENT = "CMMNT";
        
        /// <summary>サーバカラム名</summary>
        internal const string ACCESS_TABLES__SERVER_ID = "SRV_ID";
        
        /// <summary>データベーステーブルカラム名</summary>
        internal const string ACCESS_TABLES__DB_TABLE_NAME = "DB_TBL_NM";

        /// <summary>テーブル種別カラム名</summary>
        internal const string ACCESS_TABLES__TABLE_TYPE_CODE = "TBL_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string ACCESS_TABLES__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string ACCESS_TABLES__DELETE_FLG = "DLT_FG";
        #endregion

        #region フィールド情報データカラム名

        /// <summary>テーブルカラム名</summary>
        internal const string FIELDS__TABLE_ID = "TBL_ID";
        
        /// <summary>フィールドIDカラム名</summary>
        internal const string FIELDS__FIELD_ID = "FLD_ID";
        
        /// <summary>フィールド名カラム名</summary>
        internal const string FIELDS__FIELD_NAME = "FLD_NM";

        /// <summary>データベースフィールド名カラム名</summary>
        internal const string FIELDS__DB_FIELD_NAME = "DB_FLD_NM";

        /// <summary>データベースデータ型カラム名</summary>
        internal const string FIELDS__DB_DATA_TYPE_CODE = "DB_DT_TYP_CD";

        /// <summary>数値精度カラム名</summary>
        internal const string FIELDS__ACCURACY_KEEP_FLG = "ACRCY_KP_FG";

        /// <summary>初期値使用フラグカラム名</summary>
        internal const string FIELDS__DEFAULT_VALUE_FLG = "DFLT_VL_FG";
        
        /// <summary>初期値データ分類カラム名</summary>
        internal const string FIELDS__DEFAULT_CLASS_CODE = "DFLT_CLS_CD";
        
        /// <summary>初期値固定値カラム名</summary>
        internal const string FIELDS__DEFAULT_CONST = "DFLT_CNST";
        
        /// <summary>初期値データ形態カラム名</summary>
        internal const string FIELDS__DEFAULT_DATA_TYPE_CODE = "DFLT_DT_TYP_CD";

        /// <summary>入出力区分カラム名</summary>
        internal const string FIELDS__FIELD_DIRECTION_CODE = "FLD_DIRC_CD";

        /// <summary>順序カラム名</summary>
        internal const string FIELDS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string FIELDS__DELETE_FLG = "DLT_FG";
        #endregion

        #region ジョブ情報データカラム名
        
        /// <summary>ジョブIDカラム名</summary>
        internal const string JOBS__JOB_ID = "JB_ID";
        
        /// <summary>ジョブ名カラム名</summary>
        internal const string JOBS__JOB_NAME = "JB_NM";

        /// <summary>コメントカラム名</summary>
        internal const string JOBS__COMMENT = "CMMNT";

        /// <summary>構成カラム名</summary>
        internal const string JOBS__COMPOSITION_CODE = "CMPSTN_CD";

        /// <summary>前処理ルーチン使用フラグカラム名</summary>
        internal const string JOBS__PRE_ROUTINE_FLG = "PR_RTN_FG";

        /// <summary>前処理ルーチンカラム名</summary>
        internal const string JOBS__PRE_ROUTINE_NUM = "PR_RTN_NM";

        /// <summary>後処理ルーチン使用フラグカラム名</summary>
        internal const string JOBS__POST_ROUTINE_FLG = "PST_RTN_FG";

        /// <summary>後処理ルーチンカラム名</summary>
        internal const string JOBS__POST_ROUTINE_NUM = "PST_RTN_NM";

        /// <summary>トリガー条件結合方法カラム名</summary>
        internal const string JOBS__TRIGGER_COMBINATION_CODE = "TRG_CMBNTN_CD";
        
        /// <summary>トリガー条件連続化カラム名</summary>
        internal const string JOBS__TRIGGER_JOIN_CODE = "TRG_JN_CD";
        
        /// <summary>トリガーバッファリングカラム名</summary>
        internal const string JOBS__TRIGGER_BUFFERING_FLG = "TRG_BUF_FG";
        
        /// <summary>トリガーアクセス方法カラム名</summary>
        internal const string JOBS__TRIGGER_ACCESS_TYPE_CODE = "TRG_ACS_TYP_CD";
        
        /// <summary>トリガーインターバルカラム名</summary>
        internal const string JOBS__TRIGGER_INTERVAL_CODE = "TRG_INTVL_CD";
        
        /// <summary>トリガーインターバル時間カラム名</summary>
        internal const string JOBS__TRIGGER_INTERVAL_TIME = "TRG_INTVL_TM";

        /// <summary>トリガーインターバル時間（ミリ秒）カラム名</summary>
        internal const string JOBS__TRIGGER_INTERVAL_TIME_MSEC = "TRG_INTVL_TM_MSC";

        /// <summary>トリガーインターバル時間単位カラム名</summary>
        internal const string JOBS__TRIGGER_INTERVAL_UNIT_CODE = "TRG_INTVL_UNT_CD";
        
        /// <summary>トリガー監視対象カラム名</summary>
        internal const string JOBS__MONITORING_TARGET_CODE = "MNTRNG_TRGT_CD";

        /// <summary>前処理異常設定カラム名</summary>
        internal const string JOBS__FAILED_PRE_BEHOVIOR_CODE = "FLD_PR_BHVR_CD";

        /// <summary>前処理異常時通知出力フラグカラム名</summary>
        internal const string JOBS__FAILED_PRE_NOTICE_FLG = "FLD_PR_NTC_FG";

        /// <summary>メインアクション異常設定カラム名</summary>
        internal const string JOBS__FAILED_MAIN_BEHOVIOR_CODE = "FLD_MN_BHVR_CD";

        /// <summary>メインアクション異常時通知出力フラグカラム名</summary>
        internal const string JOBS__FAILED_MAIN_NOTICE_FLG = "FLD_MN_NTC_FG";

        /// <summary>メインアクションキャンセル設定カラム名</summary>
        internal const string JOBS__CANCEL_MAIN_BEHOVIOR_CODE = "CNCL_MN_BHVR_CD";

        /// <summary>最適化トークンバッファリングカラム名</summary>
        internal const string JOBS__DB_BUFFERING_CODE = "DB_BUF_CD";

        /// <summary>最適化トークンバッファリング設定カラム名</summary>
        internal const string JOBS__DB_BUFFERING_BEHOVIOR_CODE = "DB_BUF_BHVR_CD";

        /// <summary>最適化トークンバッファリング時通知出力フラグカラム名</summary>
        internal const string JOBS__DB_BUFFERING_NOTICEFLG = "DB_BUF_NTC_FG";

        /// <summary>後処理異常時通知出力フラグカラム名</summary>
        internal const string JOBS__FAILED_POST_NOTICE_FLG = "FLD_PST_NTC_FG";

        /// <summary>ジョブ活性化抑止フラグカラム名</summary>
        internal const string JOBS__INHIBIT_JOB_ACTIVATION_FLG = "INHBT_JB_ACTVTN_FG";

        /// <summary>イベントログ記録フラグカラム名</summary>
        internal const string JOBS__PUT_EVENT_LOG_FLG = "PT_EVNT_LG_FG";

        /// <summary>詳細ログ記録フラグカラム名</summary>
        internal const string JOBS__PUT_DETAIL_LOG_FLG = "PT_DTL_LG_FG";

        /// <summary>デバイス転送抑止フラグカラム名</summary>
        internal const string JOBS__INHIBIT_DEVICE_OUTPUT_FLG = "INHBT_DEV_OTPT_FG";

        /// <summary>DB出力抑止フラグカラム名</summary>
        internal const string JOBS__INHIBIT_DB_OUTPUT_FLG = "INHBT_DB_OTPT_FG";

        /// <summary>順序カラム名</summary>
        internal const string JOBS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string JOBS__DELETE_FLG = "DLT_FG";
        #endregion

        #region ジョブ通知情報データカラム名

        /// <summary>ジョブのカラム名</summary>
        internal const string JOBS_NOTICE_DATA__JOB_ID = "JB_ID";
        
        /// <summary>ジョブ通知種別カラム名</summary>
        internal const string JOBS_NOTICE_DATA__JOB_NOTICE_CODE = "JB_NTC_CD";

        /// <summary>通知IDカラム名</summary>
        internal const string JOBS_NOTICE_DATA__NOTICE_ID = "NTC_ID";

        /// <summary>通知元データ分類カラム名</summary>
        internal const string JOBS_NOTICE_DATA__SRC_CLASS_CODE = "SRC_CLS_CD";

        /// <summary>通知元データタグカラム名</summary>
        internal const string JOBS_NOTICE_DATA__SRC_DATA_TAG_ID = "SRC_DT_TG_ID";

        /// <summary>通知元データIDカラム名</summary>
        internal const string JOBS_NOTICE_DATA__SRC_DATA_ID = "SRC_DT_ID";
        
        /// <summary>通知元固定値カラム名</summary>
        internal const string JOBS_NOTICE_DATA__SRC_CONST = "SRC_CNST";

        /// <summary>通知元データ型カラム名</summary>
        internal const string JOBS_NOTICE_DATA__SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";

        /// <summary>通知先データ分類カラム名</summary>
        internal const string JOBS_NOTICE_DATA__DST_CLASS_CODE = "DST_CLS_CD";

        /// <summary>通知先データタグカラム名</summary>
        internal const string JOBS_NOTICE_DATA__DST_DATA_TAG_ID = "DST_DT_TG_ID";

        /// <summary>通知先データカラム名</summary>
        internal const string JOBS_NOTICE_DATA__DST_DATA_ID = "DST_DT_ID";
        #endregion

        #region トリガー条件情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_CONDITIONS__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_CONDITIONS__CONDITION_ID = "CND_ID";

        /// <summary>条件種別カラム名</summary>
        internal const string TRIGGER_CONDITIONS__CONDITION_TYPE_CODE = "CND_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string TRIGGER_CONDITIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string TRIGGER_CONDITIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region トリガー監視情報データカラム名

        /// <summary>ジョブのカラム名</summary>
        internal const string TRIGGER_MONITOR__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_MONITOR__CONDITION_ID = "CND_ID";

        /// <summary>対象データ分類カラム名</summary>
        internal const string TRIGGER_MONITOR__TARGET_CLASS_CODE = "TRGT_CLS_CD";

        /// <summary>対象データタグカラム名</summary>
        internal const string TRIGGER_MONITOR__TARGET_DATA_TAG_ID = "TRGT_DT_TG_ID";

        /// <summary>対象データカラム名</summary>
        internal const string TRIGGER_MONITOR__TARGET_DATA_ID = "TRGT_DT_ID";

        /// <summary>比較種別カラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_TYPE_CODE = "CMPRNG_TYP_CD";
        
        /// <summary>比較データ分類カラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_CLASS_CODE = "CMPRNG_CLS_CD";
        
        /// <summary>比較データタグIDカラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_DATA_TAG_ID = "CMPRNG_DT_TG_ID";
        
        /// <summary>比較データIDカラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_DATA_ID = "CMPRNG_DT_ID";
        
        /// <summary>比較固定値カラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_CONST = "CMPRNG_CNST";
        
        /// <summary>比較データ型カラム名</summary>
        internal const string TRIGGER_MONITOR__COMPAIRING_DATA_TYPE_CODE = "CMPRNG_DT_TYP_CD";
        #endregion

        #region ハンドシェイク情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__CONDITION_ID = "CND_ID";

        /// <summary>開始要求データ分類カラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST_CLASS_CODE = "STRT_REQ_CLS_CD";

        /// <summary>開始要求データタグカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST_DATA_TAG_ID = "STRT_REQ_DT_TG_ID";

        /// <summary>開始要求データカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST_DATA_ID = "STRT_REQ_DT_ID";

        /// <summary>終了応答データ分類カラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE_CLASS_CODE = "END_RES_CLS_CD";

        /// <summary>終了応答データタグカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE_DATA_TAG_ID = "END_RES_DT_TG_ID";

        /// <summary>終了応答データカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE_DATA_ID = "END_RES_DT_ID";

        /// <summary>開始要求２データ分類カラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST2_CLASS_CODE = "STRT_REQ2_CLS_CD";

        /// <summary>開始要求２データタグカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST2_DATA_TAG_ID = "STRT_REQ2_DT_TG_ID";

        /// <summary>開始要求２データカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__START_REQUIEST2_DATA_ID = "STRT_REQ2_DT_ID";

        /// <summary>終了応答２データ分類カラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE2_CLASS_CODE = "END_RES2_CLS_CD";

        /// <summary>終了応答２データタグカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE2_DATA_TAG_ID = "END_RES2_DT_TG_ID";

        /// <summary>終了応答２データカラム名</summary>
        internal const string TRIGGER_HANDSHAKE__END_RESPONSE2_DATA_ID = "END_RES2_DT_ID";
        #endregion

        #region 基準日時情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_APPOINT__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_APPOINT__CONDITION_ID = "CND_ID";

        /// <summary>種別カラム名</summary>
        internal const string TRIGGER_APPOINT__APPOINT_TYPE_CODE = "APP_TYP_CD";

        /// <summary>起動時刻　時間カラム名</summary>
        internal const string TRIGGER_APPOINT__UP_OFF_HOUR = "UP_OFF_HR";

        /// <summary>起動時刻　分カラム名</summary>
        internal const string TRIGGER_APPOINT__UP_OFF_MINUTE = "UP_OFF_MIN";

        /// <summary>起動時刻　秒カラム名</summary>
        internal const string TRIGGER_APPOINT__UP_OFF_SECOND = "UP_OFF_SEC";

        /// <summary>終了時刻　時間カラム名</summary>
        internal const string TRIGGER_APPOINT__DOWN_OFF_HOUR = "DWN_OFF_HR";

        /// <summary>終了時刻　分カラム名</summary>
        internal const string TRIGGER_APPOINT__DOWN_OFF_MINUTE = "DWN_OFF_MIN";

        /// <summary>終了時刻　秒カラム名</summary>
        internal const string TRIGGER_APPOINT__DOWN_OFF_SECOND = "DWN_OFF_SEC";

        /// <summary>月カラム名</summary>
        internal const string TRIGGER_APPOINT__MONTH = "MNTH";

        /// <summary>日カラム名</summary>
        internal const string TRIGGER_APPOINT__DATE = "DATE";

        /// <summary>週カラム名</summary>
        internal const string TRIGGER_APPOINT__WEEK = "WEEK";

        /// <summary>曜日カラム名</summary>
        internal const string TRIGGER_APPOINT__DAY = "DAY";
        #endregion

        #region サイクル情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_CYCLE__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_CYCLE__CONDITION_ID = "CND_ID";

        /// <summary>種別カラム名</summary>
        internal const string TRIGGER_CYCLE__CYCLE_TYPE_CODE = "CYCL_TYP_CD";

        /// <summary>サイクル時間カラム名</summary>
        internal const string TRIGGER_CYCLE__CYCLE_TIME = "CYCL_TM";

        /// <summary>基準時刻　時間カラム名</summary>
        internal const string TRIGGER_CYCLE__BASE_HOUR = "BS_HR";

        /// <summary>基準時刻　分カラム名</summary>
        internal const string TRIGGER_CYCLE__BASE_MINUTE = "BS_MIN";

        /// <summary>基準時刻　秒カラム名</summary>
        internal const string TRIGGER_CYCLE__BASE_SECOND = "BS_SEC";

        /// <summary>負荷分散時間カラム名</summary>
        internal const string TRIGGER_CYCLE__INTERVAL_TIME = "INTVL_TM";

        /// <summary>負荷分散時間単位カラム名</summary>
        internal const string TRIGGER_CYCLE__INTERVAL_TIME_CODE = "INTVL_TM_CD";
        #endregion

        #region ユニット情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_UNIT__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_UNIT__CONDITION_ID = "CND_ID";

        /// <summary>ユニット状態カラム名</summary>
        internal const string TRIGGER_UNIT__UNIT_STATE_CODE = "UNT_STT_CD";

        /// <summary>ジョブ起動カラム名</summary>
        internal const string TRIGGER_UNIT__START_JOB_FLG = "STRT_JB_FG";

        /// <summary>ジョブ再起動カラム名</summary>
        internal const string TRIGGER_UNIT__RESTART_JOB_FLG = "RSTRT_JB_FG";

        /// <summary>ユニット状態保存カラム名</summary>
        internal const string TRIGGER_UNIT__CHANGE_STATE_CODE = "CHNG_STT_CD";
        #endregion

        #region アクション情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string ACTIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string ACTIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string ACTIONS__ACTION_ID = "ACT_ID";

        /// <summary>アクション種別カラム名</summary>
        internal const string ACTIONS__ACTION_TYPE_CODE = "ACT_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string ACTIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string ACTIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region データベース連携情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string DB_COMMUNICATIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string DB_COMMUNICATIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string DB_COMMUNICATIONS__ACTION_ID = "ACT_ID";

        /// <summary>通信種別カラム名</summary>
        internal const string DB_COMMUNICATIONS__COMMUNICATION_TYPE_CODE = "COM_TYP_CD";

        /// <summary>サーバIDカラム名</summary>
        internal const string DB_COMMUNICATIONS__SERVER_ID = "SRV_ID";

        /// <summary>テーブルIDカラム名</summary>
        internal const string DB_COMMUNICATIONS__TABLE_ID = "TBL_ID";

        /// <summary>対象件数フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__TARGET_NUM_FLG = "TRGT_NM_FG";

        /// <summary>対象件数データ分類カラム名</summary>
        internal const string DB_COMMUNICATIONS__TARGET_NUM_CLASS_CODE = "TRGT_NM_CLS_CD";

        /// <summary>対象件数データタグカラム名</summary>
        internal const string DB_COMMUNICATIONS__TARGET_NUM_DATA_TAG_ID = "TRGT_NM_DT_TG_ID";

        /// <summary>対象件数データカラム名</summary>
        internal const string DB_COMMUNICATIONS__TARGET_NUM_DATA_ID = "TRGT_NM_DT_ID";

        /// <summary>取得件数データ分類カラム名</summary>
        internal const string DB_COMMUNICATIONS__SELECT_NUM_CLASS_CODE = "SLCT_NM_CLS_CD";

        /// <summary>取得件数データタグカラム名</summary>
        internal const string DB_COMMUNICATIONS__SELECT_NUM_DATA_TAG_ID = "SLCT_NM_DT_TG_ID";

        /// <summary>取得件数データカラム名</summary>
        internal const string DB_COMMUNICATIONS__SELECT_NUM_DATA_ID = "SLCT_NM_DT_ID";

        /// <summary>オーバーフロー時通知出力フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__OVERFLOW_NOTICE_FLG = "OVFLW_NTC_FG";

        /// <summary>オーバーフロー設定カラム名</summary>
        internal const string DB_COMMUNICATIONS__OVERFLOW_BEHAVIOR_CODE = "OVFLW_BHVR_CD";

        /// <summary>オーバーフロー取得件数フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__OVERFLOW_SELECT_FLG = "OVFLW_SLCT_FG";

        /// <summary>対象データなし時通知出力フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__NO_TARGET_NOTICE_FLG = "NO_TRGT_NTC_FG";

        /// <summary>対象データなし設定カラム名</summary>
        internal const string DB_COMMUNICATIONS__NO_TARGET_BEHAVIOR_CODE = "NO_TRGT_BHVR_CD";

        /// <summary>対象データなし結果クリアフラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__NO_TARGET_CLEAR_FLG = "NO_TRGT_CLR_FG";

        /// <summary>対象データなし初期値挿入カラム名</summary>
        internal const string DB_COMMUNICATIONS__NO_TARGET_INSERT_FLG = "NO_TRGT_INS_FG";

        /// <summary>複数時通知出力フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__MULTI_NOTICE_FLG = "MLT_NTC_FG";

        /// <summary>複数時設定カラム名</summary>
        internal const string DB_COMMUNICATIONS__MULTI_BEHAVIOR_CODE = "MLT_BHVR_CD";

        /// <summary>複数時取得件数フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__MULTI_SELECT_FLG = "MLT_SLCT_FG";

        /// <summary>取得最大値フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_FLG = "MAX_REC_FG";

        /// <summary>取得最大値データ分類カラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_CLASS_CODE = "MAX_REC_CLS_CD";

        /// <summary>取得最大値データタグカラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_DATA_TAG_ID = "MAX_REC_DT_TG_ID";

        /// <summary>取得最大値データカラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_DATA_ID = "MAX_REC_DT_ID";

        /// <summary>取得最大値固定値カラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_CONST = "MAX_REC_CNST";

        /// <summary>取得最大値データ型カラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_DATA_TYPE_CODE = "MAX_REC_DT_TYP_CD";

        /// <summary>取得最大値結果クリアフラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__MAX_RECORD_CLEAR_FLG = "MAX_REC_CLR_FG";

        /// <summary>取得フィールド値初期値使用フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__SELECT_FIELD_DEFAULT_FLG = "SLCT_FLD_DFLT_FG";

        /// <summary>自動採番値通知出力フラグカラム名</summary>
        internal const string DB_COMMUNICATIONS__STORED_VAL_NOTICE_FLG = "STRD_VL_NTC_FG";

        /// <summary>自動採番値データ分類カラム名</summary>
        internal const string DB_COMMUNICATIONS__STORED_VAL_CLASS_CODE = "STRD_VL_CLS_CD";

        /// <summary>自動採番値データタグカラム名</summary>
        internal const string DB_COMMUNICATIONS__STORED_VAL_DATA_TAG_ID = "STRD_VL_DT_TG_ID";

        /// <summary>自動採番値データカラム名</summary>
        internal const string DB_COMMUNICATIONS__STORED_VAL_DATA_ID = "STRD_VL_DT_ID";
        #endregion

        #region 授受情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string ALLOCATIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string ALLOCATIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string ALLOCATIONS__ACTION_ID = "ACT_ID";

        /// <summary>授受IDカラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_ID = "ALLOC_ID";

        /// <summary>フィールドIDカラム名</summary>
        internal const string ALLOCATIONS__FIELD_ID = "FLD_ID";

        /// <summary>授受種別カラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_DIRECTION_CODE = "ALLOC_DIRC_CD";

        /// <summary>対象データ分類カラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_CLASS_CODE = "ALLOC_CLS_CD";

        /// <summary>対象データタグカラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_DATA_TAG_ID = "ALLOC_DT_TG_ID";

        /// <summary>対象データカラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_DATA_ID = "ALLOC_DT_ID";

        /// <summary>対象固定値カラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_CONST = "ALLOC_CNST";

        /// <summary>対象データ型カラム名</summary>
        internal const string ALLOCATIONS__ALLOCATE_DATA_TYPE_CODE = "ALLOC_DT_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string ALLOCATIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string ALLOCATIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region 選択条件情報データカラム名

        /// <summary>ジョブのカラム名</summary>
        internal const string WHERE_CONDITIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string WHERE_CONDITIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string WHERE_CONDITIONS__ACTION_ID = "ACT_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string WHERE_CONDITIONS__WHERE_ID = "WHR_ID";

        /// <summary>結合方法カラム名</summary>
        internal const string WHERE_CONDITIONS__JOIN_TYPE_CODE = "JN_TYP_CD";

        /// <summary>フィールドIDカラム名</summary>
        internal const string WHERE_CONDITIONS__FIELD_ID = "FLD_ID";

        /// <summary>比較種別カラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_TYPE_CODE = "CMPRNG_TYP_CD";

        /// <summary>比較データ分類カラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_CLASS_CODE = "CMPRNG_CLS_CD";

        /// <summary>比較データタグIDカラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_DATA_TAG_ID = "CMPRNG_DT_TG_ID";

        /// <summary>比較データIDカラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_DATA_ID = "CMPRNG_DT_ID";

        /// <summary>比較固定値カラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_CONST = "CMPRNG_CNST";

        /// <summary>比較データ型カラム名</summary>
        internal const string WHERE_CONDITIONS__COMPAIRING_DATA_TYPE_CODE = "CMPRNG_DT_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string WHERE_CONDITIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string WHERE_CONDITIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region 並び順条件情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string ORDER_BY_CONDITIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string ORDER_BY_CONDITIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string ORDER_BY_CONDITIONS__ACTION_ID = "ACT_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string ORDER_BY_CONDITIONS__ORDER_BY_ID = "ODR_BY_ID";

        /// <summary>フィールドIDカラム名</summary>
        internal const string ORDER_BY_CONDITIONS__FIELD_ID = "FLD_ID";

        /// <summary>順番の型カラム名</summary>
        internal const string ORDER_BY_CONDITIONS__ORDER_TYPE_CODE = "ODR_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string ORDER_BY_CONDITIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string ORDER_BY_CONDITIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region データベース通知情報データカラム名

        /// <summary>ジョブのカラム名</summary>
        internal const string DB_NOTICE_DATA__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string DB_NOTICE_DATA__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string DB_NOTICE_DATA__ACTION_ID = "ACT_ID";

        /// <summary>データベース通知種別カラム名</summary>
        internal const string DB_NOTICE_DATA__DB_NOTICE_CODE = "DB_NTC_CD";

        /// <summary>通知IDカラム名</summary>
        internal const string DB_NOTICE_DATA__NOTICE_ID = "NTC_ID";

        /// <summary>通知元データ分類カラム名</summary>
        internal const string DB_NOTICE_DATA__SRC_CLASS_CODE = "SRC_CLS_CD";

        /// <summary>通知元データタグカラム名</summary>
        internal const string DB_NOTICE_DATA__SRC_DATA_TAG_ID = "SRC_DT_TG_ID";

        /// <summary>通知元データカラム名</summary>
        internal const string DB_NOTICE_DATA__SRC_DATA_ID = "SRC_DT_ID";

        /// <summary>通知元固定値カラム名</summary>
        internal const string DB_NOTICE_DATA__SRC_CONST = "SRC_CNST";

        /// <summary>通知元データ型カラム名</summary>
        internal const string DB_NOTICE_DATA__SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";

        /// <summary>通知先データ分類カラム名</summary>
        internal const string DB_NOTICE_DATA__DST_CLASS_CODE = "DST_CLS_CD";

        /// <summary>通知先データタグカラム名</summary>
        internal const string DB_NOTICE_DATA__DST_DATA_TAG_ID = "DST_DT_TG_ID";

        /// <summary>通知先データカラム名</summary>
        internal const string DB_NOTICE_DATA__DST_DATA_ID = "DST_DT_ID";
        #endregion

        #region 演算情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string OPERATIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string OPERATIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string OPERATIONS__ACTION_ID = "ACT_ID";

        /// <summary>演算IDカラム名</summary>
        internal const string OPERATIONS__OPERATION_ID = "OP_ID";

        /// <summary>演算結果転送先データ分類カラム名</summary>
        internal const string OPERATIONS__DST_CLASS_CODE = "SUB_CLS_CD";

        /// <summary>演算結果転送先データタグカラム名</summary>
        internal const string OPERATIONS__DST_DATA_TAG_ID = "SUB_DT_TG_ID";

        /// <summary>演算結果転送先データカラム名</summary>
        internal const string OPERATIONS__DST_DATA_ID = "SUB_DT_ID";

        /// <summary>演算対象A　演算対象１データ分類カラム名</summary>
        internal const string OPERATIONS__SRC1_CLASS_CODE = "SRC1_CLS_CD";

        /// <summary>演算対象A　演算対象１データタグカラム名</summary>
        internal const string OPERATIONS__SRC1_DATA_TAG_ID = "SRC1_DT_TG_ID";

        /// <summary>演算対象A　演算対象１データカラム名</summary>
        internal const string OPERATIONS__SRC1_DATA_ID = "SRC1_DT_ID";

        /// <summary>演算対象A　演算対象１固定値カラム名</summary>
        internal const string OPERATIONS__SRC1_CONST = "SRC1_CNST";

        /// <summary>演算対象A　演算対象１データ型カラム名</summary>
        internal const string OPERATIONS__SRC1_DATA_TYPE_CODE = "SRC1_DT_TYP_CD";

        /// <summary>演算種別カラム名</summary>
        internal const string OPERATIONS__OPERATION_TYPE_CODE = "OP_TYP_CD";

        /// <summary>演算対象A　演算対象２データ分類カラム名</summary>
        internal const string OPERATIONS__SRC2_CLASS_CODE = "SRC2_CLS_CD";

        /// <summary>演算対象A　演算対象２データタグカラム名</summary>
        internal const string OPERATIONS__SRC2_DATA_TAG_ID = "SRC2_DT_TG_ID";

        /// <summary>演算対象A　演算対象２データカラム名</summary>
        internal const string OPERATIONS__SRC2_DATA_ID = "SRC2_DT_ID";

        /// <summary>演算対象A　演算対象２固定値カラム名</summary>
        internal const string OPERATIONS__SRC2_CONST = "SRC2_CNST";

        /// <summary>演算対象A　演算対象２データ型カラム名</summary>
        internal const string OPERATIONS__SRC2_DATA_TYPE_CODE = "SRC2_DT_TYP_CD";

        /// <summary>順序カラム名</summary>
        internal const string OPERATIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string OPERATIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region 連携先情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__ACTION_ID = "ACT_ID";

        /// <summary>サーバIDカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__SERVER_ID = "SRV_ID";

        /// <summary>送信コマンドカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__SEND_COMMAND = "SND_CMD";

        /// <summary>プログラム戻り値使用フラグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__PROGRAM_RETUEN_FLG = "PRG_RTN_FG";

        /// <summary>実行結果転送フラグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__RESULT_FLG = "RSLT_FG";

        /// <summary>実行結果転送先フィールド分類カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__RESULT_CLASS_CODE = "RSLT_CLS_CD";

        /// <summary>実行結果転送先フィールドタグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__RESULT_DATA_TAG_ID = "RSLT_DT_TG_ID";

        /// <summary>実行結果転送先フィールドカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__RESULT_DATA_ID = "RSLT_DT_ID";

        /// <summary>判定使用フラグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__JUDGEMENT_FLG = "JDGMNT_FG";

        /// <summary>判定基準値分類カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__BASELINE_CLASS_CODE = "BSLN_CLS_CD";

        /// <summary>判定基準値データタグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__BASELINE_DATA_TAG_ID = "BSLN_DT_TG_ID";

        /// <summary>判定基準値データカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__BASELINE_DATA_ID = "BSLN_DT_ID";

        /// <summary>判定基準値固定値カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__BASELINE_CONST = "BSLN_CNST";

        /// <summary>判定基準値データ型カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__BASELINE_DATA_TYPE_CODE = "BSLN_DT_TYP_CD";

        /// <summary>不一致時結果設定カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__UNMATCH_BEHAVOIR_CODE = "UNMTCH_BHVR_CD";

        /// <summary>不一致時通知出力フラグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__UNMATCH_NOTICE_FLG = "UNMTCH_NTC_FG";

        /// <summary>順序カラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string EXTERNAL_COMMUNICATIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region 外部連携通知情報データカラム名

        /// <summary>ジョブのカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__JOB_ID = "JB_ID";

        /// <summary>ルーチン種別カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__ROUTINE_TYPE_CODE = "RTN_TYP_CD";

        /// <summary>アクションIDカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__ACTION_ID = "ACT_ID";

        /// <summary>外部連携通知種別カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__EXTERNAL_NOTICE_CODE = "EXT_NTC_CD";

        /// <summary>通知IDカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__NOTICE_ID = "NTC_ID";

        /// <summary>通知元データ分類カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__SRC_CLASS_CODE = "SRC_CLS_CD";

        /// <summary>通知元データタグカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__SRC_DATA_TAG_ID = "SRC_DT_TG_ID";

        /// <summary>通知元データカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__SRC_DATA_ID = "SRC_DT_ID";

        /// <summary>通知元固定値カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__SRC_CONST = "SRC_CNST";

        /// <summary>通知元データ型カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";


        /// <summary>通知先データ分類カラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__DST_CLASS_CODE = "DST_CLS_CD";

        /// <summary>通知先データタグカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__DST_DATA_TAG_ID = "DST_DT_TG_ID";

        /// <summary>通知先データカラム名</summary>
        internal const string EXTERNAL_NOTICE_DATA__DST_DATA_ID = "DST_DT_ID";
        #endregion

        #region ネットワーク情報データカラム名

        /// <summary>ホスト名カラム名</summary>
        internal const string NETWORK__HOST_NAME = "HST_NM";

        /// <summary>チャンネル情報データカラム名</summary>
        internal const string NETWORK_CHANNELS__CHANNEL_ID = "CH_ID";

        /// <summary>チャンネルフラグカラム名</summary>
        internal const string NETWORK_CHANNELS__CHANNEL_FLG = "CH_FG";

        /// <summary>IPアドレスカラム名</summary>
        internal const string NETWORK_CHANNELS__IP_ADDRESS = "IP_ADDR";

        /// <summary>サブネットマスクカラム名</summary>
        internal const string NETWORK_CHANNELS__SUBNET_MASK = "SBNT_MSK";

        /// <summary>デフォルトゲートウェイカラム名</summary>
        internal const string NETWORK_CHANNELS__DEFAULT_GATEWAY = "DFLT_GTWY";

        /// <summary>セカンダリーゲートウェイカラム名</summary>
        internal const string NETWORK_CHANNELS__SECONDARY_GATEWAY = "SCNDRY_GTWY";
        #endregion

        #region ローカル変数テーブルカラム名

        /// <summary>ローカル変数カラム名</summary>
        internal const string LOCAL_VARIABLES__LOCAL_VARIABLE_ID = "LCL_VAR_ID";

        /// <summary>ローカル変数名カラム名</summary>
        internal const string LOCAL_VARIABLES__LOCAL_VARIABLE_NAME = "LCL_VAR_NM";

        /// <summary>データ型カラム名</summary>
        internal const string LOCAL_VARIABLES__DATA_TYPE_CODE = "DT_TYP_CD";

        /// <summary>文字数カラム名</summary>
        internal const string LOCAL_VARIABLES__STRING_SIZE = "STR_SZ";

        /// <summary>初期値カラム名</summary>
        internal const string LOCAL_VARIABLES__DEFAULT_VALUE = "DFLT_VL";

        /// <summary>コメントカラム名</summary>
        internal const string LOCAL_VARIABLES__COMMENT = "CMMNT";

        /// <summary>順序カラム名</summary>
        internal const string LOCAL_VARIABLES__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string LOCAL_VARIABLES__DELETE_FLG = "DLT_FG";
        #endregion

        #region グローバル変数テーブルカラム名

        /// <summary>グローバル変数IDカラム名</summary>
        internal const string GLOBAL_VARIABLES__GLOBAL_VARIABLE_ID = "GLBL_VAR_ID";

        /// <summary>グローバル変数名カラム名</summary>
        internal const string GLOBAL_VARIABLES__GLOBAL_VARIABLE_NAME = "GLBL_VAR_NM";

        /// <summary>データ型カラム名</summary>
        internal const string GLOBAL_VARIABLES__DATA_TYPE_CODE = "DT_TYP_CD";

        /// <summary>文字数カラム名</summary>
        internal const string GLOBAL_VARIABLES__STRING_SIZE = "STR_SZ";

        /// <summary>初期値カラム名</summary>
        internal const string GLOBAL_VARIABLES__DEFAULT_VALUE = "DFLT_VL";

        /// <summary>コメントカラム名</summary>
        internal const string GLOBAL_VARIABLES__COMMENT = "CMMNT";

        /// <summary>順序カラム名</summary>
        internal const string GLOBAL_VARIABLES__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string GLOBAL_VARIABLES__DELETE_FLG = "DLT_FG";
        #endregion

        #region 最適化トークンテーブルカラム名

        /// <summary>バッファカラム名</summary>
        internal const string DB_BUFFERS__DB_BUFFER_ID = "DB_BUF_ID";

        /// <summary>バッファフラグカラム名</summary>
        internal const string DB_BUFFERS__DB_BUFFER_FLG = "DB_BUF_FG";

        /// <summary>バッファ名カラム名</summary>
        internal const string DB_BUFFERS__DB_BUFFER_NAME = "DB_BUF_NM";

        /// <summary>バッファサイズカラム名</summary>
        internal const string DB_BUFFERS__DB_BUFFER_SIZE = "DB_BUF_SZ";

        /// <summary>再送計画フラグカラム名</summary>
        internal const string DB_BUFFERS__RESEND_PLAN_FLG = "RSND_PLN_FG";

        /// <summary>自動再送タイミングカラム名</summary>
        internal const string DB_BUFFERS__AUTO_RESEND_TIMMING_CODE = "AT_RSND_TMMNG_CD";

        /// <summary>曜日カラム名</summary>
        internal const string DB_BUFFERS__DAY = "DAY";

        /// <summary>再送時刻　時カラム名</summary>
        internal const string DB_BUFFERS__RESEND_HOUR = "RSND_HR";

        /// <summary>再送時刻　分カラム名</summary>
        internal const string DB_BUFFERS__RESEND_MINUTE = "RSND_MIN";

        /// <summary>リカバリ設定カラム名</summary>
        internal const string DB_BUFFERS__RECOVERY_BEHAVIOR_CODE = "RCVRY_BHVR_CD";
        #endregion

        #region 最適化トークンクライアント情報テーブルカラム名

        /// <summary>バッファIDカラム名</summary>
        internal const string DB_BUFFERS_REQUEST__DB_BUFFER_ID = "DB_BUF_ID";

        /// <summary>送信要求種別カラム名</summary>
        internal const string DB_BUFFERS_REQUEST__REQUEST_CODE = "REQ_CD";

        /// <summary>送信要求データ分類カラム名</summary>
        internal const string DB_BUFFERS_REQUEST__REQUEST_CLASS_CODE = "REQ_CLS_CD";

        /// <summary>送信要求データタグカラム名</summary>
        internal const string DB_BUFFERS_REQUEST__REQUEST_DATA_TAG_ID = "REQ_DT_TG_ID";

        /// <summary>送信要求データカラム名</summary>
        internal const string DB_BUFFERS_REQUEST__REQUEST_DATA_ID = "REQ_DT_ID";
        #endregion

        #region 最適化トークン通知情報テーブルカラム名

        /// <summary>バッファカラム名</summary>
        internal const string DB_BUFFERS_NOTICE__DB_BUFFER_ID = "DB_BUF_ID";

        /// <summary>最適化トークン通知種別カラム名</summary>
        internal const string DB_BUFFERS_NOTICE__DB_BUFFER_NOTICE_CODE = "DB_BUF_NTC_CD";

        /// <summary>通知データ分類カラム名</summary>
        internal const string DB_BUFFERS_NOTICE__NOTICE_CLASS_CODE = "NTC_CLS_CD";

        /// <summary>通知データタグIDカラム名</summary>
        internal const string DB_BUFFERS_NOTICE__NOTICE_DATA_TAG_ID = "NTC_DT_TG_ID";

        /// <summary>通知データカラム名</summary>
        internal const string DB_BUFFERS_NOTICE__NOTICE_DATA_ID = "NTC_DT_ID";
        #endregion

        #region セキュリティ情報データカラム名

        /// <summary>認証フラグカラム名</summary>
        internal const string SECURITY__AUTHENTICATION_FLG = "AUTH_FG";
        #endregion

        #region ユーザ情報データカラム名
        /// <summary>ユーザIDカラム名</summary>
        internal const string USERS__USER_ID = "USR_ID";

        /// <summary>ユーザー名カラム名</summary>
        internal const string USERS__USER_NAME = "USR_NM";

        /// <summary>パスワードカラム名</summary>
        internal const string USERS__PASSWORD = "PSW";

        /// <summary>順序カラム名</summary>
        internal const string USERS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string USERS__DELETE_FLG = "DLT_FG";
        #endregion

        #region 接続情報データカラム名

        /// <summary>接続IDカラム名</summary>
        internal const string CONNECTIONS__CONNECTION_ID = "CNCT_ID";

        /// <summary>接続名カラム名</summary>
        internal const string CONNECTIONS__CONNECTION_NAME = "CNCT_NM";

        /// <summary>接続種別カラム名</summary>
        internal const string CONNECTIONS__CONNECTION_TYPE_CODE = "CNCT_TYP_CD";

        /// <summary>IPアドレスカラム名</summary>
        internal const string CONNECTIONS__IP_ADDRESS = "IP_ADDR";

        /// <summary>認証フラグカラム名</summary>
        internal const string CONNECTIONS__AUTHENTICATION_FLG = "AUTH_FG";

        /// <summary>ユーザー名カラム名</summary>
        internal const string CONNECTIONS__USER_NAME = "USR_NM";

        /// <summary>パスワードカラム名</summary>
        internal const string CONNECTIONS__PASSWORD = "PSW";

        /// <summary>順序カラム名</summary>
        internal const string CONNECTIONS__ORDER = "ODR";

        /// <summary>削除フラグカラム名</summary>
        internal const string CONNECTIONS__DELETE_FLG = "DLT_FG";
        #endregion

        #region マトリクスLED情報データカラム名

        /// <summary>デフォルト表示種別カラム名</summary>
        internal const string MATRIX_LED__DEFAULT_DISPLAY_CODE = "DFLT_DISP_CD";

        /// <summary>強制表示ジョブの切り替えカラム名</summary>
        internal const string MATRIX_LED__FORCE_SWITCHING_FLG = "FRC_SWTCHNG_FG";

        /// <summary>ハイライト表示フラグカラム名</summary>
        internal const string MATRIX_LED__HIGHLIGHT_DISPLAY_FLG = "HILGHT_DISP_FG";
        #endregion

        #region プロジェクト情報データカラム名

        /// <summary>プロジェクト名カラム名</summary>
        internal const string PROJECT_INFO__PROJECT_NAME = "PRJ_NM";

        /// <summary>コメントカラム名</summary>
        internal const string PROJECT_INFO__COMMENT = "CMMNT";

        /// <summary>最終保存日時カラム名</summary>
        internal const string PROJECT_INFO__LAST_UPDATE_DATE = "LST_UPDT_DT";

        /// <summary>メジャーバージョンカラム名</summary>
        internal const string PROJECT_INFO__MAJOR_VERSION = "MJR_VER";

        /// <summary>マイナーバージョンカラム名</summary>
        internal const string PROJECT_INFO__MINOR_VERSION = "MNR_VER";
        #endregion

        #region 値変化情報データカラム名

        /// <summary>ジョブIDカラム名</summary>
        internal const string TRIGGER_VALUE_CHANGED__JOB_ID = "JB_ID";

        /// <summary>条件IDカラム名</summary>
        internal const string TRIGGER_VALUE_CHANGED__CONDITION_ID = "CND_ID";

        /// <summary>対象データ分類カラム名</summary>
        internal const string TRIGGER_VALUE_CHANGED__TARGET_CLASS_CODE = "TRGT_CLS_CD";

        /// <summary>対象データタグカラム名</summary>
        internal const string TRIGGER_VALUE_CHANGED__TARGET_DATA_TAG_ID = "TRGT_DT_TG_ID";

        /// <summary>対象データカラム名</summary>
        internal const string TRIGGER_VALUE_CHANGED__TARGET_DATA_ID = "TRGT_DT_ID";
        #endregion


    }
}
