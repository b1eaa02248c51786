namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// Error codes for the setup tool. ErrCode holds two-byte codes, made of a major code and a
    /// minor code: the high byte groups related checks and the low byte picks the case within the
    /// group. For example, 0x2311 is major 0x23 and minor 0x11. Groups here include 0x23 for device
    /// and tag counts, 0x41, 0x43 and 0x44 for project and file paths and imports, 0x51 to 0x56 for
    /// input and range checks, 0x62 to 0x64 for SQL editor entries, and 0x70 for trigger
    /// combinations. Every value fits in 16 bits even though the enum is based on ulong. Members
    /// are not listed in numeric order (for example, 0x2603 sits among the 0x23xx codes, and 0x550C
    /// follows the 0x64xx codes), so never infer a code from where it is declared. Keep each value
    /// unique when adding one: C# accepts duplicate enum values without warning, and two names
    /// would then compare equal and share one message. NO_ERROR is zero, so zero, and the default
    /// of an uninitialised ErrCode, both mean success.
    /// </summary>
    class ErrorDefine
    {
        #region FatalError SubCode定義

        //メジャーエラーコードとマイナーエラーコードで構成される2バイトのエラーコードを基に作成

        internal enum ErrCode : ulong
        {
            /// <summary> エラーなし </summary>
            NO_ERROR = 0x0000,

            /// <summary> デバイス識別番号の数が1から32の範囲を超えません。 </summary>
            DEVICES_MAX_OVER = 0x2301,

            /// <summary> デバイス識別番号とタグ名対応リストが紐です </summary>
            DEVICE_RELEASE_RELATION_LABEL = 0x2302,
            /// <summary> タグが1から512個の範囲を超えません。 </summary>
            DEVICE_TAG_MAX_OVER = 0x2311,
            /// <summary> プロジェクト依存文言 </summary>
            CANNOT_DELETE_ITEM = 0x2603,
            /// <summary> 属性が1から8個の範囲を超えません。 </summary>
            TAG_COMPONENT_MAX_OVER = 0x2312,
            /// <summary> 変数ラベルはこれ以上変更できません。 </summary>
            MSG_TAG_NOCHANGETOHSTAG = 0x2516,
            /// <summary> 複数追加では配列サイズが1から99999999か文字列表現の属性のみです </summary>
            CODE_NOUSE_NOT_ARRAY_DEVICE_TAG = 0x2517,
            /// <summary> 複数追加では配列サイズが2から99999999の場合のみです </summary>
            CODE_NOUSE_ARRAY_DEVICE_TAG = 0x2518,
            /// <summary> 複数挿入が配列なのでサイズが1から512の範囲を超える。(サイズ上限を512に緩和の課題に対応したので使用しない) </summary>
            CODE_NOUSE_MULTI_INSERT_ARRAY_SIZE_OVER = 0x2519,
            /// <summary> 複数挿入で複数レコードを見込んで1から1024の範囲を超える。(サイズ上限を512に設定していたが512*2をデフォルトにしてしまっていたのを512に緩和の課題に対応したので使用しない) </summary>
            CODE_NOUSE_MULTI_INSERT_FIELDRECORD_SIZE_OVER = 0x251A,
            /// <summary> プロジェクト依存文言 </summary>
            CODE_NOCNG_ARRAY_DEVICE_TAG = 0x2564,

            /// <summary>
            /// Melvirix Universal Project File 変換ライブラリの Open(path) で失敗時にはこのエラーとします。
            /// </summary>
            OPEN_MUP = 0x411C,

            /// <summary>
            /// Melvirix Universal Project File パス読み込み失敗。
            /// </summary>
            OPEN_PATH = 0x411D,
            /// <summary> プロジェクト依存文言 </summary>
            EXPORT_DETAILED_CREATE_FOLDER_INVALID = 0x4322,
            /// <summary> プロジェクト依存文言 </summary>
            DIRECTORY_NOT_EXIST = 0x43FF,
            /// <summary> プロジェクト依存文言 </summary>
            GXW3_IMPORT_OPEN_PATH = 0x4401,
            /// <summary> プロジェクト依存文言 </summary>
            GXW3_IMPORT_LABEL_MAX_OVER = 0x4411,
            /// <summary> プロジェクト依存文言 </summary>
            GXW3_UPDATE_OPEN_PATH = 0x4421,
            /// <summary> プロジェクト依存文言 </summary>
            GXW3_UPDATE_LABEL_MAX_OVER = 0x4422,

            // 入力値チェックエラー
            /// <summary> 予約語が使用されています。 </summary>
            NO_USE_RESERVED_WORD = 0x5101,

            /// <summary> 整数の表記が不正です。 </summary>
            WRONG_INTEGER_EXPRESSION = 0x5103,


            /// <summary> 実数の表記が不正です。 </summary>
            WRONG_REAL_EXPRESSION = 0x5104,

            /// <summary> 文字列の表記が不正です。 </summary>
            WRONG_STRING_EXPRESSION = 0x5105,

            /// <summary> 使用できない文字列が使われています。 </summary>
            USERNAME_POLICY_VIOLATION = 0x5111,

            /// <summary> パスワードポリシー違反です。 </summary>
            PASSWORD_POLICY_VIOLATION = 0x5112,

            /// <summary> 再入力用パスワードと確定用パスワードが一致しません。 </summary>
            UNMATCH_REINPUT_PASSWORD = 0x5113,
            /// <summary> プロジェクト依存文言 </summary>
            FIRMWARE_PASSWORD_POLICY_VIOLATION = 0x5114,
            /// <summary> プロジェクト依存文言 </summary>
            FIRMWARE_UNMATCH_REINPUT_PASSWORD = 0x5115,

            //プロジェクト依存文言
            MU2_IMPORT_MAX_OVER = 0x5121,
            //プロジェクト依存文言
            MU2_IMPORT_DEVICE_TAG_MAX_OVER = 0x5122,
            //プロジェクト依存文言
            MU2_IMPORT_ACCESS_FIELD_MAX_OVER = 0x5123,
            //プロジェクト依存文言
            MU2_IMPORT_ACCESS_PARAM_MAX_OVER = 0x5124,
            //プロジェクト依存文言
            MU2_IMPORT_ANOTHER_TABLE_TYPE = 0x5125,
            /// <summary> プロジェクト依存文言 </summary>
            CSV_IMPORT_MAX_OVER = 0x5131,

            // プロジェクト依存文言 
            /// <summary> IPアドレスの値が不正です。 </summary>
            WRONG_IP_ADDRESS = 0x5141,
            // プロジェクト依存文言
            /// <summary> ODBC入力がありません。 </summary>
            DATA_SOURCE_NAME_EMPTY = 0x5142,
            /// <summary> プロジェクト依存文言 </summary>
            MES_IP_ADDRESS_EMPTY = 0x5143,
            /// <summary> プロジェクト依存文言 </summary>
            MES_SUBNETMASK_EMPTY = 0x5144,
            /// <summary> プロジェクト依存文言 </summary>
            WRONG_MES_IP_ADDRESS = 0x5145,
            /// <summary> プロジェクト依存文言 </summary>
            WRONG_MES_DEFAULT_GATEWAY = 0x5146,
            /// <summary> プロジェクト依存文言 </summary>
            WRONG_MES_SECONDARY_GATEWAY = 0x5147,
            /// <summary> プロジェクト依存文言 </summary>
            WRONG_MES_SUBNETMASK = 0x5148,
            /// <summary> プロジェクト依存文言 </summary>
            DISABLE_CH1_AND_CH2 = 0x5149,
            /// <summary> プロジェクト依存文言 </summary>
            IP_ADDRESS_EMPTY = 0x514A,
            /// <summary> プロジェクト依存文言 </summary>
            DEFAULT_GATEWAY_EMPTY = 0x514B,
            /// <summary> プロジェクト依存文言 </summary>
            DEFAULT_GATEWAY_CH1_UNSET = 0x514C,
            /// <summary> プロジェクト依存文言 </summary>
            DEFAULT_GATEWAY_CH2_UNSET = 0x514D,
            /// <summary> プロジェクト依存文言 </summary>
            DB_TABLE_EMPTY = 0x5151,
            /// <summary> プロジェクト依存文言 </summary>
            DB_PROCEDURE_EMPTY = 0x5152,
            /// <summary> プロジェクト依存文言 </summary>
            ACCESS_FIELD_EMPTY = 0x5153,
            /// <summary> プロジェクト依存文言 </summary>
            ACCESS_PARAMETER_EMPTY = 0x5154,
            /// <summary> プロジェクト依存文言 </summary>
            ACCESS_SERVER_EMPTY = 0x5155,
            /// <summary> プロジェクト依存文言 </summary>
            CANNOT_DELETE_DEVICE_NO1 = 0x5161,
            /// <summary> プロジェクト依存文言 </summary>
            SET_IO_ADDRESS_HEX10 = 0x5162,
            /// <summary> プロジェクト依存文言 </summary>
            LABEL_IMPORT_SOURCE_EMPTY = 0x5163,

            /// <summary> プロジェクトで使用する独自のエラーコード。戻り値を想定外のものだった場合に利用。</summary>
            UNIT_STATE_MES_NO_EVENT = 0x516A,
            /// <summary> プロジェクトで使用する独自のエラーコード。javaジョブアクション数超過。</summary>
            JOB_ACTION_NUMBER_OVER = 0x516B,
            /// <summary> プロジェクトで使用する独自のエラーコード。ジョブアクション欄に設定されているタグ名重複確認の警告メッセージ</summary>
            ACTION_NOT_UNIQUE_TAG_PASTE = 0x516C,
            /// <summary> プロジェクトで使用する独自のエラーコード。Javaアクションの確定時にタグ名重複した場合のエラー</summary>
            ACTION_NOT_UNIQUE_TAG_CHECKED = 0x516D,
            /// <summary> プロジェクト依存文言 </summary>
            DEVICE_TAG_NOT_SELECTED = 0x5171,
            /// <summary> プロジェクト依存文言 </summary>
            TAG_COMPONENT_NOT_SELECTED = 0x5172,
            /// <summary> プロジェクト依存文言 </summary>
            TAG_COMPONENT_EMPTY = 0x5173,
            /// <summary> プロジェクトで使用する独自のエラーコード。javaジョブローカル変数エリア文字列の列項目数の文字数制限数を超えた場合のエラーメッセージ。</summary>
            LOCAL_VARIABLE_EMPTY = 0x5181,
            /// <summary> プロジェクトで使用する独自のエラーコード。javaジョブグローバル変数エリア文字列の列項目数の文字数制限数を超えた場合のエラーメッセージ。</summary>
            GLOBAL_VARIABLE_EMPTY = 0x5182,
            /// <summary> プロジェクトで使用する独自のエラーコード。javaジョブローカル変数エリアのテキストボックス項目の文字数制限数超えた場合のエラーメッセージ。</summary>
            LOCAL_VARIABLE_SIZE_OVER = 0x5183,
            /// <summary> プロジェクトで使用する独自のエラーコード。javaジョブグローバル変数エリアのテキストボックス項目の文字数制限数超えた場合のエラーメッセージ。</summary>
            GLOBAL_VARIABLE_SIZE_OVER = 0x5184,
            /// プロジェクトで使用する独自のエラーコード。多列挿入の場合
            ACTION_NOT_ARRAY_TAG_PASTE_MULTI_INSERT = 0x5185,
            /// プロジェクトで使用する独自のエラーコード。多列挿入の場合
            ACTION_NOT_UNIQUE_TAG_PASTE_MULTI_INSERT = 0x5186,
            /// プロジェクトで使用する独自のエラーコード。多列挿入の場合
            ACTION_NOT_UNIQUE_TAG_CHECKED_MULTI_INSERT = 0x5187,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。保存先ファイルにドラッグアンドドロップで複数ファイルを保存しようとした場合のエラーメッセージ。</summary>
            MULTIPLE_FILE_DROP = 0x5191,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。保存先ファイルのパス文字数制限数を超えた場合のエラーメッセージ。</summary>
            SAVE_PATH_LENGTH_OVER = 0x5192,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。保存先ファイルに不正文字列(<,>,:,\"" ",|,?,*)が使用されている場合のエラーメッセージ。</summary>
            SAVE_PATH_CHAR_INVALID = 0x5193,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。エクスポート先ファイルパスの文字数制限数を超えた場合のエラーメッセージ。</summary>
            EXPORT_PATH_LENGTH_OVER = 0x5194,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。エクスポート先ファイルパスに不正文字列(<,>,:,\"" ",|,?,*)が使用されている場合のエラーメッセージ。</summary>
            EXPORT_PATH_CHAR_INVALID = 0x5195,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。取扱説明書が存在しない場合のエラーメッセージ。</summary>
            USERS_MANUAL_NOT_EXIST = 0x5196,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。CSVインポート先ファイルパスの文字数制限数を超えた場合のエラーメッセージ。</summary>
            CSV_IMPORT_PATH_LENGTH_OVER = 0x5197,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。CSVインポート先ファイルパスに不正文字列(<,>,:,\"" ",|,?,*)が使用されている場合のエラーメッセージ。</summary>
            CSV_IMPORT_PATH_CHAR_INVALID = 0x5198,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。エクスポート履歴先ファイルパスの文字数制限数を超えた場合のエラーメッセージ。</summary>
            EXPORT_HISTORY_PATH_LENGTH_OVER = 0x5199,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。エクスポート履歴先ファイルパスに不正文字列(<,>,:,\"" ",|,?,*)が使用されている場合のエラーメッセージ。</summary>
            EXPORT_HISTORY_PATH_CHAR_INVALID = 0x519A,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。詳細情報エクスポート先ファイルパスの文字数制限数を超えた場合のエラーメッセージ。</summary>
            EXPORT_DETAILED_PATH_LENGTH_OVER = 0x519B,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。詳細情報エクスポート先ファイルパスに不正文字列(<,>,:,\"" ",|,?,*)が使用されている場合のエラーメッセージ。</summary>
            EXPORT_DETAILED_PATH_CHAR_INVALID = 0x519C,
            // ドキュメント依存
            /// <summary> プロジェクトで使用する独自のエラーコード。MES連携JOBデバイス設定「External Communication設定」のIP入力欄がスペース記号または未入力。</summary>
            EXCOM_SERVER_EMPTY = 0x51A1,
            // プロジェクトで使用する独自のエラーコード。MES連携JOBデバイス設定「External Communication設定」のデータコマンド項目の文字数制限がされておらず数値以外が入力されpMesEventTimeSettingの実行引数指定で失敗した場合のエラーメッセージ。
            /// <summary> プロジェクト依存文言</summary>
            EXCOM_COMMAND_EMPTY = 0x51A2,
            // プロジェクトで使用する独自のエラーコード。登録情報「登録フィールド名」と「登録フィールドデータ」が未入力。
            /// <summary> プロジェクト依存文言</summary>
            ACCESS_FIELD_NOT_ASSIGN = 0x5501,
            // プロジェクトで使用する独自のエラーコード。登録情報「パラメータ名」と「パラメータデータ」が未入力。
            /// <summary> プロジェクト依存文言</summary>
            ACCESS_PARAMETER_NOT_ASSIGN = 0x5502,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。ODBC一覧から、指定したDSN名に該当するものが見つかりません。</summary>
            DATA_NOT_EXIST = 0x5503,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。貼り付けできません</summary>
            CANNOT_PASTE = 0x5504,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。データ解釈の定数宣言の書式が間違っている場合</summary>
            DATA_PARSE_WRONG_CONST_EXPRESSION = 0x5505,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。名称に不正な文字＠が設定されている場合のメッセージ。</summary>
            INVALID_NAME = 0x5506,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。ホスト名に不正な文字＠が設定されている場合のメッセージ。</summary>
            INVALID_HOST_NAME = 0x5507,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。名称が未入力の場合のメッセージ。</summary>
            EMPTY_NAME = 0x5508,
            // プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。DB情報に不正な文字＠が設定されている場合のメッセージ。</summary>
            INVALID_DB_INFO_NAME = 0x5509,
            // プロジェクトで使用する独自のエラーコード。登録フィールドの定義が記載されていない場合のメッセージ。
            /// <summary> プロジェクト依存文言</summary>
            ACCESS_FIELD_DATA_NOT_ASSIGN = 0x550A,
            // プロジェクトで使用する独自のエラーコード。更新パラメータの定義が記載されていない場合のメッセージ。
            /// <summary> プロジェクト依存文言</summary>
            ACCESS_PARAMETER_DATA_NOT_ASSIGN = 0x550B,
            //プロジェクト依存文言
            DBBROWSE_TABLE_EMPTY = 0x6206, // SQLエディタのテーブル情報:未入力。テーブルの文字数不正。
            //プロジェクト依存文言
            DBBROWSE_TABLE_OVER = 0x6207, // SQLエディタのテーブル情報:不正な文字数
            //プロジェクト依存文言
            DBBROWSE_FIELD_EMPTY = 0x6306, // SQLエディタのフィールド情報:未入力。フィールドの文字数不正。
            //プロジェクト依存文言
            DBBROWSE_FIELD_OVER = 0x6307, // SQLエディタのフィールド情報:不正な文字数
            //プロジェクト依存文言
            DBBROWSE_PROCEDURE_EMPTY = 0x6406, // SQLエディタのストアドプロシージャ名:未入力。ストアドプロシージャ名
            //プロジェクト依存文言
            DBBROWSE_PROCEDURE_OVER = 0x6407, // SQLエディタのストアドプロシージャ名:不正な文字数

            //プロジェクト依存文言
            /// <summary> プロジェクトで使用する独自のエラーコード。一覧解釈リスト名が使用されております。</summary>
            INVALID_LIST_NAME = 0x550C,

            /// <summary> 設定値が[255]秒から[86400]秒の範囲を超えません。 </summary>
            OUT_OF_RANGE_TRIGGER_TIMER = 0x5601,

            /// <summary> 設定値が[0]から[255]の範囲を超えません。 </summary>
            OUT_OF_RANGE_SRC_STN_NO = 0x5602,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_VIA_STN_NO = 0x5603,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_VIA_NET_NO = 0x5604,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DST_STN_NO = 0x5605,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DST_STN_NO_CCLINK = 0x5606,
            /// <summary> プロジェクトで使用する独自のエラーコード。ルートIOアドレス局番の値が[255]の範囲を超えません。</summary>
            OUT_OF_RANGE_DST_STN_NO_UNIT_NO_ROUTE = 0x5607,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DST_NET_NO = 0x5608,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DIFF_STN_NO = 0x5609,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DIFF_STN_NO_CCLINK = 0x560A,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_DIFF_NET_NO = 0x560B,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_TAG_ARRAY_SIZE = 0x560C,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_TAG_BLOCK_SIZE = 0x560D,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_SERVER_PORT_NO = 0x560E,
            /// <summary> プロジェクト依存文言 </summary>
            OUT_OF_RANGE_SERVER_TIMEOUT = 0x560F,
            /// <summary> プロジェクトで使用する独自のエラーコード。前処理HTTPヘッダの値が[0]から[4]の範囲を超えません。</summary>
            OUT_OF_RANGE_PRE_ROUTINE_NUMBER = 0x5610,
            /// <summary> プロジェクトで使用する独自のエラーコード。後処理の値が範囲外の場合のエラーメッセージ。</summary>
            OUT_OF_RANGE_POST_ROUTINE_NUMBER = 0x5611,
            /// <summary> プロジェクトで使用する独自のエラーコード。設定値が[0]から[255]秒の範囲を超えません。</summary>
            OUT_OF_RANGE_ACCESS_INTERVAL_SECOND = 0x5612,
            /// <summary> プロジェクトで使用する独自のエラーコード。設定値が[0]から[255]秒の範囲を超えません。</summary>
            OUT_OF_RANGE_ACCESS_INTERVAL_SECOND_CONTROLCPU = 0x5613,
            /// <summary> プロジェクトで使用する独自のエラーコード。設定値が[0]から[255]秒の範囲を超えません。</summary>
            OUT_OF_RANGE_ACCESS_INTERVAL_MILLISECOND = 0x5614,
            /// <summary> プロジェクトで使用する独自のエラーコード。データベース用バッファサイズが[8]から[1024]の範囲を超えません。</summary>
            OUT_OF_RANGE_DB_BUFFER_SIZE = 0x5615,
            /// <summary> プロジェクトで使用する独自のエラーコード。検索待機が[0]から[2,147,483,647]の範囲を超えません。</summary>
            OUT_OF_RANGE_SEARCH_WAIT_TIME = 0x5616,
            /// <summary> プロジェクトで使用する独自のエラーコード。文字列サイズが[8]から[64]の範囲を超えません。</summary>
            OUT_OF_RANGE_STRING_SIZE = 0x5617,
            /// <summary> プロジェクトで使用する独自のエラーコード。不正なDBタイプが選択されています</summary>
            INVALID_DB_TYPE = 0x5618,
            /// <summary> プロジェクトで使用する独自のエラーコード。入力値が不正です。</summary>
            OUT_OF_RANGE_DB_TIMEOUT = 0x5619,
            /// <summary> プロジェクトで使用する独自のエラーコード。入力値が不正です。</summary>
            INVALID_SERVICE_DB_NAME = 0x561A,
            /// <summary> プロジェクトで使用する独自のエラーコード。入力値が不正です。</summary>
            OUT_OF_RANGE_TAG_MEMORY_ARRAY_SIZE = 0x561B,
            /// <summary> プロジェクトで使用する独自のエラーコード。複数挿入の場合</summary>
            MULTIPLE_INSERT_OUT_OF_RANGE_TAG_ARRAY_SIZE = 0x561C,
            /// <summary> プロジェクトで使用する独自のエラーコード。複数挿入の場合</summary>
            MULTIPLE_INSERT_OUT_OF_RANGE_SQL_FIELD_RECORD_SIZE = 0x561D,
            /// <summary> プロジェクトで使用する独自のエラーコード。貼り付けた文字に不正文字が含まれている場合のメッセージ</summary>
            PASTED_STRING_ERROR = 0x5801,
            // 2017/11/02 タグ、タグ名監視機能 ハンドシェイク起動のみ監視対象のタグ差分監視設定時に装置シーケンス記述に∞0限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_SINGLE = 0x7001,

            // 2017/11/02 タグ、タグ名監視機能 ハンドシェイク起動のみ監視対象のタグ差分監視設定時に装置シーケンス記述に∞の0以上の数字以外設定限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_HNDSHK = 0x7002,

            // 2017/11/02 タグ、タグ名監視機能 条件起動のみ監視対象のタグ差分監視設定限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_ONLY_COND = 0x7003,

            // 2017/11/02 タグ、タグ名監視機能 定時起動以外オールタイムオン監視準備限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_FIXEDTIME_ALLTIMEON = 0x7004,

            // 2017/11/02 タグ、タグ名監視機能 定時起動が1秒単位以外の場合の設定限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_ISNOT_1SECDIFF = 0x7005,

            // 2017/11/02 タグ、タグ名監視機能 ユニット監視監視準備限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_UNITWATCH = 0x7006,

            // 2017/11/02 タグ、タグ名監視機能 定時起動が時刻設定の場合の設定限定
            /// <summary> プロジェクト依存文言 </summary>
            JOBTRG_COMB_CHGERR_FIXEDTIME_SETTIME = 0x7007
        }

        /// <summary>
        /// ErrSubCode is a separate type with a ushort base, distinct from ErrCode. Moving a value
        /// between the two needs an explicit cast, and an ErrCode above 0xFFFF would not fit into
        /// it.
        /// </summary>
        internal enum ErrSubCode : ushort
        {                        
             /// <summary>
             /// This is the only sub-code defined. Any other ushort cast to ErrSubCode is still a
             /// legal value but has no name, so ToString prints just the number.
             /// </summary>
             TRIGGER = 0x0110
        }

        #endregion

    }
}
