/*
 * Wraps one row of the DB_BUF_REQ table and checks the request data selection held in REQ_CLS_CD,
 * REQ_DT_TG_ID and REQ_DT_ID. The row constructor builds the DataSelectControl and keeps the link
 * helper. The checks count new entries in the inherited error collection, and inclusion in
 * data-select processing follows the related DbBuffersColumnsData's IsValidRequest.
 * CheckCompatibilityAndCorrectData works with OptimaizeData to clear the selection when request
 * code 1 meets a buffer whose ResendPlanFlg is 1, recording an error before the row is reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// DB送受信要求のデータを保持するクラス
	/// </summary>
	class DbBuffersRequiestColumnsData : ColumnsData
	{
	    #region メンバ変数
		/// <summary>
		/// Parent buffer record read by IsValidData and by both ResendPlanFlg tests. The row
		/// constructor does not set it, so assign DbBuffersData before those run.
		/// </summary>
		private DbBuffersColumnsData m_dbBuffersData;
		/// <summary>
		/// Created only in the row constructor; ChangeID, both checks and GetValidDataSelectControl
		/// rely on it.
		/// </summary>
		private DataSelectControl m_requiestDataSelect;	//要求データ種別種類ID（DtSelCd）
	    #endregion

	    #region プロパティ
		/// <summary>
		/// DB送受信テーブル
		/// </summary>
		public DbBuffersColumnsData DbBuffersData { get { return m_dbBuffersData; } set { m_dbBuffersData = value; } }

		/// <summary>
		/// DB送受信バッファID
		/// </summary>
		public UInt16 DbBufferId { get { return ColumnsData.ToUInt16(m_row["DB_BUF_ID"]); } set { m_row["DB_BUF_ID"] = value; } }

		/// <summary>
		/// 要求コード
		/// </summary>
		public UInt16 RequestCode { get { return ColumnsData.ToUInt16(m_row["REQ_CD"]); } set { m_row["REQ_CD"] = value; } }

		/// <summary>
		/// 要求データ種別種類ID
		/// </summary>
		public UInt16 RequestClassCode { get { return ColumnsData.ToUInt16(m_row["REQ_CLS_CD"]); } set { m_row["REQ_CLS_CD"] = value; } }

		/// <summary>
		/// 要求データ種別テーブル識別子
		/// </summary>
		public UInt16 RequestDataTagId { get { return ColumnsData.ToUInt16(m_row["REQ_DT_TG_ID"]); } set { m_row["REQ_DT_TG_ID"] = value; } }

		/// <summary>
		/// 要求データ種別ID
		/// </summary>
		public UInt16 RequestDataId { get { return ColumnsData.ToUInt16(m_row["REQ_DT_ID"]); } set { m_row["REQ_DT_ID"] = value; } }
	    #endregion

	    #region コンストラクタ
		/// <summary>
		/// Newでオブジェクトを作る時のコンストラクタ。
		/// データベースの生成元となるデータテーブルを作る
		/// </summary>
		public DbBuffersRequiestColumnsData()
		{
			DataTable tempDataTable = new DataTable();
			// Builds an empty DB_BUF_REQ-shaped table only to obtain a detached row that has every
			// column the properties read and write.
			TableDefinition.CreateDataTable(1, "DB_BUF_REQ", out tempDataTable);

			this.Row = tempDataTable.NewRow();

			m_dbBuffersData = new DbBuffersColumnsData();
		}

		/// <summary>
		/// 指定されたデータテーブルから取得したコンストラクタ
		/// </summary>
		/// <param name="row"></param>
		public DbBuffersRequiestColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
		{
			this.Row = row;

			m_dataLinkHelper = dataLinkHelper;
			// The control receives this same row and the three REQ column names, so it sees the
			// values the properties expose.
			m_requiestDataSelect = new DataSelectControl(m_row, "REQ_CLS_CD", "REQ_DT_TG_ID", "REQ_DT_ID", string.Empty, string.Empty, "REQ_CLS_CD");
		}
	    #endregion

	    #region スタティックメソッド
		/// <summary>
		/// DataTableからDbBuffersRequiestColumnsDataリストを取得する
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="dataLinkHelper"></param>
		public static List<DbBuffersRequiestColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
		{
			List<DbBuffersRequiestColumnsData> ret = new List<DbBuffersRequiestColumnsData>();
			foreach (DataRow row in dt.Rows)
			{
				ret.Add(new DbBuffersRequiestColumnsData(row, dataLinkHelper));
			}
			return ret;
		}
	    #endregion

	    #region メソッド
		/// <summary>
		/// データテーブルの初期化
		/// </summary>
		public void InitializeData(UInt16 dbBufferID, UInt16 requestCode)
		{
			// Keeps the buffer ID and request code and zeroes the three selection columns;
			// OptimaizeData relies on this to clear the selection.
			DbBufferId = dbBufferID;
			RequestCode = requestCode;
			RequestClassCode = 0;
			RequestDataTagId = 0;
			RequestDataId = 0;
		}

	    /// <summary>
	    /// 互換性チェック
	    /// </summary>
	    public override bool CheckCompatibilityAndCorrectData()
	    {
			// Snapshot of the error count, so the method returns false only when this call records
			// something.
			int count = m_errorInfo.Count();

			// 要求コードに予定送信I/O指定しているのに、DB送受信テーブルで、「送信予定あり初期値」＝１ならば、要求データ種種類IDを無効にする。
			if ((1 == RequestCode)
			 && (1 == m_dbBuffersData.ResendPlanFlg)
			 && (!m_requiestDataSelect.IsNon()))
			{
				// Records error 9586 against the selection's column first, then resets the row.
				// The count grows, so the method returns false even though the data is now
				// corrected.
				m_errorInfo.Add(9586, this, m_requiestDataSelect.ColumnName);
				OptimaizeData();
			}

			return (count == m_errorInfo.Count());
	    }

		/// <summary>
		/// 識別子変更
		/// </summary>
		/// <param name="changeIDinfo"></param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			m_requiestDataSelect.ChangeID(changeIDinfo);
		}

		/// <summary>
		/// 有効なデータかどうか
		/// </summary>
		public bool IsValidData()
		{
			return m_dbBuffersData.IsValidRequest();
		}

		/// <summary>
		/// 各値の存在チェック
		/// </summary>
		public bool CheckRequestClassCode()
		{
			int count = m_errorInfo.Count();
			
			List<UInt16> attrIsOutputs = new List<UInt16>() {
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsNon,				// きま値
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsEnabled,			// 有効
				(UInt16)DataSelectAnalyzer.IdAttr.ValueIsDisabled,			// 無効
			};
			// All eight tags are allowed whatever RequestCode holds. Unlike the notice check there
			// is no early return when the class code is 0, so an empty selection also goes through
			// the analyzer.
			List<UInt16> validTags = new List<UInt16>() {
				(UInt16)DataSelectAnalyzer.TagIndex.Non,					// なし
				(UInt16)DataSelectAnalyzer.TagIndex.DeviceTags,				// デバイス
				(UInt16)DataSelectAnalyzer.TagIndex.FlagRelayTags,			// フラグリレー
				(UInt16)DataSelectAnalyzer.TagIndex.NetworkRelayTags,		// ネットワークリレー
				(UInt16)DataSelectAnalyzer.TagIndex.RegisterTags,			// レジスタ
				(UInt16)DataSelectAnalyzer.TagIndex.DeviceVariable,			// システム変数
				(UInt16)DataSelectAnalyzer.TagIndex.GlobalVariable,			// グローバル変数
				(UInt16)DataSelectAnalyzer.TagIndex.LocalVariable			// ローカル変数
			};

			DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
			// On failure, the analyzer's own error info is stored against this object, and the
			// count comparison below turns that into false.
			if (!dataSelectAnalyzer.CheckDataSelect(m_requiestDataSelect, attrIsOutputs, validTags, null, DataSelectAnalyzer.DataAttr.Output))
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
			return CheckRequestClassCode();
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
				// Same rule as the notice wrapper: Valid lists the control only when IsValidData
				// is true, any other mode except All only when it is false.
				isTarget = (IsValidData() == (mode == DataSelectMode.Valid));
			}

			if (isTarget)
			{
				returnList.Add(m_requiestDataSelect);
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

		/// <summary>
		/// データの最適化
		/// </summary>
		public override void OptimaizeData()
		{
			// 要求コードに予定送信I/O指定しているのに、DB送受信テーブルで、「送信予定あり初期値」＝１ならば、要求データ種種類IDを無効にする。
			if ((1 == RequestCode)
			 && (1 == m_dbBuffersData.ResendPlanFlg))
			{
				// Does not repeat the IsNon test made in CheckCompatibilityAndCorrectData, so a
				// direct call resets the selection under the same two conditions even when it is
				// already empty.
				InitializeData(this.DbBufferId, this.RequestCode);
			}
		}
	    #endregion

	}
}
