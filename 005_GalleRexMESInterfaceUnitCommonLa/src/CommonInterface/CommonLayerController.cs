namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    using GalleRex.MESInterfaceUnit.CommonLayer.Common;

    /// <summary>
    /// 共通層コントローラ
    /// </summary>
    public static class CommonLayerController
    {
        /// <summary>
        /// 共通層オブジェクト初期化
        /// </summary>
        /// <returns>成否フラグ</returns>
        /// <list type="table">
        ///     <listheader>
        ///         <term>戻り値</term>
        ///         <description>説明</description>
        ///     </listheader>
        ///     <item>
        ///         <term>成功 true</term>
        ///         <description>成功(Success)</description>
        ///     </item>
        ///     <item>
        ///         <term>失敗 false</term>
        ///         <description>失敗(Failure)</description>
        ///     </item>
        /// </list>
        public static bool InitObjects()
        {
            CommonManager cmManager = CommonManager.Instance();
            // Forwards the manager's result unchanged; a fresh manager is obtained each call
            // through Instance.
            bool ret = cmManager.InitCommonLayerObjects();

            return ret;
        }
    }
}
