namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// Callback with no arguments that signals a data access has completed.
    /// </summary>
    public delegate void CompleteDataAccessCallback();

    /// <summary>
    /// Request IDs for each operation on the interface unit. Members have no explicit values, so
    /// each one's number is its position. Inserting or reordering a member renumbers every member
    /// after it and everything that stores or indexes by these values.
    /// </summary>
    enum IfID
    {
        /// <summary>
        /// コネクトのアクセス開始
        /// </summary>
        UNIT_ACCESS_START,
        
        /// <summary>
        /// コネクトのアクセス終了
        /// </summary>
        UNIT_ACCESS_FINISH,

        /// <summary>
        /// コネクト確認
        /// </summary>
        UNIT_CONFIRM,

        /// <summary>
        /// コネクト情報検索
        /// </summary>
        UNIT_LOOKUP,

        /// <summary>
        /// UNIT制御開始
        /// </summary>
        UNIT_CONTROL_START,

        /// <summary>
        /// UNIT制御停止
        /// </summary>
        UNIT_CONTROL_STOP,

        /// <summary>
        /// 更新状況取得
        /// </summary>
        GET_UPDATE_STATUS,

        /// <summary>
        /// UNIT制御プロジェクト更新
        /// </summary>
        UNIT_CONTROL_UPDATE,

        /// <summary>
        /// 診断－グループ単位診断情報取得
        /// </summary>
        GET_UNIT_DIAGNOSIS,

        /// <summary>
        /// 診断－テスト対象単位診断情報（サーバー）取得
        /// </summary>
        GET_SERVER_DIAGNOSIS,

        /// <summary>
        /// 診断－テスト対象単位診断情報（装置）取得
        /// </summary>
        GET_DEVICE_DIAGNOSIS,

        /// <summary>
        /// 診断－DB(TRGバッファ)バッファ情報取得
        /// </summary>
        GET_DBBUF_DIAGNOSIS,

        /// <summary>
        /// 診断－SDカード情報取得
        /// </summary>
        GET_SDCARD_DIAGNOSIS,

        /// <summary>
        /// 性能－テスト対象単位性能情報（サーバー）取得
        /// </summary>
        GET_SERVER_PERFORMANCE,

        /// <summary>
        /// 性能－テスト対象単位性能情報（装置）取得
        /// </summary>
        GET_DEVICE_PERFORMANCE,

        /// <summary>
        /// 性能－TRG性能情報取得
        /// </summary>
        GET_TRIG_PERFORMANCE,

        /// <summary>
        /// 動作設定－設定情報取得
        /// </summary>
        GET_TEST_SETTING,

        /// <summary>
        /// 動作設定－設定情報更新
        /// </summary>
        CHANGE_TEST_SETTING,

        /// <summary>
        /// 異常情報クリア
        /// </summary>
        CLEAR_UNIT_ERROR,

        /// <summary>
        /// エラーログクリア
        /// </summary>
        CLEAR_ERROR_LOG,

        /// <summary>
        /// イベントログクリア
        /// </summary>
        CLEAR_EVENT_LOG,

        /// <summary>
        /// DB(TRGバッファ)バッファ情報クリア
        /// </summary>
        CLEAR_PEAK_DBBUF,

        /// <summary>
        /// サーバー性能情報クリア
        /// </summary>
        CLEAR_PEAK_SERVER,

        /// <summary>
        /// 装置性能情報クリア
        /// </summary>
        CLEAR_PEAK_DEVICE,

        /// <summary>
        /// TRG性能情報クリア
        /// </summary>
        CLEAR_PEAK_TRGBUF,

        /// <summary>
        /// DB(TRGバッファ)日付再送操作
        /// </summary>
        DBBUF_OPERATION_RESEND,

        /// <summary>
        /// DB(TRGバッファ)ストレージ停止操作
        /// </summary>
        DBBUF_OPERATION_STOP,

        /// <summary>
        /// DB(TRGバッファ)クリア操作
        /// </summary>
        DBBUF_OPERATION_CLEAR,

        /// <summary>
        /// SDカード操作
        /// </summary>
        SDCARD_OPERATION,

        /// <summary>
        /// 通常作業読込（コントローラプロジェクト読込）初期化
        /// </summary>
        READ_TOOL_PROJ_READY,

        /// <summary>
        /// 通常作業読込（コントローラプロジェクト読込）要求開始
        /// </summary>
        READ_TOOL_PROJ_DO,

        /// <summary>
        /// 通常作業読込（コントローラプロジェクト読込）完了
        /// </summary>
        READ_TOOL_PROJ_FINISH,

        /// <summary>
        /// 通常作業書込（プロジェクト書込）初期化
        /// </summary>
        WRITE_ALL_PROJ_READY,

        /// <summary>
        /// 通常作業書込（プロジェクト書込）要求開始
        /// </summary>
        WRITE_ALL_PROJ_DO,

        /// <summary>
        /// 通常作業書込（プロジェクト書込）完了
        /// </summary>
        WRITE_ALL_PROJ_FINISH,

        /// <summary>
        /// 通常作業照合（更新時）
        /// </summary>
        VERIFY_FOR_CONNECT,

        /// <summary>
        /// 通常作業照合（フル照合）
        /// </summary>
        VERIFY_PROJECT_DO,

        /// <summary>
        /// 異常情報読込-初期化
        /// </summary>
        READ_ERROR_LOG_READY,

        /// <summary>
        /// 異常情報読込-要求開始
        /// </summary>
        READ_ERROR_LOG_DO,

        /// <summary>
        /// 異常情報読込-完了
        /// </summary>
        READ_ERROR_LOG_FINISH,

        /// <summary>
        /// イベントログ読込-初期化
        /// </summary>
        READ_EVENT_LOG_READY,

        /// <summary>
        /// イベントログ読込-要求開始
        /// </summary>
        READ_EVENT_LOG_DO,

        /// <summary>
        /// イベントログ読込-完了
        /// </summary>
        READ_EVENT_LOG_FINISH,

        /// <summary>
        /// 画面情報読込-初期化
        /// </summary>
        READ_DISPINFO_READY,

        /// <summary>
        /// 画面情報読込-要求開始
        /// </summary>
        READ_DISPINFO_DO,

        /// <summary>
        /// 画面情報読込-完了
        /// </summary>
        READ_DISPINFO_FINISH,

        /// <summary>
        /// ワンショット作業書込（プロジェクト書込）初期化
        /// </summary>
        WRITE_ONESHOT_PROJ_READY,

        /// <summary>
        /// ワンショット作業書込（プロジェクト書込）要求開始
        /// </summary>
        WRITE_ONESHOT_PROJ_DO,

        /// <summary>
        /// ワンショット作業書込（プロジェクト書込）完了
        /// </summary>
        WRITE_ONESHOT_PROJ_FINISH,

        /// <summary>
        /// テスト実施
        /// </summary>
        ONESHOT_EXEC,

        /// <summary>
        /// ワンショットログ読込（ワンショット完了時）初期化
        /// </summary>
        READ_ONESHOT_LOG_READY,

        /// <summary>
        /// ワンショットログ読込（ワンショット完了時）要求開始
        /// </summary>
        READ_ONESHOT_LOG_DO,

        /// <summary>
        /// ワンショットログ読込（ワンショット完了時）完了
        /// </summary>
        READ_ONESHOT_LOG_FINISH,

        /// <summary>
        /// 進捗情報取得
        /// </summary>
        GET_PROGRESS_INFO,

        /// <summary>
        /// 処理中断依頼
        /// </summary>
        CANCEL_REQUEST,

        /// <summary>
        /// 装置間通信テスト
        /// </summary>
        COMMUTEST_DEVICE,

        /// <summary>
        /// 外部機器通信テスト
        /// </summary>
        COMMUTEST_SERVER,

        /// <summary>
        /// DB情報 テーブル情報取得
        /// </summary>
        GET_DB_TABLE_INFO,

        /// <summary>
        /// DB情報 フィールド情報取得
        /// </summary>
        GET_DB_FIELD_INFO,

        /// <summary>
        /// DB情報 プロシージャ情報取得
        /// </summary>
        GET_DB_PROCEDURE_INFO,

        /// <summary>
        /// DB情報 プロシージャパラメータ情報取得
        /// </summary>
        GET_DB_PROCPARAM_INFO,

        /// <summary>
        /// FW更新-情報取得
        /// </summary>
        FWUPDATE_INFO,

        /// <summary>
        /// FW更新-FW更新禁止
        /// </summary>
        FWUPDATE_PROHIBITION,

        /// <summary>
        /// FW更新-FW更新解除
        /// </summary>
        FWUPDATE_RELEASE,

        /// <summary>
        /// 故障履歴読込-初期化
        /// </summary>
        READ_FAIL_LOG_READY,

        /// <summary>
        /// 故障履歴読込-要求開始
        /// </summary>
        READ_FAIL_LOG_DO,

        /// <summary>
        /// 故障履歴読込-完了
        /// </summary>
        READ_FAIL_LOG_FINISH,

        /// <summary>
        /// 故障履歴読込削除
        /// </summary>
        CLEAR_FAIL_LOG,

        /// <summary>
        /// OPDインストール初期化
        /// </summary>
        RALLEVIK_INSTALL_READY,

        /// <summary>
        /// OPDインストール開始
        /// </summary>
        RALLEVIK_INSTALL_DO,

        /// <summary>
        /// OPDインストールコンプリート
        /// </summary>
        RALLEVIK_INSTALL_FINISH,

        /// <summary>
        /// OPDアンインストール
        /// </summary>
        RALLEVIK_UNINSTALL,

        /// <summary>
        /// OPD情報取得
        /// </summary>
        RALLEVIK_GETINFO,

        /// <summary>
        /// OPDライセンス登録初期化
        /// </summary>
        RALLEVIK_REGISTLICENSE_READY,

        /// <summary>
        /// OPDライセンス登録開始
        /// </summary>
        RALLEVIK_REGISTLICENSE_DO,

        /// <summary>
        /// OPDライセンス登録終了
        /// </summary>
        RALLEVIK_REGISTLICENSE_FINISH,

        /// <summary>
        /// OPDライセンス削除
        /// </summary>
        RALLEVIK_DELETELICENSE,

        /// <summary>
        /// OPD仮登録
        /// </summary>
        RALLEVIK_TEMPREGIST,

        /// <summary>
        /// OPD時刻取得
        /// </summary>
        RALLEVIK_GETTIME,

        /// <summary>
        /// MESIFディスパッチャー通信テスト(OPD専用)
        /// </summary>
        RALLEVIK_COMMUTEST_DEVICE,

        /// <summary>
        /// YMODEMでの読出し(中断時は読出しの終了を待ってから切断する)
        /// </summary>
        MU_READ_FOR_TELESOPED_ON_YMODEM,

        /// <summary>
        /// SIZE is kept last so that it equals the number of real IDs and can size arrays indexed
        /// by IfID. New IDs must go above it.
        /// </summary>
        SIZE,
    }

    /// <summary>
    /// Unit state IDs. As with IfID, the values come from declaration order.
    /// </summary>
    enum UnitStateID
    {
        /// <summary>
        /// SDカードフォーマット中
        /// </summary>
        SDCARD_FORMATING,

        /// <summary>
        /// SIZE must stay last. It equals the count of states, which is currently 1.
        /// </summary>
        SIZE,
    }
}
