using System;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// Class to store constant
    /// </summary>
    public static class ConstNameMup
    {
        /// <summary>
        /// ステータスバーのリソース取得用文字列:Appointed
        /// </summary>
        public const string Appoint = "1";
        /// <summary>
        /// ステータスバーのリソース取得用文字列:Cycle
        /// </summary>
        public const string Cycle = "2";
        /// <summary>
        /// ステータスバーのリソース取得用文字列:Monitor
        /// </summary>
        public const string Monitor = "3";
        /// <summary>
        /// ステータスバーのリソース取得用文字列:Unit
        /// </summary>
        public const string Unit = "4";
        /// <summary>
        /// ステータスバーのリソース取得用文字列:Handshake
        /// </summary>
        public const string Handshake = "5";

        #region テーブル名、列名の定義（接続プロジェクト）
        /// <summary>
        /// 列名定義 ログインID
        /// </summary>
        public static readonly string ColumnId = "id";
        /// <summary>
        /// 列名定義 ログインパスワード
        /// </summary>
        public static readonly string ColumnPassWord = "psw";
        /// <summary>
        /// 列名定義 作成者ID
        /// </summary>
        public static readonly string ColumnUserId = "userid";

        /// <summary>
        /// 列名定義 タグ
        /// </summary>
        public static readonly string ColumnTag = "tag";
        /// <summary>
        /// 列名定義 要素
        /// </summary>
        public static readonly string ColumnElm = "elm";
        /// <summary>
        /// 列名定義 タグタイプ
        /// </summary>
        public static readonly string ColumnType = "type";
        /// <summary>
        /// 列名定義 タグデータタイプ
        /// </summary>
        public static readonly string ColumnDataType = "datatype";
        /// <summary>
        /// 列名定義 固定値
        /// </summary>
        public static readonly string ColumnCval = "cval";
        /// <summary>
        /// 列名定義 固定値タイプ
        /// </summary>
        public static readonly string ColumnCtype = "ctype";
        /// <summary>
        /// 列名定義 表示名
        /// </summary>
        public static readonly string ColumnName = "name";
        /// <summary>
        /// 列名定義 JOBSテーブルIDカラム
        /// </summary>
        public static readonly string ColumnJobsId = "JOBS_Id";
        /// <summary>
        /// 列名定義 ACTIONSテーブルIDカラム
        /// </summary>
        public static readonly string ColumnActionsId = "ACTIONS_Id";
        /// <summary>
        /// 列名定義 DBBUFTAGテーブルIDカラム
        /// </summary>
        public static readonly string ColumnDBBufTagId = "DBBUFTAG_Id";
        /// <summary>
        /// 列名定義 DEVICETAGSテーブルIDカラム
        /// </summary>
        public static readonly string ColumnDEVICETAGS_Id = "DEVICETAGS_Id";


        /// <summary>
        /// テーブル名 カテゴリー CONDITIONS
        /// </summary>
        public static readonly string TableCONDITIONS = "CONDITIONS";
        /// <summary>
        /// テーブル名 CONDITIONSテーブルの条件部
        /// </summary>
        public static readonly string TableCONDITIONS_Triger = "CONDITIONSTRIGER";
        /// <summary>
        /// テーブル名 CONDITIONSテーブルの追加条件部
        /// </summary>
        public static readonly string TableCONDITIONS_Where = "CONDITIONSWHERE";

        /// <summary>
        /// テーブル名 プロジェクトテーブル
        /// </summary>
        public static readonly string TablePROJECT = "PROJECT";
        /// <summary>
        /// 列名定義 プロジェクトデータベースバージョン
        /// </summary>
        public static readonly string ColumnVersion = "version";
        /// <summary>
        /// 列名定義 コメント
        /// </summary>
        public static readonly string ColumnComment = "COMMENT";
        #endregion

        #region モニタ結果保存用データベース
        /// <summary>
        /// テーブル名 デバイスタグテーブル
        /// </summary>
        public static readonly string TableDEVICETAGS = "DEVICETAGS";
        /// <summary>
        /// 列名定義 ライトテーブル
        /// </summary>
        public static readonly string ColumnWriTable = "writable";

        /// <summary>
        /// 列名定義 配列の有無
        /// </summary>
        public static readonly string ColumnArray = "array";
        /// <summary>
        /// 列名定義 ARRAYテーブル
        /// </summary>
        public static readonly string TableARRAY = "ARRAY";
        /// <summary>
        /// 列名定義 配列要素数
        /// </summary>
        public static readonly string ColumnSize = "size";
        /// <summary>
        /// 列名定義 配列要素数がオーバーフローした場合の要素数
        /// </summary>
        public static readonly string ColumnSpSize = "spsize";
        /// <summary>
        /// 列名定義 ブロックサイズ
        /// </summary>
        public static readonly string ColumnBlkSize = "blksize";

        /// <summary>
        /// テーブル名 要素定義テーブル
        /// </summary>
        public static readonly string TableELEMENTS = "ELEMENTS";
        /// <summary>
        /// 列名定義 デバイス種別
        /// </summary>
        public static readonly string ColumnStatType = "stattype";
        /// <summary>
        /// 列名定義 デバイステキスト
        /// </summary>
        public static readonly string ColumnELEMENTS_Text = "ELEMENTS_Text";
        /// <summary>
        /// 列名定義 文字列サイズ
        /// </summary>
        public static readonly string ColumnStrLength = "strlength";

        /// <summary>POPUPでCPU先を選択させる</summary>
        public static readonly string TableCPUS = "CPUS";
        /// <summary>CPU種別</summary>
        public static readonly string ColumnCPUtype = "cputype";
        /// <summary>プロトコル</summary>
        public static readonly string ColumnMulti = "multi";
        /// <summary>局番（コネクション)</summary>
        public static readonly string ColumnOtherStation = "otherstation";
        /// <summary>ネットワーク番号</summary>
        public static readonly string ColumnNetwork = "network";
        /// <summary>端局通信部局番号</summary>
        public static readonly string ColumnNetworkno = "networkno";
        /// <summary>コントロールCPUの入出力先頭番号</summary>
        public static readonly string ColumnStartio = "startio";
        /// <summary>PC局番</summary>
        public static readonly string ColumnStationno = "stationno";
        /// <summary>ネットワーク番号2</summary>
        public static readonly string ColumnNetwork2 = "network2";
        /// <summary>端局通信部局番号2</summary>
        public static readonly string ColumnNetworkno2 = "networkno2";
        /// <summary>コントロールCPUの入出力先頭番号2</summary>
        public static readonly string ColumnStartio2 = "startio2";
        /// <summary>PC局番2</summary>
        public static readonly string ColumnStationno2 = "stationno2";

        /// <summary>
        /// テーブル名 データベース設定テーブル
        /// </summary>
        public static readonly string TableDBOBJECTS = "DBOBJECTS";
        /// <summary>
        /// 列名定義 データベース名
        /// </summary>
        public static readonly string ColumnDBName = "database";
        /// <param name="">カラム:dbtype</param>
        public static readonly string ColumnDbType = "dbtype";
        /// <param name="">カラム:port</param>
        public static readonly string ColumnPort = "port";
        /// <param name="">カラム:server</param>
        public static readonly string ColumnServerIpAddress = "server";
        /// <param name="">カラム:timeout</param>
        public static readonly string ColumnTimeOut = "timeout";
        /// <param name="">カラム:dberr</param>
        public static readonly string ColumnDbErr = "dberr";
        /// <summary>
        /// テーブル名 フィールド設定テーブル
        /// </summary>
        public static readonly string TableFIELDS = "FIELDS";
        /// <summary>
        /// 列名定義 フィールド名
        /// </summary>
        public static readonly string ColumnField = "field";

        /// <summary>
        /// テーブル名 ジョブ実行条件テーブル
        /// </summary>
        public static readonly string TableJOBS = "JOBS";
        /// <summary>
        /// 列名定義 トリガー条件
        /// </summary>
        public static readonly string ColumnCombination = "combination";
        /// <summary>
        /// 列名定義 トリガバッファリング
        /// </summary>
        public static readonly string ColumnTrgbuffering = "trgbuffering";
        /// <summary>
        /// 列名定義 SQLテーブルバッファリング
        /// </summary>
        public static readonly string ColumnSqlbuffering = "sqlbuffering";
        /// <summary>
        /// 列名定義 動作設定
        /// </summary>
        public static readonly string ColumnEnable = "enable";
        /// <summary>
        /// 列名定義 ログ出力設定
        /// </summary>
        public static readonly string ColumnLogging = "logging";
        /// <summary>
        /// 列名定義 デバッグ設定
        /// </summary>
        public static readonly string ColumnDebug = "debug";
        /// <summary>
        /// 列名定義 キャンセル通知条件
        /// </summary>
        public static readonly string ColumnCancelnotice = "cancelnotice";
        /// <summary>
        /// 列名定義 キャンセル通知タグ
        /// </summary>
        public static readonly string ColumnCanceltag = "canceltag";
        /// <summary>
        /// 列名定義 キャンセル通知処理
        /// </summary>
        public static readonly string ColumnCancelelm = "cancelelm";
        /// <summary>
        /// 列名定義 キャンセル通知値
        /// </summary>
        public static readonly string ColumnCancelvalue = "cancelvalue";


        /// <summary>
        /// 列名定義 処理順タイプ:無効
        /// </summary>
        public static readonly string Disable = "disable";
        /// <summary>
        /// 列名定義 処理順タイプ:自動再配信
        /// </summary>
        public static readonly string Autoresend = "autoresend";
        /// <summary>
        /// 列名定義 処理順タイプ:手動再配信
        /// </summary>
        public static readonly string Manualresend = "manualresend";

        /// <summary>
        /// テーブル名 ジョブ条件リモート実行テーブル
        /// </summary>
        public static readonly string TableREMOTEEXEC = "REMOTEEXEC";
        /// <summary>
        /// 処理順プリルーチン
        /// </summary>
        public static readonly ushort PreRoutine = 0;
        /// <summary>
        /// 処理順ポストルーチン
        /// </summary>
        public static readonly ushort PostRoutine = 1;
        /// <summary>
        /// 列名定義 コマンド
        /// </summary>
        public static readonly string ColumnCommand = "command";
        /// <summary>
        /// 列名定義 リモート実行完了条件
        /// </summary>
        public static readonly string ColumnWait = "wait";
        /// <summary>
        /// 列名定義 リモート実行復帰PCのコマンド情報
        /// </summary>
        public static readonly string ColumnReturn = "retuen";
        /// <summary>
        /// 列名定義 リモート実行完了条件値
        /// </summary>
        public static readonly string ColumnValue = "value";
        /// <summary>
        /// 列名定義 リモート実行完了条件値要素
        /// </summary>
        public static readonly string ColumnErrexec = "errexec";
        /// <summary>
        /// 列名定義 書込み条件
        /// </summary>
        public static readonly string ColumnWrite = "write";
        /// <summary>
        /// 列名定義 書込み条件値
        /// </summary>
        public static readonly string ColumnWvalue = "wvalue";
        /// <summary>
        /// 列名定義 書込みタグ
        /// </summary>
        public static readonly string ColumnWtag = "wtag";
        /// <summary>
        /// 列名定義 書込み要素
        /// </summary>
        public static readonly string ColumnWelement = "welement";
        /// <summary>
        /// 列名定義 MESIFFのIP
        /// </summary>
        public static readonly string ColumnServer = "server";

        #region ジョブ条件テーブルのジョブ実行条件テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルのジョブ実行条件テーブル
        /// </summary>
        public static readonly string TableJCONDITIONS = TableCONDITIONS_Triger;

        /// <summary>
        /// 列名定義 開始時間
        /// </summary>
        public static readonly string ColumnStartelement = "startelement";
        /// <summary>
        /// 列名定義 終了時間
        /// </summary>
        public static readonly string ColumnEndelement = "endelement";
        /// <summary>列名定義 年</summary>
        public static readonly string ColumnYear = "year";
        /// <summary>列名定義 月</summary>
        public static readonly string Columnmonth = "month";
        /// <summary>列名定義 日</summary>
        public static readonly string ColumnDay = "day";
        /// <summary>列名定義 曜日</summary>
        public static readonly string ColumnWeekday = "weekday";
        /// <summary>列名定義 時</summary>
        public static readonly string ColumnHour = "hour";
        /// <summary>列名定義 分</summary>
        public static readonly string ColumnMinute = "minute";
        /// <summary>列名定義 間隔</summary>
        public static readonly string ColumnInterval = "interval";
        /// <summary>
        /// 列名定義 監視要素
        /// </summary>
        public static readonly string ColumnMonitorelement = "monitorelement";
        /// <summary>
        /// 列名定義 比較値要素
        /// </summary>
        public static readonly string ColumnCompareelement = "compareelement";
        /// <summary>
        /// 列名定義 演算子
        /// </summary>
        public static readonly string ColumnOperator = "operator";
        /// <summary>
        /// 列名定義 比較値
        /// </summary>
        public static readonly string ColumnComparevalue = "comparevalue";
        /// <summary>
        /// 列名定義 比較値タイプ
        /// </summary>
        public static readonly string ColumnComparetype = "comparetype";
        /// <summary>
        /// 列名定義 監視対象タグ
        /// </summary>
        public static readonly string ColumnMonitortag = "monitortag";
        /// <summary>
        /// 列名定義 比較値タグ
        /// </summary>
        public static readonly string ColumnComparetag = "comparetag";
        /// <summary>
        /// 列名定義 開始処理
        /// </summary>
        public static readonly string ColumnStarttag = "starttag";
        /// <summary>
        /// 列名定義 終了処理
        /// </summary>
        public static readonly string ColumnEndtag = "endtag";
        #endregion

        #region ジョブ条件テーブルの動作条件テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの動作条件テーブル
        /// </summary>
        public static readonly string TableACTIONS = "ACTIONS";

        /// <summary>
        /// 列名定義 データベース名
        /// </summary>
        public static readonly string ColumnDb = "db";
        /// <summary>
        /// 列名定義 テーブル/プロシージャ
        /// </summary>
        public static readonly string ColumnTable = "table";
        #endregion

        #region ジョブ条件テーブルの例外処理定義テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの例外処理定義テーブル
        /// </summary>
        public static readonly string TableEXCEPTIONS = "EXCEPTIONS";

        /// <summary>
        /// 列名定義 例外処理指定タイプ
        /// </summary>
        public static readonly string ColumnExceptionsType = "type";
        /// <summary>
        /// 例外処理なし
        /// </summary>
        public static readonly ushort NoTarget = 0;
        /// <summary>
        /// 例外処理あり
        /// </summary>
        public static readonly ushort MultiTarget = 1;

        /// <summary>
        /// 検出状態のリソース取得用文字列:オーバーフロー
        /// </summary>
        public static readonly ushort OverFrow = 1;

        /// <summary>
        /// 列名定義 例外通知
        /// </summary>
        public static readonly string ColumnExceptionsNotice = "notice";
        /// <summary>
        /// 列名定義 定数値
        /// </summary>
        public static readonly string ColumnVal = "val";
        /// <summary>
        /// 列名定義 ソフト終了
        /// </summary>
        public static readonly string ColumnQuit = "quit";
        /// <summary>
        /// 列名定義 オーバーフロー時継続
        /// </summary>
        public static readonly string ColumnForce = "force";
        /// <summary>
        /// SELECT処理の場合
        /// </summary>
        public static readonly ushort SELECT = 0;
        /// <summary>
        /// UPDATE処理の場合
        /// </summary>
        public static readonly ushort UPDATE = 1;
        /// <summary>
        /// INSERT処理の場合
        /// </summary>
        public static readonly ushort INSERT = 2;
        /// <summary>
        /// OPERATION処理の場合
        /// </summary>
        public static readonly ushort OPERATION = 3;
        /// <summary>
        /// MultiSELECT処理の場合
        /// </summary>
        public static readonly ushort MultiSELECT = 4;
        /// <summary>
        /// DELETE処理の場合
        /// </summary>
        public static readonly ushort DELETE = 5;
        /// <summary>
        /// プロシージャ処理の場合
        /// </summary>
        public static readonly ushort PROSEDURE = 6;
        /// <summary>
        /// 固定値タイプ:デバイス名
        /// </summary>
        public static readonly ushort DeviseTag = 0;
        /// <summary>
        /// 固定値タイプ:Date型
        /// </summary>
        public static readonly ushort Date = 1;
        /// <summary>
        /// 固定値読取りタイプ:日時文字列
        /// </summary>
        public static readonly ushort DateString = 2;
        /// <summary>
        /// 固定値読取りタイプ:数値
        /// </summary>
        public static readonly ushort NumericValue = 3;
        /// <summary>
        /// 固定値読取りタイプ:文字列
        /// </summary>
        public static readonly ushort String = 4;
        /// <summary>
        /// 固定値読取りタイプ:変数
        /// </summary>
        public static readonly ushort Variable = 5;
        #endregion

        #region ジョブ条件テーブルの動作条件テーブルのMLT選択通知設定テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの動作条件テーブルのMLT選択通知設定テーブル
        /// </summary>
        public static readonly string TableMLTSLCTOPT = "MLTSLCTOPT";

        /// <summary>
        /// 列名定義 選択記録通知
        /// </summary>
        public static readonly string ColumnMultSelectNotice = "notice";
        /// <summary>
        /// 列名定義 現在数通知タグ
        /// </summary>
        public static readonly string ColumnNtctag = "ntctag";
        /// <summary>
        /// 列名定義 現在数通知タグ要素
        /// </summary>
        public static readonly string ColumnNtcelm = "ntcelm";
        /// <summary>
        /// 列名定義 行番号記録数0埋め
        /// </summary>
        public static readonly string ColumnFill0 = "fill0";
        /// <summary>
        /// 列名定義 最大記録数値
        /// </summary>
        public static readonly string ColumnMaxNum = "maxnum";
        /// <summary>
        /// 列名定義 最大記録数値のタイプ
        /// </summary>
        public static readonly string ColumnMaxType = "maxtype";
        /// <summary>
        /// 列名定義 最大記録数固定値タグ
        /// </summary>
        public static readonly string ColumnMaxTag = "maxtag";
        /// <summary>
        /// 列名定義 最大記録数変数値
        /// </summary>
        public static readonly string ColumnMaxVar = "maxvar";
        /// <summary>
        /// 列名定義 記録対象の値のタイプ
        /// </summary>
        public static readonly string ColumnStoredCtype = "ctype";
        #endregion

        #region ジョブ条件テーブルの追加条件テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの追加条件テーブル
        /// </summary>
        public static readonly string TableACONDITIONS = TableCONDITIONS_Where;
        /// <summary>
        /// 列名定義 追加条件
        /// </summary>
        public static readonly string ColumnComb = "comb";
        /// <summary>
        /// 列名定義 比較演算子
        /// </summary>
        public static readonly string ColumnOparator = "oparator";
        /// <summary>
        /// 等しい
        /// </summary>
        public static readonly ushort Equal = 0;
        /// <summary>
        /// 等しくない
        /// </summary>
        public static readonly ushort NotEqual = 1;
        /// <summary>
        /// 未満
        /// </summary>
        public static readonly ushort LessThan = 4;
        /// <summary>
        /// 超過
        /// </summary>
        public static readonly ushort GreaterThan = 5;
        /// <summary>
        /// 以下
        /// </summary>
        public static readonly ushort NotLessThan = 2;
        /// <summary>
        /// 以上
        /// </summary>
        public static readonly ushort NotGreaterThan = 3;
        #endregion

        #region ジョブ条件テーブルの後処理条件テーブル
        /// <summary>
        /// 列名定義 処理順
        /// </summary>
        public static readonly string ColumnOrder = "order";
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの後処理条件テーブル
        /// </summary>
        public static readonly string TableORDERBY = "ORDERBY";
        #endregion

        #region ジョブ条件テーブルの演算条件テーブル
        /// <summary>
        /// テーブル名 ジョブ条件テーブルの演算条件テーブル
        /// </summary>
        public static readonly string TableOPERATIONS = "OPERATIONS";

        /// <summary>
        /// 列名定義 演算結果先固定値
        /// </summary>
        public static readonly string ColumnOCVal = "ocval";
        /// <summary>
        /// 列名定義 演算結果先固定値タイプ
        /// </summary>
        public static readonly string ColumnOCType = "octype";
        /// <summary>
        /// 列名定義 演算結果先タグ
        /// </summary>
        public static readonly string ColumnOTag = "otag";
        /// <summary>
        /// 列名定義 演算結果先要素
        /// </summary>
        public static readonly string ColumnOElm = "oelm";
        /// <summary>
        /// 列名定義 入力値1固定値
        /// </summary>
        public static readonly string ColumnI1CVal = "i1cval";
        /// <summary>
        /// 列名定義 入力値1固定値タイプ
        /// </summary>
        public static readonly string ColumnI1CType = "i1ctype";
        /// <summary>
        /// 列名定義 入力値1対象タグ
        /// </summary>
        public static readonly string ColumnI1Tag = "i1tag";
        /// <summary>
        /// 列名定義 入力値1対象要素
        /// </summary>
        public static readonly string ColumnI1Elm = "i1elm";
        /// <summary>
        /// 列名定義 入力値2固定値
        /// </summary>
        public static readonly string ColumnI2CVal = "i2cval";
        /// <summary>
        /// 列名定義 入力値2固定値タイプ
        /// </summary>
        public static readonly string ColumnI2CType = "i2ctype";
        /// <summary>
        /// 列名定義 入力値2対象タグ
        /// </summary>
        public static readonly string ColumnI2Tag = "i2tag";
        /// <summary>
        /// 列名定義 入力値2対象要素
        /// </summary>
        public static readonly string ColumnI2Elm = "i2elm";
        #endregion
        #endregion

        #region ジョブ結果バッファ用データベース
        /// <summary>
        /// テーブル名 DBBUFTAGテーブル
        /// </summary>
        public static readonly string TableDBBUFTAG = "DBBUFTAG";

        /// <summary>
        /// 列名定義 手動再配信
        /// </summary>
        public static readonly string ColumnManualResend = "manualresend";
        /// <summary>
        /// 列名定義 自動再配信
        /// </summary>
        public static readonly string ColumnAutoResend = "autoresend";
        /// <summary>
        /// 列名定義 システム
        /// </summary>
        public static readonly string ColumnSystemId = "SYSTEM_Id";

        /// <summary>
        /// テーブル名 ロットサイズ保持テーブル
        /// </summary>
        public static readonly string TableBUFSTAT = "BUFSTAT";

        /// <summary>
        /// 列名定義 バッファリングステータス
        /// </summary>
        public static readonly string ColumnStatus = "status";
        /// <summary>
        /// 列名定義 ロットサイズ
        /// </summary>
        public static readonly string ColumnRecordSize = "recordsize";
        /// <summary>
        /// 列名定義 フルフラグ
        /// </summary>
        public static readonly string ColumnFull = "full";
        /// <summary>
        /// 列名定義 使用率
        /// </summary>
        public static readonly string ColumnUserate = "userate";


        /// <summary>
        /// テーブル名 配信リクエスト管理テーブル
        /// </summary>
        public static readonly string TableBUFREQ = "BUFREQ";

        /// <summary>
        /// 列名定義 再配信フルレコード時の上書き処理
        /// </summary>
        public static readonly string ColumnResend = "resend";
        /// <summary>
        /// 列名定義 バッファリング開始処理のリクエストバッファのクリア処理
        /// </summary>
        public static readonly string ColumnClear = "clear";
        #endregion
    }
}
