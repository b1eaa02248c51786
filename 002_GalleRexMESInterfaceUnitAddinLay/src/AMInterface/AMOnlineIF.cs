/*
 * Manages the ONESHOT copy of the tool add-in data used for online work: OneshotPrepare copies the
 * NORMAL data into it, and OneshotFinish re-initialises it when the online work is done.
 */
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    public static class AMOnlineIF
    {
        /// <summary>
        /// DB情報をオンライン用にビルドアップ
        /// </summary>
        public static bool OneshotPrepare()
        {
            var ret = AMResult.OK;

            // オンライン用のツールアドインデータを生成
            ret = AddinManager.Instance().CopyToolAddinData( TAUse.NORMAL,
                                                             TAUse.ONESHOT );
            // Any copy failure is reduced to false, with no error info.
            if( ret != AMResult.OK )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オンライン用のデータを破棄
        /// </summary>
        public static void OneshotFinish()
        {
            AddinManager.Instance().ToolAddinData( TAUse.ONESHOT ).Initialize();
        }
    }


}
