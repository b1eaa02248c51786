/*
 * Remembers which value a dependent lower combo box had for each value of an upper combo box, and
 * restores it later. SaveCombo2Index records the lower box's SelectedValue under the upper box's
 * current SelectedValue, and LoadCombo2Index selects it again once that upper value is current.
 * SetIgnoreCombo1Index marks an upper value with NOT_EXIST so that neither method touches the
 * lower box for it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 連動するコンボボックスの選択項目を記憶するクラス
    /// </summary>
    internal class MemoryComboIndex
    {
        /// <summary>
        /// 上位ＰＧコンボボックス
        /// </summary>
        private ComboBox m_combo1;

        /// <summary>
        /// 下位ＰＧコンボボックス
        /// </summary>
        private ComboBox m_combo2;

        /// <summary>
        /// 下位ＰＧコンボボックスの選択インデックスを保持
        /// </summary>
        private Dictionary<Object, Object> m_combo2Index;


        /// <summary>
        /// 連動コンボボックスの選択項目を記憶するクラスコンストラクタ
        /// </summary>
        /// <param name="combo1">上位コンボボックス</param>
        /// <param name="combo2">配下コンボボックス</param>
        internal MemoryComboIndex(ComboBox combo1, ComboBox combo2)
        {
            m_combo1 = combo1;
            m_combo2 = combo2;
            // Keys are upper-box values and entries are lower-box SelectedValue objects, not
            // indexes.
            m_combo2Index = new Dictionary<object, object>();
        }


        /// <summary>
        /// 配下階層の選択位置無視を設定する
        /// </summary>
        /// <param name="combo1Value">上位コンボボックスの値</param>
        internal void SetIgnoreCombo1Index(Object combo1Value)
        {
            if (m_combo2Index.ContainsKey(combo1Value))
            {
                // Stores the shared NOT_EXIST instance itself, because the checks in Save and Load
                // compare by reference.
                m_combo2Index[combo1Value] = NOT_EXIST;
            }
            else
            {
                m_combo2Index.Add(combo1Value, NOT_EXIST);
            }
        }


        /// <summary>
        /// 配下階層の選択位置を設定する
        /// </summary>
        /// <param name="combo1Value">上位コンボボックスの値</param>
        /// <param name="combo2Value">配下コンボボックスの値</param>
        internal void SetCombo2Index(Object combo1Value, Object combo2Value)
        {
            if (m_combo2Index.ContainsKey(combo1Value))
            {
                m_combo2Index[combo1Value] = combo2Value;
            }
            else
            {
                m_combo2Index.Add(combo1Value, combo2Value);
            }
        }


        /// <summary>
        /// 配下コンボボックスの選択インデックスを保存する
        /// </summary>
        internal void SaveCombo2Index() 
        {
            Object outValue;
            // A null upper SelectedValue makes the dictionary lookup throw ArgumentNullException.
            if (m_combo2Index.TryGetValue(m_combo1.SelectedValue, out outValue))
            {
                // Object == compares references, so only the NOT_EXIST instance matches and a
                // separately boxed 65535 does not; returning keeps the marker from being
                // overwritten.
                if (outValue == NOT_EXIST)  // ロード時に下位の選択インデックスを変えない要求の場合
                {
                    return;
                }
            }
            
            // Both values are read at call time, so this must run while the upper box still shows
            // the value being recorded; upper "A" with lower 3 stores A→3.
            if (m_combo2Index.ContainsKey(m_combo1.SelectedValue))
            {
                m_combo2Index[m_combo1.SelectedValue] = m_combo2.SelectedValue;
            }
            else
            {
                m_combo2Index.Add(m_combo1.SelectedValue, m_combo2.SelectedValue);
            }
        }


        /// <summary>
        /// 配下コンボボックスの選択インデックスを記憶データよりロードする
        /// </summary>
        internal void LoadCombo2Index()
        {
            Object outValue;
            if (m_combo2Index.TryGetValue(m_combo1.SelectedValue, out outValue))
            {
                if (outValue == NOT_EXIST)  // ロード時に下位の選択インデックスを変えない要求の場合
                {
                    return;
                }
            }

            // Without an entry the lower box keeps its selection; after A→3 was saved, loading
            // with A selected sets the lower box to 3.
            if (m_combo2Index.ContainsKey(m_combo1.SelectedValue))
            {
                m_combo2.SelectedValue = m_combo2Index[m_combo1.SelectedValue];
            }
        }
        

        /// <summary>
        /// 最大値をキャストした存在しない数
        /// </summary>
        internal static Object NOT_EXIST = (UInt16)65535;
    }
}
