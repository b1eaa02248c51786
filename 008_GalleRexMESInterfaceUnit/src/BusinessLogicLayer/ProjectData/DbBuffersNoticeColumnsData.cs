/*
 * Wraps one row of the DB_BUF_NTC table and checks the data selection held in its NTC_CLS_CD,
 * NTC_DT_TG_ID and NTC_DT_ID columns. Rows arrive through GetLists or the row constructor. That
 * constructor builds the DataSelectControl over those three columns and keeps the link helper that
 * CheckNoticeClassCode later gives to the analyzer. The check appends to the inherited error
 * collection and reports success by comparing the collection's count before and after. Whether the
 * selection is offered to data-select processing follows the related DbBuffersColumnsData, so
 * DbBuffersData must be assigned before IsValidData runs, or before GetValidDataSelectControl runs
 * in any mode other than All.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// DB送受信通知のデータを保持するクラス
	/// </summary>
	class DbBuffersNoticeColumnsData : ColumnsData
	{
	    #region メンバ変数
		/// <summary>
		/// Parent buffer record whose IsValidNotice result decides IsValidData. The parameterless
		/// constructor creates one, but the row constructor leaves it for the caller to assign
		/// through DbBuffersData.
		/// </summary>
		DbBuffersColumnsData m_dbBuffersData;
		/// <summary>
		/// Created only by the row constructor, so ChangeID, CheckNoticeClassCode and
		/// GetValidDataSelectControl need an instance built from an existing row.
		/// </summary>
		private DataSelectControl m_noticeDataSelect;	//通知データ種別種類ID（DtSelCd）
	    #endregion

	    #region プロパティ
		/// <summary>
		/// DB送受信テーブル
		/// </summary>
		public DbBuffersColumnsData DbBuffersData { get { return m_dbBuffersData; } set { m_dbBuffersData = value; } }

		/// <summary>
		/// DB送受信バッファID（DbBufId）
		/// </summary>
		public UInt16 DbBufferId { get { return ColumnsData.ToUInt16(m_row["DB_BUF_ID"]); } set { m_row["DB_BUF_ID"] = value; } }

		/// <summary>
		/// 通知コード
		/// </summary>
		public UInt16 DbBufferNoticeCode { get { return ColumnsData.ToUInt16(m_row["DB_BUF_NTC_CD"]); } set { m_row["DB_BUF_NTC_CD"] = value; } }

		/// <summary>
		/// 通知データ種別種類ID
		/// </summary>
		public UInt16 NoticeClassCode { get { return ColumnsData.ToUInt16(m_row["NTC_CLS_CD"]); } set { m_row["NTC_CLS_CD"] = value; } }

		/// <summary>
		/// 通知データ種別テーブル識別子
		/// </summary>
		public UInt16 NoticeDataTagId { get { return ColumnsData.ToUInt16(m_row["NTC_DT_TG_ID"]); } set { m_row["NTC_DT_TG_ID"] = value; } }

		/// <summary>
		/// 通知データ種別ID
		/// </summary>
		public UInt16 NoticeDataId { get { return ColumnsData.ToUInt16(m_row["NTC_DT_ID"]); } set { m_row["NTC_DT_ID"] = value; } }
	    #endregion

	    #region コンストラクタ

		/// <summary>
		/// Newでオブジェクトを作る時のコンストラクタ。
		/// データベースの生成元となるデータテーブルを作る
		/// </summary>
		public DbBuffersNoticeColumnsData()
		{
			DataTable tempDataTable = new DataTable();
			// Builds an empty table with the DB_BUF_NTC schema, so NewRow yields a row that has
			// every column the properties index. The row is not added to tempDataTable.Rows and
			// stays detached.
			TableDefinition.CreateDataTable(1, "DB_BUF_NTC", out tempDataTable);

			this.Row = tempDataTable.NewRow();

			m_dbBuffersData = new DbBuffersColumnsData();
		}

		/// <summary>
		/// 指定されたデータテーブルから取得したコンストラクタ
		/// </summary>
		/// <param name="row"></param>
		public DbBuffersNoticeColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
		{
			this.Row = row;

			m_dataLinkHelper = dataLinkHelper;
			// The control is handed this same row and these column names, so it works on the same
			// values the properties above expose.
			m_noticeDataSelect = new DataSelectControl(m_row, "NTC_CLS_CD", "NTC_DT_TG_ID", "NTC_DT_ID", string.Empty, string.Empty, "NTC_CLS_CD");
		}
	    #endregion

	    #region スタティックメソッド
		/// <summary>
		/// DataTableからDbBuffersNoticeColumnsDataリストを取得する
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="dataLinkHelper"></param>
		public static List<DbBuffersNoticeColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
		{
			List<DbBuffersNoticeColumnsData> ret = new List<DbBuffersNoticeColumnsData>();
			// Produces one wrapper per row, in table order, all sharing the same helper. An empty
			// table gives an empty list.
			foreach (DataRow row in dt.Rows)
			{
				ret.Add(new DbBuffersNoticeColumnsData(row, dataLinkHelper));
			}
			return ret;
		}
	    #endregion

	    #region メソッド

		/// <summary>
		/// データテーブルの初期化
		/// </summary>
		public void InitializeData(UInt16 dbBufferID, UInt16 dbBufferNoticeCode)
		{
			// Keeps the given buffer ID and notice code and zeroes the three selection columns.
			// With NoticeClassCode at 0, CheckNoticeClassCode passes at once without running the
			// analyzer.
			DbBufferId = dbBufferID;
			DbBufferNoticeCode = dbBufferNoticeCode;
			NoticeClassCode = 0;
			NoticeDataTagId = 0;
			NoticeDataId = 0;
		}

		/// <summary>
		/// 識別子変更
		/// </summary>
		/// <param name="changeIDinfo"></param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			m_noticeDataSelect.ChangeID(changeIDinfo);
		}

		/// <summary>
		/// 有効なデータかどうか
		/// </summary>
		public bool IsValidData()
		{
			return m_dbBuffersData.IsValidNotice();
		}

		/// <summary>
		/// 各値の存在チェック
		/// </summary>
		public bool CheckNoticeClassCode()
		{
			// Errors are counted first so the result reflects only what this call adds. For
			// example, with 3 entries already recorded, a failed analyzer check makes 4, and the
			// method returns false.
			int count = m_errorInfo.Count();
			List<UInt16> attrIsOutputs = new List<UInt16>() {
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsNon,				// きま値
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsEnabled,			// 有効
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsDisabled,			// 無効
			};
			List<UInt16> validTags = null;

			// 受信トリガ通信監視コードが2：DB受信結果出力（正常）、4：DB受信失敗出力（ワード）の場合、通知データ種類ID ＝「0」または
			// ～「2」または「102」～「107」を指定可能とする。
			// 受信トリガ通信監視コードが2：DB受信結果出力（正常）、4：DB受信失敗出力（ワード）以外の場合、通知データ種類ID ＝「0」～
			// 「2」または「101」～「107」を指定可能とする。
			if (NoticeClassCode == 0)
			{
				// つながっていない場合
				return true;
			}
			// For notice codes 2 and 4 the allowed tag list has seven entries and leaves out
			// DeviceTags; any other code allows all eight. So a DeviceTags selection passes under
			// code 1 but is rejected under code 2.
			if ((2 == DbBufferNoticeCode) || (4 == DbBufferNoticeCode))
			{
				validTags = new List<UInt16>() {
					(UInt16)DataSelectAnalyzer.TagIndex.Non,					// なし
					(UInt16)DataSelectAnalyzer.TagIndex.FlagRelayTags,			// フラグリレー
					(UInt16)DataSelectAnalyzer.TagIndex.NetworkRelayTags,		// ネットワークリレー
					(UInt16)DataSelectAnalyzer.TagIndex.RegisterTags,			// レジスタ
					(UInt16)DataSelectAnalyzer.TagIndex.DeviceVariable,			// システム変数
					(UInt16)DataSelectAnalyzer.TagIndex.GlobalVariable,			// グローバル変数
					(UInt16)DataSelectAnalyzer.TagIndex.LocalVariable			// ローカル変数
				};
			}
			else
			{
				validTags = new List<UInt16>() {
					(UInt16)DataSelectAnalyzer.TagIndex.Non,					// なし
					(UInt16)DataSelectAnalyzer.TagIndex.DeviceTags,				// デバイス
					(UInt16)DataSelectAnalyzer.TagIndex.FlagRelayTags,			// フラグリレー
					(UInt16)DataSelectAnalyzer.TagIndex.NetworkRelayTags,		// ネットワークリレー
					(UInt16)DataSelectAnalyzer.TagIndex.RegisterTags,			// レジスタ
					(UInt16)DataSelectAnalyzer.TagIndex.DeviceVariable,			// システム変数
					(UInt16)DataSelectAnalyzer.TagIndex.GlobalVariable,			// グローバル変数
					(UInt16)DataSelectAnalyzer.TagIndex.LocalVariable			// ローカル変数
				};
			}
			DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
			// The selection must carry one of the three attributes listed above and be usable as
			// Output. On failure, the analyzer's error info is recorded against this object.
			if (!dataSelectAnalyzer.CheckDataSelect(m_noticeDataSelect, attrIsOutputs, validTags, null, DataSelectAnalyzer.DataAttr.Output))
			{
				m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
			}
			return (count == m_errorInfo.Count());
		}

	    /// <summary>
	    /// 整合性チェック
	    /// </summary>
		public override bool CheckValidity()
		{
			return CheckNoticeClassCode();
		}

		/// <summary>
		/// 有効なDataSelectControlを取得する
		/// </summary>
		protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
		{
			List<DataSelectControl> returnList = new List<DataSelectControl>();

			// 有効なデータならば対象にする
			bool isTarget = true;
			if (mode != DataSelectMode.All)
			{
				// With mode Valid, the control is listed only when IsValidData is true; with any
				// other mode except All, only when it is false. For example, Valid with
				// IsValidData false compares false == true, so the list comes back empty.
				isTarget = (IsValidData() == (mode == DataSelectMode.Valid));
			}

			if (isTarget)
			{
				returnList.Add(m_noticeDataSelect);
			}

			return returnList;
		}

		/// <summary>
		/// 書き込みのため、有効なDataSelectControlを取得する
		/// </summary>
		protected override List<DataSelectControl> GetValidWriteDataSelectControl()
		{
			return GetValidDataSelectControl(DataSelectMode.Valid);
		}
	    #endregion

	}
}
