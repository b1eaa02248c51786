/*
 * Numeric codes for data categories, with two inclusive range checks that classify a code as a
 * macro (201 to 207) or an operation (301 to 302). Example: IsMacro(205) is true, while
 * IsMacro(101) and IsOperation(207) are false.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
  /// <summary>
  /// データカテゴリ
  /// </summary>
  public static class DataCategory
  {
    public const ushort NotSet = 0;
    public const ushort Tag = 1;
    public const ushort Global = 2;
    public const ushort System = 3;
    public const ushort Local = 4;
    public const ushort Const = 101;
    /// <summary>
    /// These bounds must cover FailActionNo through TriggerMonitoringTime; a new macro code outside
    /// 201 to 207 also needs MacroMax widened.
    /// </summary>
    private const ushort MacroMin = 201;
    private const ushort MacroMax = 207;
    public const ushort FailActionNo = 201;
    public const ushort PreviousValue = 202;
    public const ushort TriggerDateTime = 203;
    public const ushort JobDateTime = 204;
    public const ushort ServerDateTime = 205;
    public const ushort DateTimeString = 206;
    public const ushort TriggerMonitoringTime = 207;
    /// <summary>
    /// These bounds cover OperationDateElem and OperationReal2Str; a new operation code needs
    /// OperationMax raised.
    /// </summary>
    private const ushort OperationMin = 301;
    private const ushort OperationMax = 302;
    public const ushort OperationDateElem = 301;
    public const ushort OperationReal2Str = 302;

    /// <summary>
    /// マクロかどうか
    /// </summary>
    /// <param name="category">データカテゴリ</param>
    /// <returns>マクロかどうか</returns>
    public static bool IsMacro(ushort category)
    {
      bool isMacro = false;

      // Both ends are inclusive: 201 and 207 return true, while 200 and 208 return false.
      if (MacroMin <= category && MacroMax >= category)
      {
        isMacro = true;
      }

      return isMacro;
    }

    /// <summary>
    /// オペレーションかどうか
    /// </summary>
    /// <param name="category">データカテゴリ</param>
    /// <returns>オペレーションかどうか</returns>
    public static bool IsOperation(ushort category)
    {
      bool isOperation = false;

      if (OperationMin <= category && OperationMax >= category)
      {
        isOperation = true;
      }

      return isOperation;
    }
  }
}
