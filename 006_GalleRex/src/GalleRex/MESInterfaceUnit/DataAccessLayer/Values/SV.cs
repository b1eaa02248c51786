namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
  /// <summary>
  /// デフォルト値クラス。
  /// </summary>
  public static class SV
  {
    /// <summary>
    /// DB種類の値の定義クラス（AP-Client機能ダミーファイル間で整合がとられていること）
    /// </summary>
    // 原因不明ですが Parser.cs内でprivate型で定義すると、exeがStart出来なくなる事象が発生。
    internal class DBType
    {
      /// <summary>Oracle</summary>
      internal const ushort Oracle = 1;
      /// <summary>SQLServer</summary>
      internal const ushort SQLServer = 2;
      /// <summary>MS-Access</summary>
      internal const ushort Access = 3;
      /// <summary>My SQL</summary>
      internal const ushort MySQL = 4;
      /// <summary>Posgre SQL</summary>
      internal const ushort PostgreSQL = 5;
    }

    /// <summary>
    /// DBC VERSIONの値の定義クラス
    /// ※コメントと定義の内容が異なるので、追加の場合は定義を逆順にして下さい。
    /// </summary>
    internal class DBCVer
    {
      /// <summary>Ver1.12m対応DBC   02h .. 0</summary>
      internal const ushort V1_12M = 0x0000;
      /// <summary>Ver1.13n対応DBC   03h .. 1</summary>
      internal const ushort V1_13N = 0x0001;
      /// <summary>Ver1.15r対応DBC   04h .. 2</summary>
      internal const ushort V1_15R = 0x0002;
      /// <summary>Ver2.00a対応DBC   05h .. 10</summary>
      internal const ushort V2_00A = 0x000A;
    }
  }
}
