namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess {
    /// <summary>
    /// MESIF エラー値（一時定義）
    /// </summary>
    internal class MESIF_ERROR {

        /// <summary>
        /// CSocket作成エラー (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_CSOCKET_SS = 0x411AB412;

        /// <summary>
        /// CSocket作成エラー (フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_CSOCKET_SS = 0x411AC012;

        /// <summary>
        /// CSocket作成エラー プロシージャ名一覧
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_CSOCKET_SS = 0x411AB612;

        /// <summary>
        /// CSocket作成エラー パラメータ名一覧
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_CSOCKET_SS = 0x411AC112;

        /// <summary>
        /// 通信エラー タイムアウト エラー値追加(テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_COM_TIMEOUT = 0x411AB446;

        /// <summary>
        /// 通信エラー タイムアウト エラー値追加(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_COM_TIMEOUT = 0x411AC046;

        /// <summary>
        /// 通信エラー タイムアウト エラー値追加(プロシージャ名)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_COM_TIMEOUT = 0x411AB646;

        /// <summary>
        /// 通信エラー タイムアウト エラー値追加(パラメータ名)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_COM_TIMEOUT = 0x411AC146;

        /// <summary>
        /// DB接続 接続エラー  	タイムアウト  エラー値追加(テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_DB_TIMEOUT = 0x411AB447;

        /// <summary>
        /// DB接続 接続エラー  	タイムアウト  エラー値追加(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_DB_TIMEOUT = 0x411AC047;

        /// <summary>
        /// DB接続 接続エラー  	タイムアウト  エラー値追加(プロシージャ名)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_DB_TIMEOUT = 0x411AB647;

        /// <summary>
        /// DB接続 接続エラー  	タイムアウト  エラー値追加(パラメータ名)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_DB_TIMEOUT = 0x411AC147;

        /// <summary>
        /// SendSqlHeader メソッドの送信エラー (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_SENDSQLH_SEND = 0x411AB463;

        /// <summary>
        /// SendSqlHeader メソッドの送信エラー(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_SENDSQLH_SEND = 0X411AC063;

        /// <summary>
        /// SendSqlHeader メソッドの送信エラー(プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_SENDSQLH_SEND = 0X411AB663;

        /// <summary>
        /// SendSqlHeader メソッドの送信エラー(パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_SENDSQLH_SEND = 0X411AC163;

        /// <summary>
        /// SendSqlBody メソッドの送信エラー (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_SENDSQLB_SEND = 0x411AB464;

        /// <summary>
        /// SendSqlBody メソッドの送信エラー(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_SENDSQLB_SEND = 0X411AC064;

        /// <summary>
        /// SendSqlBody メソッドの送信エラー(プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_SENDSQLB_SEND = 0X411AB664;

        /// <summary>
        /// SendSqlBody メソッドの送信エラー(パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_SENDSQLB_SEND = 0X411AC164;

        /// <summary>
        /// ReadreceiveデータのエラーRecvError (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_RECVERROR = 0x411AB479;

        /// <summary>
        /// ReadreceiveデータのエラーRecvError (フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_RECVERROR = 0X411AC079;

        /// <summary>
        /// ReadreceiveデータのエラーRecvError (プロシージャ)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_RECVERROR = 0X411AB679;

        /// <summary>
        /// ReadreceiveデータのエラーRecvError (パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_RECVERROR = 0X411AC179;

        /// <summary>
        ///  CSocket作成エラー  (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_CSOCKET = 0x411AB48C;

        /// <summary>
        /// CSocket作成エラー (フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_CSOCKET = 0X411AC08D;

        /// <summary>
        /// CSocket作成エラー (プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_CSOCKET = 0X411AB68C;

        /// <summary>
        /// CSocket作成エラー (パラメータ名)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_CSOCKET = 0X411AC18D;

        /// <summary>
        /// 送信エラー (テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_SEND = 0x411AB490;

        /// <summary>
        /// 送信エラー (フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_SEND = 0x411AC091;

        /// <summary>
        /// 送信エラー (プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_SEND = 0x411AB6A0;

        /// <summary>
        /// 送信エラー (パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_SEND = 0x411AC1A1;

        /// <summary>
        /// ExecDirectで発生したエラー(テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_ODBC = 0x411AB420;

        /// <summary>
        /// ExecDirectで発生したエラー(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_ODBC = 0x411AC020;

        /// <summary>
        /// ExecDirectで発生したエラー(プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_ODBC = 0x411AB620;

        /// <summary>
        /// ExecDirectで発生したエラー(パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_ODBC = 0x411AC120;

        /// <summary>
        /// SQLErrorエラーのエラー(テーブル名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETTABLELIST_ODBC_ERR = 0x411FBF10;

        /// <summary>
        /// SQLErrorエラーのエラー(フィールド名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETFIELDLIST_ODBC_ERR = 0x41151B20;

        /// <summary>
        /// SQLErrorエラーのエラー(プロシージャ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPROCLIST_ODBC_ERR = 0x411FBF30;

        /// <summary>
        /// SQLErrorエラーのエラー(パラメータ名一覧)
        /// </summary>
        internal const uint MESIF_ERR_GETPARAMLIST_ODBC_ERR = 0x41151B40;

    }
}
