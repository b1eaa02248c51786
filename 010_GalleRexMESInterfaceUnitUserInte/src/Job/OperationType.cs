/*
 * Turns a displayed operation name back into its numeric operation code. It looks up each
 * localized resource string named in a fixed code-to-key map and compares it with the input text.
 * Empty input succeeds with code 0, and text that matches nothing fails, also with 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	/// <summary>
	/// 動作種別の列挙型。
	/// </summary>
	public static class OperationType
	{
		/// <summary>
		/// 対象テキストより動作種別を取得します。
		/// </summary>
		/// <param name="text">入力テキスト。</param>
		/// <param name="result">動作種別を受ける引数。</param>
		/// <returns>成否。</returns>
		public static bool TryParse(string text, out ushort result)
		{
			bool ret = false;
			result = 0;
			// Blank input is accepted as success and keeps result at 0. Null text is not equal to
			// the empty string, so it goes on to the loop.
			if (string.Empty.Equals(text))
			{
				ret = true;
			}
			else
			{
				// The scan is linear. Each entry's resource key is resolved for the current UI
				// culture, and the comparison is exact and case-sensitive. For example, text equal
				// to the string behind "CommonDefine_OperationType_Plus" yields 1.
				foreach (KeyValuePair<ushort, string> pair in m_resourceMap)
				{
					string value = Resources.ResourceManager.GetString(pair.Value);
                    if (value.Equals(text))
                    {
                        result = pair.Key;
                        ret = true;
                        break;
                    }
				}
			}

            // When nothing matched, result is still 0, so callers must check the returned flag
            // rather than the code.
            return ret;
		}

		/// <summary>
		/// リソース文字列マップ。
		/// </summary>
		private static Dictionary<ushort, string> m_resourceMap = new Dictionary<ushort, string>()
		{
			{501, "CommonDefine_OperationType_Assign"},
			{1, "CommonDefine_OperationType_Plus"},
			{2, "CommonDefine_OperationType_Minus"},
			{3, "CommonDefine_OperationType_Mul"},
			{4, "CommonDefine_OperationType_Div"},
			{5, "CommonDefine_OperationType_Mod"},
			{101, "CommonDefine_OperationType_Concat"},
			{102, "CommonDefine_OperationType_Length"},
			{103, "CommonDefine_OperationType_Right"},
			{104, "CommonDefine_OperationType_Left"},
			{105, "CommonDefine_OperationType_Upper"},
			{106, "CommonDefine_OperationType_Lower"},
			{107, "CommonDefine_OperationType_RTrim"},
			{108, "CommonDefine_OperationType_LTrim"},
			{201, "CommonDefine_OperationType_And"},
			{202, "CommonDefine_OperationType_Or"},
			{203, "CommonDefine_OperationType_Xor"},
			{204, "CommonDefine_OperationType_RShift"},
			{205, "CommonDefine_OperationType_LShift"},
			{301, "CommonDefine_OperationType_DateAdd"},
			{302, "CommonDefine_OperationType_DateElem"},
			{303, "CommonDefine_OperationType_DateDiff"},
			{401, "CommonDefine_OperationType_Str2Int"},
			{402, "CommonDefine_OperationType_Str2Real"},
			{403, "CommonDefine_OperationType_Int2Str"},
			{404, "CommonDefine_OperationType_Real2Str"},
			{405, "CommonDefine_OperationType_Date2Str"},
			{406, "CommonDefine_OperationType_Str2Date"},
		};
	}
}
