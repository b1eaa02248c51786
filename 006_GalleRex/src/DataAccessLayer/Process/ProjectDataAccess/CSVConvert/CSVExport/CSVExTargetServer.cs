/*
 * Produces export CSV text for a server definition (InfoTargetServer). The data source name and
 * database type columns are blank unless the server type is DATABASE. The error-notification
 * destination is built only when the error-notice flag equals FlagValue.F, the same flag the
 * notify-access-error column exports. User name and password are always written as empty text
 * without reading the definition. Server type, access method and database type codes become
 * keywords through the static maps, and an unmapped code throws KeyNotFoundException.
 */
using System.Collections.Generic;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブCSV作成クラス[サーバー情報]
    /// </summary>
    /// <remarks>各情報コードからエクスポート設定ファイルの諸元に変換する</remarks>
    internal static class CSVExTargetServer
    {
        #region コード変換用メソッド

        /// <summary>
        /// サーバー情報のDB名を取得
        /// </summary>
        /// <returns>サーバー情報のDB名　エクスポート諸元</returns>
        /// <remarks>
        /// サーバーの種別がDB以外の場合は""を返却する。
        /// </remarks>
        internal static string GetDataSourceName(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // Starts blank, so an APPLICATION server exports no data source even if DataSourceName
            // holds text.
            string dataSourceName = string.Empty;
            {
                //DBの時のみ処理を行う
                if (info.ServerTypeCode == (ushort)ProjectDataAccess.ServerType.DATABASE)
                {
                    dataSourceName = info.DataSourceName;
                }
            }

            // An empty string, not null, is returned for servers that are not databases.
            return dataSourceName;
        }

        /// <summary>
        /// サーバー情報のユーザー名を取得
        /// </summary>
        /// <returns>サーバー情報のユーザー名　エクスポート諸元</returns>
        /// <remarks>
        /// JUG.DBに保持していないため、常時、""を返却する。
        /// </remarks>
        internal static string GetUserName(InfoBase infoBase)
        {
            //未入力
            string userName = string.Empty;

            // The argument is not read and no cast is made, so any InfoBase, or null, yields "".
            return userName;
        }

        /// <summary>
        /// サーバー情報のパスワードを取得
        /// </summary>
        /// <returns>サーバー情報のパスワード　エクスポート諸元</returns>
        /// <remarks>
        /// JUG.DBに保持していないため、常時、""を返却する。
        /// </remarks>
        internal static string GetPassword(InfoBase infoBase)
        {
            //未入力
            string password = string.Empty;

            // Same as GetUserName: the column is always exported empty, whatever the definition
            // holds.
            return password;
        }

        /// <summary>
        /// サーバー情報のDB型式を取得
        /// </summary>
        /// <returns>サーバー情報のDB型式　エクスポート諸元</returns>
        /// <remarks>
        /// サーバーの種別がDB以外の場合は""を返却する。
        /// </remarks>
        internal static string GetDatabaseType(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            string databaseType = string.Empty;
            {
                //DBの時のみ処理を行う
                if (info.ServerTypeCode == (ushort)ProjectDataAccess.ServerType.DATABASE)
                {
                    // DbTypeCode is cast to uint because dicDatabaseType is keyed by uint. Its
                    // thirteen entries map each DbType to a keyword such as ORACLE12C or
                    // SQLSERVER2016, and an unlisted code throws KeyNotFoundException.
                    databaseType = dicDatabaseType[(uint)info.DbTypeCode];
                }
            }
            // Like the data source column, a server that is not a database exports blank here, so
            // DbTypeCode is not looked up and cannot throw for such servers.
            return databaseType;
        }

        /// <summary>
        /// サーバー情報のエラー通知先データ生成元情報
        /// </summary>
        /// <returns>サーバー情報のエラー通知先データ生成元情報</returns>
        /// <remarks>
        /// エラー通知ありの場合は、エラー通知先の情報を組み立てて返す。
        /// エラー通知なしの場合は、""を返却する。
        /// </remarks>
        internal static string GetNoticeDst(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // Blank unless ErrorNoticeFlg equals FlagValue.F. In that case
            // CSVExCommon.ConvertDataFormat combines the state class code, tag id and data id, so
            // the destination appears only when notification is switched on.
            string noticeDst = string.Empty;
            {
                //サーバーエラー通知ありの場合
                if (info.ErrorNoticeFlg == (ushort)CSVExCommon.FlagValue.F)
                {
                    //エラー通知先データ生成元情報
                    noticeDst = CSVExCommon.ConvertDataFormat(info.StateClassCode, info.StateDataTagId, info.StateDataId);
                }
            }
            return noticeDst;
        }


        /// <summary>
        /// サーバー情報のNO
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>サーバー情報NO　エクスポート諸元</returns>
        internal static string GetTargetServerNo(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // Order becomes the server number column, while CSVExAccessTable.GetTargetServerNo
            // writes ServerId in its own server column.
            return info.Order.ToString();
        }

        /// <summary>
        /// サーバー情報の名称
        /// </summary>
        /// <returns>サーバー情報名　エクスポート諸元</returns>
        internal static string GetTargetServerName(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            return info.ServerName;
        }

        /// <summary>
        /// サーバー情報のコメント
        /// </summary>
        /// <returns>サーバー情報のコメント　エクスポート諸元</returns>
        internal static string GetComment(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            return info.Comment;
        }

        /// <summary>
        /// サーバー情報の種別
        /// </summary>
        /// <returns>サーバー情報種別　エクスポート諸元</returns>
        internal static string GetServerType(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            //L3定数と一致するkeyと値を取得する
            string serverType = dicServerType[info.ServerTypeCode];

            // Only DATABASE and APPLICATION are mapped, and this code also gates the data source
            // and database type columns.
            return serverType;
        }

        /// <summary>
        /// サーバー情報の接続方法
        /// </summary>
        /// <returns>サーバー情報接続方法　エクスポート諸元</returns>
        internal static string GetAccessType(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            //L3定数と一致するkeyと値を取得する
            string accessType = dicAccessType[info.AccessTypeCode];
            // AccessTypeCode is exported as VIA_SERVICE or DIRECT_DB, and it is written for both
            // server types.
            return accessType;
        }

        /// <summary>
        /// サーバー情報のIPアドレス
        /// </summary>
        /// <returns>サーバー情報IPアドレス　エクスポート諸元</returns>
        internal static string GetIpAddress(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // IpAddress is passed through as stored, with no formatting or checks.
            return info.IpAddress;
        }


        /// <summary>
        /// サーバー情報のポート番号
        /// </summary>
        /// <returns>サーバー情報ポート番号　エクスポート諸元</returns>
        internal static string GetPortNum(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // PortNum here, and Timeout and DbTimeout below, are written as decimal text with no
            // unit conversion.
            return info.PortNum.ToString();
        }

        /// <summary>
        /// サーバー情報の通信タイムアウト
        /// </summary>
        /// <returns>サーバー情報の通信タイムアウト　エクスポート諸元</returns>
        internal static string GetCommunicationTimeout(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            // Timeout is the communication timeout, and DbTimeout below is the database-access
            // timeout. Neither is tied to the server type.
            return info.Timeout.ToString();
        }

        /// <summary>
        /// サーバー情報のDBアクセスタイムアウト
        /// </summary>
        /// <returns>サーバー情報のDBアクセスタイムアウト　エクスポート諸元</returns>
        internal static string GetDbAccessTimeout(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            return info.DbTimeout.ToString();
        }

        /// <summary>
        /// サーバー情報のアクセスエラー時エラー通知
        /// </summary>
        /// <returns>サーバー情報のアクセスエラー時エラー通知　エクスポート諸元</returns>
        internal static string GetNotifyAccessError(InfoBase infoBase)
        {
            //キャスト
            InfoTargetServer info = (InfoTargetServer)infoBase;

            //エクスポートCSV上のエラー通知
            string notifyAccessError = CSVExCommon.dicFlag[info.ErrorNoticeFlg];
            // The flag itself is always exported through CSVExCommon.dicFlag, even when the
            // destination column above is blank.
            return notifyAccessError;
        }

        #endregion

        #region 定数

        /// <summary>
        /// サーバー種別
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicServerType = new Dictionary<ushort, string>
        {
            {(ushort)ProjectDataAccess.ServerType.DATABASE, "DATABASE"},
            {(ushort)ProjectDataAccess.ServerType.APPLICATION, "APPLICATION"},
        };

        /// <summary>
        /// アクセス方式
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicAccessType = new Dictionary<ushort, string>
        {
            {(ushort)ProjectDataAccess.AccessType.VIA_SERVICE, "VIA_SERVICE"},
            {(ushort)ProjectDataAccess.AccessType.DIRECT_DB, "DIRECT_DB"},
        };

        /// <summary>
        /// DB型式
        /// 値：記入値
        /// </summary>
        internal static Dictionary<uint, string> dicDatabaseType = new Dictionary<uint, string>
        {
            {(uint)ProjectDataAccess.DbType.ORACLE_11G, "ORACLE11G"},
            {(uint)ProjectDataAccess.DbType.ORACLE_12C, "ORACLE12C" },
            { (uint)ProjectDataAccess.DbType.ORACLE_18C, "ORACLE18C"},
            {(uint)ProjectDataAccess.DbType.SQLSERVER_2008_R2, "SQLSERVER2008R2"},
            {(uint)ProjectDataAccess.DbType.SQLSERVER_2012, "SQLSERVER2012"},
            { (uint)ProjectDataAccess.DbType.SQLSERVER_2014, "SQLSERVER2014"},
            { (uint)ProjectDataAccess.DbType.SQLSERVER_2016, "SQLSERVER2016"},
            { (uint)ProjectDataAccess.DbType.SQLSERVER_2017, "SQLSERVER2017" },
            {(uint)ProjectDataAccess.DbType.OLEDB_2010, "ACCESS2010"},
            {(uint)ProjectDataAccess.DbType.OLEDB_2013, "ACCESS2013"},
            { (uint)ProjectDataAccess.DbType.OLEDB_2016, "ACCESS2016"},
            { (uint)ProjectDataAccess.DbType.MYSQL, "MYSQL"},
            {(uint)ProjectDataAccess.DbType.POSTGRESQL, "POSTGRESQL"},
        };
        #endregion
    }
}
