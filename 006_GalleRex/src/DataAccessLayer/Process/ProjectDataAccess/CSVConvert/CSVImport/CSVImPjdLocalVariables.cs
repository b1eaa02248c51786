/*
 * Converts an InfoPjdLocalVariables object into the typed values the converter requests for each
 * CSV column. VariableNo feeds both the ID and order columns through ushort.TryParse, with 0 as
 * the fallback. The data type is looked up in CSVImGlobalVariable.dicDataType. The string size and
 * default value depend on whether DataType is exactly "UNICODE".
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    using System;

    /// <summary>
    /// CSVインポートクラス（プロジェクトローカル変数情報）
    /// </summary>
    internal static class CSVImPjdLocalVariables
    {
        #region ローカル変数ID取得処理

        /// <summary>
        /// ローカル変数ID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetLocalVariableId(InfoBase infoBase)
        {
            // Callers must pass an InfoPjdLocalVariables, because another type gives null from the
            // as cast.
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            object ret = 0;

            // Example: VariableNo "7" gives a boxed ushort 7, while "abc" or "65536" give the
            // boxed int 0.
            if (ushort.TryParse(info.VariableNo, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion

        #region ローカル変数名称取得処理
        
        /// <summary>
        /// ローカル変数名称取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetLocalVariableName(InfoBase infoBase)
        {
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            return info.VariableName;
        }
        
        #endregion

        #region データ型コード取得処理
        
        /// <summary>
        /// データ型コード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetDataTypeCode(InfoBase infoBase)
        {
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            // Uses the same data type table as the global variable import. The result is the
            // dicDataType[0] entry unless Contains finds DataType, in which case that entry is
            // returned instead.
            object ret = CSVImGlobalVariable.dicDataType[0];

            if (CSVImGlobalVariable.dicDataType.Contains(info.DataType))
            {
                ret = CSVImGlobalVariable.dicDataType[info.DataType];
            }

            return ret;
        }
        
        #endregion

        #region コメント取得処理
        
        /// <summary>
        /// コメント取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetComment(InfoBase infoBase)
        {
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            return info.Comment;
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
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            object ret = 0;

            // The order column equals the variable number, so variables sort by VariableNo, and
            // all unparsable numbers share order 0.
            if (ushort.TryParse(info.VariableNo, out ushort value))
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
            // Every local variable row is exported as not deleted.
            return 0;
        }
        
        #endregion

        #region 文字列サイズ取得処理
        
        /// <summary>
        /// 文字列サイズ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetStringSize(InfoBase infoBase)
        {
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            // 0 is the result for every type other than "UNICODE" and for a string whose Length
            // does not parse.
            object ret = 0;

            // 文字列のときのみ実施
            if (info.DataType.Equals("UNICODE"))
            {
                // Example: DataType "UNICODE" with Length "32" gives 32, the same type with Length
                // "" gives 0, and any other DataType gives 0 whatever Length holds. The check is
                // an ordinal, case-sensitive match, and DataType must not be null because Equals
                // is called on it.
                if (ushort.TryParse(info.Length, out ushort length))
                {
                    ret = length;
                }
            }

            return ret;
        }

        #endregion

        #region デフォルト値取得処理
        
        /// <summary>
        /// デフォルト値取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetDefaultValue(InfoBase infoBase)
        {
            InfoPjdLocalVariables info = infoBase as InfoPjdLocalVariables;
            // The default depends only on DataType: an empty string for "UNICODE", and for every
            // other type the text "0" rather than a number.
            object ret = info.DataType.Equals("UNICODE") ? string.Empty : "0";

            return ret;
        }

        #endregion
    }
}
