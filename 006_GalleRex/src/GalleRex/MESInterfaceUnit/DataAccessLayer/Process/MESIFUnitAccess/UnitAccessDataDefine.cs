/*
 * Describes the byte layouts exchanged with the unit: two enums of request codes, plus structs
 * that the interop marshaller turns into fixed byte images. Each code packs a group number from
 * bit 16 upward and a sub-number in the low 16 bits, so (0x01 << 16) + 0x01 is 0x00010001. Names
 * in both enums carry equal codes except in group 0x0C from ExecOneshot on. For example,
 * ExecOneshot is 0x000C0003 in FromUnit but 0x000C0002 in FromTool, so converting between the
 * enums by number picks a different member. Every struct is sequential with Pack = 1, so no
 * padding is inserted and explicit reserved fields hold later fields in place.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// FromUnit：データパケットのデータ開始位置
    /// </summary>
    enum FromUnit
    {
        /// プロジェクト(OpenGate_Control.xml)の読込
        ReadProject             = ( 0x01 << 16 )
                                + ( 0x00 ),

        /// プロジェクト(OpenGate_Control.xml)の書込
        WriteProject            = ( 0x01 << 16 )
                                + ( 0x01 ),

        /// プロジェクト(OpenGate_Control.xml)の照合
        VerifyProject           = ( 0x01 << 16 )
                                + ( 0x02 ),

        /// Unit診断情報の取得
        DiagnosisUnit           = ( 0x02 << 16 )
                                + ( 0x00 ),

        /// Unitボリューム制御停止
        StopUnitBehavior        = ( 0x02 << 16 )
                                + ( 0x01 ),

        /// Unitボリューム制御開始
        StartUnitBehavior       = ( 0x02 << 16 )
                                + ( 0x02 ),

        /// Unitプロジェクト（リモート更新）
        UpdateUnitProject       = ( 0x02 << 16 )
                                + ( 0x03 ),

        /// Unitエラー情報のクリア
        ClearErrorInfo          = ( 0x02 << 16 )
                                + ( 0x04 ),

        /// エラーログの取出
        GetErrorLog             = ( 0x02 << 16 )
                                + ( 0x05 ),

        /// エラーログのクリア
        ClearErrorLog           = ( 0x02 << 16 )
                                + ( 0x06 ),

        /// 更新状況の取得
        GetUpdateStatus         = ( 0x02 << 16 )
                                + ( 0x07 ),

        /// 実行状況(ジョブ(JOB))情報の取得
        DiagnosisJob            = ( 0x03 << 16 )
                                + ( 0x00 ),

        /// イベントログの取出
        GetEventLog             = ( 0x03 << 16 )
                                + ( 0x01 ),

        /// イベントログのクリア
        ClearEventLog           = ( 0x03 << 16 )
                                + ( 0x02 ),

        /// 装置実行時刻の取得
        GetDeviceTime           = ( 0x03 << 16 )
                                + ( 0x03 ),

        /// 装置実行時刻のクリア
        ClearDeviceTime         = ( 0x03 << 16 )
                                + ( 0x04 ),

        /// サーバー実行時刻の取得
        GetServerTime           = ( 0x03 << 16 )
                                + ( 0x05 ),

        /// サーバー実行時刻のクリア
        ClearServerTime         = ( 0x03 << 16 )
                                + ( 0x06 ),

        /// 動作設定情報の更新
        SetTestSetting          = ( 0x03 << 16 )
                                + ( 0x07 ),

        /// 動作設定情報の取得
        GetTestSetting          = ( 0x03 << 16 )
                                + ( 0x08 ),

        /// 故障履歴の取出
        GetFailLog              = ( 0x03 << 16 )
                                + ( 0x09 ),

        /// 故障履歴のクリア
        ClearFailLog            = ( 0x03 << 16 )
                                + ( 0x0A ),

        /// 外部機器毎性能データ診断情報の取得
        DiagnosisServer         = ( 0x04 << 16 )
                                + ( 0x00 ),

        /// 装置単位プロセス情報の取得
        DiagnosisDevice         = ( 0x05 << 16 )
                                + ( 0x00 ),

        /// DBバッファ情報の取得
        DiagnosisDBBuf          = ( 0x06 << 16 )
                                + ( 0x00 ),

        /// DBバッファ日付再送開始命令の発行
        OperateDBBufResend      = ( 0x06 << 16 )
                                + ( 0x01 ),

        /// DBバッファストレージ停止命令の発行
        OperateDBBufStop        = ( 0x06 << 16 )
                                + ( 0x02 ),

        /// DBバッファクリア命令の発行
        OperateDBBufClear       = ( 0x06 << 16 )
                                + ( 0x03 ),

        /// DBバッファ情報のクリア
        ClearDBBufInfo          = ( 0x06 << 16 )
                                + ( 0x04 ),

        /// TRGバッファ情報の取得
        GetTRGBufInfo           = ( 0x07 << 16 )
                                + ( 0x00 ),

        /// TRGバッファ情報のクリア
        ClearTRGBufInfo         = ( 0x07 << 16 )
                                + ( 0x01 ),

        /// UL/LEDの生存確認(未サポート)
        DiagnosisLED            = ( 0x08 << 16 )
                                + ( 0x00 ),

        /// UL/I/Oの状態取得(未サポート)
        DiagnosisIO             = ( 0x08 << 16 )
                                + ( 0x01 ),

        /// SDカード診断情報の取得
        DiagnosisSD             = ( 0x09 << 16 )
                                + ( 0x00 ),

        /// SDカード操作
        OperateSDMemory         = ( 0x09 << 16 )
                                + ( 0x01 ),

        /// Unit型名と製造番号、及びバージョンの取得
        GetProductInfo          = ( 0x0A << 16 )
                                + ( 0x00 ),

        /// 認証IDと認証時刻取得
        GetAuthentication       = ( 0x0B << 16 )
                                + ( 0x00 ),

        /// 認証ID削除
        ClearAuthentication     = ( 0x0B << 16 )
                                + ( 0x01 ),

        /// 進捗情報の取得
        GetProgress             = ( 0x0C << 16 )
                                + ( 0x00 ),

        /// 表示情報の取得
        GetDisplayInfo          = ( 0x0C << 16 )
                                + ( 0x01 ),

        /// ワンショット処理準備
        ExecOneshotPrep         = ( 0x0C << 16 )
                                + ( 0x02 ),

        /// ワンショット処理（プロジェクト送信＋テスト実施）
        ExecOneshot             = ( 0x0C << 16 )
                                + ( 0x03 ),

        /// ワンショットログの取出
        GetOneshotLog           = ( 0x0C << 16 )
                                + ( 0x04 ),

        /// ワンショット実行要求中断
        CancelRequest           = ( 0x0C << 16 )
                                + ( 0x05 ),

        /// 装置間通信テスト結果取得
        CommuTest_Device        = ( 0x0C << 16 )
                                + ( 0x06 ),

        /// 外部機器通信テスト結果取得
        CommuTest_Server        = ( 0x0C << 16 )
                                + ( 0x07 ),

        /// DB情報　テーブル情報取得
        GetDBTableInfo          = ( 0x0C << 16 )
                                + ( 0x08 ),

        /// DB情報　フィールド情報取得
        GetDBFieldInfo          = ( 0x0C << 16 )
                                + ( 0x09 ),

        /// DB情報　プロシージャ情報取得
        GetDBProcedureInfo      = ( 0x0C << 16 )
                                + ( 0x0A ),

        /// DB情報　プロシージャパラメータ情報取得
        GetDBProcParamInfo      = ( 0x0C << 16 )
                                + ( 0x0B ),

        /// FW更新情報
        FwUpdate_Info           = ( 0x0D << 16 )
                                + ( 0x00 ),

        /// FW更新禁止
        FwUpdate_Prohibition    = ( 0x0D << 16 )
                                + ( 0x01 ),

        /// FW更新解除
        FwUpdate_Release        = ( 0x0D << 16 )
                                + ( 0x02 ),

        /// OPDインストール要求
        Rallevik_INSTALL             = ( 0x0E << 16 )
                                + ( 0x00 ),

        /// OPDアンインストール要求
        Rallevik_UNINSTALL           = ( 0x0E << 16 )
                                + ( 0x01 ),

        /// OPD仮登録要求
        Rallevik_TEMPREGIST          = ( 0x0E << 16 )
                                + ( 0x02 ),

        /// OPDライセンス登録要求
        Rallevik_REGISTLICENSE       = ( 0x0E << 16 )
                                + ( 0x03 ),

        /// OPDライセンス削除要求
        Rallevik_DELETELICENSE       = ( 0x0E << 16 )
                                + ( 0x04 ),

        /// OPD情報取得要求
        Rallevik_GET_OPDINFO         = ( 0x0E << 16 )
                                + ( 0x05 ),

        /// Unit時刻取得要求
        Rallevik_GET_UNITDATETIME    = ( 0x0E << 16 )
                                + ( 0x07 ),

        /// OPDのMESIFディスパッチャー要求
        Rallevik_COMTEST_RALLEVIK         = ( 0x0E << 16 )
                                + ( 0x06 ),
    }

    /// <summary>
    /// FromTool：データパケットのデータ開始位置
    /// </summary>
    enum FromTool
    {
        /// プロジェクト(OpenGate_Control.xml)の読込
        ReadProject             = ( 0x01 << 16 )
                                + ( 0x00 ),

        /// プロジェクト(OpenGate_Control.xml)の書込
        WriteProject            = ( 0x01 << 16 )
                                + ( 0x01 ),

        /// プロジェクト(OpenGate_Control.xml)の照合
        VerifyProject           = ( 0x01 << 16 )
                                + ( 0x02 ),

        /// Unit診断情報の取得
        DiagnosisUnit           = ( 0x02 << 16 )
                                + ( 0x00 ),

        /// Unitボリューム制御停止
        StopUnitBehavior        = ( 0x02 << 16 )
                                + ( 0x01 ),

        /// Unitボリューム制御開始
        StartUnitBehavior       = ( 0x02 << 16 )
                                + ( 0x02 ),

        /// Unitプロジェクト（リモート更新）
        UpdateUnitProject       = ( 0x02 << 16 )
                                + ( 0x03 ),

        /// Unitエラー情報のクリア
        ClearErrorInfo          = ( 0x02 << 16 )
                                + ( 0x04 ),

        /// エラーログの取出
        GetErrorLog             = ( 0x02 << 16 )
                                + ( 0x05 ),

        /// エラーログのクリア
        ClearErrorLog           = ( 0x02 << 16 )
                                + ( 0x06 ),

        /// 実行状況(ジョブ(JOB))情報の取得
        DiagnosisJob            = ( 0x03 << 16 )
                                + ( 0x00 ),

        /// イベントログの取出
        GetEventLog             = ( 0x03 << 16 )
                                + ( 0x01 ),

        /// イベントログのクリア
        ClearEventLog           = ( 0x03 << 16 )
                                + ( 0x02 ),

        /// 装置実行時刻の取得
        GetDeviceTime           = ( 0x03 << 16 )
                                + ( 0x03 ),

        /// 装置実行時刻のクリア
        ClearDeviceTime         = ( 0x03 << 16 )
                                + ( 0x04 ),

        /// サーバー実行時刻の取得
        GetServerTime           = ( 0x03 << 16 )
                                + ( 0x05 ),

        /// サーバー実行時刻のクリア
        ClearServerTime         = ( 0x03 << 16 )
                                + ( 0x06 ),

        /// 動作設定情報の更新
        SetTestSetting          = ( 0x03 << 16 )
                                + ( 0x07 ),

        /// 動作設定情報の取得
        GetTestSetting          = ( 0x03 << 16 )
                                + ( 0x08 ),

        /// 故障履歴の取出
        GetFailLog              = ( 0x03 << 16 )
                                + ( 0x09 ),

        /// 故障履歴のクリア
        ClearFailLog            = ( 0x03 << 16 )
                                + ( 0x0A ),

        /// 外部機器毎性能データ診断情報の取得
        DiagnosisServer         = ( 0x04 << 16 )
                                + ( 0x00 ),

        /// 装置単位プロセス情報の取得
        DiagnosisDevice         = ( 0x05 << 16 )
                                + ( 0x00 ),

        /// DBバッファ情報の取得
        DiagnosisDBBuf          = ( 0x06 << 16 )
                                + ( 0x00 ),

        /// DBバッファ日付再送開始命令の発行
        OperateDBBufResend      = ( 0x06 << 16 )
                                + ( 0x01 ),

        /// DBバッファストレージ停止命令の発行
        OperateDBBufStop        = ( 0x06 << 16 )
                                + ( 0x02 ),

        /// DBバッファクリア命令の発行
        OperateDBBufClear       = ( 0x06 << 16 )
                                + ( 0x03 ),

        /// DBバッファ情報のクリア
        ClearDBBufInfo          = ( 0x06 << 16 )
                                + ( 0x04 ),

        /// TRGバッファ情報の取得
        GetTRGBufInfo           = ( 0x07 << 16 )
                                + ( 0x00 ),

        /// TRGバッファ情報のクリア
        ClearTRGBufInfo         = ( 0x07 << 16 )
                                + ( 0x01 ),

        /// UL/LEDの生存確認(未サポート)
        DiagnosisLED            = ( 0x08 << 16 )
                                + ( 0x00 ),

        /// UL/I/Oの状態取得(未サポート)
        DiagnosisIO             = ( 0x08 << 16 )
                                + ( 0x01 ),

        /// SDカード診断情報の取得
        DiagnosisSD             = ( 0x09 << 16 )
                                + ( 0x00 ),

        /// SDカード操作
        OperateSDMemory         = ( 0x09 << 16 )
                                + ( 0x01 ),

        /// Unit型名と製造番号、及びバージョンの取得
        GetProductInfo          = ( 0x0A << 16 )
                                + ( 0x00 ),

        /// 認証IDと認証時刻取得
        GetAuthentication       = ( 0x0B << 16 )
                                + ( 0x00 ),

        /// 認証ID削除
        ClearAuthentication     = ( 0x0B << 16 )
                                + ( 0x01 ),

        /// 進捗情報の取得
        GetProgress             = ( 0x0C << 16 )
                                + ( 0x00 ),

        /// 表示情報の取得
        GetDisplayInfo          = ( 0x0C << 16 )
                                + ( 0x01 ),

        /// ワンショット処理（プロジェクト送信＋テスト実施）
        ExecOneshot             = ( 0x0C << 16 )
                                + ( 0x02 ),

        /// ワンショット実行要求中断
        CancelRequest           = ( 0x0C << 16 )
                                + ( 0x03 ),

        /// 装置間通信テスト結果取得
        CommuTest_Device        = ( 0x0C << 16 )
                                + ( 0x04 ),

        /// 外部機器通信テスト結果取得
        CommuTest_Server        = ( 0x0C << 16 )
                                + ( 0x05 ),

        /// DB情報　テーブル情報取得
        GetDBTableInfo          = ( 0x0C << 16 )
                                + ( 0x06 ),

        /// DB情報　フィールド情報取得
        GetDBFieldInfo          = ( 0x0C << 16 )
                                + ( 0x07 ),

        /// DB情報　プロシージャ情報取得
        GetDBProcedureInfo      = ( 0x0C << 16 )
                                + ( 0x08 ),

        /// DB情報　プロシージャパラメータ情報取得
        GetDBProcParamInfo      = ( 0x0C << 16 )
                                + ( 0x09 ),

        /// FW更新情報
        FwUpdate_Info           = ( 0x0D << 16 )
                                + ( 0x00 ),

        /// FW更新禁止
        FwUpdate_Prohibition    = ( 0x0D << 16 )
                                + ( 0x01 ),

        /// FW更新解除
        FwUpdate_Release        = ( 0x0D << 16 )
                                + ( 0x02 ),

        /// OPDインストール要求
        Rallevik_INSTALL             = ( 0x0E << 16 )
                                + ( 0x00 ),

        /// OPDアンインストール要求
        Rallevik_UNINSTALL           = ( 0x0E << 16 )
                                + ( 0x01 ),

        /// OPD仮登録要求
        Rallevik_TEMPREGIST          = ( 0x0E << 16 )
                                + ( 0x02 ),

        /// OPDライセンス登録要求
        Rallevik_REGISTLICENSE       = ( 0x0E << 16 )
                                + ( 0x03 ),

        /// OPDライセンス削除要求
        Rallevik_DELETELICENSE       = ( 0x0E << 16 )
                                + ( 0x04 ),

        /// OPD情報取得要求
        Rallevik_GET_OPDINFO         = ( 0x0E << 16 )
                                + ( 0x05 ),

        /// Unit時刻取得要求
        Rallevik_GET_UNITDATETIME    = ( 0x0E << 16 )
                                + ( 0x07 ),

        /// OPDのMESIFディスパッチャー
        Rallevik_COMTEST_RALLEVIK         = ( 0x0E << 16 )
                                + ( 0x06 ),
    }

    #region -----構造体-----

    /// <summary>
    /// 認証応答要求通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetAuthenticationRequest
    {
        /// ユーザーIDの文字列のサイズ
        internal ushort         sizeOfUser;

        /// ユーザーID（文字列）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 254)]
        internal byte[]         user;

        /// パスワードの文字列のサイズ
        internal ushort         sizeOfPasswd;

        /// パスワード（文字列）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 254)]
        internal byte[]         password;
    }

    /// <summary>
    /// 認証応答情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct AuthenticationInfo
    {
        /// 認証ID
        internal uint           authenticationID;

        /// 認証時刻（秒）
        internal uint           authenticationTime;

        /// 認証時刻（ナノ秒）
        internal int            authenticationNano;
    }

    /// <summary>
    /// 認証応答要求通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetAuthenticationResponse
    {
        /// 認証情報
        internal AuthenticationInfo   authentication;
    }

    #region Unit診断応答データ定義

    /// <summary>
    /// エラーログの取出、テスト中断用エラー時刻情報定義
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ErrorTimeInfo
    {
        /// オフセット
        internal byte offset;
                     
        /// Reserved   
        private byte rsv_01_1byte;
                     
        /// 年下2桁
        internal byte yearLow;
                     
        /// 月         
        internal byte month;
                     
        /// 日         
        internal byte day;
                     
        /// 時刻       
        internal byte hour;
                     
        /// 分         
        internal byte minute;
                     
        /// 秒         
        internal byte second;
                     
        /// 曜日       
        internal byte dayOfWeek;
                     
        /// 年上2桁    
        internal byte yearHigh;
                     
        /// ミリ秒上1桁
        internal byte milliHigh;
                     
        /// ミリ秒下2桁
        internal byte milliLow;
                     
        /// μs上2桁   
        internal byte microHigh;
                     
        /// μs下2桁   
        internal byte microLow;
                     
        /// ns上2桁    
        internal byte nanoHigh;
                     
        /// ns下2桁    
        internal byte nanoLow;        
    };

    /// <summary>
    /// エラーログの取出、テスト中断用エラー詳細情報定義
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ErrorDetailInfo
    {
        //----- 固定情報 -----

        /// Byte数
        internal ushort     size;         

        /// データ切り分け情報
        internal ushort     type;         

        /// Reserved
        private ushort      rsv_01_2byte; 

        /// データ有効／無効情報
        internal ushort     enablebit;    

        //----- 可変情報 -----

        /// データ
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
        internal ushort     []data;
    };

    /// <summary>
    /// Device performance is two PerformanceInfo blocks, trigger then job. Their order is part of
    /// the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DevicePerformanceInfo
    {
        /// トリガー情報の情報
        internal PerformanceInfo TriggerData;
        
        /// ジョブ情報の情報
        internal PerformanceInfo JobData;
    }

    /// <summary>
    /// サーバー性能情報クリア要求通信データ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ClearPeakServerRequest
    {
        /// 種別
        internal byte type;

        /// 対象
        internal byte target;

        /// Reserved
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] rsv_01_2byte;
    }

    /// <summary>
    /// 装置性能情報クリア要求通信データ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ClearPeakDeviceRequest
    {
        /// 種別
        internal byte type;

        /// サブ種別
        internal byte sub;

        /// 対象
        internal byte target;

        /// Reserved
        private byte rsv_01_1byte;
    }

    /// <summary>
    /// プロジェクト(OpenGate_Control.xml)の取り込みログ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FileNameInfo
    {
        /// 大分類、小分類
        internal uint type; 

        /// ファイル名のバイト数
        internal ushort sizeOfName;     

        /// ファイル名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        internal byte[] name;   
    }

    /// <summary>
    /// 処理中断要求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CancelProcessRequest
    {
        /// 動作モード情報
        internal ProcessModeInfo processMode;

        /// 準備ID
        internal ulong prepareID;
    }

    /// <summary>
    /// 動作設定情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeTestSettingInfo
    {
        /// ジョブID
        internal byte jobID;

        /// ジョブ開始禁止
        internal byte inhibitJob;

        /// 稼働ログ出力
        internal byte outputRunningLog;

        /// 稼働ログ(詳細)出力
        internal byte outputDetailLog;

        /// 装置間通信出力
        internal byte inhibitOutputDevice;

        /// DB(TRGバッファ)保存
        internal byte inhibitOutputDB;

        /// Reserved__Area
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;
    }

    /// <summary>
    /// 動作設定-設定情報更新の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeTestSettingRequest
    {
        /// 動作設定情報
        internal ChangeTestSettingInfo testSetting;
    }

    /// <summary>
    /// 動作設定-設定情報取得の通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeTestSettingResponse
    {
        /// 動作設定情報
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        internal ChangeTestSettingInfo[] testSetting;
    }

    /// <summary>
    /// 装置間通信テスト結果取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommuTestDeviceRequest
    {
        /// 装置間通信種別
        internal byte deviceType;

        /// 多段構成か
        internal byte multiCPU;

        /// 単一ネットワークか
        internal byte singleNetwork;

        /// 送信側ユニットの種類
        internal byte srcUnitType;

        /// 送信側入出力先頭番号
        internal ushort srcIOAddress;

        /// 間接通信
        internal byte viaSetting;

        /// 送信側局番号
        internal byte srcStationNum;

        /// 中継装置のIP
        internal uint viaIPAddress;

        /// 受信側ユニットの種類
        internal byte dstUnitType;

        /// 中継装置局番
        internal byte viaStationNum;

        /// 中継装置ネットワーク番号
        internal byte viaNetworkNum;

        /// 中継装置ユニットの種類
        internal byte viaUnitType;

        /// 受信側のIP
        internal uint dstIPAddress;

        /// 受信側ネットワーク番号
        internal byte dstNetworkNum;

        /// 受信側局番号
        internal byte dstStationNum;

        /// 上位と下位では別NWに繋がっている
        internal byte diffNetwork;

        /// [下位]送信側ユニットの種類
        internal byte diffSrcUnitType;

        /// [下位]送信側入出力先頭番号
        internal ushort diffSrcIOAddress;

        /// [下位]受信側ユニットの種類
        internal byte diffDstUnitType;

        /// [下位]受信側ネットワーク番号
        internal byte diffDstNetworkNum;

        /// [下位]受信側局番号
        internal byte diffDstStationNum;

        /// reserved
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] padding1;
    }

    /// <summary>
    /// 装置間通信テスト結果取得の通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommuTestResponse
    {
        /// 装置間通信テスト結果情報
        internal uint result;

        /// SLMP受信結果
        internal ushort errorCode;

        /// <summary>
        /// These two pad bytes sit at offsets 6 and 7, after the 4-byte result and the 2-byte
        /// errorCode, so detailCode starts at 8 and the struct is 12 bytes. With Pack = 1 nothing
        /// is inserted automatically. Without this field, detailCode would move to offset 6 and the
        /// struct would shrink to 10 bytes. The field has no access modifier, so it is private to
        /// the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;

        /// 装置間通信テストエラー詳細情報
        internal uint detailCode;
    }

    /// <summary>
    /// 外部機器通信テスト結果取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommuTestServerRequest
    {
        /// IPアドレス
        internal uint IPAddress;

        /// サーバ種別
        internal byte serverType;

        /// タイムアウト
        internal byte timeout;

        /// ポート番号
        internal ushort port;

        /// DB種別
        internal ushort DBType;
        
        /// パディング
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;

        /// 外部機器通信テスト時のID(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] userName;

        /// 外部機器通信テスト時のパスワード(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] password;

        /// 外部機器通信テスト時のDB名(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] dataSourceName;

        /// パディング
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding2;
    }

    /// <summary>
    /// 外部機器通信テスト結果取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommuTestServerRequest_SubVer4
    {
        /// IPアドレス
        internal uint IPAddress;

        /// サーバ種別
        internal byte serverType;

        /// タイムアウト
        internal byte timeout;

        /// ポート番号
        internal ushort port;

        /// 外部機器通信テストのアクセス種別
        internal byte accessType;

        /// <summary>
        /// Three pad bytes at offsets 9 to 11 follow the 1-byte accessType at 8, putting DBType at
        /// 12. The full layout is IPAddress 0-3, serverType 4, timeout 5, port 6-7, accessType 8,
        /// pad 9-11, DBType 12-13, DBtimeout 14-15, userName 16-103, password 104-191,
        /// dataSourceName 192-257 and padding2 258-259, for 260 bytes. GetCommuTestServerRequest
        /// puts DBType at 8 and totals 256, so the two layouts are not interchangeable. The three
        /// DB info requests below begin with this same 260-byte prefix.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] padding1;

        /// DB種別
        internal ushort DBType;

        /// 外部機器通信テスト用のDBタイムアウト時間
        internal ushort DBtimeout;
        
        /// 外部機器通信テスト時のID(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] userName;

        /// 外部機器通信テスト時のパスワード(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] password;

        /// 外部機器通信テスト時のDB名(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] dataSourceName;

        /// パディング
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding2;
    }

    /// <summary>
    /// Header of a detail log record: a 4-byte sizeOfDetail, an inline UnitTimeInfo block, then
    /// four single bytes. UnitTimeInfo is embedded by value, so its marshalled size decides where
    /// logTypeID, the reserved byte, jobID and Result fall. The total is 8 bytes plus that size.
    /// This struct contains no array fields, so its whole image is made of plain value fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DetailLogSummaryInfo
    {
        /// <summary>
        /// Unsigned 32-bit value occupying offsets 0 to 3. As a uint it cannot go negative, unlike
        /// the int counters in DetailLogDBComActionInfo, so values up to 4,294,967,295 read back as
        /// they are.
        /// </summary>
        internal uint sizeOfDetail;

        /// <summary>
        /// UnitTimeInfo is a struct field, so its bytes are copied inline starting at offset 4
        /// rather than held by reference. Any change to UnitTimeInfo's layout moves every field
        /// declared after it here.
        /// </summary>
        internal UnitTimeInfo unitTime;

        /// <summary>
        /// First of the four 1-byte fields that directly follow the time block, at offset 4 plus
        /// the size of UnitTimeInfo.
        /// </summary>
        internal byte logTypeID;

        /// <summary>
        /// Reserved byte that keeps jobID two bytes after logTypeID. Unlike most reserved fields in
        /// this file it is internal, so code elsewhere in the assembly can read or set it.
        /// </summary>
        internal byte rsv_01_1byte;

        /// <summary>
        /// A single byte, so it carries values 0 to 255. jobID has the same 1-byte width in
        /// ChangeTestSettingInfo and DetailLogActionSummaryInfo.
        /// </summary>
        internal byte jobID;

        /// 結果
        internal byte Result;
    };

    /// <summary>
    /// Six-byte action summary: jobID at 0, a reserved byte at 1, actionID at 2, actionResult at 3,
    /// and two reserved bytes at 4 and 5. Pack = 1 keeps the size at 6 with no rounding to a 4-byte
    /// boundary, so consecutive records would sit 6 bytes apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DetailLogActionSummaryInfo
    {
        /// <summary>
        /// Offset 0, one byte, so a job number above 255 cannot be carried in this record.
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// Declared with no access modifier, so it is private and nothing outside the struct can
        /// set it. Its purpose in the layout is to place actionID at offset 2.
        /// </summary>
        byte rsv_01_1byte;

        /// <summary>
        /// Offset 2, a single byte placed directly after the reserved byte.
        /// </summary>
        internal byte actionID;

        /// <summary>
        /// Offset 3, a single byte read directly after actionID.
        /// </summary>
        internal byte actionResult;

        /// <summary>
        /// Two trailing reserved bytes at offsets 4 and 5 bring the struct to 6 bytes. As a
        /// ByValArray they are marshalled inline as bytes, not as a pointer to an array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_02_2byte;
    }


    /// <summary>
    /// Three signed 32-bit counters at offsets 0, 4 and 8, 12 bytes in all, with no reserved space
    /// between or after them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DetailLogDBComActionInfo
    {
        /// <summary>
        /// Signed int at offsets 0 to 3. Because it is an int, a value of 0x80000000 or more in the
        /// image reads back as negative.
        /// </summary>
        internal int numberOfRequest;

        /// <summary>
        /// Signed int at offsets 4 to 7, under the same sign rule as numberOfRequest.
        /// </summary>
        internal int numberOfTarget;

        /// <summary>
        /// Signed int at offsets 8 to 11, the last bytes of the struct.
        /// </summary>
        internal int numberOfGet;
    }

    /// <summary>
    /// DB情報テーブル情報取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBFieldInfoRequest
    {
        /// IPアドレス
        internal uint IPAddress;

        /// サーバ種別
        internal byte serverType;

        /// タイムアウト
        internal byte timeout;

        /// ポート番号
        internal ushort port;

        /// 外部機器通信テストのアクセス種別
        internal byte accessType;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        internal byte[] rsv_01_3byte;

        /// DB種別
        internal ushort DBType;

        /// 外部機器通信テスト用のDBタイムアウト時間
        internal ushort DBtimeout;
        
        /// 外部機器通信テスト時のID(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] userName;

        /// 外部機器通信テスト時のパスワード(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] password;

        /// 外部機器通信テスト時のDB名(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] dataSourceName;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_02_2byte;

        /// テーブル名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] DBTableName;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_03_2byte;
    }

    /// <summary>
    /// DB情報テーブル情報取得の通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBFieldInfoResponse
    {
        /// 最大情報数オーバーフラグ
        internal byte isOverRecordNum;

        /// 使用しない
        internal byte rsv_01_1byte;

        /// フィールド情報の個数
        internal ushort numberOfFieldInfo;  
    }

    /// <summary>
    /// One field entry of 68 bytes: a 66-byte name, a 1-byte dataType at offset 66 and a reserved
    /// byte at 67. The 66-byte name width matches the DBTableName buffer in GetDBFieldInfoRequest
    /// and the names in DBTableName, DBProcedureName and DBProcParamInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBFieldInfo
    {
        /// <summary>
        /// SizeConst fixes the buffer at 66 bytes in the image. This struct has no length field of
        /// its own, unlike FileNameInfo with its sizeOfName, so the name's length has to come from
        /// the bytes themselves.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] name;
        /// <summary>
        /// Offset 66, one byte, directly after the name buffer.
        /// </summary>
        internal byte dataType;
        /// <summary>
        /// Reserved byte at offset 67 that rounds the entry to 68 bytes. DBProcParamInfo uses this
        /// same position for ioType instead.
        /// </summary>
        internal byte rsv_01_1byte;
    }
    
    /// <summary>
    /// DB情報プロシージャ情報取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBProcedureInfoRequest
    {
        /// IPアドレス
        internal uint IPAddress;

        /// サーバ種別
        internal byte serverType;

        /// タイムアウト
        internal byte timeout;

        /// ポート番号
        internal ushort port;

        /// 外部機器通信テストのアクセス種別
        internal byte accessType;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        internal byte[] rsv_01_3byte;

        /// DB種別
        internal ushort DBType;

        /// 外部機器通信テスト用のDBタイムアウト時間
        internal ushort DBtimeout;
        
        /// 外部機器通信テスト時のID(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] userName;

        /// 外部機器通信テスト時のパスワード(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] password;

        /// 外部機器通信テスト時のDB名(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] dataSourceName;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_02_2byte;
    }

    /// <summary>
    /// Table name entry of 68 bytes: 66 name bytes followed by 2 reserved bytes. Its layout is byte
    /// for byte the same as DBProcedureName.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBTableName
    {
        /// <summary>
        /// Offsets 0 to 65; the two reserved bytes follow at 66 and 67 to complete the entry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] name;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_01_2byte;
    }

    /// <summary>
    /// Same 68-byte layout as DBTableName but a separate type, so a change to one does not carry
    /// over to the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBProcedureName
    {
        /// <summary>
        /// Same 66-byte width as the DBProcedureName buffer inside GetDBProcParamInfoRequest. The
        /// entry ends with 2 reserved bytes at 66 and 67.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] name;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_01_2byte;
    }

    /// <summary>
    /// DB情報プロシージャパラメータ情報取得の通信サイズ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBProcParamInfoRequest
    {
        /// IPアドレス
        internal uint IPAddress;

        /// サーバ種別
        internal byte serverType;

        /// タイムアウト
        internal byte timeout;

        /// ポート番号
        internal ushort port;

        /// 外部機器通信テストのアクセス種別
        internal byte accessType;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        internal byte[] rsv_01_3byte;

        /// DB種別
        internal ushort DBType;

        /// 外部機器通信テスト用のDBタイムアウト時間
        internal ushort DBtimeout;
        
        /// 外部機器通信テスト時のID(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] userName;

        /// 外部機器通信テスト時のパスワード(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        internal byte[] password;

        /// 外部機器通信テスト時のDB名(使用しない場合はNULL)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] dataSourceName;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_02_2byte;

        /// プロシージャ名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] DBProcedureName;

        /// 使用しない
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        internal byte[] rsv_03_2byte;
    }

    /// <summary>
    /// DB情報プロシージャパラメータ情報取得の通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBProcParamInfoResponse
    {
        /// 最大情報数オーバーフラグ
        internal byte isOverRecordNum;

        /// サポートしないデータ型のパラメータがある
        internal byte isUnsupportDataType;

        /// プロシージャパラメータ情報の個数
        internal ushort numberOfProcParamInfo;  
    }

    /// <summary>
    /// Parameter entry of 68 bytes: a 66-byte name, dataType at 66 and ioType at 67. It is the same
    /// size as DBFieldInfo but uses the last byte for ioType rather than leaving it reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBProcParamInfo
    {
        /// <summary>
        /// Offsets 0 to 65, fixed by SizeConst. There is no separate length field, as in
        /// DBFieldInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        internal byte[] name;
        /// <summary>
        /// Offset 66, one byte, the same position dataType has in DBFieldInfo.
        /// </summary>
        internal byte dataType;
        /// <summary>
        /// Offset 67, one byte. The entry has no trailing reserved space, so adding a field would
        /// change its 68-byte size.
        /// </summary>
        internal byte ioType;
    }
    
#region- - - - - DBバッファ -- -- - - - -
    /// <summary>
    /// DBバッファ診断応答通信サイズ定義
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBBufferDiagnosisResponse
    {
        /// DBバッファ情報
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        internal DBBufferDiagnosisInfo[] dbBufInfo;
    }

    /// <summary>
    /// DBバッファ要求通信データ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBBufferOperationRequest
    {
        /// 対象の転送先
        internal byte target;

        /// Padding
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
        private byte[] rsv_01_2byte;
    }

    /// <summary>
    /// DBバッファ情報クリア要求通信データ定義
    /// （ツールで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ClearPeakDBBufferRequest
    {
        /// 対象の転送先
        internal byte target;

        /// 種別
        internal byte type;

        /// Reserved
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        private byte[] rsv_01_2byte;
    }

    /// <summary>
    /// DBバッファ診断応答通信データ定義(データ部分)
    /// （Unitで使用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DBBufferDiagnosisInfo
    {
        /// 有効フラグ
        internal ushort isEnable;
        
        /// Reserved
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        private byte[] rsv_01_2byte;
        
        /// 現在件数
        internal uint currentNum;

        /// 件数ピーク値
        internal uint peakNum;

        /// バッファ使用量
        internal uint currentSize;

        /// バッファ使用量ピーク値
        internal uint peakSize;

        /// バッファ使用率
        internal ushort currentRate;

        /// バッファ使用率のピーク値
        internal ushort peakRate;

        /// 再送処理ステータス
        internal ushort resendStatus;

        /// 再送処理進捗値
        internal ushort resendTiming;

        /// 停電復帰時動作 
        internal ushort restoredBehavior;

        /// Reserved
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        private byte[] rsv_02_2byte;

        /// バッファサイズ
        internal uint settingSize;
    }
#endregion
    #endregion
    #endregion
    
    /// <summary>
    /// RALLEVIK communication test request, 264 bytes: a 1-byte id, 3 pad bytes, a 4-byte size, then a
    /// fixed 256-byte settings buffer. rallevikSettingInfoSize gives how much of the buffer is used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommTestRallevikRequest
    {
        /// OPDのライセンスID
        internal byte id;

        /// パディング
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        internal byte[] rsv_01_3byte;

        /// OPD設定情報のサイズ
        internal uint rallevikSettingInfoSize;

        /// OPD設定情報
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        internal byte[] rallevikSettingInfo;
    }

    /// <summary>
    /// RALLEVIK communication test response, 12 bytes with the same layout as GetCommuTestResponse:
    /// result, error code, 2 pad bytes, then the detail code at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetCommTestRallevikResponse
    {
        /// OPD装置間通信テスト結果情報
        internal uint result;

        /// 受信結果（エラーコード）
        internal ushort errorCode;

        /// パディング
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;

        /// 装置間通信テストエラー詳細情報
        internal uint detailCode;
    }
}
