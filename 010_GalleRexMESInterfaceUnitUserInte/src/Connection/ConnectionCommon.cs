/*
 * Fills the connection-method combo box on the connection screens with two fixed choices, hub
 * (code 1) and direct (code 2), by passing them to ResourceHelper.SetCombo.
 */
using System;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    /// <summary>
    /// 接続画面 共通処理
    /// </summary>
    public static class ConnectionCommon
    {
        /// <summary>
        /// コンボボックスの接続方式入力欄を設定する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboConnectionMethod(ComboBox combo)
        {
            // Each tuple holds the numeric code, an empty second item, and a resource key name
            // given as a string, not as resolved text.
            Tuple<ushort, string, string>[] comboItem = new Tuple<ushort, string, string>[]
                {
                    Tuple.Create((ushort)1, string.Empty, "CommonDefine_ConnectionMethod_Hub"),
                    Tuple.Create((ushort)2, string.Empty, "CommonDefine_ConnectionMethod_Direct")
                };

            ResourceHelper.SetCombo(combo, comboItem);
        }

    }
}
