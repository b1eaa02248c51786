/*
 * Supplies the converter with one typed value per CSV column from an InfoPjdConnections object;
 * each getter casts the InfoBase argument and reads one string property. Numeric columns go
 * through ushort.TryParse and fall back to 0. Flag columns are looked up in CSVImCommon.dicFlag,
 * with the "DISABLE" entry as the fallback. Text columns pass through unchanged. The order column
 * reuses ConnectionId, and the delete flag is always 0.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVインポートクラス（プロジェクト接続情報）
    /// </summary>
	internal static class CSVImPjdConnections
    {
        #region 接続先ID取得処理
        
        /// <summary>
        /// 接続先ID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetConnectionId(InfoBase infoBase)
        {
            // The as cast yields null for any other InfoBase type, so the property read below
            // needs an InfoPjdConnections argument.
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            object ret = 0;

            // Example: "12" gives a boxed ushort 12, while "-1", "70000", "abc" or null fail to
            // parse and leave the boxed int 0.
            if (ushort.TryParse(info.ConnectionId, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion
        
        #region 接続先名称取得処理
        
        /// <summary>
        /// 接続先名称取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetConnectionName(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            // The name is returned as is, so a null or empty name is passed on unchanged.
            return info.ConnectionName;
        }
            
        #endregion
        
        #region 接続先タイプコード取得処理
        
        /// <summary>
        /// 接続先タイプコード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetConnectionTypeCode(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            object ret = 0;

            // Same parse rule as the connection ID: text that is not numeric, or is outside 0 to
            // 65535, becomes 0.
            if (ushort.TryParse(info.ConnectionTypeCode, out ushort value))
            {
                ret = value;
            }

            return ret;
        }
        
        #endregion
        
        #region IPアドレス取得処理
        
        /// <summary>
        /// IPアドレス取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetIpAddress(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            // The address text is returned as stored, with no format check here.
            return info.IpAddress;
        }
        
        #endregion

        #region 認証フラグ取得処理
        
        /// <summary>
        /// 認証フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetAuthenticationFlg(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            // Any AuthenticationFlg text that is not a key of dicFlag, such as an empty or
            // misspelled value, yields the "DISABLE" entry.
            object ret = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.AuthenticationFlg))
            {
                ret = CSVImCommon.dicFlag[info.AuthenticationFlg];
            }

            return ret;
        }
        
        #endregion

        #region ユーザ名称取得処理
        
        /// <summary>
        /// ユーザ名称取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetUserName(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            return info.UserName;
        }
        
        #endregion

        #region パスワード取得処理
        
        /// <summary>
        /// パスワード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetPassword(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            // The password string goes to the output as read, with no conversion.
            return info.Password;
        }
        
        #endregion

        #region 出力順取得処理
        
        /// <summary>
        /// 出力順取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdConnections info = infoBase as InfoPjdConnections;
            object ret = 0;

            // Output order is taken from ConnectionId with the same parse rule, so a connection
            // with ID "3" sorts as 3 and one with an unparsable ID sorts as 0.
            if (ushort.TryParse(info.ConnectionId, out ushort value))
            {
                ret = value;
            }

            return ret;
        }
        
        #endregion
        
        #region 削除フラグ取得処理
        
        /// <summary>
        /// 削除フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // Every imported connection row is given delete flag 0.
            return 0;
        }

        #endregion
    }
}
