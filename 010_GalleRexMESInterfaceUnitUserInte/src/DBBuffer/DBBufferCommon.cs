/*
 * Holds the count limits and order constants for the buffer settings, and fills the buffer
 * screen's combo boxes with fixed item sets. Each Set method builds an array of tuples and passes
 * the array to ResourceHelper.SetCombo. Each tuple holds a value, literal text and a resource key
 * name. Fixed choices set only the key, and numeric choices set only the text. The methods share
 * no state, and they can be called in any order.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

    /// <summary>
    /// DBBuffer共通設定クラス
    /// </summary>
    public static class DBBufferCommon
    {
        /// <summary>
        /// "要求"回数の上限値（暫定）
        /// </summary>
        public const int RequestMaxCount = 2;

        /// <summary>
        /// "通知"回数の上限値（暫定）
        /// </summary>
        public const int NoticeMaxCount = 4;

        /// <summary>
        /// DBBufferの順位1（暫定）
        /// </summary>
        public const UInt16 DBBufferOrder1 = 1;

        /// <summary>
        /// DBBufferの順位2（暫定）
        /// </summary>
        public const UInt16 DBBufferOrder2 = 2;

        /// <summary>
        /// 送信タイミングComboBoxのItem設定（暫定）
        /// </summary>
        /// <param name="combo">送信タイミングComboBox</param>
        public static void SetComboTiming(CustomComboBox combo)
        {
            // Only one timing choice, value 1, is offered, so the combo always has exactly one
            // item.
            var tuples = new[]
            {
                Tuple.Create((UInt16)1, string.Empty, "CommonDefine_AutoTimingType_Recovery"),
            };
            ResourceHelper.SetCombo(combo, tuples);
        }

        /// <summary>
        /// 復帰時タイミングComboBoxのItem設定（暫定）
        /// </summary>
        /// <param name="combo">復帰時タイミングComboBox</param>
        public static void SetComboRecovery(CustomComboBox combo)
        {
            // Gives two recovery choices, with values 1 and 2. The item that matches each value
            // depends on this array's order only through the values themselves.
            var tuples = new[]
            {
                Tuple.Create((UInt16)1, string.Empty, "CommonDefine_RecoveryType_Buffering"),
                Tuple.Create((UInt16)2, string.Empty, "CommonDefine_RecoveryType_Direct"),
            };
            ResourceHelper.SetCombo(combo, tuples);
        }

        /// <summary>
        /// 復帰時時間ComboBoxのItem設定（暫定）
        /// </summary>
        /// <param name="combo">復帰時時間ComboBox</param>
        public static void SetComboTimingHour(CustomComboBoxColumn combo)
        {
            // The tuple value type here is short rather than UInt16, so the hour column can hold
            // the negative value -1.
            List<Tuple<short, string, string>> tuples = new List<Tuple<short, string, string>>();
            // The value -1 comes first and is the "every hour" choice, so it cannot collide with
            // any real hour.
            tuples.Add(Tuple.Create((short)-1, string.Empty, "CommonDefine_Hour_Every"));
            // Adds the hours 0 through 23 after the -1 entry, giving 25 items in all. Each hour
            // shows its own number as text, for example 7 shows "7".
            for (short i = 0; i <= 23; i++)
            {
                tuples.Add(Tuple.Create(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, tuples.ToArray());
        }

        /// <summary>
        /// 復帰時時間ComboBoxのItem設定（暫定）
        /// </summary>
        /// <param name="combo">復帰時時間ComboBox</param>
        public static void SetComboTimingMinute(CustomComboBoxColumn combo)
        {
            List<Tuple<short, string, string>> tuples = new List<Tuple<short, string, string>>();
            // Adds the minutes 0 through 59, giving 60 items. There is no "every" entry, unlike
            // the hour column.
            for (short i = 0; i <= 59; i++)
            {
                tuples.Add(Tuple.Create(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, tuples.ToArray());
        }

        /// <summary>
        /// データタイプComboBoxのItem設定（暫定）
        /// </summary>
        /// <param name="combo">データタイプComboBox</param>
        public static void SetComboDataType(DataGridViewComboBoxColumn combo)
        {
            // Sets the text that the column shows when a cell's value is null.
            combo.DefaultCellStyle.NullValue = "_";

            // The items are listed in display order, not numeric order. For example, 104 and 105
            // come before 102. Value 0 is the first item and has empty text and an empty key.
            var tuples = new[]
            {
                Tuple.Create((UInt16)0,   string.Empty, string.Empty),
                Tuple.Create((UInt16)101, string.Empty, "DataType_Bit"),
                Tuple.Create((UInt16)104, string.Empty, "DataType_UWord"),
                Tuple.Create((UInt16)105, string.Empty, "DataType_UDWord"),
                Tuple.Create((UInt16)102, string.Empty, "DataType_Word"),
                Tuple.Create((UInt16)103, string.Empty, "DataType_DWord"),
                Tuple.Create((UInt16)106, string.Empty, "DataType_BCD16"),
                Tuple.Create((UInt16)107, string.Empty, "DataType_BCD32"),
                Tuple.Create((UInt16)201, string.Empty, "DataType_Single"),
                Tuple.Create((UInt16)202, string.Empty, "DataType_Double"),
                Tuple.Create((UInt16)301, string.Empty, "DataType_StringUNICODE"),
                Tuple.Create((UInt16)303, string.Empty, "DataType_StringSJIS"),
                Tuple.Create((UInt16)401, string.Empty, "DataType_DateTime"),
            };
            ResourceHelper.SetCombo(combo, tuples);
        }
    }
}
