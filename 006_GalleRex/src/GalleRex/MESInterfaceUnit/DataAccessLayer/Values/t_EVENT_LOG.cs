using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// イベントログ情報テーブル カラム情報のクラス
    /// </summary>
    class EVENT_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// ファイル格納ログID
        /// </summary>
        internal const string NAME_LOG_ID = "NAME_LOG_ID";

        /// <summary>
        /// 日時
        /// </summary>
        internal const string DATETIME = "DATETIME";

        /// <summary>
        /// ナノ秒
        /// </summary>
        internal const string NANOSEC = "NANOSEC";

        /// <summary>
        /// ジョブID
        /// </summary>
        internal const string JOB_ID = "JB_ID";

        /// <summary>
        /// 処理結果
        /// </summary>
        internal const string RESULT = "RESULT";

        /// <summary>
        /// ステータス
        /// </summary>
        internal const string STATUS = "STATUS";

        /// <summary>
        /// 詳細ログフラグ
        /// </summary>
        internal const string DETAIL_FLAG = "DETAIL_FLAG";

        /// <summary>
        /// 詳細ログ
        /// </summary>
        internal const string DETAIL_LOG_ID = "DETAIL_LOG_ID";
    }

    /// <summary>
    /// 異常発生時イベント情報テーブル カラム情報のクラス
    /// </summary>
    class FAIL_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// ファイル格納ログID
        /// </summary>
        internal const string NAME_LOG_ID = "NAME_LOG_ID";

        /// <summary>
        /// 日時
        /// </summary>
        internal const string DATETIME = "DATETIME";

        /// <summary>
        /// ナノ秒
        /// </summary>
        internal const string NANOSEC = "NANOSEC";

        /// <summary>
        /// ジョブID
        /// </summary>
        internal const string JOB_ID = "JB_ID";

        /// <summary>
        /// 詳細ログ
        /// </summary>
        internal const string DETAIL_LOG_ID = "DETAIL_LOG_ID";

    }

    /// <summary>
    /// 詳細ログ情報テーブル カラム情報のクラス
    /// </summary>
    class DETAIL_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// アクションログID
        /// </summary>
        internal const string ACTION_ID = "ACT_ID";

        /// <summary>
        /// 処理結果
        /// </summary>
        internal const string RESULT = "RESULT";

        /// <summary>
        /// 例外メッセージ
        /// </summary>
        internal const string EXCEPTION = "EXCEPTION";

        /// <summary>
        /// アクションログ種別
        /// </summary>
        internal const string ACTION_LOG_TYPE = "ACTION_LOG_TYPE";

        /// <summary>
        /// アクションログID
        /// </summary>
        internal const string ACTION_LOG_ID = "ACTION_LOG_ID";

    }

    /// <summary>
    /// DBアクションログ情報テーブル カラム情報のクラス
    /// </summary>
    class DB_ACTION_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// リクエスト実行件数
        /// </summary>
        internal const string REQUEST_RCD_NUM = "REQUEST_RCD_NUM";

        /// <summary>
        /// 操作件数
        /// </summary>
        internal const string TARGET_RCD_NUM = "TARGET_RCD_NUM";

        /// <summary>
        /// 取得件数
        /// </summary>
        internal const string GET_RCD_NUM = "GET_RCD_NUM";

        /// <summary>
        /// 値数
        /// </summary>
        internal const string VALUE_NUM = "VALUE_NUM";

        /// <summary>
        /// 条件数
        /// </summary>
        internal const string WHERE_NUM = "WHERE_NUM";

        /// <summary>
        /// SQLコード
        /// </summary>
        internal const string SQLCODE = "SQLCODE";

        /// <summary>
        /// データベースエラー番号
        /// </summary>
        internal const string DB_ERR_NO = "DB_ERR_NO";

        /// <summary>
        /// データベースエラーメッセージ
        /// </summary>
        internal const string DB_ERR_MSG = "DB_ERR_MSG";
    }

    /// <summary>
    /// APアクションログ情報テーブル カラム情報のクラス
    /// </summary>
    class AP_ACTION_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// 検索結果格納変数
        /// </summary>
        internal const string RETURN = "RETURN";

        /// <summary>
        /// 比較値
        /// </summary>
        internal const string COMPARE = "COMPARE";

        /// <summary>
        /// コマンド文字列
        /// </summary>
        internal const string COMMAND = "COMMAND";
    }

    /// <summary>
    /// OPアクションログ情報テーブル カラム情報のクラス
    /// </summary>
    class OP_ACTION_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// OP番号
        /// </summary>
        internal const string OP_NUM = "OP_NUM";
    }

    /// <summary>
    /// 値ログ情報テーブル カラム情報のクラス
    /// </summary>
    class VALUE_LOG
    {
       
        /// <summary>
        /// アクションログ
        /// </summary>
        internal const string ACTION_LOG_ID = "ACTION_LOG_ID";

        /// <summary>
        /// 値種別
        /// </summary>
        internal const string VALUE_TYPE = "VALUE_TYPE";

        /// <summary>
        /// 値ID
        /// </summary>
        internal const string VALUE_ID = "VALUE_ID";

        /// <summary>
        /// 値
        /// </summary>
        internal const string VALUE = "VALUE";
    }

    /// <summary>
    /// ファイル名ログ情報カラム情報のクラス
    /// </summary>
    class NAME_LOG
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// ファイル名　
        /// </summary>
        internal const string FILE_NAME = "FILE_NAME";
    }

    /// <summary>
    /// 遅延診断情報テーブル カラム情報のクラス
    /// </summary>
    class ACCESS_TIME_DIAGNOSIS
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// 現在稼働時間　
        /// </summary>
        internal const string CURRENT_TIME = "CURRENT_TIME";

        /// <summary>
        /// 最大稼働遅延時間　
        /// </summary>
        internal const string MAX_TIME = "MAX_TIME";
    }

    /// <summary>
    /// TRGBUFIN診断情報テーブル カラム情報のクラス
    /// </summary>
    class TRGBUF_DIAGNOSIS
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// 残存件数　
        /// </summary>
        internal const string CURRENT_NUM = "CURRENT_NUM";

        /// <summary>
        /// 残存率　
        /// </summary>
        internal const string CURRENT_RATE = "CURRENT_RATE";

        /// <summary>
        /// 最大登録件数　
        /// </summary>
        internal const string MAX_NUM = "MAX_NUM";

        /// <summary>
        /// 残存率　
        /// </summary>
        internal const string MAX_RATE = "MAX_RATE";
    }

    /// <summary>
    /// テスト設定情報テーブル カラム情報のクラス
    /// </summary>
    class TEST_SETTING
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal const string JOB_ID = "JB_ID";

        /// <summary>
        /// ジョブ抑止フラグ
        /// </summary>
        internal const string INHIBIT_JOB = "INHIBIT_JOB";

        /// <summary>
        /// 稼働ログ出力フラグ
        /// </summary>
        internal const string OUTPUT_RUNNING_LOG = "OUTPUT_RUNNING_LOG";

        /// <summary>
        /// 詳細ログ出力フラグ
        /// </summary>
        internal const string OUTPUT_DETAIL_LOG = "OUTPUT_DETAIL_LOG";

        /// <summary>
        /// 設備データ出力抑止フラグ
        /// </summary>
        internal const string INHIBIT_OUTPUT_DEVICE = "INHIBIT_OUTPUT_DEVICE";

        /// <summary>
        /// データベース出力抑止フラグ
        /// </summary>
        internal const string INHIBIT_OUTPUT_DB = "INHIBIT_OUTPUT_DB";
    }

    /// <summary>
    /// 進捗情報カラム情報のクラス
    /// </summary>
    class PROGRESS_INFO
    {
        /// <summary>
        /// 情報
        /// </summary>
        internal const string INFO = "INFO";

        /// <summary>
        /// 割合
        /// </summary>
        internal const string RATE = "RATE";
    }

    /// <summary>
    /// 通信確認結果情報カラム情報のクラス
    /// </summary>
    class COMMUTESTRES
    {
        /// <summary>
        /// 機種
        /// </summary>
        internal const string DEVICE_TYPE = "DEVTYPE";

        /// <summary>
        /// IPアドレス
        /// </summary>
        internal const string IPADDRESS = "IPADDR";

        /// <summary>
        /// ポート番号
        /// </summary>
        internal const string PORTNO = "PORTNO";

        /// <summary>
        /// エラーコード
        /// </summary>
        internal const string ERROR_CODE = "ERROR_CODE";

        /// <summary>
        /// 詳細コード
        /// </summary>
        internal const string DETAI_CODE = "DETAIL_CODE";
    }

    /// <summary>
    /// 情報カラム情報のクラス
    /// </summary>
    class FWU_INFO
    {
        /// <summary>ステータス</summary>
        internal const string STATUS = "STATUS";
    }

    /// <summary>
    /// 操作カラム情報のクラス
    /// </summary>
    class FWU_OPERATION
    {
        /// <summary>種別 </summary>
        internal const string KIND = "KIND";

        /// <summary>パスワード </summary>
        internal const string PASSWORD = "PASSWORD";
    }

    /// <summary>
    /// ＯＰＤ情報カラム情報のクラス
    /// </summary>
    class RALLEVIK_INFO
    {
        /// <summary> OPD番号 </summary>
        internal const string RALLEVIK_ID = "RALLEVIK_ID";

        /// <summary> ソフトウェアバージョン </summary>
        internal const string SW_VER = "SW_VER";

        /// <summary> サブバージョン </summary>
        internal const string SUB_VER = "SUB_VER";

        /// <summary> ツールバージョン </summary>
        internal const string RMESOPD_VER = "RMESOPD_VER";

        /// <summary> 実行状態 </summary>
        internal const string RUNNING_STATE = "RUNNING_STATE";

        /// <summary> ライセンス状態 </summary>
        internal const string LICENSE_STATE = "LICENSE_STATE";

        /// <summary> ライセンス満了日 </summary>
        internal const string EXPIRATION_DATE = "EXPIRATION_DATE";

        /// <summary> 一時使用ライセンス日数 </summary>
        internal const string TMPLIC_COUNT = "TMPLIC_COUNT";

        /// <summary> 商品名 </summary>
        internal const string PRODUCT_NAME = "PRODUCT_NAME";

        /// <summary> 購入者 </summary>
        internal const string PUBLISHER = "PUBLISHER";

        /// <summary> 種類名 </summary>
        internal const string TYPE_NAME = "TYPE_NAME";
    }
    /// <summary>
    /// OPD書込ファイル情報カラム情報のクラス
    /// </summary>
    class RALLEVIK_WRITE_FILE_INFO
    {
        /// <summary> OPD番号 </summary>
        internal const string RALLEVIK_ID = "RALLEVIK_ID";

        /// <summary> 使用不可原因 </summary>
        internal const string NOT_USE_CAUSE = "NOT_USE_CAUSE";
    }

    /// <summary>
    /// ＯＰＤ実行結果情報カラム情報のクラス
    /// </summary>
    class RALLEVIK_RESULT_INFO
    {
        /// <summary> 結果コード </summary>
        internal const string RESULT_CODE = "RESULT_CODE";

        /// <summary> ライセンス満了日 </summary>
        internal const string EXPIRATION_DATE = "EXPIRATION_DATE";
    }

    /// <summary>
    /// OPDコモン結果カラム情報のクラス
    /// </summary>
    class RALLEVIK_COMMON_RESULT
    {
        /// <summary> 情報再取得不可フラグ </summary>
        internal const string GET_INFO_UNABLE = "GETINFO_FG";
    }
}
