/*
 * Defines numeric codes for the data types of sequence devices and extraction targets, grouped by
 * hundreds: 101 to 107 for integer-like types, 201 and 202 for real types, 301 and 303 for
 * strings, and 401 for date-time. The Is* predicates classify a code with range checks that depend
 * on this grouping. GetDataType2Resource maps a code to its localized name through the shared
 * static dictionary. GetDataScore turns a type code and string length into a rounded-up score,
 * halved when the device type is DWord.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
	/// シーケンス機器と取出し対象情報のデータ型
	/// </summary>
	public static class DataType
	{

        #region 定数定義

		/// <summary>未設定</summary>
		public const ushort NotSet = 0;

		/// <summary>Bit型</summary>
		public const ushort Bit = 101;

		/// <summary>Word型</summary>
		public const ushort Word = 102;

		/// <summary>DWord型</summary>
		public const ushort DWord = 103;

		/// <summary>UWord型</summary>
		public const ushort UWord = 104;

		/// <summary>UDWord型</summary>
		public const ushort UDWord = 105;

		/// <summary>BCD16型</summary>
		public const ushort BCD16 = 106;

        /// <summary>BCD32型</summary>
        public const ushort BCD32 = 107;

		/// <summary>Single型</summary>
		public const ushort Single = 201;

		/// <summary>Double型</summary>
		public const ushort Double = 202;

		/// <summary>String(UNICODE)型</summary>
		public const ushort StringUNICODE = 301;

        /// <summary>String(SJIS)型</summary>
        public const ushort StringSJIS = 303;

		/// <summary>DateTime型</summary>
        public const ushort DateTime = 401;

        #endregion

		#region 公開メソッド

		/// <summary>
		/// 整数型であるかを取得する。
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <returns>true=整数型, false=整数型ではない</returns>
		public static bool IsInteger(ushort dataType)
		{
			bool result = false;
			// The range Bit (101) through BCD32 (107) covers every integer code, so this check
			// holds only while the integer codes stay contiguous and within that range.
			if (dataType >= Bit && dataType <= BCD32)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 実数型であるかを取得する。
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <returns>true=実数型, false=実数型ではない</returns>
		public static bool IsReal(ushort dataType)
		{
			bool result = false;
			// Single (201) and Double (202) are the only codes in this range.
			if (dataType >= Single && dataType <= Double)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 数値型であるかを取得する。
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <returns>true=数値型, false=数値型ではない</returns>
		public static bool IsNumber(ushort dataType)
		{
			bool result = false;
			// The range 101 to 202 spans the integer and real groups, so for the defined codes
			// this is true exactly when IsInteger or IsReal is true.
			if (dataType >= Bit && dataType <= Double)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 文字列型であるかを取得する。
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <returns>true=文字列型, false=文字列型ではない</returns>
		public static bool IsString(ushort dataType)
		{
			bool result = false;
            // The range 301 to 303 covers both StringUNICODE and StringSJIS.
            if (dataType >= StringUNICODE && dataType <= StringSJIS)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 日時型であるかを取得する。
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <returns>true=日時型, false=日時型ではない</returns>
		public static bool IsDateTime(ushort dataType)
		{
			bool result = false;
			// DateTime is a single code, so an equality test is enough here.
			if (dataType == DateTime)
			{
				result = true;
			}
			return result;
		}

        /// <summary>
        /// データ型[シーケンス機器へ入力]をリソースへ変換する。
        /// </summary>
        /// <param name="dataType">シーケンス機器へ入力</param>
        /// <returns>リソース</returns>
        public static string GetDataType2Resource(ushort dataType)
        {
            string strType = string.Empty;

            // An unknown code falls through to the empty string, the same result as NotSet, whose
            // entry is also empty.
            if (m_strDataType.ContainsKey(dataType))
            {
                strType = m_strDataType[dataType];
            }

            return strType;
        }

        /// <summary>
        /// 対象データのスコアを取得する。
        /// </summary>
        /// <param name="dataTypeCode">データ型</param>
        /// <param name="stringSize">文字列サイズ</param>
        /// <param name="deviceDataType">シーケンス機器のデータ型</param>
        /// <returns>スコア</returns>
        public static ushort GetDataScore(ushort dataTypeCode, ushort stringSize = 1, ushort deviceDataType = NotSet)
        {
            double score = 0.0;               // スコア

            // 文字列が0文字の場合、1文字とみなして計算する
            if (stringSize == 0)
            {
                // Raising a zero length to 1 keeps an empty string from scoring 0. It scores as
                // one character.
                stringSize++;
            }

            // Codes not listed below, such as NotSet and DateTime, leave the score at 0.0, and the
            // method then returns 0.
            switch (dataTypeCode)
            {
                case StringSJIS:
                    // An SJIS character scores half of one 16-bit unit, so odd lengths round up in
                    // the final step.
                    score = (double)0.5;
                    break;

                case Bit:
                case Word:
                case UWord:
                case BCD16:
                case StringUNICODE:
                    score = 1.0;
                    break;

                case DWord: 
                case UDWord:
                case BCD32: 
                case Single:
                    score = 2.0;
                    break;

                case Double:
                    score = 4.0;
                    break;
            }

            // On a DWord device every score is halved. For example, Double scores 4 / 2 = 2 and
            // Bit scores 1 / 2 = 0.5, which rounds up to 1.
            if (deviceDataType == DWord)
            {
                score /= 2;
            }

            // Ceiling rounds fractional totals up before the cast. For example, StringSJIS with 3
            // characters gives 0.5 * 3 = 1.5, which becomes 2. The same string on a DWord device
            // gives 0.25 * 3 = 0.75, which becomes 1.
            return (ushort)(Math.Ceiling(score * stringSize));
        }

        #endregion

        #region メンバ変数

        /// <summary>データ型リソース定義</summary>
        public static Dictionary<ushort, string> m_strDataType = new Dictionary<ushort, string>()
        {
            {NotSet,            string.Empty},                                // 未設定
            {Bit,               Properties.Resources.DataType_Bit},
            {UWord,               Properties.Resources.DataType_UWord},
            {UDWord,               Properties.Resources.DataType_UDWord},
            {Word,              Properties.Resources.DataType_Word},
            {DWord,             Properties.Resources.DataType_DWord},
            {BCD16,             Properties.Resources.DataType_BCD16},
            {BCD32,             Properties.Resources.DataType_BCD32},
            {Single,            Properties.Resources.DataType_Single},
            {Double,            Properties.Resources.DataType_Double},
            {StringUNICODE,            Properties.Resources.DataType_StringUNICODE},
            {StringSJIS,            Properties.Resources.DataType_StringSJIS},
            {DateTime,            Properties.Resources.DataType_DateTime}
        };

        #endregion
	}
}
