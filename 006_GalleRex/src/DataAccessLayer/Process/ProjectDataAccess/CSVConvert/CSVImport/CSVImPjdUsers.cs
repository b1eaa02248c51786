/*
 * Turns an InfoPjdUsers object into the typed values the converter asks for, one per CSV column.
 * UserId is parsed as ushort for both the ID and order columns, falling back to 0. Name and
 * password pass through as text, and the delete flag is always 0.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVインポートクラス（プロジェクトユーザ情報）
    /// </summary>
	internal static class CSVImPjdUsers
    {
        #region ユーザID取得処理
        
        /// <summary>
        /// ユーザID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetUserId(InfoBase infoBase)
        {
            // The argument must be an InfoPjdUsers, because the as cast yields null for any other
            // type.
            InfoPjdUsers info = infoBase as InfoPjdUsers;
            object ret = 0;

            // Example: "4" gives a boxed ushort 4, while "", "-4" or "70000" give the boxed int 0.
            if (ushort.TryParse(info.UserId, out ushort value))
            {
                ret = value;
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
            InfoPjdUsers info = infoBase as InfoPjdUsers;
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
            InfoPjdUsers info = infoBase as InfoPjdUsers;
            // The password text is returned as read, with no conversion.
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
            InfoPjdUsers info = infoBase as InfoPjdUsers;
            object ret = 0;

            // Output order mirrors UserId, so a user with ID "4" sorts as 4 and one with an
            // unparsable ID sorts as 0.
            if (ushort.TryParse(info.UserId, out ushort value))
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
            // Every user row is exported as not deleted.
            return 0;
        }

        #endregion
    }
}
