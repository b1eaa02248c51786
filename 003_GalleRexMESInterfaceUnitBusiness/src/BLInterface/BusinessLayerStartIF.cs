/*
 * Starts the business layer by initializing the singleton BusinessManager. Initialize reports true
 * on every path, so its result carries no failure information.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class BusinessLayerStartIF
    {
        /// <summary>
        /// テーブル定義情報の初期化
        /// </summary>
        /// <returns>成功/失敗</returns>
        public static bool Initialize()
        {
            BusinessManager bizMgr = BusinessManager.Instance();
            bizMgr.Initialize();

            return true;
        }

    }
}
