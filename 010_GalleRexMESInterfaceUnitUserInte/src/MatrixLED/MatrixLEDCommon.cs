/*
 * Fills a combo box with six fixed choices through ResourceHelper.SetCombo. Each choice pairs a
 * numeric code with a resource key for one default display mode of the matrix LED.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.MatrixLED
{
    public static class MatrixLEDCommon
    {
        public static void SetComboDefaultDisplayMode(ComboBox combo)
        {
            // Each tuple holds a code, an empty string and a resource key. The codes run 1 to 6 in
            // list order, so code 2 pairs with the ErrorCode key and code 6 with DBBuffer2.
            Tuple<ushort, string, string>[] Data = new Tuple<ushort, string, string>[]{
                Tuple.Create<ushort, string, string>(
                    (ushort)1, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_UseString"),
                Tuple.Create<ushort, string, string>(
                    (ushort)2, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_ErrorCode"),
                Tuple.Create<ushort, string, string>(
                    (ushort)3, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_CH1"),
                Tuple.Create<ushort, string, string>(
                    (ushort)4, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_CH2"),
                Tuple.Create<ushort, string, string>(
                    (ushort)5, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer1"),
                Tuple.Create<ushort, string, string>(
                    (ushort)6, string.Empty, "CommonDefine_MatrixLEDDefaultDisplayMode_DBBuffer2")
            };

            ResourceHelper.SetCombo(combo, Data);
        }
    }
}
