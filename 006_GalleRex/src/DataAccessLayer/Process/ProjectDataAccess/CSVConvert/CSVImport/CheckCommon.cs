/*
 * Validates single CSV import cell values and reports each failure through CSVImErrorManager with
 * the row and column id. Methods return 0 on success and 1 on failure. Length, regex and numeric
 * limits come from item attribute rows that GetAttrData fetches through AttributeDataIf and caches
 * per key. CheckData picks a check from the value's prefix; the TAG, LOCAL and GLOBAL checks then
 * confirm that the referenced number exists in another imported table held by CSVDataTableManager.
 * Those reference lookups use lazily built caches that only RemoveData empties, so RemoveData must
 * run before the source tables change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	/// <summary>
	/// チェック共通関数クラス
	/// </summary>
	internal static class CheckCommon
	{
		// Define regex string.
		// デバイスタグ名用正規表現
		private const string REGEX_DEVICE_TAG = @"^TAG(?<tagNo>[0-9]{1,2})-(?<comNo>[0-9]{1,4})$";
		// ローカル変数名用正規表現
		private const string REGEX_LOCAL = @"^LOCAL(?<locNo>[0-9]{1,4})$";
		// グローバル変数名用正規表現
		private const string REGEX_GLOBAL = @"^GLOBAL(?<gloNo>[0-9]{1,4})$";
		// サーバ対象状態変数名用正規表現
		private const string REGEX_S_SERVER_STATUS = @"^S_SERVER_STATUS(?<srvNo>[0-9]{1,2})$";
		// デバイス対象状態変数名用正規表現
		private const string REGEX_S_DEVICE_STATUS = @"^S_DEVICE_STATUS(?<devNo>[0-9]{1,2})$";
		// 小数点用正規表現
		private const string REGEX_REAL = @"^[-+]?(?<significand>[0-9]*\.?[0-9]+)([eE][-+]?[0-9]+)?$";

		// 数値の区切り文字
		private const string NUMBER_DELIMITER = ",";

		#region キャッシュ
		/// <summary>
		/// 属性情報キャッシュ
		/// </summary>
		private static Dictionary<string, DataRow> m_attributeData =
			new Dictionary<string, DataRow>();
		/// <summary>
		/// 存在する数値データキャッシュ
		/// </summary>
		private static Dictionary<Tuple<CSVExDefine.FID, CSVExDefine.CID>, HashSet<string>> m_existsNumberData =
			new Dictionary<Tuple<CSVExDefine.FID, CSVExDefine.CID>, HashSet<string>>();
		/// <summary>
		/// フォルダNoとAccessTableNo対応キャッシュ
		/// </summary>
		private static Dictionary<Tuple<ushort, ushort>, string> m_tblNoData =
			new Dictionary<Tuple<ushort, ushort>, string>();
		#endregion

		#region 共通関数
		/// <summary>
		/// 共通処理が使用するチェック用キャッシュをクリアする
		/// </summary>
		internal static void RemoveData()
		{
			// Only the two reference caches are emptied; m_attributeData keeps its rows. The next
			// CheckReference or CheckReferenceAccessField call rebuilds its cache from the current
			// CSV tables.
			m_existsNumberData.Clear();
			m_tblNoData.Clear();
		}

		/// <summary>
		/// 使用可否データが「ENABLE」であるかどうか判定する
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>true：「ENABLE」である, false：「ENABLE」でない</returns>
		internal static bool IsEnable(string value)
		{
			bool result = false;
			// Exact, case-sensitive comparison, so "Enable" or null gives false.
			if ("ENABLE" == value)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 項目属性情報取得
		/// </summary>
		/// <param name="key">項目属性情報キー</param>
		/// <param name="dr">項目属性情報の出力先</param>
		/// <returns>true：正常終了, false：異常終了</returns>
		internal static bool GetAttrData(string key, out DataRow dr)
		{
			// The out row is assigned before any lookup, so callers always get a row, even on the
			// failure path.
			dr = new DataTable().NewRow();
			if (m_attributeData.ContainsKey(key))
			{
				dr = m_attributeData[key];
			}
			else
			{
				DataSet attrInfo;
				// On a cache miss the attribute row is fetched; a missing table returns false
				// without caching, so a later call for the same key fetches again.
				AttributeDataIf.GetItemAttrInfoData(key, out attrInfo);
				if (attrInfo.Tables[CommonLayerConst.AttrInfoDataTableName] == null) return false;

				// Only the first row of the attribute table is used and cached under the key.
				dr = attrInfo.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0];
				m_attributeData.Add(key, dr);
			}
			return true;
		}

		/// <summary>
		/// 文字列データチェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">文字列長さエラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckString(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// Keys containing IO_ADDRESS are validated as hexadecimal numbers instead, so the
			// string length check is skipped for them.
			if (key.Contains("IO_ADDRESS"))
				return CheckNumberHex(key, value, dr, cid);

			// 文字列長の範囲のチェック
			result = CheckStringLength(key, value, dr, cid);
			// A length failure returns before the regex check, so at most one error is recorded
			// for the value.
			if (result != 0)
			{
				return result;
			}

			// 正規表現のチェック
			result = CheckAvailableString(key, value, dr, cid);
			return result;
		}

		/// <summary>
		/// リスト内チェック共通関数
		/// </summary>
		/// <param name="keyList">許可する値のリスト</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">値エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckList(List<string> keyList, string value, DataRow dr, CSVExDefine.CID cid)
		{
			// Membership is exact and case-sensitive via List.Contains; a miss records one
			// SingleCheck_Others error.
			ushort result = 1;

			// valueがlist内にあるか
			if (keyList.Contains(value))
			{
				return 0;
			}

			// エラー
			CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
			return result;
		}

		/// <summary>
		/// 数値データチェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">値エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckNumber(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// 正規表現のチェック
			result = CheckAvailableString(key, value, dr, cid);
			// The attribute regex is applied to the raw text before parsing, so the keyword values
			// below must also satisfy that pattern.
			if (result != 0) return result;

			// 数値のチェック
			int num;
			// Default int parsing allows a leading sign; the text must fit in an int or it falls
			// through to the keyword test.
			if (!int.TryParse(value, out num))
			{
				// These four keywords pass as valid without a range check; any other non-numeric
				// text is an error.
				if ("EVERY".Equals(value) ||
					"LAST".Equals(value) ||
					"PRECONDITION".Equals(value) ||
					"EVENT".Equals(value))
				{
					return 0;
				}
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// 数値範囲のチェック
			result = CheckNumberRange(key, num, dr, cid);
			// The parsed number is compared inclusively against the attribute's lower and upper
			// limits.
			return result;
		}

		/// <summary>
		/// 数値16進データチェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">値エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckNumberHex(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// 正規表現のチェック
			result = CheckAvailableString(key, value, dr, cid);
			if (result != 0) return result;

			// 数値のチェック
			int num;
			// HexNumber style takes plain hex digits with no sign or 0x prefix, e.g. "1F" gives
			// 31. Eight digits with the top bit set, such as "FFFFFFFF", parse to a negative int
			// (-1) and meet the range check as that value.
			if (!int.TryParse(value, NumberStyles.HexNumber, null, out num))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// 数値範囲のチェック
			result = CheckNumberRange(key, num, dr, cid);
			return result;
		}

		/// <summary>
		/// 時刻データチェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">値エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckTime(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			// The value is split on ':' before the regex check, but the parts are used only after
			// that check passes.
			ushort result = 1;
			// 最大値リスト[hh, mm, ss]
			ushort[] maximumValue = { 23, 59, 59 };

			// コロン区切り
			List<string> valueList = new List<string>(value.Split(':'));

			// 正規表現のチェック
			result = CheckAvailableString(key, value, dr, cid);
			if (result != 0) return result;

			// サイズチェック
			if (valueList.Count != maximumValue.Length)
			{
				// Exactly three parts are needed; "12:00" gives two parts and fails here.
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// 数値チェック
			string timeValue;
			ushort checkValue;
			// Each part must parse as an unsigned number within its maximum: hours 0–23, minutes
			// and seconds 0–59. "24:00:00" fails on the first part.
			for (int i = 0; i < valueList.Count; i++)
			{
				timeValue = valueList[i];
				if (ushort.TryParse(timeValue, out checkValue))
				{
					if (0 <= checkValue && maximumValue[i] >= checkValue) continue;

					result = 1; break;
				}

				// 最終変数以外「*」出なければNG
				if (i != maximumValue.Length - 1)
				{
					// A non-numeric hour or minute part is accepted only as the wildcard "*", e.g.
					// "*:30:00" passes.
					if ("*" != timeValue)
					{
						result = 1; break;
					}
					else
					{
						// The reference-time column does not allow the wildcard, so "*:30:00"
						// fails for that column.
						if (CSVExDefine.CID.TRIGGER_CONDITION__REFERENCE_TIME == cid)
						{
							result = 1; break;
						}
						continue;
					}
				}
				// 最終変数で
				result = 1; break;
			}

			// A non-numeric seconds part, including "*", fails. A single error is recorded here
			// for any failure found in the loop.
			if (result != 0)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
			}

			return result;
		}

		/// <summary>
		/// データ列チェック共通関数
		/// </summary>
		/// <param name="typeList">データタイプリスト</param>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckData(List<string> typeList, string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result;
			// The first typeList entry that matches wins. An empty entry matches only an empty
			// value; any other entry matches when the value starts with it. For example, "TAG3-12"
			// selects "TAG". When nothing matches, type stays null and the default branch records
			// an error.
			string type = null;
			foreach (string t in typeList)
			{
				if ("".CompareTo(t) == 0)
				{
					if (value.CompareTo(t) == 0)
					{
						type = t;
						break;
					}
				}
				else if (value.IndexOf(t) == 0)
				{
					type = t;
					break;
				}
			}

			switch (type)
			{
				// An empty value is accepted, with no error, only when typeList contains an empty
				// entry.
				case "":
					return 0;
				// TAG, LOCAL and GLOBAL are first checked for format and number range. The
				// reference check against the other tables runs only if that check passes.
				case "TAG":
					result = CheckDataTag(value, dr, cid);
					if (result == 0)
					{
						result = CheckReferenceDeviceTag(value, dr, cid);
					}
					return result;

				case "LOCAL":
					result = CheckDataLocal(value, dr, cid);
					if (result == 0)
					{
						result = CheckReferenceLocal(value, dr, cid);
					}
					return result;

				case "GLOBAL":
					result = CheckDataGlobal(value, dr, cid);
					if (result == 0)
					{
						result = CheckReferenceGlobal(value, dr, cid);
					}
					return result;

				case "S_SERVER_STATUS":
					// Status variables get format and range checks only; no existence check is
					// made against another table.
					return CheckDataSServerStatus(value, dr, cid);

				case "S_DEVICE_STATUS":
					return CheckDataSDeviceStatus(value, dr, cid);

				// The keyword types below must equal the whole value, so a prefix match such as
				// "SERVER_DATETIMEX" still fails inside the called check.
				case "S_MATRIXLED_DISP":
					return CheckDataSMatrixledDisp(value, dr, cid);

				case "S_MATRIXLED_MODE":
					return CheckDataSMatrixledMode(value, dr, cid);

				case "TRIGGER_MONITOR_DATETIME":
					return CheckDataTriggerMonitorDatetime(value, dr, cid);

				case "TRIGGER_ON_DATETIME":
					return CheckDataTriggerOnDatetime(value, dr, cid);

				case "JOB_START_DATETIME":
					return CheckDataJobStartDatetime(value, dr, cid);

				case "SERVER_DATETIME":
					return CheckDataServerDatetime(value, dr, cid);

				case "FAILURE_ACTION":
					return CheckDataFailureAction(value, dr, cid);

				// Bracketed types strip their prefix and validate the remainder.
				case "[DATESTRING]":
					return CheckDataDatestring(value, dr, cid);

				case "[INT]":
					return CheckDataInt(value, dr, cid);

				case "[REAL]":
					return CheckDataReal(value, dr, cid);

				case "[STRING]":
					return CheckDataString(value, dr, cid);

				case "[PRECISION]LOW":
					return CheckDataPrecisionLow(value, dr, cid);

				case "[PRECISION]HIGH":
					return CheckDataPrecisionHigh(value, dr, cid);

				default:
					CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
					return 1;
			}
		}

		/// <summary>
		/// データ列チェック共通関数(TAG)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataTag(string value, DataRow dr, CSVExDefine.CID cid)
		{
			// For "TAG12-345", tag 12 is range-checked against DEVICE_TAG_ID and component 345
			// against DEVICE_TAG_COMPONENT_ID.
			ushort result = 1;

			// デバイスタグを分離
			int tagNo, comNo;
			result = CheckDeviceTag(value, dr, cid, out tagNo, out comNo);
			if (result != 0)
			{
				// CheckDeviceTag records nothing when the pattern does not match, so the error for
				// that case is recorded here.
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}

			// デバイスタグ番号の数値範囲のチェック
			result = CheckNumberRange("DEVICE_TAG_ID", tagNo, dr, cid);
			if (result != 0) return result;

			// デバイスタグ番号の数値範囲のチェック
			result = CheckNumberRange("DEVICE_TAG_COMPONENT_ID", comNo, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(LOCAL)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataLocal(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// ローカル変数
			int locNo;
			// For "LOCAL0025", the digits parse to 25, which is then range-checked against
			// LCL_VAR_ID; the pattern allows one to four digits.
			result = CheckLocalVariable(value, out locNo, dr, cid);
			if (result != 0) return result;

			// ローカルNoの数値範囲のチェック
			result = CheckNumberRange("LCL_VAR_ID", locNo, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(GLOBAL)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataGlobal(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// グローバル変数
			int gloNo;
			// Same flow as CheckDataLocal, with the GLOBAL pattern and the GLBL_VAR_ID limits.
			result = CheckGlobalVariable(value, out gloNo, dr, cid);
			if (result != 0) return result;

			// グローバルNoの数値範囲のチェック
			result = CheckNumberRange("GLBL_VAR_ID", gloNo, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(S_SERVER_STATUS)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataSServerStatus(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// サーバ対象状態変数を分離
			Match s_server_status = Regex.Match(value, REGEX_S_SERVER_STATUS);
			// The value must be S_SERVER_STATUS followed by one or two digits and nothing else.
			if (!s_server_status.Success)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// サーバ対象状態変数番号の数値チェック
			int srvNo;
			// The one- or two-digit number is range-checked against the SRV_ID attribute limits.
			if (!int.TryParse(s_server_status.Groups["srvNo"].Value, out srvNo))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			// サーバ対象状態変数の数値範囲のチェック
			result = CheckNumberRange("SRV_ID", srvNo, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(S_DEVICE_STATUS)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataSDeviceStatus(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// デバイス状態変数を分離
			Match s_device_status = Regex.Match(value, REGEX_S_DEVICE_STATUS);
			// Same shape as the server status check; the number is range-checked against
			// DEVICES_ID.
			if (!s_device_status.Success)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// デバイス状態変数番号の数値チェック
			int devNo;
			if (!int.TryParse(s_device_status.Groups["devNo"].Value, out devNo))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			// デバイス状態変数の数値範囲のチェック
			result = CheckNumberRange("DEVICES_ID", devNo, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(S_MATRIXLED_DISP)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataSMatrixledDisp(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			// The whole value must equal the keyword exactly; the same rule holds for the other
			// fixed keyword checks below.
			if ("S_MATRIXLED_DISP" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(S_MATRIXLED_MODE)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataSMatrixledMode(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("S_MATRIXLED_MODE" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(TRIGGER_MONITOR_DATETIME)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataTriggerMonitorDatetime(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("TRIGGER_MONITOR_DATETIME" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(TRIGGER_ON_DATETIME)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataTriggerOnDatetime(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("TRIGGER_ON_DATETIME" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(JOB_START_DATETIME)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataJobStartDatetime(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("JOB_START_DATETIME" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(SERVER_DATETIME)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataServerDatetime(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("SERVER_DATETIME" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(FAILURE_ACTION)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataFailureAction(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("FAILURE_ACTION" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(DATESTRING)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataDatestring(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// [DATESTRING]を除く
			if (!value.StartsWith("[DATESTRING]"))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// The remainder after the prefix goes through CheckString with the DATE_STRING
			// attribute. An empty remainder therefore passes only if that attribute's length
			// limits allow it.
			string str = value.Remove(0, "[DATESTRING]".Length);

			// 文字列チェック
			result = CheckString("DATE_STRING", str, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(INT)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataInt(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// [INT]を除く
			if (!value.StartsWith("[INT]"))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// "[INT]-5" leaves "-5" for the checks below.
			string valStr = value.Remove(0, "[INT]".Length);

			// 文字列長のチェック
			result = CheckStringLength("CONST_INTEGER", valStr, dr, cid);
			// The length of the text after the prefix is checked against the CONST_INTEGER
			// attribute.
			if (result != 0) return result;

			// 数値のチェック
			long num;
			// Parsing as long lets values above int.MaxValue reach the range test instead of
			// failing as non-numeric.
			if (!long.TryParse(valStr, out num))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			// 数値範囲のチェック
			result = (int.MinValue <= num && uint.MaxValue >= num)
						? (ushort)0 : (ushort)1;
			// The accepted range is -2147483648 to 4294967295, covering both signed and unsigned
			// 32-bit values. "[INT]4294967296" records a NumericValueOutOfRange error.
			if (result != 0) CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_NumericValueOutOfRange, dr, cid);
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(REAL)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">カラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataReal(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;

			// [REAL]を除く
			if (!value.StartsWith("[REAL]"))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			string valStr = value.Remove(0, "[REAL]".Length);

			// 文字列長のチェック
			result = CheckStringLength("CONST_REAL", valStr, dr, cid);
			if (result != 0) return result;

			// 数値のチェック
			Regex rx = new Regex(REGEX_REAL, RegexOptions.IgnoreCase);
			// The pattern allows an optional sign, digits with an optional decimal point and an
			// optional exponent. A point must be followed by a digit, so "1." fails; IgnoreCase
			// accepts both e and E.
			Match m = rx.Match(valStr);
			if (!m.Success)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			// Significant digits are counted with the point removed and zeros trimmed from both
			// ends. "0012.3400e5" gives "00123400", then "1234", which is 4 digits; more than 15
			// is rejected.
			string significand = m.Groups["significand"].Value;
			string str = significand.Replace(".", string.Empty);
			string trimStr = str.Trim('0');
			if (trimStr.Length > 15)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			double num;
			// Text can still fail here after passing the pattern, for example when it cannot be
			// read as a double.
			if (!double.TryParse(valStr, out num))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			double abs = Math.Abs(num);
			// Only an infinite result is greater than double.MaxValue, so this branch rejects a
			// value that parsed to infinity.
			if (double.MaxValue < abs)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			// A nonzero significand whose magnitude is below the smallest normal double is
			// rejected. "1e-320" has trimmed digits "1" and fails, while "0.0e-400" has no
			// significant digits and passes as zero.
			if (!string.IsNullOrEmpty(trimStr) && 2.2250738585072014E-308 > abs)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// データ列チェック共通関数(STRING)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataString(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// [STRING]を除く
			if (!value.StartsWith("[STRING]"))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// The remainder is validated with the CONST_STRING attribute's length and regex
			// through CheckString.
			string str = value.Remove(0, "[STRING]".Length);

			// 文字列チェック
			result = CheckString("CONST_STRING", str, dr, cid);
			return result;
		}
		
		/// <summary>
		/// データ列チェック共通関数(PRECISION_LOW)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataPrecisionLow(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			// Exact match only; "[PRECISION]LOWER" fails even though CheckData selected this check
			// by prefix.
			if ("[PRECISION]LOW" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// データ列チェック共通関数(PRECISION_HIGH)
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">データ型不正エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckDataPrecisionHigh(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 0;
			if ("[PRECISION]HIGH" != value)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				result = 1;
			}
			return result;
		}
		#endregion

		#region 内部関数
		/// <summary>
		/// 文字列長チェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">定数値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">文字列長さエラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckStringLength(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			bool bResult = false;
			// The length is counted in UTF-16 chars.
			int length = value.Length;

			// 項目属性情報取得
			DataRow attrInfo;
			// A missing attribute row is reported as a SingleCheck_Others error rather than a
			// length error.
			if (!GetAttrData(key, out attrInfo))
			{
				// 例外発生
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// 文字列長の範囲のチェック
			object minLength = attrInfo.Field<decimal?>(CommonLayerConst.MinLengthColumn);
			object maxLength = attrInfo.Field<decimal?>(CommonLayerConst.MaxLengthColumn);
			// The limits apply only when both are set, and both bounds are inclusive. With limits
			// 1..32, "" fails with StringLengthOutOfRange; if either limit is null, any length
			// passes.
			if ((minLength != null) && (maxLength != null))
			{
				bResult = (((decimal)minLength <= (decimal)length) && ((decimal)maxLength >= (decimal)length));
				if (bResult == false)
				{
					CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_StringLengthOutOfRange, dr, cid);
					return 1;
				}
			}

			return 0;
		}

		/// <summary>
		/// 文字列値チェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">定数値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">値エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckAvailableString(string key, string value, DataRow dr, CSVExDefine.CID cid)
		{
			bool bResult = false;

			// 項目属性情報取得
			DataRow attrInfo;
			// A missing attribute row fails the value with a SingleCheck_Others error.
			if (!GetAttrData(key, out attrInfo))
			{
				// 例外発生
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// 文字列値の正規表現のチェック
			object regexpStr = attrInfo.Field<string>(CommonLayerConst.RegularExpressionStrColumn);

			// 変数名 NestedaddinInfoのエスケープを除去
			if ("DEVICE_MEMORY_NAME" == key) regexpStr = regexpStr.ToString().Replace("\\u002E", "");

			// 変数名 ADDIN DLLのタイプが[^ADDIN...以外は全可
			if ("DEVICE_MEMORY_NAME" == key)
			{
				// 保持してる対象デバイスからデバイスNoが一致するデータを取得する
				DataTable tableValue;
				string deviceId = dr.Field<string>("TARGET DEVICE NO");
				if (CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TARGET_DEVICE, out tableValue))
				{
					DataRow drDevice = tableValue.AsEnumerable().Where(w => w.Field<string>("TARGET DEVICE NO") == deviceId).FirstOrDefault();
					// If the device is found and its DEVICE TYPE does not begin with "^ADDIN", the
					// pattern is dropped and any name passes. If the device is not found, or the
					// table is unavailable, the pattern still applies.
					if (drDevice != null && drDevice.Field<string>("DEVICE TYPE").IndexOf("^ADDIN") != 0) regexpStr = null;
				}
			}

			if (regexpStr != null)
			{
				// Regex.IsMatch finds a match anywhere in the value, so the whole value is
				// constrained only when the stored pattern is anchored.
				bResult = Regex.IsMatch(value, regexpStr.ToString());
				if (bResult == false)
				{
					CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
					return 1;
				}
			}

			return 0;
		}

		/// <summary>
		/// 数値範囲チェック共通関数
		/// </summary>
		/// <param name="key">項目属性キー</param>
		/// <param name="value">数値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">範囲外エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckNumberRange(string key, int value, DataRow dr, CSVExDefine.CID cid)
		{
			bool bResult = false;

			// 項目属性情報取得
			DataRow attrInfo;
			if (!GetAttrData(key, out attrInfo))
			{
				// 例外発生
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			// Lower and upper limits come from the attribute row for the key.
			object min = attrInfo.Field<decimal?>(CommonLayerConst.LowerLimitColumn);
			object max = attrInfo.Field<decimal?>(CommonLayerConst.UpperLimitColumn);
			// The range applies only when both limits are set, and both bounds are inclusive. With
			// limits 1..16, a value of 17 records NumericValueOutOfRange.
			if ((min != null) && (max != null))
			{
				bResult = (((decimal)min <= (decimal)value) && ((decimal)max >= (decimal)value));
				if (bResult == false)
				{
					CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_NumericValueOutOfRange, dr, cid);
					return 1;
				}
			}

			return 0;
		}

		/// <summary>
		/// デバイスタグ名チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">書式不正エラー時のコラムID</param>
		/// <param name="tagNo">デバイスタグNo</param>
		/// <param name="comNo">デバイスタグ対象部位No</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckDeviceTag(string value, DataRow dr, CSVExDefine.CID cid, out int tagNo, out int comNo)
		{
			// Both outs are zeroed first, so callers see 0 when the pattern fails. A zero comNo is
			// what makes CheckReferenceDeviceTag skip the component lookup.
			tagNo = 0; comNo = 0;
			Match mDevTag = Regex.Match(value, REGEX_DEVICE_TAG);
			// No error is recorded on a mismatch; callers decide whether and how to report it.
			if (!mDevTag.Success) return 1;

			if (!int.TryParse(mDevTag.Groups["tagNo"].Value, out tagNo) ||
				!int.TryParse(mDevTag.Groups["comNo"].Value, out comNo))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// ローカル変数名チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">書式不正エラー時のコラムID</param>
		/// <param name="locNo">ローカルNo</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckLocalVariable(string value, out int locNo, DataRow dr, CSVExDefine.CID cid)
		{
			locNo = 0;
			Match local = Regex.Match(value, REGEX_LOCAL);
			// Unlike CheckDeviceTag, this records the error itself for both a mismatch and a parse
			// failure.
			if (!local.Success)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			if (!int.TryParse(local.Groups["locNo"].Value, out locNo))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// グローバル変数名チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="cid">書式不正エラー時のコラムID</param>
		/// <param name="gloNo">グローバルNo</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckGlobalVariable(string value, out int gloNo, DataRow dr, CSVExDefine.CID cid)
		{
			gloNo = 0;
			Match global = Regex.Match(value, REGEX_GLOBAL);
			if (!global.Success)
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			if (!int.TryParse(global.Groups["gloNo"].Value, out gloNo))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return 1;
			}

			return 0;
		}
		#endregion

		#region 参照チェック
		/// <summary>
		/// デバイスタグ参照チェック共通関数(デバイスタグ、デバイスタグ対象部位)
		/// </summary>
		/// <param name="value">数値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceDeviceTag(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			int tagNo, comNo;
			result = CheckDeviceTag(value, dr, cid, out tagNo, out comNo);
			// A value that is not in TAG form is still accepted if it is a plain integer, which is
			// then used as the tag number with comNo 0. For "7", only tag 7 is looked up.
			if (result != 0 && (!int.TryParse(value, out tagNo)))
			{
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}

			// デバイスタグ
			result = CheckReference(CSVExDefine.FID.DEVICE_TAG, CSVExDefine.CID.DEVICE_TAG__TAG_NO, tagNo.ToString(), dr, cid);
			// The component is looked up only for a nonzero component number, using the key
			// "tag,component" that InitExistsNumberData builds. Both numbers are formatted without
			// leading zeros, so "TAG03-7" looks up "3" and then "3,7".
			if (result == 0 && comNo != 0)
			{
				string data = tagNo.ToString() + NUMBER_DELIMITER + comNo.ToString();
				// デバイスタグ対象部位
				result = CheckReference(CSVExDefine.FID.DEVICE_TAG_COMPONENT, CSVExDefine.CID.DEVICE_TAG_COMPONENT__COMPONENT_NO, data, dr, cid);
			}
			return result;
		}

		/// <summary>
		/// ローカル変数参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceLocal(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			int num;
			// ローカル変数
			result = CheckLocalVariable(value, out num, dr, cid);
			if (result != 0) return result;

			// The number is formatted without leading zeros, so "LOCAL007" is looked up as "7" in
			// the LOCAL_VARIABLE numbers.
			result = CheckReference(CSVExDefine.FID.LOCAL_VARIABLE, CSVExDefine.CID.LOCAL_VARIABLE__VARIABLE_NO, num.ToString(), dr, cid);
			return result;
		}

		/// <summary>
		/// グローバル変数参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceGlobal(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			int num;
			// グローバル変数
			result = CheckGlobalVariable(value, out num, dr, cid);
			if (result != 0) return result;

			// Same lookup as for locals, using the GLOBAL_VARIABLE table's variable numbers.
			result = CheckReference(CSVExDefine.FID.GLOBAL_VARIABLE, CSVExDefine.CID.GLOBAL_VARIABLE__VARIABLE_NO, num.ToString(), dr, cid);
			return result;
		}

		/// <summary>
		/// サーバ参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceServer(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// The value is compared as given, with no reformatting, against the TARGET SERVER NO
			// strings of checked rows.
			result = CheckReference(CSVExDefine.FID.TARGET_SERVER, CSVExDefine.CID.TARGET_SERVER__TARGET_SERVER_NO, value, dr, cid);
			return result;
		}

		/// <summary>
		/// データベース接続テーブル参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceAccessTable(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// As with servers, the raw value is matched against the checked access table numbers.
			result = CheckReference(CSVExDefine.FID.ACCESS_TABLE, CSVExDefine.CID.ACCESS_TABLE__ACCESS_TABLE_NO, value, dr, cid);
			return result;
		}

		/// <summary>
		/// データベース接続情報参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceAccessField(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// The row must carry job and action folder numbers as ushort fields; together they
			// select the access table.
			ushort folNo = dr.Field<ushort>("COL JOB FOLDER NO");
			ushort actNo = dr.Field<ushort>("COL ACTION FOLDER NO");
			string accessTableNo = string.Empty;

			Tuple<ushort, ushort> key = new Tuple<ushort, ushort>(folNo, actNo);
			// The folder-pair map is built on first use. If the DB_COMMUNICATION table yields no
			// checked rows, the map stays empty and a rebuild is tried on every call.
			if (0 >= m_tblNoData.Count) InitTblNoData();
			if (m_tblNoData.ContainsKey(key))
			{
				accessTableNo = m_tblNoData[key];
			}
			else
			{
				// A folder pair with no DB communication entry is reported as an error without
				// looking up the field.
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others, dr, cid);
				return result;
			}
			// Access table "3" and field "10" give the key "3,10", the same form
			// InitExistsNumberData builds for ACCESS_FIELD.
			string data = accessTableNo + "," + value;

			result = CheckReference(CSVExDefine.FID.ACCESS_FIELD, CSVExDefine.CID.ACCESS_FIELD__ACCESS_FIELD_NO, data, dr, cid);
			return result;
		}
		/// <summary>
		/// tblNoDataの内容初期化関数
		/// </summary>
		private static void InitTblNoData()
		{
			DataTable tableValue;
			if (CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DB_COMMUNICATION, out tableValue))
			{
				foreach (DataRow drRow in tableValue.Rows)
				{
					// Only rows whose earlier check succeeded (COL CHECK RESULT true) are mapped.
					if (drRow.Field<bool>("COL CHECK RESULT"))
					{
						ushort folNo = drRow.Field<ushort>("COL JOB FOLDER NO");
						ushort actNo = drRow.Field<ushort>("COL ACTION FOLDER NO");
						string accessTableNo = drRow.Field<string>("ACCESS TABLE NO");

						Tuple<ushort, ushort> tKey = new Tuple<ushort, ushort>(folNo, actNo);
						// Dictionary.Add throws if two checked rows share the same job and action
						// folder pair.
						m_tblNoData.Add(tKey, accessTableNo);
					}
				}
			}
			return;
		}

		/// <summary>
		/// デバイス参照チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="dr">単一チェック済みのCSVデータ（1行のみ）</param>
		/// <param name="cid">参照エラー時のコラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckReferenceDevice(string value, DataRow dr, CSVExDefine.CID cid)
		{
			ushort result = 1;
			// The value is matched as given against the checked TARGET DEVICE NO strings.
			result = CheckReference(CSVExDefine.FID.TARGET_DEVICE, CSVExDefine.CID.TARGET_DEVICE__TARGET_DEVICE_NO, value, dr, cid);
			return result;
		}

		/// <summary>
		/// IPアドレス値チェック共通関数
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckIpAddressValue(string value)
		{
			ushort result = 1;
			bool bResult = false;
			int iResult = 1;
			// The address must have exactly four dot-separated parts, each parseable as an int;
			// otherwise bResult stays false and 1 is returned. No error is recorded here; only the
			// code is returned.
			int[] tmpValue = new int[4];
			string[] splitValue = value.Split('.');
			if (4 == splitValue.Length)
			{
				bResult = int.TryParse(splitValue[0], out tmpValue[0]);
				bResult &= int.TryParse(splitValue[1], out tmpValue[1]);
				bResult &= int.TryParse(splitValue[2], out tmpValue[2]);
				bResult &= int.TryParse(splitValue[3], out tmpValue[3]);
			}
			if (bResult)
			{
				if (0 <= tmpValue[0] && 126 >= tmpValue[0])
				{
					if (0 != tmpValue[0])
					{
						iResult = 0;
					}
				}
				else if (128 <= tmpValue[0] && 191 >= tmpValue[0])
				{
					iResult = 0;
				}
				else if (192 <= tmpValue[0] && 223 >= tmpValue[0])
				{
					iResult = 0;
				}
				// The other three octets must be 0–255; this check runs after the first-octet test
				// and can override its success.
				if (0 > tmpValue[1] || 255 < tmpValue[1] ||
					0 > tmpValue[2] || 255 < tmpValue[2] ||
					0 > tmpValue[3] || 255 < tmpValue[3])
				{
					iResult = 1;
				}
			}
			result = Convert.ToUInt16(iResult);
			return result;
		}

		/// <summary>
		/// サブネットマスク値チェック共通関数
		/// </summary>
		/// <param name="value">数値</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		internal static ushort CheckSubnetMaskValue(string value)
		{
			ushort result = 1;
			bool bResult = false;
			int iResult = 1;
			int[] tmpValue = new int[4];
			string[] splitValue = value.Split('.');
			if (4 == splitValue.Length)
			{
				bResult = int.TryParse(splitValue[0], out tmpValue[0]);
				bResult &= int.TryParse(splitValue[1], out tmpValue[1]);
				bResult &= int.TryParse(splitValue[2], out tmpValue[2]);
				bResult &= int.TryParse(splitValue[3], out tmpValue[3]);
			}
			if (bResult)
			{
				int netMask = tmpValue[3];
				netMask |= tmpValue[2] << 8;
				netMask |= tmpValue[1] << 16;
				netMask |= tmpValue[0] << 24;
				int maskCount0 = 0;
				// This loop counts the zero bits from bit 0 up to the first one bit; for
				// 0xFFFFFF00 the count is 8.
				for (int cnt = 0; cnt <= 31; cnt++)
				{
					int flg = 1 << cnt;
					int tempMask = netMask & flg;
					if (0 != tempMask)
					{
						break;
					}
					else
					{
						maskCount0++;
					}
				}
				int maskCount1 = 0;
				// This loop counts the one bits from bit 31 down to the first zero bit; for
				// 0xFFFFFF00 the count is 24.
				for (int cnt = 31; 0 <= cnt; cnt--)
				{
					int flg = 1 << cnt;
					int tempMask = netMask & flg;
					if (tempMask == 0)
					{
						break;
					}
					else
					{
						maskCount1++;
					}
				}
				if ((32 == (maskCount0 + maskCount1)) &&
					(0 < maskCount0 && 0 < maskCount1))
				{
					iResult = 0;
				}
				// The octet range is checked separately, because shifting an out-of-range octet
				// can overlap its neighbour's bits in the packed value.
				if (0 > tmpValue[0] || 255 < tmpValue[0] ||
					0 > tmpValue[1] || 255 < tmpValue[1] ||
					0 > tmpValue[2] || 255 < tmpValue[2] ||
					0 > tmpValue[3] || 255 < tmpValue[3])
				{
					iResult = 1;
				}
			}
			result = Convert.ToUInt16(iResult);
			return result;
		}

		/// <summary>
		/// 対象テーブルチェック・変換種別チェック・操作種別チェック共通部品
		/// </summary>
		/// <param name="fid">テーブルデータFID</param>
		/// <param name="cid">参照しているテーブルデータ列ID</param>
		/// <param name="value">単一チェックOKな値</param>
		/// <param name="dr">CSVデータ（1行のみ）</param>
		/// <param name="errCid">カラムID</param>
		/// <returns>0: 正常, 0以外：失敗</returns>
		private static ushort CheckReference(CSVExDefine.FID fid, CSVExDefine.CID cid, string value, DataRow dr, CSVExDefine.CID errCid)
		{
			ushort result = 1;
			// The reference cache is keyed per table and column, and a key's cache is built the
			// first time it is used.
			Tuple<CSVExDefine.FID, CSVExDefine.CID> key = new Tuple<CSVExDefine.FID, CSVExDefine.CID>(fid, cid);
			if (!m_existsNumberData.ContainsKey(key))
			{
				// キャッシュ初期化
				InitExistsNumberData(key);
			}
			// If the table was unavailable, no set was cached. The lookup then fails with
			// ReferenceNotExist, and building the cache is tried again on the next call.
			if (IsCheckedNumberData(key, value))
			{
				result = 0;
			}
			else
			{
				result = 1;
				// The error is recorded against errCid, the column being imported, not against the
				// referenced table's column.
				CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ReferenceNotExist, dr, errCid);
			}
			return result;
		}

		/// <summary>
		/// 存在する数値データキャッシュ初期化
		/// </summary>
		/// <param name="data">FIDとCID</param>
		private static void InitExistsNumberData(Tuple<CSVExDefine.FID, CSVExDefine.CID> data)
		{
			DataTable tableValue;
			HashSet<string> setValue = new HashSet<string>();
			StringBuilder keyValue = new StringBuilder();
			// テーブルデータが存在しない場合処理を抜ける
			if (!CSVDataTableManager.Instance.GetCSVDataList(data.Item1, out tableValue))
			{
				return;
			}

			// ACCESS_FIELD and DEVICE_TAG_COMPONENT store two-part keys joined by the delimiter;
			// every other table stores the single column named by CID2NAME.
			if (CSVExDefine.FID.ACCESS_FIELD == data.Item1)
			{
				foreach (DataRow drRow in tableValue.Rows)
				{
					// Rows whose own earlier check failed are left out, so references to them
					// count as missing.
					if (drRow.Field<bool>("COL CHECK RESULT"))
					{
						keyValue.Clear();
						keyValue.Append(drRow.Field<string>("ACCESS TABLE NO"));
						keyValue.Append(NUMBER_DELIMITER);
						keyValue.Append(drRow.Field<string>("ACCESS FIELD NO"));
						setValue.Add(keyValue.ToString());
					}
				}
			}
			else if (CSVExDefine.FID.DEVICE_TAG_COMPONENT == data.Item1)
			{
				foreach (DataRow drRow in tableValue.Rows)
				{
					if (drRow.Field<bool>("COL CHECK RESULT"))
					{
						keyValue.Clear();
						keyValue.Append(drRow.Field<string>("TAG NO"));
						keyValue.Append(NUMBER_DELIMITER);
						keyValue.Append(drRow.Field<string>("COMPONENT NO"));
						setValue.Add(keyValue.ToString());
					}
				}
			}
			else
			{
				foreach (DataRow drRow in tableValue.Rows)
				{
					if (drRow.Field<bool>("COL CHECK RESULT"))
					{
						keyValue.Clear();
						keyValue.Append(drRow.Field<string>(CSVExDefine.CID2NAME[data.Item2]));
						// StringBuilder.Append(null) adds nothing, so a null field is stored as an
						// empty string.
						setValue.Add(keyValue.ToString());
					}
				}
			}

			// The set is cached even when it is empty, so an empty table is not read again until
			// RemoveData runs.
			m_existsNumberData.Add(data, setValue);
		}

		/// <summary>
		/// 存在する数値データかどうか判定
		/// </summary>
		/// <param name="data">FIDとCID</param>
		/// <param name="value">判定対象</param>
		/// <returns>true：存在する, false：存在しない</returns>
		private static bool IsCheckedNumberData(Tuple<CSVExDefine.FID, CSVExDefine.CID> data, string value)
		{
			bool result = false;
			// The ContainsKey guard covers keys whose cache build returned early because the table
			// was unavailable.
			if (m_existsNumberData.ContainsKey(data) && m_existsNumberData[data].Contains(value))
			{
				result = true;
			}
			return result;
		}
		#endregion

		#region CSVExport変換関数
		/// <summary>
		/// CSVExportの条件IDクラスValue変換関数
		/// </summary>
		/// <param name="cndId">条件ID</param>
		/// <returns>CONDITION_FOLDER_NO：0～65535, PRECONDITION：1, EVENT：5</returns>
		internal static object GetConditionId(string cndId)
		{
			// The result is boxed with different types: a ushort for numeric text ("300" gives
			// 300) but int for the keywords (1 or 5) and for unknown text (0). A caller that
			// unboxes must allow for both types.
			object result = 0;
			ushort tmp;
			if (ushort.TryParse(cndId, out tmp))
			{
				result = tmp;
			}
			else if ("PRECONDITION" == cndId)
			{
				result = 1;
			}
			else if ("EVENT" == cndId)
			{
				result = 5;
			}
			return result;
		}
		#endregion
	}
}
