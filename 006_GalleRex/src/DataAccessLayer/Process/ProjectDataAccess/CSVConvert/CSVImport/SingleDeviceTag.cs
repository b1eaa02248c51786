/*
 * Adds device-tag rules to the single-column checks of SingleBase. SetReferenceColumns records
 * which column each array-related column depends on. CheckReferenceSetting reads the first parent
 * column's value in the current row to set its fail flag. CheckUnique tracks TAG NO and TAG NAME
 * values in sets that InitSingleProcess empties, so duplicates are found across the rows of one
 * file. Columns without a rule here fall back to the base class.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;


// デバイスタグの単項目チェックを行うモジュール
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	// デバイスタグの単項目チェックを行うクラス
	internal class SingleDeviceTag : SingleBase
	{

		#region メンバ

		/// <summary>
		/// Accumulates every TAG NO seen since the last InitSingleProcess and is passed by
		/// reference to the base CheckUnique overload.
		/// </summary>
		HashSet<string> m_tagNoList = new HashSet<string>();        // TAG NO 一意性チェック用
		HashSet<string> m_tagNameList = new HashSet<string>();      // TAG NAME 一意性チェック用

		#endregion

		#region 定数

		/// <summary>
		/// The ARRAY TYPE value under which SPECIFY BLOCK SIZE is not flagged.
		/// </summary>
		const string BLOCK = "BLOCK";

		#endregion

		// シングルチェックの対象とするCSVIDをセットし、初期化する(UtilityZipを除く)
		internal override void InitSingleProcess(CSVExDefine.FID fid)
		{
			// Base initialisation runs first, then the per-file sets are emptied so that values
			// from an earlier file do not count as duplicates.
			base.InitSingleProcess(fid);
			m_tagNoList.Clear();
			m_tagNameList.Clear();
		}

		// 参照チェック対象の設定ファイルの列を設定する
		internal override void SetReferenceColumns()
		{
			// 基本
			base.SetReferenceColumns();

			// 拡張
			AddReferenceColumns(CSVExDefine.CID.DEVICE_TAG__ARRAY_SIZE,
								new CSVExDefine.CID[]{
									CSVExDefine.CID.DEVICE_TAG__ARRAY_TAG_SETTING
								}
							   );
			AddReferenceColumns(CSVExDefine.CID.DEVICE_TAG__ARRAY_TYPE,
								new CSVExDefine.CID[]{
									CSVExDefine.CID.DEVICE_TAG__ARRAY_TAG_SETTING
								}
							   );
			// These form a chain: ARRAY BLOCK SIZE depends on SPECIFY BLOCK SIZE, which depends on
			// ARRAY TYPE, which depends on ARRAY TAG SETTING.
			AddReferenceColumns(CSVExDefine.CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE,
								new CSVExDefine.CID[]{
									CSVExDefine.CID.DEVICE_TAG__ARRAY_TYPE
								}
							   );
			AddReferenceColumns(CSVExDefine.CID.DEVICE_TAG__ARRAY_BLOCK_SIZE,
								new CSVExDefine.CID[]{
									CSVExDefine.CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE
								}
							   );
		}

		// 参照設定のチェックを行う
		protected override bool CheckReferenceSetting()
		{
			bool checkFailFlag = false;

			List<CSVExDefine.CID> lstParentColumn;
			// The result of TryGetValue becomes the starting flag, so a column with no registered
			// parent returns false at once.
			checkFailFlag = m_refColumns.TryGetValue(m_columnID, out lstParentColumn);
			if (checkFailFlag)
			{

				// Only the first listed parent is read, looked up by its CID2NAME header name.
				string value = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[lstParentColumn[0]]);

				switch (m_columnID)
				{
					// 配列サイズ
					// 配列型				
					// ブロック転送サイズ			
					case CSVExDefine.CID.DEVICE_TAG__ARRAY_SIZE:
					case CSVExDefine.CID.DEVICE_TAG__ARRAY_TYPE:
					case CSVExDefine.CID.DEVICE_TAG__ARRAY_BLOCK_SIZE:
						// The column is flagged when its parent value is not enabled according to
						// CheckCommon.IsEnable; for example, ARRAY SIZE is flagged when ARRAY TAG
						// SETTING is not enabled.
						if (CheckCommon.IsEnable(value))
						{
							checkFailFlag = false;
						}
						else
						{
							checkFailFlag = true;
						}
						break;

					// 指定ブロック数
					// ブロック転送サイズ（指定時） 
					case CSVExDefine.CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE:
						// An ARRAY TYPE of BLOCK gives false, and any other value, including
						// empty, gives true. The comparison is case-sensitive, so block also gives
						// true.
						checkFailFlag = (BLOCK != value);
						break;

					// Registered columns without a rule here, such as those added by the base
					// SetReferenceColumns, are never flagged.
					default:
						checkFailFlag = false;
						break;
				}
			}

			return checkFailFlag;
		}

		// 一意性チェックを行う
		internal override bool CheckUnique()
		{
			bool retResult = false;

			// 本見出しの値を取得
			string inValStr = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);

			switch (m_columnID)
			{
				// タグNo
				case CSVExDefine.CID.DEVICE_TAG__TAG_NO:
					// Each column has its own set, so a value may appear in both TAG NO and TAG
					// NAME without conflict.
					retResult = CheckUnique(inValStr, ref m_tagNoList);
					break;

				// タグ名称
				case CSVExDefine.CID.DEVICE_TAG__TAG_NAME:
					retResult = CheckUnique(inValStr, ref m_tagNameList);
					break;

				default:
					// All other columns use the base uniqueness rule.
					retResult = base.CheckUnique();
					break;
			}

			return retResult;
		}
	}
}
