/*
 * Fills a default-gateway combo box with three fixed entries, keyed 0, 1 and 2, which are handed
 * to the shared ResourceHelper.SetCombo routine.
 */
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Network
{
    /// <summary>
    /// ネットワーク画面、管理する各フォームで用いる共通処理クラスです。
    /// </summary>
    public static class NetworkCommon
    {
        /// <summary>
        /// 既定ゲートウェイ選択コンボボックスに値を設定します
        /// </summary>
        /// <param name="combo">既定ゲートウェイ選択コンボボックス</param>
        public static void SetComboDefaultGateway(ComboBox combo)
        {
            // Each tuple holds a ushort key, an empty string and a resource key name, and the keys
            // 0, 1 and 2 follow the array order.
            var items = new Tuple<ushort, string, string>[]{
                Tuple.Create<ushort,string,string>((ushort)0,string.Empty, "CommonDefine_DefaultGateway_NoUse"),
                Tuple.Create<ushort,string,string>((ushort)1,string.Empty, "CommonDefine_DefaultGateway_CH1"),
                Tuple.Create<ushort,string,string>((ushort)2,string.Empty, "CommonDefine_DefaultGateway_CH2"),
            };
            // The ushort type argument must match the first tuple element's type.
            ResourceHelper.SetCombo<ComboBox, ushort>(combo, items);
        }
    }
}
