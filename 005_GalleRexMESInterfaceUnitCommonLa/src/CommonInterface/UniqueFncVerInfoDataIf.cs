/*
 * Gives other layers the multi-INSERT setting by passing on, unchanged, the string that
 * UniqueFncVerInfoData.GetMultiInsertInfo returns.
 */
namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    using GalleRex.MESInterfaceUnit.CommonLayer.Process;

    /// <summary>
    /// 機能独自情報IFクラス
    /// </summary>
    public static class UniqueFncVerInfoDataIf
    {
        /// <summary>
        /// 一段INSERT情報取得
        /// </summary>
        /// <returns>一段INSERT情報文字列</returns>
        public static string GetMultiInsert()
        {
            string multiInsert = UniqueFncVerInfoData.GetMultiInsertInfo();
            return multiInsert;
        }

    }
}
