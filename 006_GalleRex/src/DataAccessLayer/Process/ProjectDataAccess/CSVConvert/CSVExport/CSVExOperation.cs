
/*
 * Turns one operation record into the text of each column of an operation CSV row: target,
 * operator and two operands. Each getter casts the base record to InfoOperation and passes class
 * code, tag and id, and for operands also a constant and type code, to the shared
 * CSVExCommon.ConvertDataFormat. The operator column is looked up in the code table held here, and
 * the getters can run in any order.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
  /// <summary>
  /// Export CSV（オペレーション情報）
  /// </summary>
  internal static class CSVExOperation
  {
    #region Properies

    /// <summary>
    /// オペレーター 名称情報
    /// </summary>
    internal static System.Collections.Generic.Dictionary<ushort, string> dicOperator = new System.Collections.Generic.Dictionary<ushort, string>()
    { 
        { 501, "ASSIGN" },
        { 1, "+" },
        { 2, "-" },
        { 3, "*" },
        { 4, "/" },
        { 5, "%" },
        { 101, "CONCAT" },
        { 102, "LENGTH" },
        { 103, "RIGHT" },
        { 104, "LEFT" },
        { 105, "UPPER" },
        { 106, "LOWER" },
        { 107, "RTRIM" },
        { 108, "LTRIM" },
        { 201, "AND" },
        { 202, "OR" },
        { 203, "XOR" },
        { 204, "RSHIFT" },
        { 205, "LSHIFT" },
        { 401, "STR2INT" },
        { 402, "STR2REAL" },
        { 403, "INT2STR" },
        { 404, "REAL2STR" },
    };
    #endregion

    #region Method

    /// <summary>
    /// 「第２項目」を取得する。
    /// </summary>
    /// <param name="infoBase">オペレーション情報</param>
    /// <returns>値</returns>
    internal static string GetSecondItem(InfoBase infoBase)
    {
      InfoOperation info = infoBase as InfoOperation;

      string secondItem = string.Empty;

      // 内部情報「ID:0302 精度」
      if (info.Src2ClassCode == 302)
      {
        // Only ids 2 and 1 give text; any other id under class 302 leaves the item empty, and this
        // class never reaches the generic formatter.
        switch (info.Src2DataId)
        {
          case 2: // 高精度
            secondItem = "[PRECISION]HIGH";
            break;

          case 1: // 標準精度
            secondItem = "[PRECISION]LOW";
            break;

          default:
            break;
        }
      }
      else
      {
        secondItem = CSVExCommon.ConvertDataFormat(
          info.Src2ClassCode,
          info.Src2DataTagId,
          info.Src2DataId,
          info.Src2Const,
          info.Src2DataTypeCode);
      }

      return secondItem;
    }

    /// <summary>
    /// 「ﾌﾙｵﾍﾟﾚｰｼｮﾝ番号」を取得する。
    /// </summary>
    /// <param name="infoBase">オペレーション情報</param>
    /// <returns>値</returns>
    internal static string GetOperationNo(InfoBase infoBase)
    {
      InfoOperation info = infoBase as InfoOperation;

      return info.Order.ToString();
    }

    /// <summary>
    /// 「代入項目」を取得する。
    /// </summary>
    /// <param name="infoBase">オペレーション情報</param>
    /// <returns>値</returns>
    internal static string GetSubstitutionItem(InfoBase infoBase)
    {
      InfoOperation info = infoBase as InfoOperation;

      // Unlike the operand columns, no constant or type code is passed for the target.
      string substitutionItem = CSVExCommon.ConvertDataFormat(
        info.DstClassCode,
        info.DstDataTagId,
        info.DstDataId);
      
      return substitutionItem;
    }

    /// <summary>
    /// 「演算子」を取得する。
    /// </summary>
    /// <param name="infoBase">オペレーション情報</param>
    /// <returns>値</returns>
    internal static string GetOperator(InfoBase infoBase)
    {
      InfoOperation info = infoBase as InfoOperation;

      string operatorString = dicOperator[info.OperationTypeCode];

      return operatorString;
    }

    /// <summary>
    /// 「第１項目」を取得する。
    /// </summary>
    /// <param name="infoBase">オペレーション情報</param>
    /// <returns>値</returns>
    internal static string GetFirstItem(InfoBase infoBase)
    {
      InfoOperation info = infoBase as InfoOperation;

      // Unlike the second item, this has no class 302 special case, so every class code goes
      // through the formatter.
      string firstItem = CSVExCommon.ConvertDataFormat(
        info.Src1ClassCode,
        info.Src1DataTagId,
        info.Src1DataId,
        info.Src1Const,
        info.Src1DataTypeCode);

      return firstItem;
    }    
    #endregion
  }
}
